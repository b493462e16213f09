/*
 * Joins two conditions with a logic operator into one compound condition. Both sides are typed
 * Condition, so either side may be a BaseCondition or another CompCondition, and nesting them
 * builds a tree.
 */
using Alritec.CA.Gold.Dispatch;
using System.Windows.Forms;
namespace Alritec.Framework.Plugin.Core.MutiQuery
{
    public class CompCondition : Condition
    {
        private Condition mLeftCondition;
        private LogicOperator mOperator;
        private Condition mRightCondition;
        private string mExpression;
        public Condition LeftCondition
        {
            get
            {
                return this.mLeftCondition;
            }
            set
            {
                this.mLeftCondition = value;
            }
        }
        public LogicOperator Operator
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
        public Condition RightCondition
        {
            get
            {
                return this.mRightCondition;
            }
            set
            {
                this.mRightCondition = value;
            }
        }
        /// <summary>
        /// Returns this instance's own stored text rather than text read from LeftCondition or
        /// RightCondition.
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
