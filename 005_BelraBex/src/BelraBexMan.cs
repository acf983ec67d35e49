/*
 * Connects the client to the TelteRexWD process. Start launches that executable when IsProcRunning
 * reports it absent, then builds the static listener, request sender and info reader the rest of
 * the client shares. Stop tears those objects down again. Stop uses the objects Start created, so
 * Start must have returned true first.
 */
using System;
using System.Runtime.InteropServices;
using System.Diagnostics;
using Util;

namespace BelraBex
{
	public class BelraBexMan
	{
        [DllImport("win.dll")] 
        public static extern int IsProcRunning(string _APName);

        public static TelteRexInfo m_TelteRexInfo;
        public static SRVRequests m_TelteRexRequests;

        private static SRVListner m_TelteRexListner;
        private static ServerEvents m_ServerEvents;
		
		/// <summary>
		/// Returns false only when launching TelteRexWD.exe throws. In that case nothing is built
		/// and the static fields keep whatever they held before. Each listener starts its own
		/// thread inside RegisterClient.
		/// </summary>
		public static bool Start( IWiFiEvents _WiFiEvents, IServerEvents _ServerEvents, string _ClientID, bool _IsDebug)
        {
            Process pro = null;
            bool bRet = true;
        
            // Check if TelteRexWD is already running; if not, start it
            
            if (IsProcRunning("TelteRexWD.exe") == 0)
            {
                // Reached only when IsProcRunning returns zero. Any other value skips the launch
                // and goes straight to building the objects.
                string TelteRexWDPath = Globals.TelteRexPath("TelteRexWD.exe");
                try
                {
                    pro = Process.Start(TelteRexWDPath, string.Empty);
                    // Disposing releases only this Process object; the started process keeps
                    // running.
                    pro.Dispose();
                }

                catch (Exception ex)
                {
                    bRet = false;
                }
            }
            
            if (bRet)
            {
            	m_TelteRexListner = new SRVListner();
                m_TelteRexInfo = new TelteRexInfo();
                m_TelteRexRequests = new SRVRequests();
                m_TelteRexListner.RegisterClient(_WiFiEvents, _ClientID, _IsDebug);
                    
                // In debug mode no ServerEvents is created, so Stop finds m_ServerEvents null and
                // skips it.
                if (!_IsDebug)
                {
                    m_ServerEvents = new ServerEvents();
                    m_ServerEvents.RegisterClient( _ServerEvents, _ClientID);
                }
                
                m_TelteRexRequests.Start();
                m_TelteRexInfo.Init();
            }
        
            return bRet;
		}
		
		public static void Stop()
		{
            m_TelteRexListner.UnregisterClient();

            if (m_ServerEvents != null)
            {
                m_ServerEvents.UnregisterClient();
            }

            m_TelteRexRequests.Stop();
            m_TelteRexInfo.Dispose();
		}
	}
}
