/*
 * Holds an access point identifier as a settable long, which starts at the configured
 * unknown-access-point ID until a caller assigns a real one.
 */
using System.Timers;
using Microsoft.Win32;
using System.Windows.Forms;
using Util;

namespace Comm
{
    public class ApEssenceData
    {
        #region CnrID
        public long CnrID
        {
            get
            {
                return m_CnrID;
            }
            set
            {
                m_CnrID = value;
            }
        }
        private long m_CnrID = BaseParams.InitCfg.UnknownAccessPointID;
        #endregion
    }
}
