/*
 * Page on the app's Classes.Page with an empty load handler, so it shows only its markup.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace CalsaTix
{
    public partial class PlayList : CalsaTix.Classes.Page
    {


        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
