namespace App.Invoicing
{
    /// <summary>
    /// RecordCollection 的元素
    /// </summary>
    internal class InvoiceItem
    {
    }
}
