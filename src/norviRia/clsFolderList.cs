using Aspose.Email.Storage.Pst;
using System.Windows.Forms;

namespace norviRia
{
    /// <summary>
    /// One folder of the open file: the tree node whose check mark selects it for export, and
    /// the folder itself, whose EntryId finds it again in the file.
    /// </summary>
    public class clsFolderList
    {
        public TreeNode TreeNode { get; set; }
        public FolderInfo folderInfo { get; set; }
    }
}
