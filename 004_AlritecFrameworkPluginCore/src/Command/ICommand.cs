namespace Alritec.Framework.Plugin.Core.Command
{
    /// <summary>
    /// A command behind a menu, toolbar or tree item.
    /// </summary>
    public interface IBaseCommand
    {
        bool isValid();

        void Run();

        object Owner { get; set; }
    }

    public interface ICommand : IBaseCommand
    {
    }

    public interface ICheckableCommand : IBaseCommand
    {
        bool Checked { get; set; }
    }

    public interface ILabelCommand : IBaseCommand
    {
    }
}
