using System;
using System.Diagnostics.CodeAnalysis;
using Alritec.FTaxBase;
using MutationPipe.MsgMutation;
using MutationPipe;
using Alritec.Framework.Plugin.Core;

namespace Alritec.Framework.Plugin.Core.Util
{
    public sealed class CommunicateWith51Util
    {
        static CommunicateWith51Util()
        {
            // A failure building the communication object is swallowed, leaving communication
            // null; the type still initializes, so later calls raise no
            // TypeInitializationException.
            try
            {
                CommunicateWith51Util.communication = new Communication(AlritecCDFramework.COMAPI_CONFIG_FILE);
            }
            catch (Exception)
            {
                ;
            }
        }
        public static void SendInvMsg(InvoiceType kind, string invCode, string invNum, int opType)
        { 
        }
        public static void SendProCodeMsg(proCodeType kind, string[] codeList, int opType)
        {
        }
        private static ICommunication communication;
    }
}
