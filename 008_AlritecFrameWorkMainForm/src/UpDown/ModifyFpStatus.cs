using System;
using System.Collections.Generic;
using Alritec.Fwkp.BusinessObject;
using System.Data;

namespace Alritec.Framework.MainForm.UpDown
{
    /// <summary>
    /// Every member returns a constant, and dbBase stays null because nothing here assigns it.
    /// </summary>
    class ModifyFpStatus
    {
        private Object dbBase = null;

        /// <summary>
        /// 得到未上传发票份数
        /// </summary>
        /// <param name="iFPStatus">发票上传状态</param>
        /// <returns>份数</returns>
        public int GetFPNum(int iFPStatus)
        {
            // Always 0 for any status, so a count-driven upload loop sees nothing pending.
            return 0;
        }

        /// <summary>
        /// 得到发票的上传开具时间
        /// </summary>
        public DateTime GetFpSCSJ(string fphm, string fpdm, string fplx)
        {
            // new DateTime() is DateTime.MinValue (0001-01-01), not a null or "unset" marker, so
            // comparisons treat it as the earliest time.
            return new DateTime();
        }

        public string GetFpZFBZ(string fphm, string fpdm, string fplx)
        {
            return null;
        }

        public string GetFpslh(string fphm, string fpdm, string fplx)
        {
            return null;
        }

        public string GetSCFS()
        {
            return null;
        }

        /// <summary>
        /// 得到发票的上传次数
        /// </summary>
        public int GetFPBSCS(string fphm, string fpdm, string fplx)
        {
            // Always 0, matching a count that has never been incremented.
            return 0;
        }

        /// <summary>
        /// 发票冲红时修改标识状态和上传次数
        /// </summary>
        public bool SetFpBSZTAndBSCS(string fphm, string fpdm, string fplx, string bszt)
        {
            // Reports success for any bszt value without changing state.
            return true;
        }

        /// <summary>
        /// 设置发票上传次数
        /// </summary>
        public int SetFPBSCS(string fphm, string fpdm, string fplx, int ibscs)
        {
            // Returns 0, not ibscs, so callers cannot read back the count they set.
            return 0;
        }

        /// <summary>
        /// 批量发票更新 回填
        /// </summary> 
        public int UpdateBSRZ(List<String> sqlID, List<Dictionary<string, object>> param)
        {
            // Returns 0 even when sqlID and param are non-empty; sqlID and param are not read.
            return 0;
        }

        /// <summary>
        /// 根据发票代码和发票号码设置作废状态
        /// </summary>   
        public int SetFPYQZF(string fphm, string fpdm, string fplx)
        {
            return 0;
        }

        /// <summary>
        /// 当期已申请发票的数量
        /// </summary>
        /// <param name="fplx">正数发票或负数发票（发票类型）</param>
        /// <returns>数量</returns>
        private Dictionary<int, int> GetCurrentPeriodCount(FPLX fplx)
        {
            // Always null; callers indexing the dictionary need a null check.
            return null;
        }
        
        /// <param name="fphm"></param>
        /// <param name="fpdm"></param>
        /// <param name="fplx"></param>
        /// <returns></returns>
        public string GetFpDZSYH(string fphm, string fpdm, string fplx)
        {
            return null;
        }

        /// <param name="fphm"></param>
        /// <param name="fpdm"></param>
        /// <returns></returns>
        public string GetFpDZSYH(string fphm, string fpdm)
        {
            return null;
        }

        /// <summary>
        /// 得到电子发票服务器产生的唯一标识
        /// </summary>
        /// <param name="bytesFlag"></param>
        /// <param name="slxlh"></param>
        /// <returns></returns>
        public byte[] GetDZSYHSerial(byte[] bytesFlag, string slxlh)
        {
            // Always null for any bytesFlag and slxlh.
            return null;
        }

        /// <summary>
        /// 根据受理序列号返回发票的FPLX对象
        /// </summary>
        /// <param name="slxlh"></param>
        /// <returns></returns>
        public FPLX GetFplx(string slxlh)
        {
            // default(FPLX) is the enum's zero value, which need not be a named member.
            return default(FPLX);
        }
        
        /// <summary>
        /// 从报税平台下载文件中取出发票信息
        /// </summary>
        public void GetUploadInfo()
        {            
        }

        /// <summary>
        /// 调用服务器需要发送200一下所以进行的拷贝
        /// </summary>
        /// <param name="byte1"></param>
        /// <param name="byte2"></param>
        /// <returns></returns>
        private byte[] MergeByte(byte[] byte1, byte[] byte2)
        {
            // Always null; neither input array is read.
            return null;
        }



        /// <summary>
        /// byte数组反转
        /// </summary>
        /// <param name="byte1"></param>
        /// <returns></returns>
        private byte[] Reverse(byte[] byte1)
        {
            // Always null, not a reversed copy of byte1.
            return null;
        }

        /// <param name="fpdm"></param>
        /// <param name="fphm"></param>
        /// <returns></returns>
        public string GetBSRZ(string fpdm, string fphm)
        {
            return null;
        }

        public string GetFPZLBySLXLH(string slxlh)
        {
            return null;
        }

        //根据受理序列号取发票
        public DataTable GetFPsBySLXLH(string slxlh)
        {
            // Always null, never an empty DataTable, so Rows cannot be read without a check.
            return null;
        }
    }
}
