/*
 * Builds the login request that is sent to the server method named login.
 */
using System.Xml.Serialization;
using System.Security.Cryptography;
using SolveTo;
using Prot;
using Prot.Enums;
using System.Xml.Schema;
using CommEngine;

namespace services
{
    public class LoginServiceRequest : ServiceRequest
    {
        private CCMP_IE_LoginReq req;
        
        public LoginServiceRequest() : base(CCMPReqIDS.CCMP_REQ_ID_LOGIN_REQ )
        {
        }

        public CCMP_IE_LoginReq Req
        {
            get
            {
                return req;
            }
            set
            {
                req = value;
            }
        }

        /// <summary>
        /// Creates a default login element only when none was set, so a caller-supplied one is
        /// kept, then calls PrepareIE on it; set Req before calling this.
        /// </summary>
        public override void PrepareReq()
        {
            if (req == null)
            {
                req = new CCMP_IE_LoginReq();
            }
            req.PrepareIE();
        }

        public override string MethodOnServer
        {
            get
            {
                return "login";
            }
        }
    }
}
