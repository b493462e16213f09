using System;

namespace Alritec.Framework.Plugin.Core.Plugin
{
    /// <summary>
    /// 描述插件中包含不支持文件的异常类
    /// </summary>
    class NotSupportedPluginFileException:Exception
    {
    }
}
