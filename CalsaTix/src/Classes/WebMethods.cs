/*
 * Empty placeholder class that has only a parameterless constructor and holds no state or
 * behavior.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace CalsaTix.Classes
{
    public class WebMethods
    {
        public WebMethods()
        {
        }
    }
}
