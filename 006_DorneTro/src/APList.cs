/*
 * Keeps a bounded, pooled list of access-point display entries, capped at 100, and rebuilds it on
 * each Populate call. Populate marks the current entries invalid, asks the stats object to read
 * its connect list and optionally its locked list, and that object calls back UpdateList for each
 * access point. Each one that passes the filter is refreshed in place when an entry with its name
 * exists, or filled into a new entry that the list gets through CreateNew. RemoveInvalid then runs
 * and the list is sorted with the nested comparer. SetSortType only stores settings, which take
 * effect at the next Populate.
 */
using System;
using System.Collections;
using Prot;
using Comm;
using Util;
using BelraBex;

namespace DorneTro
{
    public sealed class APList : IObjCreator, IEnumerable, IWiFiListUpdater
    {
        /// <summary>
        /// Returned by GetConAPPos when no entry matches the connected SSID.
        /// </summary>
        public const int InvalidPos = -1;

        public enum SortType : byte
        {
            SortByType = 0,
            SortByName,
            SortByQuality
        }

        /// <summary>
        /// Capacity given to SmartList; MaxAPListSize exposes it, and CacheTab sizes its pool with
        /// it.
        /// </summary>
        private const byte APListSize = 100;
        private SmartList m_APList;
        private APListComparer m_APListComparer;
        private SortType m_ScanResSortType;
        private bool m_SortDown;
        private bool m_ShowOnlyStrong;

        

        public APList()
        {
            // Passing this as the creator lets SmartList call CreateNew, so every pooled entry is
            // a GUIAPInfo.
            m_APList = new SmartList(APList.APListSize, this);
            m_ScanResSortType = SortType.SortByQuality;
            // The true given here does not last: Sort passes m_SortDown, which stays false until
            // SetSortType changes it.
            m_APListComparer = new APListComparer(m_ScanResSortType, true);
        }

        public IEnumerator GetEnumerator()
        {
            return m_APList.GetEnumerator();
        }

        public void Populate(bool _ShowOnlyStrong, bool _ShowOnlyFree)
        {
            m_APList.MarkInvalid();
            // Must be set before the reads, because UpdateList checks it during the callbacks
            // those reads make.
            m_ShowOnlyStrong = _ShowOnlyStrong;
            TelteRexApp.m_DorneTroForm.TelteRexStats.ReadConnectList(this);
            // Locked access points are read only when free-only is not requested.
            if (!_ShowOnlyFree)
            {
                 TelteRexApp.m_DorneTroForm.TelteRexStats.ReadLockedList(this);
            }
            m_APList.RemoveInvalid();
            Sort();
        }        

        public BaseObj CreateNew()
        {
            return new GUIAPInfo();
        }

        public void UpdateList(APInfo AP)
        {
            // An access point passes only if Seen and, when strong-only is on, IsStrong; for
            // example Seen true, strong-only on and IsStrong false skips it.
            bool _CanPass = (AP.Seen && (!m_ShowOnlyStrong || ( (m_ShowOnlyStrong) && (AP.IsStrong()) ) ) );
            if (_CanPass) Update(AP);
        }

        public GUIAPInfo this[int _Index]
        {
            get
            {
                GUIAPInfo _APInfo = null;
                // An index at or past Count yields null instead of throwing.
                if (_Index < m_APList.Count)
                {
                    _APInfo = m_APList[_Index] as GUIAPInfo;
                }
                return _APInfo;
            }
        }

        private void Update(APInfo _AP)
        {
            // Entries are matched by name, so the same name seen twice updates one entry.
            GUIAPInfo _GUIAP = Find(_AP.Name);

            if (null != _GUIAP)
            {
                _GUIAP.Update(_AP);
            }
            else
            {
                Add(_AP);
            }
        }

        private void Add(APInfo AP)
        {
            // The entry comes from SmartList's pool and is filled from the access point here.
            GUIAPInfo _GUIAP = m_APList.GetNew() as GUIAPInfo;
            _GUIAP.Update(AP);
        }

        public bool IsEmpty()
        {
            return 0 == m_APList.Count;
        }

        public GUIAPInfo Find(string _SSID)
        {            
            return m_APList.FindEx(_SSID) as GUIAPInfo;            
        }

        public int GetAPPos(string _Name)
        {
            return m_APList.FindPos(_Name);
        }

