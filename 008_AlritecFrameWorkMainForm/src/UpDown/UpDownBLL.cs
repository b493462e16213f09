/*
 * Declares a record change kind and five transfer-method choices.
 */
using Alritec.Framework.MainForm.UpDown;
using System.Windows.Forms;

using Newtonsoft.Json.Linq;


namespace Alritec.Framework.MainForm.UpDown
{
    enum UpdateFpMethodEnum
    {
        Insert,
        Update,
        Delete
    }

    public enum UpdateTransMethod
    {
        /// <summary>
        /// Numbered from zero in order, so reordering changes each value.
        /// </summary>
        WBS,
        YBS,
        BSSB,
        BSZ,
        BszAndWbs
    }
}
