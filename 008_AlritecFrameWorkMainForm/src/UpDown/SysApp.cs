using System.Collections.Generic;
using System.Threading;

namespace Alritec.Framework.MainForm.UpDown
{
    /// <summary>
    /// The program's named background threads and its invoice context.
    /// </summary>
    internal static class SysApp
    {
        internal static readonly ThreadManager ThreadManager = new ThreadManager();
        internal static readonly Platform Platform = new Platform();
    }

    internal sealed class ThreadManager
    {
        private readonly Dictionary<string, FormThread> threads = new Dictionary<string, FormThread>();

        /// <summary>
        /// The thread of that name; asked for the first time, an idle one is registered.
        /// </summary>
        internal object GetThread(string name)
        {
            lock (threads)
            {
                FormThread thread;
                if (!threads.TryGetValue(name, out thread))
                {
                    thread = new FormThread();
                    threads.Add(name, thread);
                }
                return thread;
            }
        }
    }

    internal sealed class FormThread
    {
        internal Thread Worker;

        internal void Stop()
        {
            if (Worker != null && Worker.IsAlive)
            {
                Worker.Abort();
            }
            Worker = null;
        }
    }

    internal sealed class Platform
    {
        internal readonly InvoiceContext InvoiceContext = new InvoiceContext();
    }

    internal sealed class InvoiceContext
    {
        /// <summary>
        /// Refreshes the tax card's state.
        /// </summary>
        internal void UpdateStateRecord()
        {
            Alritec.FTaxBase.Invoice.GetInstance().TaxCard.RefreshTaxCardInformation();
        }
    }
}
