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
            Helper.UserEntity userEntity = (Helper.UserEntity)Session["UserEntity"];
            if (userEntity != null)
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
            // Only the first, most preferred browser language is used, without its quality suffix;
            // an unknown one leaves the current culture.
            CultureInfo cultureInfo = (userLanguages != null && userLanguages.Length > 0)
                ? FindCulture(userLanguages.First()) ?? Thread.CurrentThread.CurrentUICulture
                : Thread.CurrentThread.CurrentUICulture;

            HttpCookie languageCookie = Request.Cookies.Get("lang");
            // Each write renews the cookie, so it expires that many days after the last explicit
            // or first choice.
            DateTime expirationDate = DateTime.Now.AddDays(Convert.ToInt32(ConfigurationManager.AppSettings["Localization_LanguageCookieExpirationInDays"]));

            // Query string wins over the cookie and is saved, so later pages without "lang" keep
            // it.
            if (Request.QueryString["lang"] != null)
            {
                cultureInfo = FindCulture(Request.QueryString["lang"]) ?? cultureInfo;
                languageCookie = new HttpCookie("lang", cultureInfo.Name);
                languageCookie.Expires = expirationDate;
                Response.Cookies.Add(languageCookie);
            }
            else if (languageCookie != null)
            {
                cultureInfo = FindCulture(languageCookie.Value) ?? cultureInfo;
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
                Helper.UserEntity userEntity = (Helper.UserEntity)Session["UserEntity"];
                userEntity.Culture = cultureInfo.Name;
                Session["UserEntity"] = userEntity;
            }
        }

        /// <summary>
        /// The culture of a language tag such as "ar" or "en-US;q=0.8", or null when it names none.
        /// </summary>
        private static CultureInfo FindCulture(string language)
        {
            try
            {
                return new CultureInfo(language.Split(';')[0].Trim());
            }
            catch (CultureNotFoundException)
            {
                return null;
            }
        }
    }
}
