/*
 * Page on the app's Classes.Page whose empty load handler leaves all content to the markup, header
 * and footer.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using CalsaTix.Classes;
namespace CalsaTix.Security
{
    public partial class UserLicense : Classes.Page
    {
        

        

        protected void Page_Load(object sender, EventArgs e)
        {
            
            

        }



}
}
