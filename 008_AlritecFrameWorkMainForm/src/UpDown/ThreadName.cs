
/*
 * Internal enums naming upload/download threads and three lock states.
 */
namespace Alritec.Framework.MainForm.UpDown
{
    enum ThreadName
    {
        UploadTread,
        DownloadTread
    }

     enum ThreadLockStatusModel
    {
        Empty,
        Locked,
        Close
    }
   
}
