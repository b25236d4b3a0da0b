/*
 * Login page code-behind whose link handlers only redirect to the change-password and
 * forgot-password pages; signing in itself is handled by the Header3 control the page hosts.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
namespace CalsaTix.Login
{
    public partial class Login : CalsaTix.Classes.Page
    {
        
        protected void Page_Load(object sender, EventArgs e)
        {

        }
       
       

        protected void lnk_Chng_Click(object sender, EventArgs e)
        {
            // Passing false keeps the request running instead of ending it with a thread abort, so
            // later statements still execute.
            Response.Redirect("ChangePassword.aspx", false); 
            Response.Write("n");
        }

        protected void lnk_ForgotPasswd_Click(object sender, EventArgs e)
        {
           
        }

        protected void LinkButton1_Click(object sender, EventArgs e)
        {

            Response.Redirect("ForgotPassword.aspx",false);
        }
      

        


      
    }

    
    }
