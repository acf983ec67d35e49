/*
 * Delivers server replies to an IServerEvents client. Three named events are waited on by a
 * listener thread. On each wake the thread reads the value of the same name from the PelbeVik
 * registry key, converts it and calls the matching method. BelraBexMan creates this class only
 * outside debug mode. RegisterClient and UnregisterClient bracket the thread and the key.
 */
using System;
using System.Threading;
using Util;
using Prot;
using Enums = Prot.Enums;
using EventWaitHandle = Util.EventWaitHandle;
using EventResetMode = Util.EventResetMode;

namespace BelraBex
{
    /// <summary>
    /// Called on the listener thread with values taken from the registry key.
    /// </summary>
    public interface IServerEvents
    {
        void ClientRegRes(bool _Success);
        void LoginRes(Enums.ECStatus _ECStatus);
        void TopologyRes(short _NumUsrsOnSpot);
    }



    public class ServerEvents
    {
        private const string m_GloabalClientID = @"Software\PelbeVik";

        /// <summary>
        /// Position must match EventsTypes, since WaitAny's index is cast to it.
        /// </summary>
        private string[] EventNames = { "ClientRegRes", //0 - "ClientRegRes", 
                                        "LoginRes",     //1 - "LoginRes",
                                        "TopologyRes" };

        private enum EventsTypes
        {
            ClientRegRes,
            LoginRes,
            TopologyRes
        };

        private EventWaitHandle[] m_Events;
        private Thread m_ListnerThread;
        private string m_ClientID;
        private IServerEvents m_ServerEvents;
        private Microsoft.Win32.RegistryKey m_Regkey;

        /// <summary>
        /// Ignored while a client is registered. Events and key are set up before the thread starts
        /// because the loop uses both.
        /// </summary>
        public void RegisterClient(IServerEvents _IServerEvents, string _ClientID)
        {
            if (m_ServerEvents == null)
            {
                m_ClientID = _ClientID;
                m_ServerEvents = _IServerEvents;
                CreateEvents();
                OpenSharedChannel();
                m_ListnerThread = new Thread(new ThreadStart(this.ListnerThreadFunc));
                m_ListnerThread.Start();
            }
        }

        private void OpenSharedChannel()
        {
            m_Regkey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(m_GloabalClientID);
        }

        private void CloseSharedChannel()
        {
            m_Regkey.Close();
        }

        /// <summary>
        /// Requires a prior RegisterClient. The thread is aborted first, then handles and key are
        /// closed and the client cleared so it can register again.
        /// </summary>
        public void UnregisterClient()
        {
            m_ListnerThread.Abort();
            for (int i = 0; i < EventNames.Length; i++)
            {
                m_Events[i].Close();
            }
            CloseSharedChannel();
            m_ServerEvents = null;
        }

        public void CreateEvents()
        {
            m_Events = new EventWaitHandle[EventNames.Length];
            for (int i = 0; i < EventNames.Length; i++)
            {
                m_Events[i] = new EventWaitHandle(false, EventResetMode.AutoReset, EventNames[i]);
            }
        }

        internal void ListnerThreadFunc()
        {
            IntPtr[] ptrs = new IntPtr[m_Events.Length];
            for (int i = 0; i < m_Events.Length; i++)
                ptrs[i] = m_Events[i].Handle;

            while (true)
            {
                // Indexes outside the enum match no case, but the one-second sleep still runs.
                EventsTypes Ret = (EventsTypes)EventWaitHandle.WaitAny(ptrs);

                bool Success;
                Enums.ECStatus ECStatus;
                short numUsers;

                switch (Ret)
                {
                    case EventsTypes.ClientRegRes:	// ClientRegRes
                        // A missing value defaults to 0 and gives false. Only exactly 1 gives
                        // true, so 2 also reads as false.
                        Success = ((int)m_Regkey.GetValue("ClientRegRes", 0)) == 1;
                        m_ServerEvents.ClientRegRes(Success);
                        break;

                    case EventsTypes.LoginRes:		// LoginRes
                        // A missing value becomes ECStatus 0.
                        ECStatus = (Enums.ECStatus)(int)m_Regkey.GetValue("LoginRes", 0);
                        m_ServerEvents.LoginRes(ECStatus);
                        break;

                    case EventsTypes.TopologyRes:	// TopologyRes
                        // The stored int is narrowed to short without a range check, so 40000
                        // arrives as -25536.
                        numUsers = (short)(int)m_Regkey.GetValue("TopologyRes", 0);
                        m_ServerEvents.TopologyRes(numUsers);
                        break;
                }
                // Pauses one second after each wake before waiting again.
                Thread.Sleep(1000);
            }
        }
    }
}
