/*
 * Page on the app's Classes.Page with an empty load handler; its markup supplies all content.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using CalsaTix.Classes;

namespace CalsaTix
{
    public partial class UserFiles : Classes.Page
    {

        protected void Page_Load(object sender, EventArgs e)
        {

        }





    }
}
