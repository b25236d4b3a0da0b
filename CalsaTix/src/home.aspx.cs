/*
 * Adds no logic of its own; culture and language-cookie handling come from the inherited base
 * Page.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace CalsaTix
{
    public partial class Home : CalsaTix.Classes.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
