/*
 * Mutable wrapper around one int identifier; the parameterless constructor leaves Value at zero,
 * and SIZE gives its four-byte width.
 */
using Prot;
using Util;

namespace SolveTo
{
    public class CT_CncId
    {
        private int value;

        public int Value
        {
            get { return value; }
            set { this.value = value; }
        }

        public static readonly int SIZE = sizeof(int); //int in C++ is 4 bytes

        #region ctor

        public CT_CncId()
        {
        }

        public CT_CncId(int cncId)
        {
            value = cncId;
        }

        #endregion ctor
    }
}
