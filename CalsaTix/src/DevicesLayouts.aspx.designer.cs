namespace CalsaTix
{
    public partial class DevicesLayouts
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::CalsaTix.UserControls.Header3 Header1;

        protected global::CalsaTix.UserControls.Footer Footer1;
    }
}
