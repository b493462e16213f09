/*
 * Holds a progress step as a current count, a total and an optional tip text, all freely readable
 * and writable.
 */
namespace Alritec.Framework.Plugin.Core.Util
{
    public class ProgressData
    {
        private int mCurrent;
        private int mTotal;
        private string mPercentText;

        /// <summary>
        /// No range check is made: current may exceed total and total may be zero, and TipText
        /// stays null until it is set.
        /// </summary>
        public ProgressData(int current, int total)
        {
            this.mCurrent = current;
            this.mTotal = total;
        }

        public string TipText
        {
            get
            {
                return mPercentText;
            }
            set
            {
                mPercentText = value;
            }
        }

        public int Current
        {
            get
            {
                return mCurrent;
            }
            set
            {
                mCurrent = value;
            }
        }

        public int Total
        {
            get
            {
                return mTotal;
            }
            set
            {
                mTotal = value;
            }
        }
    }
}
