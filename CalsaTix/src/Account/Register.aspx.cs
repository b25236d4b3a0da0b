/*
 * Signs up a new user and then sends them on. On load, a ReturnUrl query value becomes the
 * wizard's destination only when it is a path on this site. After the wizard creates the user, a
 * session-only forms sign-in cookie is set and the browser is redirected.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace CalsaTix.Account
{
    public partial class Register : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            string returnUrl = Request.QueryString["ReturnUrl"];
            // Only an address on this site is followed after registering.
            if (returnUrl != null && returnUrl.StartsWith("/") && !returnUrl.StartsWith("//") && !returnUrl.StartsWith("/\\"))
                RegisterUser.ContinueDestinationPageUrl = returnUrl;
        }

        protected void RegisterUser_CreatedUser(object sender, EventArgs e)
        {
            FormsAuthentication.SetAuthCookie(RegisterUser.UserName, createPersistentCookie: false);

            string continueUrl = RegisterUser.ContinueDestinationPageUrl;
            if (String.IsNullOrEmpty(continueUrl))
            {
                // With no destination kept from load, Response.Redirect resolves "~/" to the
                // application root.
                continueUrl = "~/";
            }
            Response.Redirect(continueUrl);
        }
    }
}
