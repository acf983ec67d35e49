/*
 * Sends requests to the other side by signaling named events, one per RequestEventsTypes entry.
 * Start creates the handles once, and each public method sets the event at its enum index.
 * ManualConnect and LoginToServer first write their parameters to the PelbeVik registry key, so
 * the values are in place before the signal. Stop closes the handles.
 */
using System;
using Util;

namespace BelraBex
{
	public class SRVRequests
	{
		const string m_GloabalClientID = @"Software\PelbeVik";
		
		/// <summary>
		/// Position must match RequestEventsTypes, since each method indexes m_ReqEvents with its
		/// enum value.
		/// </summary>
		private string[] RequestEventNames = { "TurnWiFiOn",       //0 - "TurnWiFiOn",
												"TurnWiFiOff",      //1 - "TurnWiFiOff",
												"Restart",          //2 - "Restart",
												"Disconnect",       //3 - "Disconnect",
												"RepairWiFi",       //4 - "RepairWiFi",
												"SetAutoMode",      //5 - "SetAutoMode",
												"SetManualMode",    //6 - "SetManualMode",
												"ClearCache",       //7 - "ClearCache",
												"ManualConnect",    //8 - "ManualConnect"
												"ModeOfOperation",  //9 - "ModeOfOperation"
                                                "ReloadParams",     //10- "ReloadParams"
                                                "LoginToServer",    //11- "LoginToServer"
                                                "StartGPS",         //12- "StartGPS"
                                                "StopGPS",          //13- "StopGPS" 
                                                "PelbeVikQuit" };    //14- "PelbeVikQuit"

								
		private enum RequestEventsTypes
		{
            TurnWiFiOn,         //0 - "TurnWiFiOn",
            TurnWiFiOff,        //1 - "TurnWiFiOff",
            Restart,            //2 - "Restart",
            Disconnect,         //3 - "Disconnect",
            RepairWiFi,         //4 - "RepairWiFi",
            SetAutoMode,        //5 - "SetAutoMode",
            SetManualMode,      //6 - "SetManualMode",
            ClearCache,         //7 - "ClearCache",
            ManualConnect,      //8 - "ManualConnect"
            ModeOfOperation,    //9 - "ModeOfOperation"
            ReloadParams,       //10- "ReloadParams"
            LoginToServer,      //11- "LoginToServer
            StartGPS,           //12- "StartGPS"
            StopGPS,            //13- "StopGPS"
            PelbeVikQuit         //14- "PelbeVikQuit"

		};
		/// <summary>
		/// Null until Start runs; every request method needs Start to have run first.
		/// </summary>
		private EventWaitHandle[] m_ReqEvents;
		
		/// <summary>
		/// Creates the handles only on the first call; later calls keep the existing ones.
		/// </summary>
		public void Start()
		{
			if (m_ReqEvents == null)
			{
				//Events 
				m_ReqEvents = new EventWaitHandle[RequestEventNames.Length];
				for (int i = 0; i < RequestEventNames.Length; i++)
				{
					m_ReqEvents[i] = new EventWaitHandle( false, EventResetMode.AutoReset, RequestEventNames[i]);
				}
			}
		}
		
		/// <summary>
		/// Closes each handle but leaves the array set, so Start will not create new handles
		/// afterwards.
		/// </summary>
		public void Stop()
		{
			if (m_ReqEvents != null)
			{
				foreach (EventWaitHandle evt in m_ReqEvents)
				{
					evt.Close();
				}
			}
		}
		
		/// <summary>
		/// Each request method is a single Set on its event, with no payload and no wait for a
		/// reply.
		/// </summary>
		public void TurnWiFiOff()
		{	
			m_ReqEvents[(int)RequestEventsTypes.TurnWiFiOff].Set();
		}

		public void TurnWiFiOn()
		{
            m_ReqEvents[(int)RequestEventsTypes.TurnWiFiOn].Set();
		}

		public void Restart()
		{
            m_ReqEvents[(int)RequestEventsTypes.Restart].Set();
		}

		public void Disconnect()
		{
            m_ReqEvents[(int)RequestEventsTypes.Disconnect].Set();
		}
		
		public void RepairWiFi()
		{
            m_ReqEvents[(int)RequestEventsTypes.RepairWiFi].Set();
		}
		
        public void StopGPS()
        {
            m_ReqEvents[(int)RequestEventsTypes.StopGPS].Set();
        }

        public void StartGPS()
        {
            m_ReqEvents[(int)RequestEventsTypes.StartGPS].Set();
        }
		
		public void SetManualMode()
		{
            m_ReqEvents[(int)RequestEventsTypes.SetManualMode].Set();
		}

		public void SetAutoMode()
		{
            m_ReqEvents[(int)RequestEventsTypes.SetAutoMode].Set();
		}
		
		public void ClearCache()
		{
            m_ReqEvents[(int)RequestEventsTypes.ClearCache].Set();
		}

        public void PelbeVikQuit()
        {
            m_ReqEvents[(int)RequestEventsTypes.PelbeVikQuit].Set();
        }

        public void ReloadParams()
        {
            m_ReqEvents[(int)RequestEventsTypes.ReloadParams].Set();
        }

        /// <summary>
        /// The MAC string and password are written before the event is set, so a reader woken by
        /// ManualConnect finds both. The password goes through Globals.ProtectSecret first rather
        /// than being stored as given.
        /// </summary>
        public void ManualConnect(string _MacAddrStr, string _Password)
        {
            Microsoft.Win32.RegistryKey regkey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(m_GloabalClientID);
            regkey.SetValue("MacAddr", _MacAddrStr, Microsoft.Win32.RegistryValueKind.String);
            regkey.SetValue("Password", Globals.ProtectSecret(_Password), Microsoft.Win32.RegistryValueKind.String);
            regkey.Close();
            m_ReqEvents[(int)RequestEventsTypes.ManualConnect].Set();
        }

        /// <summary>
        /// Writes empty strings for both values, then signals LoginToServer like a normal login.
        /// </summary>
        public void GuestLoginToServer()
        {
            LoginToServer(string.Empty, string.Empty);
        }

        /// <summary>
        /// Same write-then-signal order as ManualConnect, using the values UserName and
        /// UserPassword.
        /// </summary>
        public void LoginToServer(string _UserName, string _Password)
        {
            Microsoft.Win32.RegistryKey regkey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(m_GloabalClientID);
            regkey.SetValue("UserName", _UserName, Microsoft.Win32.RegistryValueKind.String);
            regkey.SetValue("UserPassword", Globals.ProtectSecret(_Password), Microsoft.Win32.RegistryValueKind.String);
            regkey.Close();
            m_ReqEvents[(int)RequestEventsTypes.LoginToServer].Set();
        }

        public void ModeOfOperation()
        {
            m_ReqEvents[(int)RequestEventsTypes.ModeOfOperation].Set();
        }
    }
}
