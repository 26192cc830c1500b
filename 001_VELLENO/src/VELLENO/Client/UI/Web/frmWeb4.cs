namespace VELLENO.Client.UI.Web
{
    /// <summary>
    /// 每周食谱: opens the "recipe" page of the school portal.
    /// </summary>
    public class frmWeb4 : frmWebPage
    {
        public frmWeb4() : base("recipe")
        {
        }
    }
}
