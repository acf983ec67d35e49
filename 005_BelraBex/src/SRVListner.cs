/*
 * Turns named event signals into calls on a client callback. RegisterClient creates one event
 * handle per name, opens the PelbeVik registry key and starts a thread. That thread blocks in
 * WaitAny and maps the returned index to an enum case, which calls the matching IWiFiEvents
 * method. For the events that carry an SSID, the thread reads the value of the same name from the
 * key. Debug mode swaps in a smaller event set whose cases refresh the cache or drain log lines.
 * UnregisterClient reverses all of this.
 */
using System;
using System.Threading;
using Util;
using Microsoft.Win32;
using EventWaitHandle = Util.EventWaitHandle;
using EventResetMode = Util.EventResetMode;

namespace BelraBex
{
/// <summary>
/// Tells DisplayLog which reader the line came from: Log.ReadServerLog or Log.ReadServiceLog.
/// </summary>
public enum ELogType { ServerLog, ServiceLog};    

	/// <summary>
	/// Every method runs on the listener thread, never the caller's. CacheUpdated and DisplayLog
	/// fire only in debug mode, the rest only in normal mode. The string arguments come from the
	/// registry key and are empty when the value is missing.
	/// </summary>
	public interface IWiFiEvents
	{
        void ScanUpdated();
        void WiFiOff();
        void WiFiOn();
        void WiFiDisconnect();
        void WiFiConnect();
        void WiFiLoginOnly();
        void CacheUpdated();
        void ManualConnectDone();
        void AutomaticConFailed();
        void ActivSyncDetected();
        void SeekModeDone();
        void PelbeVikTerminated();
        void TryingToConnect(string _SSID);
        void ManualTryingToConnect(string _SSID);
        void WiFiAssociated(string _SSID);
        void INetTest(string _SSID);
        void ManualINetTest(string _SSID);
        void ManualConFailed(string _SSID);
        void DisplayLog(string _Log, ELogType _LogType);
    }

	public class SRVListner
	{
		/// <summary>
		/// Subkey of HKEY_CURRENT_USER; CreateSubKey opens it and creates it if absent.
		/// SRVRequests, ServerEvents and TelteRexInfo use the same path.
		/// </summary>
		private const string m_GloabalClientID = @"Software\PelbeVik";

        private const int LogLineLength = 1024;


        /// <summary>
        /// Position must match EventsTypes, because WaitAny's index is cast straight to that enum,
        /// so inserting a name shifts every later case. The handles are created under the quoted
        /// names. For indexes 3 to 5 these differ from the names in the trailing comments.
        /// </summary>
        private string[] EventNames = { "ScanEvent",                //0 - "ScanEvent",
                                        "WiFiOffEvent",             //1 - "WiFiOffEvent",
                                        "WiFiOnEvent",              //2 - "WiFiOnEvent",
                                        "WiFiDisconnect",           //3 - "WiFiDisconnectEvent",
                                        "WiFiConnect",              //4 - "WiFiConnectEvent",
                                        "WiFiLoginOnly",            //5 - "WiFiLoginOnlyEvent",
                                        "ManualConnectDone",        //6 - "ManualConnectDone",
                                        "AutomaticConFailed",       //7 - "AutomaticConFailed",
                                        "ActivSyncDetected",        //8 - "ActivSyncDetected"
                                        "SeekModeDone",             //9 - "SeekModeDone"
                                        "PelbeVikTerminated",        //10- "PelbeVikTerminated"
                                        "TryingToConnect",          //11- "TryingToConnect"
                                        "ManualTryingToConnect",    //12- "ManualTryingToConnect"
                                        "WiFiAssociated",           //13- "WiFiAssociated"
                                        "INetTest",                 //14- "INetTest"
                                        "ManualINetTest",           //15- "ManualINetTest"
                                        "ManualConFailed"};         //16- "ManualConFailed"



        /// <summary>
        /// Same positional rule as EventNames, matched against DebugEventsTypes.
        /// </summary>
        private string[] DebugEventNames = { "CacheEvent",          //0 - "CacheEvent",
                                             "ServerLogEvent",      //1 - "ServerLogEvent",
                                             "ServiceLogEvent" };    //2 - "ServiceLogEvent";

