namespace CalsaTix
{
    public partial class UserFiles
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;

        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::CalsaTix.UserControls.Header3 Header2;

        protected global::CalsaTix.UserControls.Footer Footer1;
    }
}
