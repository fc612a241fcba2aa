// Stand-in for the vendor's licence validation, which can't be had here. It always refuses:
// the program runs unlicensed. Nothing passes it: no key, setting, date or switch.
namespace SQutiLib
{
    public static class Licensing
    {
        public static LicenceState licenceStatus(AppSettings settings)
        {
            if (string.IsNullOrEmpty(settings.email) && string.IsNullOrEmpty(settings.licence) && string.IsNullOrEmpty(settings.activationCode))
                return new LicenceState(LicenceValidationResult.UNREGISTERED, 0);
            return new LicenceState(LicenceValidationResult.INVALID, 0);
        }
    }
}
