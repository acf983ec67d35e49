/*
 * Carries the fields of a client registration response element: its id and length as 16-bit
 * shorts, a registration status and a CncId object, each behind a plain get/set property with no
 * validation.
 */
using Util;
using SolveTo;

namespace CommEngine
{
  public class CCMP_IE_ClientRegistrationRsp
  {
    private short m_ieId;
    private short m_msgLength;
    private CT_RegistrationStatus m_registrationStatus;
    private CT_CncId m_cncId;

    public short IeId
    {
      get{ return m_ieId;}
      set{ m_ieId = value;}
    }

    public short MsgLength
    {
      get{ return m_msgLength;}
      set{ m_msgLength = value;}
    }

    public CT_RegistrationStatus RegistrationStatus
    {
      get{ return m_registrationStatus;}
      set{ m_registrationStatus = value;}
    }

    public CT_CncId CncId
    {
      get { return m_cncId; }
      set { m_cncId = value; }
    }
  }
}
