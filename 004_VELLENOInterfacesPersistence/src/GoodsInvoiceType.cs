namespace VELLENO.Interfaces.Persistence
{
    /// <summary>
    /// Stocking_bs.type: 1 stock-in, 2 stock-out.
    /// </summary>
    public enum GoodsInvoiceType
    {
        In = 1,
        Out = 2
    }
}
