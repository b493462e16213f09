using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Alritec.Framework.Plugin.Core.Command
{
    public abstract class AbstractCommand : ICommand, IBaseCommand
    {
        private object owner;
        private object[] _args;

        [MethodImpl(MethodImplOptions.NoInlining)]
        bool IBaseCommand.isValid()
        {
            // Always valid, regardless of SetValid, so overriding SetValid has no effect through
            // IBaseCommand.
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void IBaseCommand.Run()
        {
            // Does nothing and never calls RunCommand, so overriding RunCommand changes no
            // behaviour reached through IBaseCommand.
            return;
        }

        object IBaseCommand.Owner
        {
            // Reads as null even after a set, because the setter discards the value and the owner
            // field is not used.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return null; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        /// <summary>
        /// 显示指定的窗体并设置菜单项状态
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected Alritec.Framework.Plugin.Core.Controls.DockForm ShowForm<T>()
        {
            // Always returns null for any T; callers must handle a null form.
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void form_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
        }
        /// <summary>
        /// 执行业务检验
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual bool SetValid()
        {
            return true;
        }


        // 实现Run方法
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void RunCommand()
        {
            return;
        }
    }


    public abstract class AbstractCheckableCommand : AbstractCommand, ICheckableCommand, IBaseCommand
    {
        private bool isChecked;
        bool ICheckableCommand.Checked
        {
            // Always reports checked; a set is discarded and isChecked is never updated.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return true; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }
    }


    public abstract class AbstractLabelCommand : AbstractCommand, ILabelCommand, IBaseCommand
    {
    }
}
