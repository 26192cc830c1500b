namespace VELLENO.Client.UI.Web
{
    /// <summary>
    /// 成长记录: opens the "growth" page of the school portal.
    /// </summary>
    public class frmWeb6 : frmWebPage
    {
        public frmWeb6() : base("growth")
        {
        }
    }
}
