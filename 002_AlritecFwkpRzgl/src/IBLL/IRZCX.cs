/*
 * Business-layer contract used by the log form: a paged, filtered log query returning an
 * AlritecDataSet, and deletion of one entry by ID and level.
 */
using System.Collections.Generic;
using Alritec.Framework.Plugin.Core;
using Alritec.Framework.Plugin.Core.Controls;
using log4net;

namespace Alritec.Fwkp.Rzgl.IBLL
{
    /// <summary>
    /// 日志查询接口
    /// </summary>
    public interface IRZCX
    {
        AlritecDataSet SelectPage(int page, int num, int TiaojianChaXun, Dictionary<string, object> dict);
        bool Delete(string Id, string LogLevel);
    }
}
