namespace CalsaTix.Security
{
    public partial class Register
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::CalsaTix.UserControls.Header3 Header1;

        protected global::System.Web.UI.WebControls.LinkButton lnkLogIn;

        protected global::CalsaTix.UserControls.Footer Footer1;
    }
}
