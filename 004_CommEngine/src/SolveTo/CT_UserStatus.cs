/*
 * Wraps a single user status byte behind an unvalidated get/set property; new instances read 0.
 */
using SolveTo;

namespace SolveTo
{
    public class CT_UserStatus
    {
        protected byte value;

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
