/*
 * Models one comparison in a multi-part query: a data field, an arithmetic operator and a value
 * string. These sit on top of the name and value type that Condition keeps. Because
 * CompCondition's sides are typed Condition, a BaseCondition can be one side of a compound
 * condition.
 */
using Alritec.CA.Gold.Dispatch;
using Alritec.Framework.DataSource.Common;
using System.Windows.Forms;
namespace Alritec.Framework.Plugin.Core.MutiQuery
{
    public class BaseCondition : Condition
    {
        private DataField mDataField;
        private ArithOperator mOperator;
        private string mValue;
        private string mExpression;
        public DataField DataField
        {
            get
            {
                return this.mDataField;
            }
            set
            {
                this.mDataField = value;
            }
        }
        public ArithOperator Operator
        {
            get
            {
                return this.mOperator;
            }
            set
            {
                this.mOperator = value;
            }
        }
        public string Value
        {
            get
            {
                return this.mValue;
            }
            set
            {
                this.mValue = value;
            }
        }
        /// <summary>
        /// Overrides Expression with this class's own stored text, so ToString on a BaseCondition
        /// returns mExpression.
        /// </summary>
        public override string Expression
        {
            get
            {
                return this.mExpression;
            }
        }
    }
}
