namespace InvestorModel
{
	/// <summary>
	/// Sends one stored file as a plain-text e-mail attachment with an empty subject.
	/// </summary>
	public class PsMailSender
	{
		private string attachPath;
		
		private System.Web.Mail.MailMessage message;
		private System.Web.Mail.MailAttachment mailAttach;
				
		public PsMailSender(string folder, string attachedFileName)
		{
			// The folder and file name are joined with a backslash, so the folder should not end with
			// one.
			attachPath= folder+"\\"+attachedFileName;
		}

		public void Send(string smtpServer, string destAddress,string sourceAddress)
		{
			message= new System.Web.Mail.MailMessage();
			// SmtpServer is a static setting, so it applies to every later SmtpMail.Send in the
			// process.
			System.Web.Mail.SmtpMail.SmtpServer= smtpServer;
			message.To=destAddress;
			message.From=sourceAddress;
			message.BodyFormat=System.Web.Mail.MailFormat.Text;
			message.Subject="";
			mailAttach = new System.Web.Mail.MailAttachment(attachPath);
			message.Attachments.Add(mailAttach);
			System.Web.Mail.SmtpMail.Send(message);
		}	
	}
}
