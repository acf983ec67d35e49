/*
 * Request for the server's connect method, tagged with request id CCMP_REQ_ID_CON_REQ; it carries
 * one CCMP_IE_ConnectReqV3 that PrepareReq readies before sending.
 */
using System;
using CommEngine;
using Prot;
using Prot.Enums;
using SolveTo;
using Util;
using Comm;

namespace services
{
    public class ConnectServiceRequest : ServiceRequest
    {
        CCMP_IE_ConnectReqV3 req;
        public ConnectServiceRequest()
         : base(CCMPReqIDS.CCMP_REQ_ID_CON_REQ)
        {
        }

        public CCMP_IE_ConnectReqV3 Req
        {
            set { req = value; }
            get { return req; }
        }

        #region Service members
        
        public override void PrepareReq()
        {
            // An element assigned through Req before this call is kept; otherwise a new default
            // one is created, and either way PrepareIE runs on it.
            if (req == null)
            {
                req = new CCMP_IE_ConnectReqV3();
            }

            req.PrepareIE();
        }


        #endregion Service members
        #region Property members
        public override String MethodOnServer
        {
            get { return "connect"; }
        }
        #endregion Property members
    }
}
