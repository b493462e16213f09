/*
 * Base of the query condition types. It holds a name and a value type and exposes a read-only
 * Expression text, which ToString returns so that a condition displays as its expression.
 */
using Alritec.Framework.DataSource.Common;
using System;
using System.Windows.Forms;
namespace Alritec.Framework.Plugin.Core.MutiQuery
{
    public class Condition
    {
        private string mName;
        private FieldType mValueType;
        private string mExpression;
        public string Name
        {
            get
            {
                return this.mName;
            }
            set
            {
                this.mName = value;
            }
        }
        public FieldType ValueType
        {
            get
            {
                return this.mValueType;
            }
            set
            {
                this.mValueType = value;
            }
        }
        public virtual string Expression
        {
            get
            {
                return this.mExpression;
            }
        }
        /// <summary>
        /// Expression is virtual, so a subclass override supplies the text returned here.
        /// </summary>
        public override string ToString()
        {
            return this.Expression;
        }
    }
}
