/*
 * Sends a prepared message through a given SMTP server with System.Web.Mail, adding CDO
 * authentication fields when a user name is given. A missing server or any exception gives false.
 */
using System;
using System.Web;
using System.Web.Mail;
using dormetro.mail;

namespace qm.mail
{
    public class MailServer
    {
        public MailServer()
        {
        }

        public static bool Send(Message msg, String server, String user, String password)
        {
            try
            {
                if (server != null && server.Length > 0)
                {

                    // SmtpServer is a static setting, so it changes the server for every later
                    // send in the process.
                    System.Web.Mail.SmtpMail.SmtpServer = server;

                    // user must not be null: a null user throws here, and the catch turns that
                    // into false.
                    if (user.Length > 0)
                    {
                        msg.MMessage.Fields.Add("http://schemas.microsoft.com/cdo/configuration/smtpauthenticate", 1);
                        msg.MMessage.Fields.Add("http://schemas.microsoft.com/cdo/configuration/sendusername", user);
                        msg.MMessage.Fields.Add("http://schemas.microsoft.com/cdo/configuration/sendpassword", password);
                    }
                 
                    System.Web.Mail.SmtpMail.Send(msg.MMessage);
                    return true;

                }
                else return false;
            }
            catch
            {
                return false;
            }
        }
    }
}
