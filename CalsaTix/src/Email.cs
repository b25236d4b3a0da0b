/*
 * Sends one mail as HTML at high priority from a fixed sender, through the SMTP host, port,
 * credentials and SSL switch read from the app settings, and tells the caller by a bool whether
 * sending went through; the other members are plain get/set properties.
 */
using System;
using System.Net.Mail;
public class Email
{
    private string _subject;
    private string _from_email;
    private string _from_name;
    private string _body;

    public string subject
    {
        get { return _subject; }
        set { _subject = value; }
    }

    public string fromEmail
    {
        get { return _from_email; }
        set { _from_email = value; }
    }

    public string fromName
    {
        get { return _from_name; }
        set { _from_name = value; }
    }

    public string messageBody
    {
        get { return _body; }
        set { _body = value; }
    }

    /// <summary>
    /// A malformed or null To, or a missing or malformed SmtpPort or SmtpEnableSsl setting, throws
    /// before the try, so these errors reach the caller rather than giving false.
    /// </summary>
    public static bool SendingMail(string To, string Subject, string Body)
    {
        MailMessage message = new MailMessage();
        message.To.Add(new MailAddress(To));
        MailAddress fromAddress = new MailAddress("signage.sender@mail.example");
        MailAddress senders = new MailAddress("signage.sender@mail.example");
        message.From = fromAddress;
        message.Sender = senders;
        message.Subject = Subject;
        message.Body = Body;
        message.IsBodyHtml = true;
        message.Priority = MailPriority.High;
        SmtpClient smtp = new SmtpClient();
        smtp.Host = System.Configuration.ConfigurationManager.AppSettings["SmtpHost"];
        smtp.Port = int.Parse(System.Configuration.ConfigurationManager.AppSettings["SmtpPort"]);
        smtp.Credentials = new System.Net.NetworkCredential(System.Configuration.ConfigurationManager.AppSettings["SmtpUserName"], System.Configuration.ConfigurationManager.AppSettings["SmtpPassword"]);
        smtp.DeliveryMethod = System.Net.Mail.SmtpDeliveryMethod.Network;
        smtp.EnableSsl = bool.Parse(System.Configuration.ConfigurationManager.AppSettings["SmtpEnableSsl"]);
        // Any exception from Send gives false and is not passed on.
        try
        {
            smtp.Send(message);
            return true;
        }
        catch (SmtpException)
        {
            return false;
        }

        catch (Exception)
        {
            return false;
        }
        finally
        {
            // Runs on every path, after the return value is set.
            message.Dispose();
            smtp.Dispose();
        }
    }     
}
