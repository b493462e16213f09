using System;

namespace Alritec.Framework.Plugin.Core.Plugin
{
    /// <summary>
    /// 描述插件中含有不支持的SQL文件的异常类
    /// </summary>
    class NotSupportedSQLFileException:Exception
    {
    }
}
