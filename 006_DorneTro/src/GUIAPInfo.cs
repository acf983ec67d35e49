/*
 * Extends APInfo with a display string for signal strength, recomputed from StrengthType on every
 * Update. The internal constructor leaves m_Quality null until Update runs, which APList does
 * right after taking an entry from its pool.
 */
using Prot;
using Comm;

namespace DorneTro
{
    public sealed class GUIAPInfo : APInfo
    {
        public string m_Quality;
        
        internal GUIAPInfo()
        {
        }

        public GUIAPInfo(APInfo _APInfo)
        {
            Update(_APInfo);
        }
        
        public void Update(APInfo _APInfo)
        {
            base.Update(_APInfo);
            m_Quality = StrengthToString(_APInfo.StrengthType);
        }

        /// <summary>
        /// Reasonable and Normal both map to Good; any other value falls back to Poor.
        /// </summary>
        private string StrengthToString(StrengthType st)
        {
            string _Val = Resources.Strings.Poor;
            switch (st)
            {
                case StrengthType.Poor:
                    _Val = Resources.Strings.Poor;
                    break;
                case StrengthType.Low:
                    _Val = Resources.Strings.Low;
                    break;
                case StrengthType.Reasonable:
                case StrengthType.Normal:
                    _Val = Resources.Strings.Good;
                    break;
                case StrengthType.Strong:
                    _Val = Resources.Strings.Strong;
                    break;
                default:
                    break;
            }
            return _Val;
        }
    }
}
