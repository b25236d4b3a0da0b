namespace CalsaTix.Security
{
    public partial class ForgotPassword
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::CalsaTix.UserControls.Header3 Header2;

        protected global::System.Web.UI.WebControls.Label lbl_Email;

        protected global::System.Web.UI.WebControls.TextBox txtEmail;

        protected global::System.Web.UI.WebControls.Button btn_Send;

        protected global::CalsaTix.UserControls.Footer Footer1;
    }
}