        /// <summary>
        /// Only the numeric values matter here: each is an index into EventNames and m_Events.
        /// </summary>
        private enum EventsTypes
        {
            ScanEvent,                  //0 - "ScanEvent",
            WiFiOffEvent,               //1 - "WiFiOffEvent",
            WiFiOnEvent,                //2 - "WiFiOnEvent",
            WiFiDisconnectEvent,        //3 - "WiFiDisconnectEvent",
            WiFiConnectEvent,           //4 - "WiFiConnectEvent",
            WiFiLoginOnlyEvent,         //5 - "WiFiLoginOnlyEvent",
            ManualConnectDoneEvent,     //6 - "ManualConnectDone",
            AutomaticConFailedEvent,    //7 - "AutomaticConFailed",
            ActivSyncDetectedEvent,     //8 - "ActivSyncDetected"
            SeekModeDoneEvent,          //9 - "SeekModeDone"
            PelbeVikTerminatedEvent,     //10- "PelbeVikTerminated"
            TryingToConnectEvent,	    //11- "TryingToConnect"
            ManualTryingToConnectEvent, //12- "ManualTryingToConnect"
            WiFiAssociatedEvent,	    //13- "WiFiAssociated"
            INetTestEvent,			    //14- "INetTest"
            ManualINetTestEvent,	    //15- "ManualINetTest"
            ManualConFailedEvent	    //16- "ManualConFailed"
		};

        /// <summary>
        /// Indexes into DebugEventNames and m_DebugEvents.
        /// </summary>
        private enum DebugEventsTypes
        {
            CacheEvent,         //0 - "CacheEvent",
            ServerLogEvent,     //1 - "ServerLogEvent",
            ServiceLogEvent     //2 - "ServiceLogEvent";
        };

		/// <summary>
		/// Only one of the two arrays is filled, chosen by m_DebugEventsOnly; the other stays null.
		/// </summary>
		private EventWaitHandle[] m_Events;
        private EventWaitHandle[] m_DebugEvents;
		private Thread m_ListnerThread;
		private string m_ClientID;
		private IWiFiEvents m_WiFiEvents;
        /// <summary>
        /// Opened in RegisterClient before the thread starts, read only by ListnerThreadFunc, and
        /// closed in UnregisterClient.
        /// </summary>
        private RegistryKey m_Regkey;
        private bool m_DebugEventsOnly;

        /// <summary>
        /// Runs only while no callback is set, so a second call keeps the first client and thread.
        /// The events and key are created before the thread starts, because the loop copies the
        /// handles and reads the key immediately. The flag fixes both the event set and the loop
        /// until unregistration.
        /// </summary>
        public void RegisterClient( IWiFiEvents _WiFiEvents, string _ClientID, bool _DebugEventsOnly)
		{
			if (m_WiFiEvents == null)
			{
                m_DebugEventsOnly = _DebugEventsOnly;
				m_ClientID = _ClientID;
				m_WiFiEvents = _WiFiEvents;
                CreateEvents();
                OpenSharedChannel();
                if (m_DebugEventsOnly)
                {
                    m_ListnerThread = new Thread(new ThreadStart(this.DebugListnerThreadFunc));
                }
                else
                {
                    m_ListnerThread = new Thread(new ThreadStart(this.ListnerThreadFunc));
                }
				m_ListnerThread.Start();
			}
		}

        private void OpenSharedChannel()
        {
            m_Regkey = Registry.CurrentUser.CreateSubKey(m_GloabalClientID);
        }

        private void CloseSharedChannel()
        {
            m_Regkey.Close();
        }
		
		/// <summary>
		/// Requires a prior RegisterClient. The thread is aborted before its handles are closed, so
		/// the wait is not left on closed handles. The same flag selects the array CreateEvents
		/// filled. Clearing m_WiFiEvents lets RegisterClient run again.
		/// </summary>
		public void UnregisterClient()
		{
			m_ListnerThread.Abort();
            if (m_DebugEventsOnly)
            {
                for (int i = 0; i < DebugEventNames.Length; i++)
                {
                    m_DebugEvents[i].Close();
                }
            }
            else
            {
                for (int i = 0; i < EventNames.Length; i++)
                {
                    m_Events[i].Close();
                }
            }
            CloseSharedChannel();
			m_WiFiEvents = null;
		}
		
		/// <summary>
		/// Each handle starts unsignaled in auto-reset mode and is stored at the same index as its
		/// name.
		/// </summary>
		private void CreateEvents()
		{
            if (m_DebugEventsOnly)
            {
                m_DebugEvents = new EventWaitHandle[DebugEventNames.Length];
                for (int i = 0; i < DebugEventNames.Length; i++)
                {
                    m_DebugEvents[i] = new EventWaitHandle( false, EventResetMode.AutoReset, DebugEventNames[i]);
                }
            }
            else
            {
                m_Events = new EventWaitHandle[EventNames.Length];
                for (int i = 0; i < EventNames.Length; i++)
                {
                    m_Events[i] = new EventWaitHandle( false, EventResetMode.AutoReset, EventNames[i]);
                }
            }
		}
		
