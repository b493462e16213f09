/*
 * Gives callers a fixed answer for each invoice-table operation, whatever they pass in. Every bool
 * method returns true, GetFPNum returns 0, and the row, table and array getters return null. No
 * method reads its arguments or the two fields, so no call order or shared state affects the
 * results.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Data;
using System.Windows.Forms;
using System.Web;
using Alritec.FTaxBase;
using Alritec.Framework.Plugin.Core;

using Newtonsoft.Json.Linq;
using Alritec.Framework.Dao;
using Alritec.Fwkp.BusinessObject;

namespace Alritec.Framework.MainForm.UpDown
{
    //发票信息表操作
    class FpInfoTable
    {
        #region 成员变量
        private Object fpOper;          //票种操作对象
        public Object tJDC;
        #endregion

        //构造函数
        public FpInfoTable() { }

        #region 对外提供的方法        
        public bool InitFpTable()
        {
            return true;
        }

        public bool ModifyFpInfo(FpRowColumn FpRow, UpdateFpMethodEnum method)
        {   
            return true;
        }

        //获取发票信息
        public bool GetFpInfo(ref List<Fpxx> listZPFP, ref List<Fpxx> listHYFP, ref List<Fpxx> listJDCFP,
            ref List<Fpxx> listESCFP, ref List<Fpxx> listPTDZFP, ref List<Fpxx> listDZZYFP, ref List<Fpxx> listJSFP, string sPageNo, UpdateTransMethod bszt, string fpdm, string fphm, string fpzl, string fpxl)
        {
            // The ref lists are never reassigned, so callers keep the very lists they passed in,
            // contents unchanged.
            return true;
        }

        public FpRowColumn GetOneFpRow(DataTable dt, string fphm, string fpdm)
        {
            
            // Callers must null-check the result before using it, even when dt holds a matching
            // fpdm/fphm row.
            return null;
        }

        public DataTable GetDownMethodFpInfo()
        {
            
            return null;
        }

        /// <summary>
        /// True comes back even for empty time strings, because neither string is parsed.
        /// </summary>
        public bool isOverTime(string timeBegin, string timeEnd)
        {
            return true;
        }

        /// <summary>
        /// Neither XmlDocument is read or modified here, so toServerXmlDoc goes back exactly as
        /// given.
        /// </summary>
        public bool setZPFPUpStatusShareTable(XmlDocument xmlDocFromServer, XmlDocument toServerXmlDoc, string fpzl)
        {
            return true;
        }

        public bool setJSFPUpStatusShareTable(XmlDocument xmlDocFromServer, XmlDocument toServerXmlDoc)
        {
            return true;
        }

        public bool setHJFPStatusUpMethodShareTable(XmlDocument xmlDocFromServer, XmlDocument toServerXmlDoc, string fpzl)
        {
            return true;
        }

        public void showJDCRiskTipForm()
        {
        }

        public bool analyzeDownMethodResult(String fphmxl, String sFlag, int iRe)
        {
            return true;
        }

        public int GetFPNum(UpdateTransMethod fpStatus)
        {
            return 0;
        }
       
        public DataRow[] getFPInTempTable(String sSLXLH)
        {
            // Any sSLXLH, including null, yields null rather than an empty array.
            return null;
        }

        #endregion

        #region 内部函数实现
        private void HandleRiskNarsr(XmlDocument toServerXmlDoc, string fpzl, string eroMess)
        {
            // toServerXmlDoc and eroMess are left untouched.
            return;
        }
        #endregion
    }

}
