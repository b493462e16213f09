namespace Alritec.Framework.MainForm
{
    using Alritec.Framework.Plugin.Core;
    using System.Windows.Forms;

    public partial class ServiceEvaluationMain
    {
        /// <summary>
        /// 评价建议字数
        /// </summary>
        private Label lab_size = new Label();

        /// <summary>
        /// A rating must be chosen before the evaluation is sent.
        /// </summary>
        private bool CheckInput()
        {
            foreach (RadioButton rdo in new[] { alritecRDO1, alritecRDO2, alritecRDO3, alritecRDO4, alritecRDO5, alritecRDO6, alritecRDO7 })
            {
                if (rdo.Checked)
                {
                    return true;
                }
            }
            MessageBoxHelper.ShowError("请选择评价");
            return false;
        }
    }
}
