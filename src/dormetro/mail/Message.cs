/*
 * Wraps a System.Web.Mail MailMessage set up as UTF-8 plain text with empty Cc and Bcc; MMessage
 * exposes it for sending, and ToString returns its subject.
 */
using System.Web.Mail;

namespace dormetro.mail
{
	public class Message
	{
		private MailMessage	message;

		public Message(string to, 
					   string from, 
					   string subject, 
					   string body)
		{
			message				= new MailMessage();

			message.BodyEncoding= System.Text.Encoding.UTF8;
			message.To			= to;
			message.From		= from;
			message.Subject		= subject;
			message.Body		= body;
			message.BodyFormat	= MailFormat.Text;
			message.Cc			= "";
			message.Bcc			= "";
		}

		public MailMessage MMessage
		{
			get{ return message; }
		}

		override public string ToString()
		{
			return message.Subject;
		}
	}
}
