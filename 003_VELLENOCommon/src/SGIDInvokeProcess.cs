namespace VELLENO.Common
{
    /// <summary>
    /// 读到身份证后的回调
    /// </summary>
    public delegate void SGIDInvokeProcess(SGIDManager.IDCardData idcard);
}
