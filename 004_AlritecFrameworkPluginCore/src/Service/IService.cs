namespace Alritec.Framework.Plugin.Core.Service
{
    public interface IService
    {
        object[] doIService(object[] param);
    }
}
