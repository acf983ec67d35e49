using System;
using System.IO;
using Util;

namespace Comm
{
    public enum StrengthType
    {
        Poor,
        Low,
        Reasonable,
        Normal,
        Strong
    }

    /// <summary>
    /// An access point as a scan shows it: SSID, MAC, signal and whether it is locked or hidden.
    /// </summary>
    public class AccessPoint : BaseObj
    {
        private string m_Name;
        private string m_MacAddrStr;
        private int m_Rssi;
        private bool m_Locked;
        private bool m_Hidden;

        public AccessPoint()
        {
            Clear();
        }

        public virtual void Clear()
        {
            m_Name = string.Empty;
            m_MacAddrStr = string.Empty;
            m_Rssi = -100;
            m_Locked = false;
            m_Hidden = false;
        }

        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        public string MacAddrStr
        {
            get { return m_MacAddrStr; }
            set { m_MacAddrStr = value; }
        }

        /// <summary>
        /// Signal strength in dBm.
        /// </summary>
        public int Rssi
        {
            get { return m_Rssi; }
            set { m_Rssi = value; }
        }

        public bool Locked
        {
            get { return m_Locked; }
            set { m_Locked = value; }
        }

        public bool Hidden
        {
            get { return m_Hidden; }
            set { m_Hidden = value; }
        }

        public StrengthType StrengthType
        {
            get
            {
                if (m_Rssi >= -55) return StrengthType.Strong;
                if (m_Rssi >= -65) return StrengthType.Normal;
                if (m_Rssi >= -75) return StrengthType.Reasonable;
                if (m_Rssi >= -85) return StrengthType.Low;
                return StrengthType.Poor;
            }
        }

        public virtual bool IsStrong()
        {
            return StrengthType >= StrengthType.Normal;
        }

        /// <summary>
        /// Takes the other's scan data; the record counts as refreshed.
        /// </summary>
        public void Update(AccessPoint _AP)
        {
            m_Name = _AP.Name;
            m_MacAddrStr = _AP.MacAddrStr;
            m_Rssi = _AP.Rssi;
            m_Locked = _AP.Locked;
            m_Hidden = _AP.Hidden;
            Valid = true;
        }

        /// <summary>
        /// An access point is known by its SSID.
        /// </summary>
        public override bool EqualsEx(object _Key)
        {
            return (_Key is string) && m_Name == (string)_Key;
        }

        public virtual void Save(BinaryWriter _Writer)
        {
            _Writer.Write(m_Name);
            _Writer.Write(m_MacAddrStr);
            _Writer.Write(m_Rssi);
            _Writer.Write(m_Locked);
            _Writer.Write(m_Hidden);
        }

        public virtual bool Load(BinaryReader _Reader)
        {
            try
            {
                m_Name = _Reader.ReadString();
                m_MacAddrStr = _Reader.ReadString();
                m_Rssi = _Reader.ReadInt32();
                m_Locked = _Reader.ReadBoolean();
                m_Hidden = _Reader.ReadBoolean();
                return true;
            }
            catch (Exception e)
            {
                Log.EngineLog("Could not load AccessPoint: {0}", e.Message);
                return false;
            }
        }
    }
}
