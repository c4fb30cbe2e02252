using System.Net;
using System.Net.Mail;

namespace Sage.Net.Mail
{
	/// <summary>
	/// The SMTP server an SmtpClient sends through. Left unset, the client keeps its own defaults
	/// (the application's mailSettings configuration).
	/// </summary>
	public class SMTPSettings
	{
		public string Host { get; set; }

		public int? Port { get; set; }

		public bool EnableSsl { get; set; }

		public string UserName { get; set; }

		public string Password { get; set; }
	}

	public static class SMTPSettingsExtensions
	{
		/// <summary>
		/// Points the client at the settings' server; a user name switches to those credentials.
		/// </summary>
		public static void ApplySettings(this SmtpClient client, SMTPSettings settings)
		{
			if (!string.IsNullOrEmpty(settings.Host))
				client.Host = settings.Host;
			if (settings.Port.HasValue)
				client.Port = settings.Port.Value;
			client.EnableSsl = settings.EnableSsl;
			if (!string.IsNullOrEmpty(settings.UserName))
				client.Credentials = new NetworkCredential(settings.UserName, settings.Password);
		}
	}
}
