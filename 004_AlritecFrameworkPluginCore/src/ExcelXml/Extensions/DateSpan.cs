/*
 * Holds a span as separate day, month and year counts in three plain read-write properties;
 * nothing here computes, normalizes or checks them.
 */
namespace Alritec.Framework.Plugin.Core.ExcelXml.Extensions
{
    public class DateSpan
    {
        private int _Days;
        private int _Months;
        private int _Years;

        public int Days
        {
            get { return _Days; }
            set { _Days = value; }
        }

        public int Months
        {
            get { return _Months; }
            set { _Months = value; }
        }
        public int Years
        {
            get { return _Years; }
            set { _Years = value; }
        }
    }
}
