/*
 * Writes objects to files or byte arrays, and reads them back, with BinaryFormatter, or with
 * SoapFormatter for the file variants. The file methods let exceptions reach the caller. The
 * byte-array methods log the message and return null instead.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization.Formatters.Soap;
using log4net;

namespace Alritec.Framework.Plugin.Core.Util
{
    public class SerializeUtil
    {
        private static ILog log = LogUtil.GetLogger<SerializeUtil>();

        public static void Serialize(bool useBinary, string fileName, object obj)
        {
            // FileMode.Create overwrites an existing file of that name rather than appending to
            // it.
            using (FileStream fs = new FileStream(fileName, FileMode.Create))
            {
                // The same useBinary choice must be passed to Deserialize, since binary and SOAP
                // output cannot be read by the other formatter.
                if (useBinary)
                {
                    BinaryFormatter formatter = new BinaryFormatter();
                    formatter.Serialize(fs, obj);
                }
                else
                { 
                    SoapFormatter formatter = new SoapFormatter();
                    formatter.Serialize(fs, obj);
                }
            }
        }

        public static object Deserialize(bool useBinary, string fileName)
        {
            // FileMode.Open throws if the file does not exist; the exception is not caught here.
            using (FileStream fs = new FileStream(fileName, FileMode.Open))
            {
                if (useBinary)
                {
                    BinaryFormatter formatter = new BinaryFormatter();
                    return formatter.Deserialize(fs);
                }
                else
                { 
                    SoapFormatter formatter = new SoapFormatter();
                    return formatter.Deserialize(fs);
                }
            }
        }

        /// <summary>
        /// Returns the serialized bytes, or null when serialization fails, for example when the
        /// object's type is not marked serializable.
        /// </summary>
        public static byte[] Serialize(object obj)
        {
            try
            {
                MemoryStream ms = new MemoryStream();
                BinaryFormatter formatter = new BinaryFormatter();
                formatter.Serialize(ms, obj);
                return ms.ToArray();
            }
            catch (Exception ex)
            {
                log.Error("Exception Msg:" + ex.Message);
                return null;
            }
           
        }

        /// <summary>
        /// A null or corrupted buffer is logged and turns into a null result, so callers cannot
        /// tell it from a serialized null.
        /// </summary>
        public static object Deserialize(byte[] buf)
        {
            try
            {
                MemoryStream ms = new MemoryStream(buf);
                BinaryFormatter formatter = new BinaryFormatter();
                return formatter.Deserialize(ms);
            }
            catch (Exception ex)
            {
                log.Error("Exception Msg:" + ex.Message);
                return null;
            }
            
        }
    }
}
