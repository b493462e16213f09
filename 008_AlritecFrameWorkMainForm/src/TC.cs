using Alritec.Framework.MainForm.UpDown;

namespace Alritec.Framework.MainForm
{
    /// <summary>
    /// The start's base-data sync (StartupProgram): each step hands over to the UpDown class that
    /// does that work.
    /// </summary>
    public static class TC
    {
        /// <summary>
        /// The goods classification (SPFL) update (SPFLService).
        /// </summary>
        public static void UpdateBMs(bool isAuto)
        {
            SPFLService service = new SPFLService();
            service.isAuto = isAuto;
            service.UpdateSPFL();
        }

        /// <summary>
        /// Records the local transaction-code (JYXFS) table version (SPFLService).
        /// </summary>
        public static void UpdateJYXFS()
        {
            SPFLService service = new SPFLService();
            service.UpdateJYXFS_BBH(service.GetMaxJYXFSBBH());
        }

        /// <summary>
        /// Uploads the invoices of series fpxl to the tax authority's server (ServerUP), first
        /// checking that the server is up when testServer is set.
        /// </summary>
        public static void UpdateFPs(bool testServer, string fpxl)
        {
            ServerUP server = new ServerUP();
            if (testServer)
            {
                server.TestIsServerUp();
            }
            server.UPloadInPatch(fpxl);
        }

        /// <summary>
        /// Nothing in the project says what this step does; its body stays empty.
        /// </summary>
        public static void UpdateDJConfigs()
        {
        }

        /// <summary>
        /// Nothing in the project says what this step does; its body stays empty.
        /// </summary>
        public static void UpdateXSDJ()
        {
        }

        /// <summary>
        /// Backs up the invoice data file into FP_BACKUP/yyyy, keeping that folder below 99 files
        /// (FileCopy). Nothing in the project names the flag.
        /// </summary>
        public static void ClearDir(bool flag)
        {
            new FileCopy().BackUpFile();
        }

        /// <summary>
        /// Nothing in the project says what this step does; its body stays empty.
        /// </summary>
        public static void DoDJZT()
        {
        }
    }
}
