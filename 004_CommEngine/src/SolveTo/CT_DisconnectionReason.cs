/*
 * Holds one protected byte reason code, with no public accessor.
 */
using Prot;
using Util;

namespace SolveTo
{
    public class CT_DisconnectionReason
    {
        #region private
        protected byte value;
        #endregion private
    }
}
