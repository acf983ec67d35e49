/*
 * Fills the cache list view with one row per access point from both the connect and the locked
 * lists, reusing ListViewItems from a pool. Update frees every pooled item, clears the view, then
 * has the stats object call UpdateList for each access point, which builds the row's columns, icon
 * and background colour. FormLoading switches to large icons on large screens, loads the embedded
 * images into both image lists and fills the view once. Clear sends a clear-cache request; it does
 * not touch the view itself.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Comm;
using Prot;
using Util;
using BelraBex;

namespace DorneTro
{
    internal class CacheTab : IObjCreatorEx, IWiFiListUpdater
    {
        /// <summary>
        /// Native check from win.dll; a return of 1 is treated as a large screen.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("win.dll")]        
        public static extern int IsLargeScreen();     

        /// <summary>
        /// Values are image-list indices, so their order must match the image name arrays in
        /// InitImages.
        /// </summary>
        private enum WiFiImages
        {
            CaptiveImage = 0,
            OpenInternetImage,
            LockedImage,
            LockedInternetImage,
            OpenImage,
            LockedNoInternetImage
        }

        private ListView m_CacheListView;
        private StatesObjPool m_ObjPool;

        public CacheTab()
        {
            m_CacheListView = TelteRexApp.m_DorneTroForm.CacheListView;
            // The pool is sized like APList, at MaxAPListSize items.
            m_ObjPool = new StatesObjPool((int)APList.MaxAPListSize, this);
        }

        public void FormLoading()
        {
            // Both image lists are filled either way; this only picks which one the view shows.
            if (1 == IsLargeScreen()) m_CacheListView.SmallImageList = TelteRexApp.m_DorneTroForm.APLargeImgList;
            InitImages();
            Update();
        }

        public void Clear(object sender, EventArgs e)
        {
            TelteRexApp.m_DorneTroForm.TelteRexRequests.ClearCache();
        }

        public void Update()
        {
            // Items go back to the pool before the view is cleared, so the next reads can reuse
            // them.
            m_ObjPool.FreeAll();
            m_CacheListView.Items.Clear();
            TelteRexApp.m_DorneTroForm.TelteRexStats.ReadConnectList(this);
            TelteRexApp.m_DorneTroForm.TelteRexStats.ReadLockedList(this);
        }

        public object CreateNew()
        {
            return new ListViewItem();
        }

        public void UpdateList(APInfo AP)
        {
            // Columns are name, Rssi, MAC, cached, connect attempted, age and second attempt, with
            // flags written as T or F.
            ListViewItem i = GetNew(AP.Name);
            i.ImageIndex = GetImageIndex(AP);
            i.SubItems.Add(AP.Rssi.ToString());
            i.SubItems.Add(AP.MacAddrStr);
            
            if(AP.IsCached) i.SubItems.Add("T");
            else i.SubItems.Add("F");

            if(AP.ConAttempted) i.SubItems.Add("T");
            else i.SubItems.Add("F");

            i.SubItems.Add(AP.Age.ToString());

            if(AP.SecondConAttempted) i.SubItems.Add("T");
            else i.SubItems.Add("F");            

            // A nonzero Age makes the row gray even when the access point is hidden.
            if (AP.Age != 0) i.BackColor = Color.Gray;
            else if (AP.Hidden) i.BackColor = Color.BlanchedAlmond;
            else i.BackColor = Color.Wheat;

            m_CacheListView.Items.Add(i);
        }

        private void InitImages()
        {
            Bitmap _Bitmap = null;
            // Order matches the WiFiImages values, from CaptiveImage to LockedNoInternetImage.
            string[] _Images = { "Captive16", "Ver16", "Locked16", "FavVer16", "Open16", "Fav16" };

            foreach (string _Image in _Images)
            {
                string _ImageName = "DorneTro." + "Images." + _Image + ".png";
                // When a resource is missing or unreadable _Bitmap keeps its earlier value, so the
                // previous image is added again.
                LoadImage(ref _Bitmap, _ImageName);
                TelteRexApp.m_DorneTroForm.APImgList.Images.Add(_Bitmap);
            }

            string[] _LargeImages = { "Captive32", "Ver32", "Locked32", "FavVer32", "Open32", "Fav32" };

            foreach (string _Image in _LargeImages)
            {
                string _ImageName = "DorneTro." + "Images." + _Image + ".png";
                LoadImage(ref _Bitmap, _ImageName);
                TelteRexApp.m_DorneTroForm.APLargeImgList.Images.Add(_Bitmap);
            }
        } 

        /// <summary>
        /// Any exception while reading the resource is swallowed, and the stream is closed in every
        /// case.
        /// </summary>
        private void LoadImage(ref Bitmap _Bitmap, string _ImageName)
        {
            System.Reflection.Assembly _Assembly = System.Reflection.Assembly.GetExecutingAssembly();
            System.IO.Stream _Stream = null;
            try
            {		
                _Stream = _Assembly.GetManifestResourceStream(_ImageName);
                if (null != _Stream)
                {
                    _Bitmap = new Bitmap(_Stream);
                }			
            }
            catch (System.Exception)
            {
            }
            finally
            {
                if (null != _Stream) _Stream.Close();
            }
        }

        /// <summary>
        /// Captive and not verified gives the captive icon; verified gives locked or open internet;
        /// otherwise locked with a password gives LockedNoInternetImage, locked without one gives
        /// LockedImage, and unlocked gives OpenImage.
        /// </summary>
        private int GetImageIndex(APInfo _APInfo)
        {
            CacheTab.WiFiImages _WiFiImages = CacheTab.WiFiImages.CaptiveImage;
            if (!_APInfo.IsCP || _APInfo.Verified)
            {
                if (_APInfo.Verified)
                {
                    if (_APInfo.Locked) _WiFiImages = CacheTab.WiFiImages.LockedInternetImage;
                    else _WiFiImages = CacheTab.WiFiImages.OpenInternetImage;
                }
                else
                {
                    if (_APInfo.Locked) 
                    {
                        if (_APInfo.HasPassword) _WiFiImages = CacheTab.WiFiImages.LockedNoInternetImage;
                        else _WiFiImages = CacheTab.WiFiImages.LockedImage;
                    }
                    else _WiFiImages = CacheTab.WiFiImages.OpenImage;                    
                }
            }

            return (int)_WiFiImages;
        }
        
        private ListViewItem GetNew(string _SSID)
        {
            ListViewItem _li = m_ObjPool.GetNew() as ListViewItem;
            // A pooled item keeps its old columns, so they are cleared before Text is set as the
            // first column.
            _li.SubItems.Clear();
            _li.Text = _SSID;                       
            return _li;
        }
    } 
}
