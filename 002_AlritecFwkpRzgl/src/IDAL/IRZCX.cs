/*
 * Data-access contract with the same two operations. The BLL class forwards every call to an
 * implementation of it without changing the arguments.
 */
using System.Collections.Generic;
using Alritec.Framework.Plugin.Core;
using Alritec.Framework.Plugin.Core.Controls;
using log4net;

namespace Alritec.Fwkp.Rzgl.IDAL
{
    /// <summary>
    /// IRZCX 日志查询方法
    /// </summary>
    public interface IRZCX
    {
        AlritecDataSet SelectPage(int page, int num, int TiaojianChaXun, Dictionary<string, object> dict);
        bool Delete(string Id, string LogLevel);
    }
}
