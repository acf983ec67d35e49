/*
 * Mutable wrapper around a single byte quality value from 0 to 255, which stays zero unless set
 * through the constructor or Value.
 */
using Prot;
using Util;

namespace SolveTo
{
    public class CT_ConntectionQuality
    {
        #region private
        private byte value;
        #endregion private
        #region ctor
        public CT_ConntectionQuality()
        {
        }

        public CT_ConntectionQuality(byte val)
        {
            value = val;
        }

        public byte Value
        {
            get { return value; }
            set { this.value = value; }
        }
        #endregion ctor	
    }
}
