using System.IO;
using System.Windows.Forms;

namespace Util
{
    public static class FileProcess
    {
        /// <summary>
        /// Gives null instead of throwing when the folder is empty, partial, missing or unreadable.
        /// </summary>
        public static string[] GetFiles(string dir, string pattern, bool recursive)
        {
            try
            {
                return Directory.GetFiles(dir, pattern, recursive ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Gives -1 when the file cannot be read, so callers that skip non-positive sizes skip it.
        /// </summary>
        public static long GetFileSize(string fileName)
        {
            try
            {
                return new FileInfo(fileName).Length;
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// The extension with its dot, e.g. ".cpp"; empty when there is none.
        /// </summary>
        public static string GetFileExtention(string fileName)
        {
            return Path.GetExtension(fileName);
        }

        public static string GetFileRawName(string fileName)
        {
            return Path.GetFileName(fileName);
        }

        /// <summary>
        /// Gives the chosen folder, or null when the user cancels.
        /// </summary>
        public static string ShowFolderBrowserDlg(IWin32Window owner, string initDir, string description)
        {
            using (FolderBrowserDialog dlg = new FolderBrowserDialog())
            {
                dlg.Description = description;
                dlg.SelectedPath = initDir;

                return (dlg.ShowDialog(owner) == DialogResult.OK) ? dlg.SelectedPath : null;
            }
        }
    }
}
