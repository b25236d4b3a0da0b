namespace CalsaTix.Security
{
    public partial class ChangePassword
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;

        protected global::System.Web.UI.HtmlControls.HtmlForm Form1;

        protected global::CalsaTix.UserControls.Header3 Header1;

        protected global::System.Web.UI.WebControls.HiddenField HF_USR_Name;

        protected global::System.Web.UI.WebControls.HiddenField HF_Root;

        protected global::CalsaTix.UserControls.Footer Footer1;
    }
}