		/// <summary>
		/// The raw handles are copied once, then the loop runs until UnregisterClient aborts the
		/// thread. For example, a return of 1 casts to ServerLogEvent and drains the server log.
		/// </summary>
		internal void DebugListnerThreadFunc()
        {
            IntPtr[] ptrs = new IntPtr[m_DebugEvents.Length];
            for (int i = 0; i < m_DebugEvents.Length; i++)
                ptrs[i] = m_DebugEvents[i].Handle;
            
            while (true)
            {
                // An index outside the enum matches no case, so the loop simply waits again.
                DebugEventsTypes Ret = (DebugEventsTypes)EventWaitHandle.WaitAny(ptrs);

                switch (Ret)
                {
                    case DebugEventsTypes.CacheEvent:
                        m_WiFiEvents.CacheUpdated();
                        break;

                    case DebugEventsTypes.ServerLogEvent:
                        ReadLog( ELogType.ServerLog);
                        break;

                    case DebugEventsTypes.ServiceLogEvent:
                        ReadLog( ELogType.ServiceLog);
                        break;			
                }
            }
        }

        /// <summary>
        /// The same pattern over the seventeen normal events. The six cases from TryingToConnect
        /// onward read their SSID from the key value named like the event, right after waking. The
        /// other cases just call the callback.
        /// </summary>
        internal void ListnerThreadFunc()
        {
            IntPtr[] ptrs = new IntPtr[m_Events.Length];
            for (int i = 0; i < m_Events.Length; i++)
                ptrs[i] = m_Events[i].Handle;
            
            // Reused across iterations; every SSID case overwrites it before passing it on.
            string SSID = string.Empty;
            
            while (true)
            {
                EventsTypes Ret = (EventsTypes)EventWaitHandle.WaitAny(ptrs);

                switch (Ret)
                {
                    case EventsTypes.ScanEvent:
                        m_WiFiEvents.ScanUpdated();
                        break;

                    case EventsTypes.WiFiOffEvent:
                        m_WiFiEvents.WiFiOff();
                        break;

                    case EventsTypes.WiFiOnEvent:
                        m_WiFiEvents.WiFiOn();
                        break;

                    case EventsTypes.WiFiDisconnectEvent:
                        m_WiFiEvents.WiFiDisconnect();
                        break;

                    case EventsTypes.WiFiConnectEvent:
                        m_WiFiEvents.WiFiConnect();
                        break;

                    case EventsTypes.WiFiLoginOnlyEvent:
                        m_WiFiEvents.WiFiLoginOnly();
                        break;

                    case EventsTypes.ManualConnectDoneEvent:
                        m_WiFiEvents.ManualConnectDone();
                        break;

                    case EventsTypes.AutomaticConFailedEvent:
                        m_WiFiEvents.AutomaticConFailed();
                        break;

                    case EventsTypes.ActivSyncDetectedEvent:
                        m_WiFiEvents.ActivSyncDetected();
                        break;
			
                    case EventsTypes.SeekModeDoneEvent:
                        m_WiFiEvents.SeekModeDone();
                        break;

                    case EventsTypes.PelbeVikTerminatedEvent:
                        m_WiFiEvents.PelbeVikTerminated();
                        break;

                    case EventsTypes.TryingToConnectEvent:
                        // The read happens after the wake, so if the value was rewritten twice
                        // before this line runs, only the latest SSID reaches the callback.
                        SSID = (string)m_Regkey.GetValue("TryingToConnect", string.Empty);
                        m_WiFiEvents.TryingToConnect(SSID);
                        break;

                    case EventsTypes.ManualTryingToConnectEvent:
                        SSID = (string)m_Regkey.GetValue("ManualTryingToConnect", string.Empty);
                        m_WiFiEvents.ManualTryingToConnect(SSID);
                        break;

                    case EventsTypes.WiFiAssociatedEvent:
                        SSID = (string)m_Regkey.GetValue("WiFiAssociated", string.Empty);
                        m_WiFiEvents.WiFiAssociated(SSID);
                        break;

                    case EventsTypes.INetTestEvent:
                        SSID = (string)m_Regkey.GetValue("INetTest", string.Empty);
                        m_WiFiEvents.INetTest(SSID);
                        break;
			
                    case EventsTypes.ManualINetTestEvent:
                        SSID = (string)m_Regkey.GetValue("ManualINetTest", string.Empty);
                        m_WiFiEvents.ManualINetTest(SSID);
                        break;

                    case EventsTypes.ManualConFailedEvent:
                        SSID = (string)m_Regkey.GetValue("ManualConFailed", string.Empty);
                        m_WiFiEvents.ManualConFailed(SSID);
                        break;
                }
            }
        }


        /// <summary>
        /// Drains one log per signal. It calls the matching Log reader and passes each string to
        /// DisplayLog until the reader returns null or an empty string, and either of those ends
        /// the method. Three queued lines followed by an empty string give three DisplayLog calls.
        /// </summary>
        private void ReadLog(ELogType _LogType) 
        {
            while (true)
            {
                string LogString = string.Empty;
                
                if (_LogType == ELogType.ServerLog)
                    LogString = Log.ReadServerLog();
                else
                    LogString = Log.ReadServiceLog();
                
                if (LogString == null)
                    break;

                if (LogString == string.Empty)
                    return;

                m_WiFiEvents.DisplayLog( LogString, _LogType);
             }
        }
	}
}
