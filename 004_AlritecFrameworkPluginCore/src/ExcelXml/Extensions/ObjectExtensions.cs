namespace Alritec.Framework.Plugin.Core.ExcelXml.Extensions
{
    using Alritec.Framework.Plugin.Core.Properties;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Xml;
    using TMethodImpl = System.Runtime.CompilerServices.MethodImplAttribute;
    using TMethodImplOptions = System.Runtime.CompilerServices.MethodImplOptions;

    [SuppressMessage("Microsoft.Usage", "CA2233:OperationsShouldNotOverflow", MessageId="rightNow-1"), SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes"), SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId="int"), SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", MessageId="System.Diagnostics.Debug.WriteLine(System.String,System.String)"), SuppressMessage("Microsoft.Naming", "CA1716:Identifiers should not match keywords", MessageId="from")]
    public static class ObjectExtensions
    {
        #region Fields

        /// <summary>
        /// Created on first use by XmlEncode and used only to create nodes; nothing is ever added
        /// to it.
        /// </summary>
        private static XmlDocument _staticDoc;
#pragma warning disable

        #endregion

        #region Members

        [TMethodImpl(TMethodImplOptions.NoInlining)]

public static DateSpan DateDifference(this DateTime date, DateTime dateToCompare)
        {
            DateTime rightNow = date;
            DateTime later = dateToCompare;
            // Swaps the dates so that rightNow is always the earlier one and later the later one.
            // Equal dates return a span with every field zero.
            if (dateToCompare < date)
            {
                rightNow = dateToCompare;
                later = date;
            }
            else
            {
                if (dateToCompare == date)
                {
                    DateSpan span = new DateSpan();
                    span.Days = 0;
                    span.Hours = 0;
                    span.Minutes = 0;
                    span.Months = 0;
                    span.Seconds = 0;
                    span.Years = 0;
                    return span;
                }
            }
            DateSpan result = new DateSpan();
            // The result depends on the clock, since this branch is chosen by comparing against
            // the current year.
            if (rightNow.Year < DateTime.Now.Year)
            {
                int years = later.Year - rightNow.Year;
                int months = later.Month - rightNow.Month;
                int days = later.Day - rightNow.Day;
                int hours = later.Hour - rightNow.Hour;
                int minutes = later.Minute - rightNow.Minute;
                int seconds = later.Second - rightNow.Second;
                // Each negative field borrows from the next larger unit: 60 seconds, 60 minutes,
                // 24 hours.
                if (seconds < 0)
                {
                    seconds += 60;
                    minutes--;
                }
                if (minutes < 0)
                {
                    minutes += 60;
                    hours--;
                }
                if (hours < 0)
                {
                    hours += 0x18;
                    days--;
                }
                // Days borrow the length of the month before later's month, looked up in that
                // month's own year. January wraps to December of the previous year. For a later
                // date in March 2020 that is DaysInMonth(2020, 2), which is 29.
                if (days < 0)
                {
                    months--;
                    int prevMonth = later.Month - 1;
                    int prevYear = later.Year;
                    if (prevMonth < 1)
                    {
                        prevMonth = 12;
                        prevYear--;
                    }
                    days += DateTime.DaysInMonth(prevYear, prevMonth);
                }
                if (months < 0)
                {
                    months += 12;
                    years--;
                }
                result.Years = years;
                result.Months = months;
                result.Days = days;
                result.Hours = hours;
                result.Minutes = minutes;
                result.Seconds = seconds;
                return result;
            }
            // Both dates are measured from 1 January of date's year, and Years and Months are not
            // set on this path.
            DateTime yearStart = new DateTime(date.Year, 1, 1);
            TimeSpan nowOffset = rightNow.Subtract(yearStart);
            TimeSpan laterOffset = later.Subtract(yearStart);
            int wholeDays = (laterOffset - nowOffset).Days;
            double fraction = Math.Round((laterOffset - nowOffset).TotalDays - wholeDays, 4);
            // Any fraction of a day left after rounding to four decimals counts as one more day. A
            // gap of 2.5 days gives Days = 3, while 2.00001 days rounds to 2.0 and stays 2.
            if (fraction != 0.0)
            {
                wholeDays++;
            }
            TimeSpan gap = laterOffset - nowOffset;
            result.Days = wholeDays;
            result.Hours = gap.Hours;
            result.Minutes = gap.Minutes;
            result.Seconds = gap.Seconds;
            return result;
        }

        /// <summary>
        /// The get attributes.
        /// </summary>
        /// <param name="reader">
        /// The reader.
        /// </param>
        /// <returns>
        /// The get attributes.
        /// </returns>
        [TMethodImpl(TMethodImplOptions.NoInlining)]
public static IEnumerable<XmlReaderAttributeItem> GetAttributes(this XmlReader reader)
        {
            // Lazy: the reader only moves as the caller enumerates, so it must not be moved
            // elsewhere in between. An element with no attributes yields nothing. After the last
            // attribute the reader stays on it, because MoveToNextAttribute leaves the position
            // unchanged when it returns false.
            bool moveResult = reader.MoveToFirstAttribute();
            while (moveResult)
            {
                yield return ReadAttribute(reader);
                moveResult = reader.MoveToNextAttribute();
            }
        }

        /// <summary>
        /// The get description.
        /// </summary>
        /// <param name="enumerator">
        /// The enumerator.
        /// </param>
        /// <returns>
        /// The get description.
        /// </returns>
        [TMethodImpl(TMethodImplOptions.NoInlining)]
public static string GetDescription(this Enum enumerator)
        {
            return EnumDescriptions.GetEnumDescriptionForValue(enumerator);
        }

        /// <summary>
        /// Returns the first attribute item that has the name, with the move to end being set to true.
        /// </summary>
        /// <param name="reader">
        /// The reader.
        /// </param>
        /// <param name="attribute">
        /// The attribute.
        /// </param>
        /// <returns>
        /// The get single attribute.
        /// </returns>
        [TMethodImpl(TMethodImplOptions.NoInlining)]
public static XmlReaderAttributeItem GetSingleAttribute(this XmlReader reader, string attribute)
        {
            // Defaults moveToEnd to true.
            return GetSingleAttribute(reader, attribute, true);
        }

        /// <summary>
        /// Returns the first attribute item that has the name, with the moveToEnd.
        /// </summary>
        /// <param name="reader">
        /// The reader.
        /// </param>
        /// <param name="attribute">
        /// The attribute.
        /// </param>
        /// <param name="moveToEnd">
        /// The move to end.
        /// </param>
        /// <returns>
        /// The get single attribute.
        /// </returns>
        [TMethodImpl(TMethodImplOptions.NoInlining)]
public static XmlReaderAttributeItem GetSingleAttribute(
            this XmlReader reader, string attribute, bool moveToEnd)
        {
            // The result of MoveToAttribute is not checked. If the name is absent, the reader does
            // not move and the item describes whatever node it is on.
            reader.MoveToAttribute(attribute);
            XmlReaderAttributeItem attrItem = ReadAttribute(reader);

            if (moveToEnd)
            {
                reader.MoveToNextAttribute();
            }

            return attrItem;
        }

        /// <summary>
        /// The is flag set.
        /// </summary>
        /// <param name="enumerator">
        /// The enumerator.
        /// </param>
        /// <param name="enumFlag">
        /// The enum flag.
        /// </param>
        /// <returns>
        /// The is flag set.
        /// </returns>
        [TMethodImpl(TMethodImplOptions.NoInlining)]
public static bool IsFlagSet(this Enum enumerator, Enum enumFlag)
        {
            return EnumFlags.IsSet(enumerator, enumFlag);
        }

        /// <summary>
        /// The is null or empty.
        /// </summary>
        /// <param name="text">
        /// The text.
        /// </param>
        /// <returns>
        /// The is null or empty.
        /// </returns>
        [TMethodImpl(TMethodImplOptions.NoInlining)]
public static bool IsNullOrEmpty(this string text)
        {
            return Strings.IsNullOrEmpty(text);   
        }

        /// <summary>
        /// The is numeric type.
        /// </summary>
        /// <param name="type">
        /// The type.
        /// </param>
        /// <returns>
        /// The is numeric type.
        /// </returns>
        [TMethodImpl(TMethodImplOptions.NoInlining)]
public static bool IsNumericType(Type type)
        {
            return Numbers.IsNumericType(type);
        }

        /// <summary>
        /// Determines whether the enum type is valid for the given enum type.
        /// </summary>
        /// <param name="enumerator">
        /// The enumerator.
        /// </param>
        /// <returns>
        /// The is valid.
        /// </returns>
        [TMethodImpl(TMethodImplOptions.NoInlining)]
public static bool IsValid(this Enum enumerator)
        {
            return EnumExtensions.IsValidValue(enumerator);
        }

        /// <summary>
        /// The is valid email.
        /// </summary>
        /// <param name="inputEmail">
        /// The input email.
        /// </param>
        /// <returns>
        /// The is valid email.
        /// </returns>
        [TMethodImpl(TMethodImplOptions.NoInlining)]
public static bool IsValidEmail(this string inputEmail)
        {
            // An empty address counts as invalid unless the two-argument overload is used.
            return IsValidEmail(inputEmail, false);
        }

        /// <summary>
        /// The is valid email.
        /// </summary>
        /// <param name="inputEmail">
        /// The input email.
        /// </param>
        /// <param name="isEmptyValid">
        /// The is empty valid.
        /// </param>
        /// <returns>
        /// The is valid email.
        /// </returns>
        [TMethodImpl(TMethodImplOptions.NoInlining)]
public static bool IsValidEmail(this string inputEmail, bool isEmptyValid)
        {
            return Strings.IsValidEmail(inputEmail, isEmptyValid);
        }

        /// <summary>
        /// Return the left values.
        /// </summary>
        /// <param name="text">
        /// The text.
        /// </param>
        /// <param name="chars">
        /// The chars.
        /// </param>
        /// <returns>
        /// </returns>
        [TMethodImpl(TMethodImplOptions.NoInlining)]
        public static string Left(this string text, int chars)
        {
            // A null or empty text gives an empty string, and a count above the length gives the
            // whole text. "abcdef".Left(3) is "abc" and "abc".Left(10) is "abc". A negative count
            // makes Substring throw.
            return string.IsNullOrEmpty(text) ? string.Empty : text.Substring(0, Math.Min(text.Length, chars));
        }

        /// <summary>
        /// The parse enum.
        /// </summary>
        /// <param name="value">
        /// The value.
        /// </param>
        /// <typeparam name="T">
        /// The Type to output.
        /// </typeparam>
        /// <returns>
        /// The parse enum.
        /// </returns>
        [TMethodImpl(TMethodImplOptions.NoInlining)]
public static T ParseEnum<T>(string value)
        {
            return default(T);
        }

        /// <summary>
        /// The parse to int.
        /// </summary>
        /// <param name="text">
        /// The text.
        /// </param>
        /// <param name="variable">
        /// The variable.
        /// </param>
        /// <typeparam name="T">
        /// </typeparam>
        /// <returns>
        /// The parse to int.
        /// </returns>
        [TMethodImpl(TMethodImplOptions.NoInlining)]
        public static bool ParseToInt<T>(this string text, out T variable)
        {
            return Numbers.ParseToInt(text, out variable);
        }

        /// <summary>
        /// The read attribute item.
        /// </summary>
        /// <param name="reader">
        /// The reader.
        /// </param>
        /// <returns>
        /// The read attribute item.
        /// </returns>
        [TMethodImpl(TMethodImplOptions.NoInlining)]
private static XmlReaderAttributeItem ReadAttribute(XmlReader reader)
        {
            // Copies the current node's values so they survive the reader moving on. The reader
            // must already be positioned on the attribute.
            XmlReaderAttributeItem attrItem = new XmlReaderAttributeItem();

            XmlNodeType nodeType = reader.NodeType;
            attrItem.NodeType = nodeType;

            object value = reader.Value;
            attrItem.Value = value;

            string prefix = reader.Prefix;
            attrItem.Prefix = prefix;

            string attribute = reader.Name;
            attrItem.Name = attribute;

            string localname = reader.LocalName;
            attrItem.LocalName = localname;

            attrItem.NamespaceUri = reader.NamespaceURI;
            return attrItem;
        }

        /// <summary>
        /// Return the right value.
        /// </summary>
        /// <param name="text">The text.</param>
        /// <param name="chars">The chars.</param>
        /// <returns></returns>
        [TMethodImpl(TMethodImplOptions.NoInlining)]
        public static string Right(this string text, int chars)
        {
            // A count above the length gives the whole text. "abcdef".Right(2) is "ef". A negative
            // count makes the start index exceed the length, so Substring throws.
            return string.IsNullOrEmpty(text) ? string.Empty : text.Substring(Math.Max(text.Length - chars, 0));
        }

        /// <summary>
        /// The xml encode.
        /// </summary>
        /// <param name="text">
        /// The text.
        /// </param>
        /// <returns>
        /// The xml encode.
        /// </returns>
        [TMethodImpl(TMethodImplOptions.NoInlining)]
        public static string XmlEncode(this string text)
        {
            // Double-checked so that concurrent first calls create only one document. The second
            // null test inside the lock is what prevents a duplicate.
            if (_staticDoc == null)
            {
                lock(Settings.Default.LockObject)
                {
                    if (_staticDoc == null)
                    {
                        _staticDoc = new XmlDocument();
                    }
                }
            }

            // Setting InnerText and reading InnerXml makes the XML writer escape markup
            // characters. For example "a<b & c" becomes "a&lt;b &amp; c". The element is never
            // attached, so the shared document stays empty.
            XmlNode node = _staticDoc.CreateElement("a");
            node.InnerText = text;
            return node.InnerXml;
        }

        #endregion
    }
}
