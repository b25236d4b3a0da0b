/*
 * Handles a forgotten-password request by looking up the entered email through a web service and
 * mailing the stored password back. On each click, the send handler reads the service base URL
 * from the WebServiceUrl app setting and calls SecurityFinder/GetUserByEmail through
 * Helper.Getjsondata. It deserializes the reply into Helper.UserEntity and passes that user's
 * Email and Password to Email.SendingMail. The outcome reaches the user as a startup script that
 * calls SuccessMessage or FailMessage in the browser.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using CalsaTix.Classes;


namespace CalsaTix.Security
{
    public partial class ForgotPassword : CalsaTix.Classes.Page
    {
        private string WebServiceUrl = "";

        protected void Page_Load(object sender, EventArgs e)
        {
           
               
              
        }

        protected void btn_Send_Click(object sender, EventArgs e)
        {
            string ResultJson = "";
            string Password="";
            bool Sent = false;
           
                try
                {
                    WebServiceUrl = System.Configuration.ConfigurationManager.AppSettings["WebServiceUrl"].ToString();

                    Helper.UserEntity UserDetail;
                  
                    // The email is escaped with Uri.EscapeDataString so that characters such as =
                    // or ) in the input cannot change the key inside the request path.
                    ResultJson = Helper.Getjsondata(WebServiceUrl + "SecurityFinder/GetUserByEmail(Mail="+ Uri.EscapeDataString(txtEmail.Text) +")");

                    if (ResultJson != null)
                    {
                        UserDetail = Helper.Deserialise<Helper.UserEntity>(ResultJson);
                        Password = UserDetail.Password;
                        if (UserDetail.Email != null)
                        {
                            Sent = Email.SendingMail(UserDetail.Email, "   Your Password  ", "   We have received your request    " + "Your password Is :     " + Password + "      Thanks for your attention");
                            if(Sent== true)
                            {
                                // On success the prompt, box and button are hidden, so the request
                                // cannot be sent again from this response.
                                lbl_Email.Visible = false;
                                btn_Send.Visible = false;
                                txtEmail.Visible = false;
                                this.Page.ClientScript.RegisterStartupScript(this.GetType(), "close", "SuccessMessage();", true);
                               
                            }
                            else
                            {
                                this.Page.ClientScript.RegisterStartupScript(this.GetType(), "close", "FailMessage();", true);
                            }
                           
                        }
                        else
                        {
                           this.Page.ClientScript.RegisterStartupScript(this.GetType(), "close", "FailMessage();", true);
                            
                        }

                      
                    }
                    else
                    {
                        this.Page.ClientScript.RegisterStartupScript(this.GetType(), "close", "FailMessage();", true);
                    
                    }

                }
                catch (Exception)
                {
                    // Any exception, including a missing WebServiceUrl setting where ToString is
                    // called on null, ends in the same FailMessage as an unknown email.
                    this.Page.ClientScript.RegisterStartupScript(this.GetType(), "close", "FailMessage();", true);
                }
             
               
          

        }

     
    }
}
