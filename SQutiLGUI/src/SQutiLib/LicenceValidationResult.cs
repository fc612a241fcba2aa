namespace SQutiLib
{
    public enum LicenceValidationResult
    {
        VALID,
        /// <summary>
        /// No email, licence or activation code stored yet.
        /// </summary>
        UNREGISTERED,
        INVALID
    }
}
