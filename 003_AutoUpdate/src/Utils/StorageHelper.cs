/*
 * Saves a StorageModel as JSON, encrypted with Sm4Helper under a fixed key, in the file at
 * ConstString.StorageFileName. GetStorage undoes SetStorage's serialize, encrypt and write steps,
 * and it never returns null.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text;
using AutoUpdate.Model;

namespace AutoUpdate.Utils
{
    /// <summary>
    /// 文件存储相关辅助类
    /// </summary>
    public class StorageHelper
    {
        /// <summary>
        /// 获取存储
        /// </summary>
        /// <returns></returns>
        public static StorageModel GetStorage()
        {
            System.Diagnostics.Trace.TraceInformation("Enter: {0}", MethodBase.GetCurrentMethod());
            StorageModel storageModel = null;
            try
            {
                if (File.Exists(ConstString.StorageFileName))
                {
                    var str = File.ReadAllText(ConstString.StorageFileName, Encoding.UTF8);
                    // The same key string must be used here and in SetStorage, or the stored data
                    // cannot be read back.
                    var plainStr = Sm4Helper.Decrypt(str, "YOUR_STORAGE_KEY");
                    storageModel = JsonHelper.Deserialize<StorageModel>(plainStr);
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.TraceError("{0}", ex.Message);
                System.Diagnostics.Trace.TraceError("{0}", ex.StackTrace);
            }
            // A missing file, a decrypt failure and a parse failure (where Deserialize returns
            // null) all end here with a fresh default model.
            if (storageModel == null)
                storageModel = new StorageModel();
            // Callers can add to ThirdPartyVersion without a null check, even when the stored JSON
            // lacked it.
            if (storageModel.ThirdPartyVersion == null)
                storageModel.ThirdPartyVersion = new System.Collections.Generic.Dictionary<string, string>();
            return storageModel;
        }

        /// <summary>
        /// 设置存储
        /// </summary>
        /// <param name="storage"></param>
        public static void SetStorage(StorageModel storage)
        {
            System.Diagnostics.Trace.TraceInformation("Enter: {0}", MethodBase.GetCurrentMethod());
            try
            {
                var s = JsonHelper.Serialize(storage);
                var encryptStr = Sm4Helper.Encrypt(s, "YOUR_STORAGE_KEY");
                // Overwrites the whole file in UTF-8, matching the read in GetStorage. Failures
                // are only logged, so the caller is not told the save was lost.
                File.WriteAllText(ConstString.StorageFileName, encryptStr, Encoding.UTF8);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.TraceError("{0}", ex.Message);
                System.Diagnostics.Trace.TraceError("{0}", ex.StackTrace);
            }
        }
    }
}
