/*
 * Pairs an image byte buffer with a separate 16-bit length. The two properties are set
 * independently, so the caller must keep Length consistent with Buffer's size.
 */
using System;
using Prot;
using Util;

namespace SolveTo
{
    public class CT_Image
    {
         private CT_Uint16 m_length;
        private byte[] buffer;
        
        #region Properties
        public CT_Uint16 Length
        {
            get { return m_length; }
            set { m_length = value; }
        }

        public byte[] Buffer
        {
            get { return buffer; }
            set { buffer = value; }
        }
        #endregion Properties
    }
}
