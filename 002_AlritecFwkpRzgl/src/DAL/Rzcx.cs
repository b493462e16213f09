/*
 * Data-access side of the log query. It opens the SQLite DAO in its constructor and runs two
 * mapped statements by ID: a paged select that takes the caller's filter dictionary, and a delete
 * keyed by ID and level. The delete reuses one dictionary field for its parameters. Errors are
 * logged and handed to ExceptionHandler instead of being thrown, so callers see a null data set or
 * a bool.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Alritec.Framework.Plugin.Core;
using Alritec.Framework.Dao;
using Alritec.Framework.Plugin.Core.Controls;
using Alritec.Framework.Plugin.Core.Util;
using Alritec.Fwkp.Rzgl.IDAL;
using log4net;

namespace Alritec.Fwkp.Rzgl.DAL
{
    public class Rzcx : DockForm, IRZCX
    {
        IBaseDAO baseDao;
        Dictionary<string, object> dict;

        private ILog loger = LogUtil.GetLogger<Rzcx>();

        /// <summary>
        /// RZGL构造方法，初始化BaseDao
        /// </summary>
        public Rzcx()
        {
            try
            {
                // Every query and delete goes through this SQLite DAO. If this line throws, the
                // exception is logged and baseDao stays null.
                baseDao = BaseDAOFactory.GetBaseDAOSQLite();
                // Parameter holder that Delete reuses. SelectPage does not touch it, because its
                // own dict parameter hides this field.
                dict = new Dictionary<string, object>();
            }
            catch (BaseException ex)
            {
                loger.Error(ex.Message);
                ExceptionHandler.HandleError(ex);
            }
            catch (Exception ex)
            {
                loger.Error(ex.Message);
                ExceptionHandler.HandleError(ex);
            }

        }

        /// <summary>
        /// 按条件查询日志
        /// </summary>
        /// <param name="page">页号</param>
        /// <param name="num">跳转页</param>
        /// <param name="TiaojianChaXun">查询条件</param>
        /// <param name="dict">存储查询条件</param>
        /// <returns>Alritec.Framework.Plugin.Core.Controls.AlritecDataSet: AlritecDataSet类，返回SQL查询结果</returns>
        public AlritecDataSet SelectPage(int page, int num, int TiaojianChaXun, Dictionary<string, object> dict)
        {
            AlritecDataSet ds = null;
            try
            {
                // This is a statement ID that the DAO resolves, not SQL text. The filter keys
                // built by the form have to match the names that this statement uses.
                string sqlID = "alritec.fwkp.rzgl.SelectLOGDATA_RiZhiChaXun";
                // The DAO receives num (rows per page) before page (page number). For example, the
                // form's first load passes num 10 and page 1. TiaojianChaXun is not forwarded.
                ds = baseDao.querySQLDataSet(sqlID, dict, num, page);
            }
            catch (BaseException ex)
            {
                loger.Error(ex.Message);
                ExceptionHandler.HandleError(ex);
            }
            catch (Exception ex)
            {
                loger.Error(ex.Message);
                ExceptionHandler.HandleError(ex);
            }
            // Stays null when the query throws, so the caller receives null.
            return ds;
        }

        /// <summary>
        /// 删除日志
        /// </summary>
        /// <param name="Id">日志ID</param>
        /// <param name="LogLevel">日志等级</param>
        /// <returns>bool: 删除是否成功，成功为true,失败为false</returns>
        public bool Delete(string Id, string LogLevel)
        {
            try
            {
                // The field survives between calls, so it must be cleared here. Without the clear,
                // the second Delete would throw ArgumentException on the duplicate "ID" key.
                dict.Clear();
                dict.Add("ID", Id);
                dict.Add("LOGLEVEL", LogLevel);
                int i = baseDao.updateSQL("alritec.fwkp.rzgl.DeleteRIZHI", dict);

                // The DAO returns the affected row count; any positive count counts as a
                // successful delete.
                if (i > 0)
                {
                    return true;

                }
                else
                {
                    return false;
                }
            }
            catch (BaseException ex)
            {
                loger.Error(ex.Message);
                ExceptionHandler.HandleError(ex);
            }
            catch (Exception ex)
            {
                loger.Error(ex.Message);
                ExceptionHandler.HandleError(ex);
            }

            return true;

        }
    }
}
