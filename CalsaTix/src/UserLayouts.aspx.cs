/*
 * Page on the app's Classes.Page whose only action is logging out.
 */
using CalsaTix.Classes;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace CalsaTix
{
    public partial class UserLayouts : Classes.Page
    {

        

        protected void Page_Load(object sender, EventArgs e)
        {
        }

        protected void lnkLogOut_Click(object sender, EventArgs e)
        {
            Session.Abandon();
            // Passing false keeps the response from being ended at once, so the page lifecycle
            // still runs to the end.
            Response.Redirect("~/Security/Login.aspx", false);
        }
    }
}
