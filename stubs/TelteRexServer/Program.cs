// Stand-in for the TelteRex server: a small HTTP server on 127.0.0.1 that answers the services'
// requests, decoded and encoded with the project's own codec.
//   TelteRexServer.exe PORT USERSFILE
// The users file has a line a user: NAME PASSWORD. registration gives a new client id; login
// checks the user and password (an empty user is a guest); connect remembers the AP (MAC) each
// client joined; topology tells, for each AP asked about, how many clients joined it.
using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Text;
using CommEngine;
using Prot.Enums;
using services;
using SolveTo;

namespace TelteRexServer
{
    class Program
    {
        private static int m_LastClientID;
        private static Hashtable m_ClientAP = new Hashtable();
        private static string m_UsersFile;

        static void Main(string[] args)
        {
            m_UsersFile = args.Length > 1 ? args[1] : "users.txt";
            string Prefix = "http://127.0.0.1:" + (args.Length > 0 ? args[0] : "8088") + "/";
            HttpListener Listener = new HttpListener();
            Listener.Prefixes.Add(Prefix);
            Listener.Start();
            Console.WriteLine("TelteRex server on {0}", Prefix);
            while (true)
            {
                HttpListenerContext Context = Listener.GetContext();
                try
                {
                    string Method = Context.Request.Url.AbsolutePath.Trim('/');
                    MemoryStream Body = new MemoryStream();
                    Context.Request.InputStream.CopyTo(Body);
                    ServiceRequest Req = ServiceCodec.DecodeRequest(Method, Body.ToArray());
                    byte[] Answer = ServiceCodec.EncodeResponse(Handle(Req));
                    Context.Response.ContentType = "application/octet-stream";
                    Context.Response.OutputStream.Write(Answer, 0, Answer.Length);
                    Console.WriteLine("{0} from client {1}", Method, Req.SrvcHeader.ClientID);
                }
                catch (Exception e)
                {
                    Context.Response.StatusCode = 400;
                    Console.WriteLine("Bad request: {0}", e.Message);
                }
                Context.Response.Close();
            }
        }

        private static ServiceResponse Handle(ServiceRequest _Req)
        {
            if (_Req is RegistrationServiceRequest)
            {
                RegistrationServiceResponse Rsp = new RegistrationServiceResponse();
                Rsp.Rsp = new CCMP_IE_ClientRegistrationRsp();
                Rsp.Rsp.RegistrationStatus = new CT_RegistrationStatus();
                Rsp.Rsp.CncId = new CT_CncId(++m_LastClientID);
                return Rsp;
            }
            if (_Req is LoginServiceRequest)
            {
                CCMP_IE_LoginReq Login = ((LoginServiceRequest)_Req).Req;
                LoginServiceResponse Rsp = new LoginServiceResponse();
                Rsp.Response = new CCMP_IE_LoginRsp();
                int UserID;
                Rsp.Response.ConnStatues = CheckUser(Encoding.UTF8.GetString(Login.UserName), Encoding.UTF8.GetString(Login.Password), out UserID);
                Rsp.Response.CnuId = new CT_CnuId(UserID);
                return Rsp;
            }
            if (_Req is ConnectServiceRequest)
            {
                m_ClientAP[_Req.SrvcHeader.ClientID] = ((ConnectServiceRequest)_Req).Req.MacAddr.ToString();
                ConnectServiceResponse Rsp = new ConnectServiceResponse();
                Rsp.ConnectRsp = new CCMP_IE_ConnectRsp();
                Rsp.ConnectRsp.ConnStatues = ECStatus.CSTATUS_OK;
                return Rsp;
            }
            CCMP_IE_TopologyReqV3[] APs = ((TopologyServiceRequest)_Req).Req;
            TopologyServiceResponse TopologyRsp = new TopologyServiceResponse();
            TopologyRsp.Rsp = new CCMP_IE_TopologyRspV3[APs == null ? 0 : APs.Length];
            for (int i = 0; i < TopologyRsp.Rsp.Length; i++)
            {
                int Users = 0;
                foreach (string Mac in m_ClientAP.Values)
                {
                    if (Mac == APs[i].MacAddr.ToString())
                        Users++;
                }
                TopologyRsp.Rsp[i] = new CCMP_IE_TopologyRspV3();
                TopologyRsp.Rsp[i].CnrId = APs[i].CnrId;
                TopologyRsp.Rsp[i].SsId = APs[i].SsId;
                TopologyRsp.Rsp[i].MacAddr = APs[i].MacAddr;
                TopologyRsp.Rsp[i].ConnectedUsers = new CT_Uint16((short)Users);
            }
            return TopologyRsp;
        }

        private static ECStatus CheckUser(string _Name, string _Password, out int _UserID)
        {
            _UserID = 0;
            if (_Name.Length == 0)
                return ECStatus.CSTATUS_OK;
            string[] Lines = File.Exists(m_UsersFile) ? File.ReadAllLines(m_UsersFile) : new string[0];
            for (int i = 0; i < Lines.Length; i++)
            {
                string[] Words = Lines[i].Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (Words.Length == 2 && Words[0] == _Name)
                {
                    _UserID = i + 1;
                    return Words[1] == _Password ? ECStatus.CSTATUS_OK : ECStatus.CSTATUS_CREDENTIAL_ERROR;
                }
            }
            return ECStatus.CSTATUS_USER_DOES_NOT_EXIST;
        }
    }
}
