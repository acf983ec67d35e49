using System;
using System.Collections.Generic;
using Util;
using Comm;
using System.IO;

namespace Prot
{
    public class APInfo : AccessPoint
    {
        /// <summary>
        /// Static, so every APInfo for the same MAC shares one entry; entries are added on first
        /// CnrID access and never removed here.
        /// </summary>
        protected static Dictionary<string, ApEssenceData> m_MacToEsssenceDict = new Dictionary<string, ApEssenceData>();

        // for caching/prefering strong aps
        private string m_Password;
        private bool m_ConAttempted;//If first connection attempted
        private bool m_Verified;
        private bool m_IsCP;
        private int m_Age; // seen in how many cycles
        private bool m_IsLastVerifiedChanged;
        private bool m_IsLastCPChanged;
        private bool m_SecondConAttempted;//If second connection attempt took place
        private bool m_wasChkdInSuspend;

        /// <summary>
        /// Starts from the same state as Clear, so a new record and a reset one are the same.
        /// </summary>
        public APInfo()
        {
            Clear();
        }

        /// <summary>
        /// Resets every field; Verified and IsCP are cleared past their setters, which would raise
        /// the changed flags again.
        /// </summary>
        public override void Clear()
        {
            base.Clear();
            Age = 0;
            Password = String.Empty;
            ConAttempted = false;
            IsLastVerifiedChanged = false;
            IsLastCPChanged = false;
            SecondConAttempted = false;
            m_Verified = false;
            m_IsCP = false;
            m_wasChkdInSuspend = false;
        }

        public override bool IsStrong()
        {
            // An AP that was not seen in the current cycle (Age non-zero) or is hidden never
            // counts as strong, whatever the base class decides.
            bool rv = Seen && base.IsStrong();
            return rv;
        }
        /// <summary>
        /// Copies the cached state but not the two changed flags, so pending change notices on this
        /// record survive the update. SecondConAttempted is copied after ConAttempted, whose setter
        /// overwrites it.
        /// </summary>
        public void Update(APInfo _APInfo)
        {
            base.Update(_APInfo);
            Password = _APInfo.Password;
            ConAttempted = _APInfo.ConAttempted;
            SecondConAttempted = _APInfo.SecondConAttempted;
            // Going through the setters means a differing Verified or IsCP raises this record's
            // changed flag.
            Verified = _APInfo.Verified;
            IsCP = _APInfo.IsCP;
            Age = _APInfo.Age;
            WasChkdInSuspend = _APInfo.WasChkdInSuspend;
        }
        public void ResetLastVerfiedChanged() { m_IsLastVerifiedChanged = false; }
        public void ResetLastCPChanged(bool state) { m_IsLastCPChanged = state; }
        /// <summary>
        /// Gets an Essence entry based on a given MAC as key. If MAC not found, null is returned.
        /// </summary>
        /// <param name="mac">MAC address of the AP</param>
        /// <returns>The current ApEssence entry stored for given MAC, or null</returns>
        public static ApEssenceData GetEssenceDataByMac(string mac)
        {
            ApEssenceData result = null;
            if (m_MacToEsssenceDict.ContainsKey(mac))
            {
                result = m_MacToEsssenceDict[mac];
            }
            return result;
        }

        /// <summary>
        /// The write order here must match the read order in Load exactly; adding a field means
        /// adding it at the same place in both.
        /// </summary>
        public override void Save(BinaryWriter _Writer)
        {
            try
            {
                base.Save(_Writer);
                _Writer.Write(m_Password);
                _Writer.Write(m_ConAttempted);
                _Writer.Write(m_Verified);
                _Writer.Write(m_IsCP);
                _Writer.Write(m_Age);
                _Writer.Write(m_IsLastVerifiedChanged);
                _Writer.Write(m_IsLastCPChanged);
                _Writer.Write(m_SecondConAttempted);
                _Writer.Write(m_wasChkdInSuspend);
            }
            catch (Exception e)
            {
                // Failures are only logged, so a stream may be left partly written for this
                // record.
                Log.EngineLog("Could not save APInfo: {0}", e.Message);
            }
        }

