/*
 * Wraps raw SSID bytes. The constructor and Value store the caller's array reference, so later
 * changes to that array show through.
 */
using Prot;
using Util;

namespace SolveTo
{
    public class CT_SSID
    {
        #region private
        private byte[] value;
        #endregion private
        #region ctor
        public CT_SSID()
        {
        }

        public CT_SSID(byte[] val)
        {
            value = val;
        }

        public byte[] Value
        {
            get { return value; }
            set { this.value = value; }
        } 
        #endregion ctor	
    }
}
