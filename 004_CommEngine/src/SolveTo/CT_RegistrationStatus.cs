/*
 * Wraps a single status byte behind an unvalidated get/set property; new instances read 0.
 */
namespace SolveTo
{
    public class CT_RegistrationStatus
    {
        private byte value;

        public byte Value
        {
            get
            {
                return this.value;
            }
            set
            {
                this.value = value;
            }
        }
    }
}
