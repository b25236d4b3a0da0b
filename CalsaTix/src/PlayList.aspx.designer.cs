namespace CalsaTix
{
    public partial class PlayList
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::CalsaTix.UserControls.Header3 header1;

        protected global::CalsaTix.UserControls.Footer Footer1;
    }
}