        public override bool Load(BinaryReader _Reader)
        {
            // Own fields are read only if the base part loaded, keeping the stream position
            // aligned.
            bool IsOK = base.Load(_Reader);
            if (IsOK)
            {
                try
                {
                    m_Password = _Reader.ReadString();
                    m_ConAttempted = _Reader.ReadBoolean();
                    m_Verified = _Reader.ReadBoolean();
                    m_IsCP = _Reader.ReadBoolean();
                    m_Age = _Reader.ReadInt32();
                    m_IsLastVerifiedChanged = _Reader.ReadBoolean();
                    m_IsLastCPChanged = _Reader.ReadBoolean();
                    m_SecondConAttempted = _Reader.ReadBoolean();
                    m_wasChkdInSuspend = _Reader.ReadBoolean();
                 }
                catch (Exception e)
                {
                    // A short or mismatched stream makes Load return false; fields read before the
                    // failure keep their new values.
                    IsOK = false;
                    Log.EngineLog("Could not load APInfo: {0}", e.Message);
                }
            }

            return IsOK;
        }

        /// <summary>
        /// Age counts cycles since last seen, so only 0 means seen now.
        /// </summary>
        public bool Seen { get { return ((m_Age == 0) && !Hidden); } }
        /// <summary>
        /// Throws if Password was set to null, since Length is read directly.
        /// </summary>
        public bool HasPassword { get { return (!m_Password.Length.Equals(0)); } }
        /// <summary>
        /// Any one of verified, captive portal or stored password is enough for the AP to count as
        /// cached.
        /// </summary>
        public bool IsCached { get { return Verified || IsCP || HasPassword; } }
        // accessors
        public bool ConAttempted
        {
            get { return m_ConAttempted; }
            // Setting the first attempt always sets the second attempt to the same value; set
            // SecondConAttempted after it if they must differ.
            set
            {
                m_ConAttempted = value;
                m_SecondConAttempted = value;
            }
        }

        public bool SecondConAttempted
        {
            get { return m_SecondConAttempted; }
            set
            {
                m_SecondConAttempted = value;
            }
        }

        public string Password
        {
            get { return m_Password; }
            set
            {
                m_Password = value;
            }
        }
        
        public bool Verified
        {
            get { return m_Verified; }
            set 
           {
               // The changed flag is raised only on an actual transition, e.g. false to true, not
               // when the same value is set again.
               if (m_Verified != value)
               {
                   m_Verified = value;
                   m_IsLastVerifiedChanged = true;
               }
           }
        }

        public bool IsCP
        {
            get { return m_IsCP; }
            set 
            {
                if (m_IsCP != value)
                {
                    m_IsCP = value;
                    m_IsLastCPChanged = true;
                }
            }
        }
        public int Age
        {
            get { return m_Age; }
            set { m_Age = value; }
        }

        public bool IsLastVerifiedChanged
        {
            get { return m_IsLastVerifiedChanged; }
            set { m_IsLastVerifiedChanged = value; }
        }
        public bool IsLastCPChanged
        {
            get { return m_IsLastCPChanged; }
            set { m_IsLastCPChanged = value; }
        }

        /// <summary>
        /// An unlocked AP is always accessible; a locked one only with a stored password.
        /// </summary>
        public bool CanBeAccessed
        {
            get{
                return (!Locked || HasPassword);
            }
        }


        /// <summary>
        /// Getter and setter for CNR id of this AP.
        /// Values are stored in the static "essence" map so the same CNR id is used when other APInfos are created for the same AP.
        /// </summary>
        public long CnrID
        {
            // Reading creates an entry with default values if the MAC is not yet known.
            get
            {
                if (!m_MacToEsssenceDict.ContainsKey(MacAddrStr))
                {
                    m_MacToEsssenceDict.Add(MacAddrStr, new ApEssenceData());
                }
                return m_MacToEsssenceDict[MacAddrStr].CnrID;
            }
            set
            {
                if (!m_MacToEsssenceDict.ContainsKey(MacAddrStr))
                {
                    m_MacToEsssenceDict.Add(MacAddrStr, new ApEssenceData());
                }
                m_MacToEsssenceDict[MacAddrStr].CnrID = value;
            }
        }

        public bool WasChkdInSuspend
        {
            get { return m_wasChkdInSuspend; }
            set { m_wasChkdInSuspend = value; }
        }
    }
}
