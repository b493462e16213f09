using System.Collections.Generic;
using Alritec.Framework.Plugin.Core;
using Alritec.Framework.Plugin.Core.Controls;
using Alritec.Fwkp.Rzgl.IDAL;
using log4net;

namespace Alritec.Fwkp.Rzgl.BLL
{
    /// <summary>
    /// Rzgl类主要处理业务逻辑部分，成员变量主要是IRZCX
    /// </summary>
    public class Rzcx : Alritec.Fwkp.Rzgl.IBLL.IRZCX
    {
        /// <summary>
        /// Pass-through layer. Each instance creates its own DAL, and that DAL creates its own DAO.
        /// </summary>
        IRZCX dal = null;

        /// <summary>
        /// Rzgl方法，初始化IRZCX
        /// </summary>
        public Rzcx()
        {
            dal = new Alritec.Fwkp.Rzgl.DAL.Rzcx();
        }

        /// <summary>
        /// 按条件查询日志
        /// </summary>
        /// <param name="page">页号</param>
        /// <param name="num">跳转页</param>
        /// <param name="TiaojianChaXun">查询条件</param>
        /// <param name="dict">存储查询条件</param>
        /// <returns>AlritecDataSet类，返回SQL查询结果</returns>
        public AlritecDataSet SelectPage(int page, int num, int TiaojianChaXun, Dictionary<string, object> dict)
        {
            // Arguments are forwarded unchanged. From the form, page is the page number and num is
            // the rows per page.
            return dal.SelectPage(page, num, TiaojianChaXun, dict);
        }

        /// <summary>
        /// 删除日志
        /// </summary>
        /// <param name="Id">日志ID</param>
        /// <param name="LogLevel">日志等级</param>
        /// <returns>bool: 删除是否成功，成功为true,失败为false</returns>
        public bool Delete(string Id, string LogLevel)
        {
            // Forwards the result of the data layer unchanged.
            return dal.Delete(Id, LogLevel);
        }
    }
}
