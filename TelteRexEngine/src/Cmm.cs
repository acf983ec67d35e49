/*
 * Runs the client's three server exchanges and publishes their outcomes. StartCMM, Login and
 * ReportConnect each build a request, pass it to Send, read the decoded response and hand one
 * integer to the engine's SetServerResult, which stores it in the registry and signals the event
 * of the same name. Send fills each request header from the static Client and User state, so
 * registration must set the client ID, and login the user ID, before later requests carry them.
 * Send returns null on any failure, and each caller maps null to its own failure value.
 */
using System;
using System.IO;
using System.Net;
using CommEngine;
using Comm;
using Prot;
using Prot.Enums;
using Prot.Profs;
using services;
using SolveTo;
using Util;

namespace TelteRexEngine
{
    /// <summary>
    /// Talks to the TelteRex server: each exchange is an HTTP POST of the encoded request to the
    /// server's address and the request's method. Its results go to the windows as the
    /// ClientRegRes, LoginRes and TopologyRes values and events.
    /// </summary>
    public class Cmm
    {
        /// <summary>
        /// Milliseconds, used both for the whole request and for each read or write on its streams.
        /// </summary>
        private const int Timeout = 5000;

        private Engine m_Engine;
        /// <summary>
        /// Serializes Send, so only one exchange, and one use of the shared header state, runs at a
        /// time.
        /// </summary>
        private object m_Lock = new object();

        internal Cmm(Engine _Engine)
        {
            m_Engine = _Engine;
        }

        /// <summary>
        /// Registers this client with the server.
        /// </summary>
        public void StartCMM()
        {
            RegistrationServiceResponse Rsp = (RegistrationServiceResponse)Send(new RegistrationServiceRequest());
            // Success needs the whole chain present; a reply without a client ID counts as failure
            // and leaves Client.CurrClientID unchanged.
            bool Success = Rsp != null && Rsp.Rsp != null && Rsp.Rsp.CncId != null;
            if (Success)
            {
                Client.CurrClientID = Rsp.Rsp.CncId.Value;
                Log.SrvrLog("Registered as client {0}", Client.CurrClientID);
            }
            // Published as 1 for success or 0 for failure.
            m_Engine.SetServerResult("ClientRegRes", Success ? 1 : 0);
        }

        /// <summary>
        /// Logs in; an empty user name is a guest.
        /// </summary>
        public void Login(string _UserName, string _Password)
        {
            // Stored in User before sending and left there whatever the outcome.
            User.CurrUserName = _UserName;
            User.CurrPswd = _Password;
            LoginServiceResponse Rsp = (LoginServiceResponse)Send(new LoginServiceRequest());
            // Stays the connection-failure status when Send returns null or the reply has no body.
            ECStatus Status = ECStatus.CSTATUS_CONNECTION_FAIL;
            if (Rsp != null && Rsp.Response != null)
            {
                // Any status the server sends is published, but the user ID is taken only on OK
                // with an ID present; otherwise the previous user ID stays.
                Status = Rsp.Response.ConnStatues;
                if (Status == ECStatus.CSTATUS_OK && Rsp.Response.CnuId != null)
                    User.CurrUserID = Rsp.Response.CnuId.Value;
            }
            Log.SrvrLog("Login of '{0}': {1}", _UserName, Status);
            m_Engine.SetServerResult("LoginRes", (int)Status);
        }

        /// <summary>
        /// Tells the server which AP was joined, then asks how many users are on it.
        /// </summary>
        public void ReportConnect(APInfo _AP)
        {
            // Set first so the connect and topology requests built in Send refer to this AP.
            Client.CurrAccessPointID = _AP.CnrID;
            // Its reply is not read; only the topology result is published.
            Send(new ConnectServiceRequest());
            TopologyServiceResponse Rsp = (TopologyServiceResponse)Send(new TopologyServiceRequest());
            // -1 is published when there is no reply or no entry for this AP's MAC; if several
            // entries match, the last one wins.
            int Users = -1;
            if (Rsp != null && Rsp.Rsp != null)
            {
                foreach (CCMP_IE_TopologyRspV3 Entry in Rsp.Rsp)
                {
                    if (Entry.MacAddr != null && Entry.MacAddr.Equals(new CT_MacAddr(_AP.MacAddrStr)) && Entry.ConnectedUsers != null)
                        Users = Entry.ConnectedUsers.Value;
                }
            }
            Log.SrvrLog("Users on {0}: {1}", _AP.Name, Users);
            m_Engine.SetServerResult("TopologyRes", Users);
        }

        /// <summary>
        /// The server's response, or null when it cannot be reached or answers wrong.
        /// </summary>
        private ServiceResponse Send(ServiceRequest _Req)
        {
            lock (m_Lock)
            {
                try
                {
                    _Req.PrepareReq();
                    // Header values are read at send time, so a registration or login that changed
                    // them affects every later request.
                    _Req.SrvcHeader.ClientID = Client.CurrClientID;
                    _Req.SrvcHeader.UserID = User.CurrUserID;
                    _Req.SrvcHeader.SessionID = Client.CurrSessionID;
                    _Req.SrvcHeader.Version = Client.SWVersionAsUInt;
                    byte[] Body = ServiceCodec.EncodeRequest(_Req);
                    Log.SrvrLog("Sending {0} to {1}", _Req.MethodOnServer, BaseParams.InitCfg.ServerAddress);

                    // Address and method name are joined with no separator added, so the
                    // configured address must end where the method name can follow.
                    HttpWebRequest Http = (HttpWebRequest)WebRequest.Create(BaseParams.InitCfg.ServerAddress + _Req.MethodOnServer);
                    Http.Method = "POST";
                    Http.ContentType = "application/octet-stream";
                    Http.Timeout = Timeout;
                    Http.ReadWriteTimeout = Timeout;
                    // With no proxy the request goes straight to the server, ignoring the system
                    // proxy settings.
                    Http.Proxy = null;
                    // No connection reuse: each exchange opens and closes its own.
                    Http.KeepAlive = false;
                    Http.ContentLength = Body.Length;
                    using (Stream ReqStream = Http.GetRequestStream())
                    {
                        ReqStream.Write(Body, 0, Body.Length);
                    }
                    using (HttpWebResponse Response = (HttpWebResponse)Http.GetResponse())
                    using (Stream RspStream = Response.GetResponseStream())
                    {
                        // The whole body is read before decoding, since the codec takes a byte
                        // array.
                        MemoryStream Data = new MemoryStream();
                        RspStream.CopyTo(Data);
                        return ServiceCodec.DecodeResponse(_Req, Data.ToArray());
                    }
                }
                catch (Exception e)
                {
                    // Any exception, including the WebException GetResponse throws for an error
                    // status or a timeout, ends here as null with the reason logged.
                    Log.SrvrLog("{0} failed: {1}", _Req.MethodOnServer, e.Message);
                    return null;
                }
            }
        }
    }
}