        /// <summary>
        /// Walks the list in its current sorted order and returns the position of the first entry
        /// whose EqualsEx matches the connected SSID, or InvalidPos.
        /// </summary>
        public int GetConAPPos()
        {
            int _APPos = InvalidPos;
            string _SSID = TelteRexApp.m_DorneTroForm.TelteRexStats.ConnectedSSID;
            int i = 0;
            foreach (GUIAPInfo _APInfo in m_APList)
            {
                if (_APInfo.EqualsEx(_SSID))
                {
                    _APPos = i;
                    break;
                }
                ++i;
            }
            return _APPos;
        }

        /// <summary>
        /// Only stores the settings; the list is not re-sorted until the next Populate.
        /// </summary>
        public void SetSortType(SortType _SortType, bool _SortDown)
        {
            m_ScanResSortType = _SortType;
            m_SortDown = _SortDown;
        }

        private void Sort()
        {           
            m_APListComparer.SetSortParams(m_ScanResSortType, m_SortDown);
            m_APList.Sort(m_APListComparer);
        }

        public static byte MaxAPListSize
        {
            get
            {
                return APList.APListSize;
            }
        }

        // The class that implements the IComparer interface must implement a method 
        // called Compare that takes two General objects as arguments and returns an integer 
        // that indicates whether the first argument is less than, equal to, or greater than the other.
        private class APListComparer : IComparer
        {
            private APList.SortType m_ScanResSortType;
            private bool m_SortDown;

            public APListComparer(APList.SortType _SortType, bool _SortDown)
            {
                SetSortParams(_SortType, _SortDown);
            }

            public void SetSortParams(APList.SortType _SortType, bool _SortDown)
            {
                m_ScanResSortType = _SortType;
                m_SortDown = _SortDown;
            }

            /// <summary>
            /// Builds sigchk as -1, 0 or 1 from Rssi, picks a result by sort type, and swaps 1 and
            /// -1 when m_SortDown is false. For example Rssi -50 against -70 gives sigchk 1; with
            /// quality sorting and m_SortDown false it becomes -1, so the stronger entry sorts
            /// first.
            /// </summary>
            public int Compare(object x, object y)
            {
                if (Object.ReferenceEquals(x, y)) return 0;
                int res = 0;
                GUIAPInfo x1 = x as GUIAPInfo;                                
                GUIAPInfo y1 = y as GUIAPInfo;                

                int sigchk = 0;

                if(x1.Rssi < y1.Rssi) sigchk = -1;
                else if(x1.Rssi > y1.Rssi) sigchk = 1;
                switch (m_ScanResSortType)
                {
                    case APList.SortType.SortByType:
                        // Ranks, from greatest: has password, then verified, then plain entries
                        // that are neither captive nor locked, then captive, then locked; ties at
                        // each level fall back to signal.
                        if (x1.HasPassword && y1.HasPassword) res = sigchk;
                        else if (x1.HasPassword && !y1.HasPassword) res = 1;
                        else if (!x1.HasPassword && y1.HasPassword) res = -1;

                        else if (x1.Verified && y1.Verified) res = sigchk;       
                        else if (x1.Verified && !y1.Verified) res = 1;
                        else if (!x1.Verified && y1.Verified) res = -1;            
                        
                        
                        else if (!x1.Verified && !y1.Verified && 
                            !x1.IsCP && !y1.IsCP &&
                            !x1.Locked && !y1.Locked) res = sigchk;                                                                                               
                        
                        else if (x1.IsCP && y1.IsCP) res = sigchk;
                        else if (x1.IsCP && !y1.IsCP)
                        {
                            if (!y1.Locked) res = -1;
                            else res = 1;
                        }
                        else if (!x1.IsCP && y1.IsCP)
                        {
                            if (!x1.Locked) res = 1;
                            else res = -1;
                        }

                        else if (x1.Locked && y1.Locked) res = sigchk;
                        else if (x1.Locked && !y1.Locked) res = -1;
                        else if (!x1.Locked && y1.Locked) res = 1;
                        break;

                    case APList.SortType.SortByName:
                        // Name order uses String.CompareTo on the two names.
                        res = x1.Name.CompareTo(y1.Name);
                        break;

                    case APList.SortType.SortByQuality:
                        res = sigchk;
                        break;

                    default:
                        break;
                }                

                // With m_SortDown false the order is inverted, putting the greatest entries first.
                if (!m_SortDown)
                {
                    if (1 == res) res = -1;
                    else if (-1 == res) res = 1;
                }
                return res;
            }
        }
    }
}
