namespace CalsaTix.UserControls
{
    public partial class Header3
    {
        protected global::System.Web.UI.WebControls.HiddenField HF_USR_ID;

        protected global::System.Web.UI.WebControls.HiddenField HF_USR_Name;

        protected global::System.Web.UI.WebControls.HiddenField HF_Root;

        protected global::System.Web.UI.WebControls.HiddenField HF_Culture;

        protected global::System.Web.UI.WebControls.Label lblUserName;

        protected global::System.Web.UI.WebControls.LinkButton lnk_SignOut;

        protected global::System.Web.UI.WebControls.LinkButton lnk_ChangePasswd;
    }
}
