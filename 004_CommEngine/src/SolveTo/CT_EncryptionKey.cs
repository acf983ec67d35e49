/*
 * Wraps a byte array key; Value returns and stores the array reference itself, not a copy.
 */
using Prot;
using Util;

namespace SolveTo
{
    public class CT_EncryptionKey
    {
        #region private
        private byte[] value;
        #endregion private
        #region ctor

        public byte[] Value
        {
            get { return value; }
            set { this.value = value; }
        }	
        #endregion ctor
    }
}
