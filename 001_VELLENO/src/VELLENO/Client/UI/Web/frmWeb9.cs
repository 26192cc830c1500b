namespace VELLENO.Client.UI.Web
{
    /// <summary>
    /// 幼儿园简介: opens the "introduction" page of the school portal.
    /// </summary>
    public class frmWeb9 : frmWebPage
    {
        public frmWeb9() : base("introduction")
        {
        }
    }
}
