namespace Alritec.Framework.MainForm.UpDown
{
    /// <summary>
    /// 发票信息表的一行
    /// </summary>
    class FpRowColumn
    {
    }
}
