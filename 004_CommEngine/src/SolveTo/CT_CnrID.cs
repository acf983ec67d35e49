/*
 * Mutable wrapper around a 64-bit long identifier; Value stays zero when the object is built
 * without an argument.
 */
using Prot;
using Util;

namespace SolveTo
{
    public class CT_CnrID
    {
        #region private
        private long value; 
        #endregion private
        #region ctor
        public CT_CnrID()
        {
        }

        public CT_CnrID(long val)
        {
            value = val;
        }

        public long Value
        {
            get { return value; }
            set { this.value = value; }
        }
        #endregion ctor	
    }
}
