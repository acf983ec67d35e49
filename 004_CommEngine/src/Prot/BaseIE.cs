/*
 * Abstract base that fixes each information element's id at construction; it cannot change
 * afterwards.
 */
using Util;
using Prot.Enums;

namespace Prot
{
    public abstract class BaseIE
    {
        private readonly CCMPIEIDS m_ID;

        public BaseIE(CCMPIEIDS _ID)
        {
            m_ID = _ID;
        }

        public CCMPIEIDS ID { get { return m_ID; } }

    }

}
