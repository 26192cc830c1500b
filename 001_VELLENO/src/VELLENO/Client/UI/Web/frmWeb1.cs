namespace VELLENO.Client.UI.Web
{
    /// <summary>
    /// 园内公告: opens the "notice" page of the school portal.
    /// </summary>
    public class frmWeb1 : frmWebPage
    {
        public frmWeb1() : base("notice")
        {
        }
    }
}
