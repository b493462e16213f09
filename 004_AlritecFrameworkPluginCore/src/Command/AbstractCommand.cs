/*
 * Provides base classes for plugin commands. Running goes through IBaseCommand.Run, which asks the
 * overridable SetValid hook via isValid and calls RunCommand only when it returns true. The owner
 * object set through IBaseCommand.Owner is the state that ShowForm later uses to parent each form
 * it opens. The checkable variant adds a stored checked flag, and the label variant adds no
 * members.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Alritec.Framework.Plugin.Core.Command
{
    public abstract class AbstractCommand : ICommand, IBaseCommand
    {
        /// <summary>
        /// Holds any object assigned through IBaseCommand.Owner; ShowForm uses it only when it is a
        /// Form.
        /// </summary>
        private object owner;
        private object[] _args;

        [MethodImpl(MethodImplOptions.NoInlining)]
        bool IBaseCommand.isValid()
        {
            return SetValid();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void IBaseCommand.Run()
        {
            // Going through the interface routes validation via isValid to SetValid; on false,
            // RunCommand is skipped with no error or message.
            if (((IBaseCommand)this).isValid())
            {
                RunCommand();
            }
        }

        object IBaseCommand.Owner
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return owner; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { owner = value; }
        }

        /// <summary>
        /// 显示指定的窗体并设置菜单项状态
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected Alritec.Framework.Plugin.Core.Controls.DockForm ShowForm<T>()
        {
            // The form opens as a child of the owner window: an MDI child filling the document
            // area, as a tab does, when the owner is an MDI container.
            Alritec.Framework.Plugin.Core.Controls.DockForm form = (Alritec.Framework.Plugin.Core.Controls.DockForm)System.Activator.CreateInstance(typeof(T));
            // T is unconstrained, so the cast above throws if T is not a DockForm, and
            // CreateInstance needs T to have a public parameterless constructor.
            Form ownerForm = owner as Form;
            if (ownerForm != null && ownerForm.IsMdiContainer)
            {
                form.MdiParent = ownerForm;
                form.WindowState = FormWindowState.Maximized;
            }
            else
            {
                // When the owner is null or not a Form, this sets Owner to null, leaving the form
                // an independent top-level window.
                form.Owner = ownerForm;
            }
            form.FormClosed += form_FormClosed;
            // Show is modeless, so the form is returned while still open.
            form.Show();
            return form;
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
            // By default every command passes validation.
            return true;
        }


        // 实现Run方法
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void RunCommand()
        {
            // By default Run does nothing; subclasses override this to do the work.
            return;
        }
    }


    public abstract class AbstractCheckableCommand : AbstractCommand, ICheckableCommand, IBaseCommand
    {
        /// <summary>
        /// Reachable only through ICheckableCommand.Checked, which just stores and returns the
        /// value.
        /// </summary>
        private bool isChecked;
        bool ICheckableCommand.Checked
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return isChecked; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { isChecked = value; }
        }
    }


    public abstract class AbstractLabelCommand : AbstractCommand, ILabelCommand, IBaseCommand
    {
    }
}
