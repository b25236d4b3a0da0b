/*
 * Shared page header that gates access by session state. On each load it checks
 * Session["UserEntity"]: when it is absent, a username and password posted to the login page are
 * sent to the configured web service, and a returned user is stored in session before the user is
 * redirected by license status. Other public pages only disable the menu, and every remaining page
 * redirects to login. When a user is present, it shows the sign-out and change-password links and
 * a greeting, and it enables the menu except on the license and login pages. It then records the
 * UI culture and adds a culture-specific stylesheet.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.Script.Serialization;
using CalsaTix.Classes;

namespace CalsaTix.UserControls
{
    public partial class Header3 : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            string WebServiceUrl = "";
            try
            {
                // A missing WebServiceUrl setting makes ToString throw, and the catch below
                // rethrows it, so the page fails. The value is used as a plain prefix for the
                // service routes, so it must carry its own trailing separator.
                WebServiceUrl = System.Configuration.ConfigurationManager.AppSettings["WebServiceUrl"].ToString();
                // No signed-in user: only the login page can sign in, a few public pages are
                // allowed through, and everything else is sent to login.
                if (Session["UserEntity"] == null)
                {
                    string userName = Request.Form["username"];
                    string password = Request.Form["password"];
                    // Request.Path is compared as an exact, case-sensitive string, so a page
                    // matches only when it is requested at exactly this path.
                    if (Request.Path == "/Security/Login.aspx")
                    {

                        // Both form fields must be posted; a plain GET of the login page just
                        // disables the menu.
                        if (userName != null && password != null)
                        {
                            // The credentials go to the service as a JSON body, taken straight
                            // from the posted form fields.
                            string json_data = Helper.GetjsondataPOST(WebServiceUrl + "SecurityFinder/SelectUserByName", new JavaScriptSerializer().Serialize(new { UserName = userName, Password = password }));

                            // An empty response is treated as a failed sign-in and leaves the
                            // session without a user.
                            if (json_data != "")
                            {
                                Helper.UserEntity userEntity = Helper.Deserialise<Helper.UserEntity>(json_data);
                                // The user is stored before the redirect so the next request takes
                                // the signed-in branch below.
                                Session["UserEntity"] = userEntity;
                                HF_Culture.Value = userEntity.Culture;
                                // The "/" in the format is replaced by the current culture's date
                                // separator, so the query text follows the thread culture.
                                string json_data2 = Helper.Getjsondata(WebServiceUrl + "UserDevicesFinder/DoesUserHasLiscense?USR_ID=" + userEntity.USR_ID.ToString() + "&today=" + System.DateTime.Now.ToString("dd/MM/yyyy"));

                                // Only a response of exactly two double-quote characters, a
                                // serialized empty JSON string, goes to the license page; any
                                // other text goes to UserLayouts.aspx. Redirect with false lets
                                // the rest of Page_Load still run.
                                if (json_data2 != "\"\"") Response.Redirect("~/UserLayouts.aspx", false);
                                else Response.Redirect("~/Security/License.aspx", false);
                                lnk_SignOut.Visible = true;
                                lnk_ChangePasswd.Visible = true;
                                // Every branch registers under the same type and the key "close",
                                // so each request path registers exactly one client-side
                                // EnableMenu call.
                                this.Page.ClientScript.RegisterStartupScript(this.GetType(), "close", "EnableMenu(true);", true);
                            }
                            else
                            {
                                this.Page.ClientScript.RegisterStartupScript(this.GetType(), "close", "EnableMenu(false);", true);
                            }
                        }
                        else
                        {
                            this.Page.ClientScript.RegisterStartupScript(this.GetType(), "close", "EnableMenu(false);", true);
                        }



                    }
                    else if (Request.Path == "/Security/ForgotPassword.aspx" || Request.Path == "/Security/Register.aspx" || Request.Path == "/Security/Liscense.aspx")
                    {
                        this.Page.ClientScript.RegisterStartupScript(this.GetType(), "close", "EnableMenu(false);", true);
                    }
                    else
                    {

                        // Any page not listed above requires a session user.
                        Response.Redirect("/Security/Login.aspx", false);
                    }


                }
                else
                {
                    // The session value is the Helper.UserEntity stored at sign-in.
                    Helper.UserEntity userEntity = (Helper.UserEntity)Session["UserEntity"];

                    HF_Root.Value = System.Configuration.ConfigurationManager.AppSettings["WebServiceUrl"].ToString();
                    if (Request.Path != "/Security/Login.aspx")
                    {
                        lnk_SignOut.Visible = true;
                        lnk_ChangePasswd.Visible = true;
                        // Only a UI culture whose DisplayName is exactly "Arabic" matches;
                        // regional cultures include the region in parentheses and get the English
                        // greeting.
                        if (System.Threading.Thread.CurrentThread.CurrentUICulture.DisplayName == "Arabic")
                        {
                            lblUserName.Text = "مرحبا " + userEntity.UserName;
                        }
                        else
                        {
                            lblUserName.Text = "Welcome " + userEntity.UserName;
                        }
                    }
                    else
                    {
                        // Opening the login page while signed in drops the session user, so the
                        // next request is treated as signed out; userEntity is still used below
                        // for this request.
                        Session["UserEntity"] = null;
                    }
                    HF_Culture.Value = userEntity.Culture;
                    // The menu stays disabled on the license and login pages even for a signed-in
                    // user.
                    if (Request.Path == "/Security/License.aspx" || Request.Path == "/Security/Login.aspx")
                    {
                        this.Page.ClientScript.RegisterStartupScript(this.GetType(), "close", "EnableMenu(false);", true);
                    }
                    else
                    {
                        this.Page.ClientScript.RegisterStartupScript(this.GetType(), "close", "EnableMenu(true);", true);
                    }
                }

                // This runs on every request and replaces any culture set from the user entity
                // above with the thread's UI culture name.
                HF_Culture.Value = System.Threading.Thread.CurrentThread.CurrentUICulture.Name;
                // The stylesheet link is added only on the first request, not on postbacks.
                if (!IsPostBack)
                {
                    if (System.Threading.Thread.CurrentThread.CurrentUICulture.DisplayName == "Arabic")
                    {
                        HtmlLink cssArabic = new HtmlLink();
                        cssArabic.Href = "../css/style_ar.css";
                        cssArabic.Attributes.Add("type", "text/css");
                        cssArabic.Attributes.Add("rel", "stylesheet");
                        Page.Header.Controls.Add(cssArabic);
                    }
                    else
                    {
                        HtmlLink css = new HtmlLink();
                        css.Href = "../css/style.css";
                        css.Attributes.Add("type", "text/css");
                        css.Attributes.Add("rel", "stylesheet");
                        Page.Header.Controls.Add(css);
                    }
                }

            }
            catch (Exception ex)
            {
                throw;
            }

        }

        protected void lnk_SignOut_Click(object sender, EventArgs e)
        {
            // Abandon ends the session once this request finishes, so the redirected login request
            // finds no UserEntity.
            Session.Abandon();
            Response.Redirect("/Security/Login.aspx",false); 

        }

        protected void lnk_ChangePasswd_Click(object sender, EventArgs e)
        {
            Response.Redirect("/Security/ChangePassword.aspx", false); 
        }
    }
}
