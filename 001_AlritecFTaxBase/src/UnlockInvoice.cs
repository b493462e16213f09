/*
 * A mutable holder for kind, number, type code, count and machine, each a plain property over a
 * private field. No value is checked: any int or string, including null, is stored as given.
 */
using System;
namespace Alritec.FTaxBase
{
    public class UnlockInvoice
    {
        private int kind;
        private string number;
        private string typeCode;
        private int count;
        private int machine;
        public int Kind
        {
            get
            {
                return this.kind;
            }
            set
            {
                this.kind = value;
            }
        }
        public string Number
        {
            get
            {
                return this.number;
            }
            set
            {
                this.number = value;
            }
        }
        public string TypeCode
        {
            get
            {
                return this.typeCode;
            }
            set
            {
                this.typeCode = value;
            }
        }
        public int Count
        {
            get
            {
                return this.count;
            }
            set
            {
                this.count = value;
            }
        }
        public int Machine
        {
            get
            {
                return this.machine;
            }
            set
            {
                this.machine = value;
            }
        }
        /// <summary>
        /// A public field and not a property, so callers share the same array and can replace it or
        /// change its contents. It is null until a caller assigns it.
        /// </summary>
        public byte[] Buffer;
    }
}
