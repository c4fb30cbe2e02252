namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The company's "Mail Settings": whether SMTP is used ("YES"/"NO"), the server, port, TLS, account and
    /// default sender, and whether the sender gets a copy ("CC To Default").
    /// </summary>
    public class EmailSettingsDTO
    {
        public string UseSMTP { get; set; }

        public string DefaultSenderEmail { get; set; }

        /// <summary>SMTP's standard port, kept when the "Port" setting is blank.</summary>
        public int Port { get; set; } = 25;

        public bool UseTls { get; set; }

        public string CcToDefault { get; set; }

        public string SMTPServer { get; set; }

        public string AccountName { get; set; }

        public string AccountPassword { get; set; }
    }
}
