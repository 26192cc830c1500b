namespace VELLENO.Client.UI.Web
{
    /// <summary>
    /// 开通看宝宝: opens the "video" page of the school portal.
    /// </summary>
    public class frmWeb8 : frmWebPage
    {
        public frmWeb8() : base("video")
        {
        }
    }
}
