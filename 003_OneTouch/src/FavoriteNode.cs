using System.IO;
using System.Windows.Forms;

namespace OneTouch
{
    /// <summary>
    /// A node of the Favorites tree: shows a file's or folder's name and keeps its full path.
    /// </summary>
    public class FavoriteNode : TreeNode
    {
        private string m_FullPath;

        public FavoriteNode(string _FullPath)
            : base(Path.GetFileName(_FullPath.TrimEnd('/')))
        {
            m_FullPath = _FullPath;
            if (Text.Length == 0)
                Text = _FullPath;
        }

        public new string FullPath
        {
            get { return m_FullPath; }
            set { m_FullPath = value; }
        }
    }
}
