/*
 * Holds a licence validation result together with its count of remaining days.
 */
namespace SQutiLib
{
    public class LicenceState
    {
        public LicenceValidationResult validationResult;
        public int daysRemaining;

        public LicenceState(LicenceValidationResult validationResult, int daysRemaining)
        {
            this.validationResult = validationResult;
            this.daysRemaining = daysRemaining;
        }
    }
}
