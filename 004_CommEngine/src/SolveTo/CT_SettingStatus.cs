/*
 * Declares one protected status byte for subclasses, with no accessor.
 */
using SolveTo;

namespace SolveTo
{
    public class CT_SettingStatus
    {
        protected byte m_status;
    }
}
