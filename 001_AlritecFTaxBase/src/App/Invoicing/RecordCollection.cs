/*
 * Implements a non-generic IEnumerable of InvoiceItem values, with list-style members for
 * indexing, searching, inserting and removing, a string-keyed lookup, and a set of static record
 * and device helpers. The mutators have empty bodies and the queries return fixed values.
 * GetCount, IndexOf and LastIndexOf give 0, both Contains overloads give true, and GetEnumerator
 * and both GetItem overloads give null. Each instance has two object fields, stateCode and
 * stateText, which only ResetState assigns. The static constructor calls InitializeRecords once,
 * before any static member is used or any instance is created.
 */
namespace App.Invoicing
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    internal class RecordCollection : IEnumerable
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal RecordCollection()
        {
        }

        /// <summary>
        /// SpecialName marks this and the remove method as accessor-style members. The handler
        /// argument is not stored, so adding or removing a listener changes nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void AddStatusListener(EventHandler handler)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void RemoveStatusListener(EventHandler handler)
        {
        }

        /// <summary>
        /// Returns null in place of an enumerator; a foreach over the collection calls MoveNext on
        /// whatever this returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IEnumerator GetEnumerator()
        {
            return null;
        }

        /// <summary>
        /// Stays 0 after any number of Add calls, because Add stores nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public int GetCount()
        {
            return 0;
        }

        /// <summary>
        /// IndexOf and LastIndexOf give 0 for any item, including null and items never added, so
        /// the result cannot tell a match at the first position from a miss.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int IndexOf(InvoiceItem item)
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Clear()
        {
        }

        /// <summary>
        /// Both Contains overloads report true for every argument, null included.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Contains(InvoiceItem item)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Contains(string key)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int LastIndexOf(InvoiceItem item)
        {
            return 0;
        }

        /// <summary>
        /// Add, RemoveAt, Insert and SetItem leave the collection unchanged. Out-of-range indexes
        /// such as -1 raise no exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Add(InvoiceItem item)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RemoveAt(int index)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Insert(int index, InvoiceItem item)
        {
        }

        /// <summary>
        /// Returns null for any index, including negative or past-the-end values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public InvoiceItem GetItem(int index)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void SetItem(int index, InvoiceItem item)
        {
        }

        /// <summary>
        /// The string-keyed lookup also returns null whatever key is given.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public InvoiceItem GetItem(string key)
        {
            return null;
        }

        /// <summary>
        /// Typed as object, so whatever ResetState stores here is boxed.
        /// </summary>
        private object stateCode;
        private object stateText;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ResetState()
        {
            // The literal 0 is boxed as an Int32, so code reading it back must unbox to int, not
            // long or short. stateText becomes an empty string, not null.
            stateCode = 0;
            stateText = "";
        }

        /// <summary>
        /// Runs once per application domain and triggers InitializeRecords before the type is first
        /// used.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static RecordCollection()
        {
            InitializeRecords();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReleaseDevice()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReleaseDevice(object value)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsAvailable()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsOpen()
        {
            return true;
        }

        /// <summary>
        /// QueryDevice is overloaded on its second parameter, object or int. Both overloads return
        /// null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object QueryDevice(object value, object other)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ResolveRecord(object value, object other)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRecord(object value)
        {
            return null;
        }

        /// <summary>
        /// Record size, comparison and offset all come back 0. A 0 from CompareRecords follows
        /// comparer convention and means the two records sort as equal.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetRecordSize(object value)
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int CompareRecords(object value, object other)
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadRecord(object value)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object OpenRecord(object value)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateRecord(object value)
        {
            return null;
        }

        /// <summary>
        /// TryMatchRecord and IsRecordValid accept every input and return true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool TryMatchRecord(object value, object other)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsRecordValid(object value)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SaveRecord(object value)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ComputeRecordOffset(object value, object other)
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object QueryDevice(object value, int index)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void UpdateRecord(object value, object other)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DeleteRecord(object value, int index)
        {
        }

        /// <summary>
        /// ApplyDevice and WriteRecord take an int index or an object as the middle argument; each
        /// body is empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ApplyDevice(object value, int index, object extra)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void WriteRecord(object value, int index, object extra)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ApplyDevice(object value, object other, object extra)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeRecords()
        {
        }
    }
}
