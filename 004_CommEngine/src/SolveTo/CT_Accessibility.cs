/*
 * Wraps a 16-bit accessibility value whose high byte holds an EApAccessibilityIds id.
 */
using Prot.Enums;

namespace SolveTo
{
    public class CT_Accessibility
    {
        protected short value;

        public CT_Accessibility()
        {

        }

        public CT_Accessibility(short val)
        {
            this.value = val;
        }
        /// <summary>
        /// The int is truncated to 16 bits; for example, 65539 is stored as 3.
        /// </summary>
        public CT_Accessibility(int val)
        {
            this.value = (short)val;
        }

        /// <summary>
        /// Shifts the id into the high byte, so id 3 becomes 0x0300 (768). Ids above 127 wrap
        /// negative in the short, so only ids 0–127 read back unchanged.
        /// </summary>
        public CT_Accessibility(EApAccessibilityIds val)
        {
            this.value = (short)val;
            value <<= 8;
        }

        public short Value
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
        /// <summary>
        /// Reads the id back from the high byte and ignores the low byte; for example, 768 &gt;&gt;
        /// 8 = 3.
        /// </summary>
        public EApAccessibilityIds AccessibilityIds
        {
            get
            {
                return (EApAccessibilityIds)(this.value >> 8);
            }
        }
    }
}
