namespace SQutiLib
{
    /// <summary>
    /// The licence fields the user stored through Register, as Licensing reads them.
    /// </summary>
    public class AppSettings
    {
        public string email;
        public string licence;
        public string activationCode;

        public AppSettings(string email, string licence, string activationCode)
        {
            this.email = email;
            this.licence = licence;
            this.activationCode = activationCode;
        }
    }
}
