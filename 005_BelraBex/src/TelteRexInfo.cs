/*
 * Reads state that the other side publishes. Each property reads one value from the PelbeVik
 * registry key with a default when the value is missing. ReadConnectList and ReadLockedList replay
 * the access points stored in a data file to an IWiFiListUpdater. Init must run before any
 * property, and Dispose closes the key.
 */
using System;
using System.IO;
using Util;
using Prot;
using Microsoft.Win32;

namespace BelraBex
{
	public interface IWiFiListUpdater
	{
		void UpdateList(APInfo _APInfo);
	}

	public class TelteRexInfo
	{
        const string m_GloabalClientID = @"Software\PelbeVik";
        private RegistryKey m_Regkey;

        /// <summary>
        /// Opens the key, creating it if absent; every property depends on this.
        /// </summary>
        public void Init()
        {
            m_Regkey = Registry.CurrentUser.CreateSubKey(m_GloabalClientID);
        }
        
        public void Dispose()
        {
            m_Regkey.Close();
        }
        
		/// <summary>
		/// Returns an empty string when the value is missing.
		/// </summary>
		public string ConnectedSSID 
        {
            get
            {
                return (string)m_Regkey.GetValue( "ConnectedSSID", string.Empty);
            }
        }

		public string AdapterName
        {
            get
            {
                return (string)m_Regkey.GetValue( "AdapterName", string.Empty);
            }
        }

		public string AdapterMac
        {
            get
            {
                return (string)m_Regkey.GetValue( "AdapterMac", string.Empty);
            }
		}

		public int TotalAPWithINet
        {
            get
            {
                return (int)m_Regkey.GetValue( "TotalAPWithINet", 0);
            }
        }

		/// <summary>
		/// Reads the value RegTotalOpenAP, not TotalOpenAP; a missing value gives 0.
		/// </summary>
		public int TotalOpenAP
        {
            get
            {
                return (int)m_Regkey.GetValue( "RegTotalOpenAP", 0);
            }
        }

		public int TotalLockedAP
        {
            get
            {
                return (int)m_Regkey.GetValue( "RegTotalLockedAP", 0);
            }
        }

		public int TotalAPNum
        {
            get
            {
                return (int)m_Regkey.GetValue( "TotalAPNum", 0);
            }
        }

        /// <summary>
        /// Defaults to 1, so a missing WiFiState reads as on; only a stored 1 counts as on.
        /// </summary>
        public bool WiFiOn
        {
            get
            {
                return ((int)m_Regkey.GetValue( "WiFiState", 1)) == 1;
            }
        }

		public bool ManualState
        {
            get
            {
                return ((int)m_Regkey.GetValue( "ManualState", 0)) == 1;
            }
        }

		public bool AutoState
        {
            get
            {
                return ((int)m_Regkey.GetValue( "AutoState", 1)) == 1;
            }
        }
		
		public bool HasWiFiCard {
            get
            {
                return ((int)m_Regkey.GetValue( "HasWiFiCard", 1)) == 1;
            }
		}

		public bool WiFiCardInAS
        {
            get
            {
                return ((int)m_Regkey.GetValue( "WiFiCardInAS", 0)) == 1;
            }
		}
		
		public void ReadConnectList( IWiFiListUpdater _ListUpdater)
		{
			ReadList( "ConList", _ListUpdater);
		}

		public void ReadLockedList( IWiFiListUpdater _ListUpdater)
		{
			ReadList( "LockedList", _ListUpdater);
		}
		
		/// <summary>
		/// File layout: an Int32 count followed by that many records read through APInfo.Load. A
		/// single APInfo instance is reloaded and passed for every record, so an updater that keeps
		/// the reference sees only the last record. Any exception ends reading silently, so a short
		/// file still delivers the records read before the failure. A missing file makes no calls.
		/// </summary>
		private void ReadList( string _FileName, IWiFiListUpdater _ListUpdater)
		{
			string FilePath = Globals.TelteRexDataPath( _FileName);
			
			if (File.Exists( FilePath))
			{
				BinaryReader Reader = null;
				FileStream AIFile = null;
				
				try
				{					
					AIFile = File.Open( FilePath, FileMode.Open);
					Reader = new BinaryReader(AIFile);
					if (Reader != null)
					{
						int NumAP = Reader.ReadInt32();
					
						APInfo API = new APInfo();
						// A count of zero or less gives no UpdateList calls.
						for (int i = 0; i <NumAP; i++)
						{
							API.Load( Reader);
							_ListUpdater.UpdateList( API);
						}
					}
				}
				catch (Exception ex)
				{
				}
				finally
				{
					try
					{
						if (Reader != null)
							Reader.Close();
						
						if (AIFile != null)
							AIFile.Close();	
					}
					catch
					{
					}
				}
			}
		}				
	}
}
