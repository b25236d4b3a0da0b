using System;
using System.Globalization;
using System.Threading;
using System.Web;
using System.Configuration;
using System.Web.Routing;
using System.Linq;
using System.Web.Security;
using System.Web.UI;

namespace CalsaTix.Classes
{
    /// <summary>
    /// Base for pages that set their display culture per request and keep it in a "lang" cookie and
    /// the session user.
    /// </summary>
    public class Page : System.Web.UI.Page
    {
        protected void Page_PreInit(object sender, EventArgs e)
        {
            Helper.UserEntity theHelperUserEntity = (Helper.UserEntity)Session["UserEntity"];
            if (theHelperUserEntity != null)
            {

            }
        }

        /// <summary>
        /// Runs before controls load, so resources and formatting see the culture chosen here.
        /// </summary>
        protected override void InitializeCulture()
        {
            base.InitializeCulture();

            // Start with the browser language, then let the "lang" query string or the "lang" cookie override it.
            string[] userLanguages = Request.UserLanguages;
            // Only the first, most preferred browser language is used; its quality suffix, if any,
            // is passed to CultureInfo as is.
            CultureInfo cultureInfo = (userLanguages != null && userLanguages.Length > 0)
                ? new CultureInfo(userLanguages.First())
                : Thread.CurrentThread.CurrentUICulture;

            HttpCookie languageCookie = Request.Cookies.Get("lang");
            // Each write renews the cookie, so it expires that many days after the last explicit
            // or first choice.
            DateTime expirationDate = DateTime.Now.AddDays(Convert.ToInt32(ConfigurationManager.AppSettings["Localization_LanguageCookieExpirationInDays"]));

            // Query string wins over the cookie and is saved, so later pages without "lang" keep
            // it.
            if (Request.QueryString["lang"] != null)
            {
                cultureInfo = new CultureInfo(Request.QueryString["lang"]);
                languageCookie = new HttpCookie("lang", cultureInfo.Name);
                languageCookie.Expires = expirationDate;
                Response.Cookies.Add(languageCookie);
            }
            else if (languageCookie != null)
            {
                cultureInfo = new CultureInfo(languageCookie.Value);
            }
            else
            {
                languageCookie = new HttpCookie("lang", cultureInfo.Name);
                languageCookie.Expires = expirationDate;
                Response.Cookies.Add(languageCookie);
            }

            Thread.CurrentThread.CurrentUICulture = cultureInfo;
            // A neutral culture like "en" has no number or date rules, so a specific culture is
            // built for formatting.
            Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture(cultureInfo.Name);

            if (Session["UserEntity"] != null)
            {
                Helper.UserEntity theHelperUserEntity = (Helper.UserEntity)Session["UserEntity"];
                theHelperUserEntity.Culture = cultureInfo.Name;
                Session["UserEntity"] = theHelperUserEntity;
            }
        }
    }
}
