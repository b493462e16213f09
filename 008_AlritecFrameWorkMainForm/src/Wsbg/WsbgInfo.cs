/*
 * Keeps process-wide static flags and message strings for the 无税商品, BSP and 征税 exchanges, shared
 * by all code that reads or sets them; flags start false.
 */
namespace Alritec.Framework.MainForm.Wsbg
{
    public class WsbgInfo
    {
        public static bool WsbgSucessFlag; //无税商品成功标志位
        //下载状态
        public static bool WsbgFirstFlag ; //无税商品是否获取到FirstInfo
        /// <summary>
        /// Has no initializer, so it stays null until assigned, unlike the other strings, which
        /// start empty or with preset text.
        /// </summary>
        public static string WsbgFirstInfo ;    //下载第一阶段
        public static bool WsbgSecondFlag;       //无税商品是否获取到SecondInfo
        public static string WsbgSecondInfo = "查询上传状态中";         //下载第二阶段
        //假清单
        public static string WsbgDeFlagInfo = "";     //假清单

        //BSP接口调用返回数据
        public static bool WsbgSucessBSPFlag;   //BSP发送返回消息是否成功
        //征税标识
        public static bool zsbg_success_flag ;
        //BSP发送返回消息
        public static string bsp_message = "";
        //无税商品发送返回消息
        public static string jsp_message = "";
        //征税标识发送返回消息
        public static string zs_message = "";
    }
}
