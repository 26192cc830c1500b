namespace VELLENO.Client.UI.Web
{
    /// <summary>
    /// 课程表: opens the "schedule" page of the school portal.
    /// </summary>
    public class frmWeb5 : frmWebPage
    {
        public frmWeb5() : base("schedule")
        {
        }
    }
}
