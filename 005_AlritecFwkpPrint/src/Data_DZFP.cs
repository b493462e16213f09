/*
 * Value type pairing an int index with the imgageData string.
 */
namespace Alritec.Fwkp.Print
{
    public struct Data_DZFP
    {
        public int index;
        /// <summary>
        /// Null in a default-constructed instance.
        /// </summary>
        public string imgageData;
    }
}
