namespace VELLENO.Client.UI.Web
{
    /// <summary>
    /// 在园表现: opens the "performance" page of the school portal.
    /// </summary>
    public class frmWeb3 : frmWebPage
    {
        public frmWeb3() : base("performance")
        {
        }
    }
}
