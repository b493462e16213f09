/*
 * Methods here return fixed results and keep no state: the Boolean methods report true and GetSQXX
 * returns null, whatever the arguments, so no call order matters.
 */
using System;
using System.Collections.Generic;
using Alritec.FTaxBase;
using Newtonsoft.Json;

namespace Alritec.Framework.MainForm.UpDown
{
    public class DzdzxxClassDal
    {
        /// <summary>
        /// 调用盘票函数解析文件并更新到数据表
        /// </summary>
        public Boolean GetDzdzxx(ref Dictionary<string, object> dict)
        {
            // dict is passed by ref but never read or reassigned, so the caller's dictionary comes
            // back unchanged.
            return true;
        }

        public string GetSQXX()
        {
            return null;
        }

        /// <summary>
        /// 将授权信息更新到税控盘
        /// </summary>
        /// <param name="sDataSQXX"></param>
        /// <returns></returns>
        public Boolean SetTaxCardSQXX(string sDataSQXX)
        {
            // sDataSQXX is ignored, and true comes back for any input, including null or empty.
            return true;
        }

        /// <summary>
        /// 将授权信息更新到开票软件本地数据库
        /// </summary>
        /// <param name="sDataSQXX"></param>
        /// <returns></returns>
        public Boolean SetDBSQXX(string sDataSQXX)
        {
            return true;
        }
    }
}
