/*
 * Builds and refreshes the folder tree and the audio file list of the main window, and fills the
 * list of converted files. Drive and folder nodes carry a DriveInfo or DirectoryInfo in Tag and
 * get a blank placeholder child when they have subfolders. ExpandExplorerTreeNode replaces those
 * children by reconciling them against Directory.GetDirectories, and openNodeWithPath walks a path
 * one segment at a time through that expansion. List columns are numeric codes 200 to 212, read
 * from the registry by SetListColumn and turned into headers, widths and cell text by
 * GetColumnString, GetHederWidth and GetItemString. Conversion notifications from fileConvertPanel
 * are passed to the window's thread with Invoke, where they set the status column and add
 * converted files.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace VoiceWriting {
    public partial class MainWindow : Form {

        /// <summary>
        /// Reconciles a node's children with the folder's current subdirectories, in this order:
        /// children whose path is no longer listed are removed, the remaining children's Text is
        /// reset, missing subfolders are appended, and every child is then passed to
        /// RefreshExplorerTreeNode. If the folder cannot be listed (for example access is denied or
        /// the drive is not ready), the node is left with no children at all.
        /// </summary>
        private void ExpandExplorerTreeNode(TreeNode node) {
            string folderPath = this.getFilePath(node);
            string[] directories = new string[0];
            try {
                directories = Directory.GetDirectories(folderPath);
            } catch (Exception ex) {
                Debug.WriteLine(ex.Message);
                // Clearing removes the placeholder child as well, so a folder that cannot be read
                // shows no expand button.
                node.Nodes.Clear();
                return;
            }
            // The children are copied into a separate list first, because calling Remove while
            // enumerating node.Nodes would change the collection being enumerated.
            List<TreeNode> list = new List<TreeNode>();
            foreach (TreeNode item in node.Nodes) {
                list.Add(item);
            }
            foreach (TreeNode child in list) {
                bool found = false;
                for (int i = 0; i < directories.Length; i++) {
                    string directory = directories[i];
                    // A child survives only when its path string equals one of the listed
                    // directory paths exactly.
                    if (this.getFilePath(child) == directory) {
                        found = true;
                        break;
                    }
                }
                if (!found) {
                    child.Remove();
                }
            }
            foreach (TreeNode treeNode in node.Nodes) {
                // This loop expects every remaining child to carry a DirectoryInfo in Tag. Text is
                // taken from that Name, not from the directory listing.
                DirectoryInfo directoryInfo = treeNode.Tag as DirectoryInfo;
                treeNode.Text = directoryInfo.Name;
            }
            for (int j = 0; j < directories.Length; j++) {
                string subfolderPath = directories[j];
                // A subfolder is skipped only when "System Volume Information" starts at index 3.
                // That matches a root-level folder such as "C:\System Volume Information", but not
                // the same name deeper in the path.
                if (3 != subfolderPath.IndexOf("System Volume Information")) {
                    bool exists = false;
                    // Checking the existing children first keeps a subfolder that is already shown
                    // from being added a second time.
                    foreach (TreeNode existingNode in node.Nodes) {
                        if (this.getFilePath(existingNode) == subfolderPath) {
                            exists = true;
                            break;
                        }
                    }
                    if (!exists) {
                        // GetDirectories returns full paths, so Path.Combine yields subfolderPath
                        // unchanged; the result is the subfolder's full path.
                        this.appendDirectoryNode(node.Nodes, Path.Combine(folderPath, subfolderPath));
                    }
                }
            }
            // The children are refreshed only after the child list is final, so removed nodes are
            // never refreshed.
            foreach (TreeNode childNode in node.Nodes) {
                this.RefreshExplorerTreeNode(childNode);
            }
        }

        /// <summary>
        /// Adds a node for a drive and returns it. The label is the drive name cut at its first
        /// backslash, so "C:\" becomes "C:". The node is added to the collection before Tag and
        /// Text are set. If listing the drive throws, the error goes only to debug output and the
        /// node is still returned, with no placeholder.
        /// </summary>
        private TreeNode appendDriveNode(TreeNodeCollection nodes, DriveInfo driveInfo) {
            string driveLabel = driveInfo.Name;
            int separatorIndex = driveLabel.IndexOf('\\');
            // The cut happens only when the backslash is past index 0. A name with no backslash,
            // such as "/" under Mono, gives -1 and is kept whole, which matches the "/" root
            // segment used by openNodeWithPath.
            if (0 < separatorIndex) {
                driveLabel = driveLabel.Substring(0, separatorIndex);
            }
            TreeNode treeNode = new TreeNode();
            nodes.Add(treeNode);
            treeNode.Tag = driveInfo;
            treeNode.Text = driveLabel;
            this.SetNodeInfo(treeNode, driveLabel);
            // A placeholder child is added only when the drive is ready and has at least one
            // subfolder. That gives the TreeView an expand button without listing the drive's
            // whole contents.
            if (driveInfo.IsReady) {
                try {
                    string[] directories = Directory.GetDirectories(driveInfo.Name);
                    if (0 < directories.Length) {
                        treeNode.Nodes.Add(new TreeNode());
                    }
                } catch (Exception ex) {
                    Debug.WriteLine(ex.Message);
                }
            }
            return treeNode;
        }

        /// <summary>
        /// Returns the existing child whose Text equals the folder's Name, so matching is by
        /// display name rather than full path. Otherwise it builds a new node with a placeholder
        /// child when the folder has subfolders. The new node is added to the collection, and
        /// SetNodeInfo is run, only if GetDirectories succeeds. On failure the node is still
        /// returned but is not attached to the tree.
        /// </summary>
        private TreeNode appendDirectoryNode(TreeNodeCollection nodes, DirectoryInfo dirInfo) {
            TreeNode result;
            foreach (TreeNode treeNode in nodes) {
                if (treeNode.Text == dirInfo.Name) {
                    result = treeNode;
                    return result;
                }
            }
            TreeNode newNode = new TreeNode();
            newNode.Tag = dirInfo;
            newNode.Text = dirInfo.Name;
            try {
                string[] directories = Directory.GetDirectories(dirInfo.FullName);
                if (0 < directories.Length) {
                    newNode.Nodes.Add(new TreeNode());
                }
                nodes.Add(newNode);
                this.SetNodeInfo(newNode, dirInfo.FullName);
            } catch (Exception ex) {
                Debug.WriteLine(ex.Message);
            }
            result = newNode;
            return result;
        }

        /// <summary>
        /// Wraps the path in a DirectoryInfo and uses the overload above, so the same name-based
        /// duplicate check applies.
        /// </summary>
        private TreeNode appendDirectoryNode(TreeNodeCollection nodes, string path) {
            DirectoryInfo dirInfo = new DirectoryInfo(path);
            return this.appendDirectoryNode(nodes, dirInfo);
        }

        /// <summary>
        /// Fills FileListView with the .wav, .wma and .mp3 files of one folder. The rows are
        /// grouped by extension in that order, each group in GetFiles order. If a later search
        /// throws, the files already gathered are still shown; for example, the .wav files remain
        /// when the .wma search fails.
        /// </summary>
        private void SetFileList(string strPath) {
            ArrayList arrayList = new ArrayList();
            arrayList.Clear();
            // For an empty path, LastIndexOf gives -1 and length - 1 is also -1, so no separator
            // is appended.
            int lastSeparatorIndex = strPath.LastIndexOf(Path.DirectorySeparatorChar);
            int length = strPath.Length;
            // A trailing separator is added when the path does not end in one, e.g. "C:\rec"
            // becomes "C:\rec\".
            if (lastSeparatorIndex != length - 1) {
                strPath += Path.DirectorySeparatorChar;
            }
            try {
                arrayList.AddRange(Directory.GetFiles(strPath, "*.wav"));
                arrayList.AddRange(Directory.GetFiles(strPath, "*.wma"));
                arrayList.AddRange(Directory.GetFiles(strPath, "*.mp3"));
            } catch (Exception ex) {
                Console.WriteLine(ex.Message);
            }
            try {
                // BeginUpdate is paired with EndUpdate in the finally block, so the list is not
                // left with drawing suspended when SetFileListView throws. The context menu is
                // refreshed afterwards because clearing the items also clears the selection.
                this.FileListView.BeginUpdate();
                this.FileListView.Items.Clear();
                this.SetFileListView(arrayList);
            } catch (Exception ex2) {
                Debug.WriteLine("!!!Error MainWindow::SetFileList. ex->Message=" + ex2.Message);
            } finally {
                this.FileListView.EndUpdate();
                this.RefreshListContexstMenu();
            }
        }

        /// <summary>
        /// Builds the full path of a new folder under strPath, using the name from the
        /// ID_NEW_FOLDER resource. If that path exists, "(n)" is appended, starting at 1 and
        /// counting up until no folder with that path exists; when both the base and "(1)" exist,
        /// the result ends in "(2)". strDisplayName receives the whole path, not only the name, and
        /// both return paths give true.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        private bool GetNewFolderName(string strPath, ref string strDisplayName) {
            CommonSource.AppResources instance = CommonSource.AppResources.GetInstance();
            string basePath = strPath + "\\" + instance.GetResouceString("ID_NEW_FOLDER");
            string candidatePath;
            if (!Directory.Exists(basePath)) {
                candidatePath = basePath;
                strDisplayName = candidatePath;
                return true;
            }
            int suffix = 1;
            candidatePath = basePath + "(" + 1 + ")";
            if (Directory.Exists(candidatePath)) {
                do {
                    suffix++;
                    candidatePath = basePath + "(" + suffix + ")";
                } while (Directory.Exists(candidatePath));
            }
            strDisplayName = candidatePath;
            return true;
        }

        /// <summary>
        /// Opens the tree along a path. The path is split on backslash and on the platform
        /// separator, and each non-empty segment is matched against the Text of the current level's
        /// nodes. Each matched node is expanded so that its real children exist before the next
        /// segment is looked up. For "C:\rec\a" the segments "C:", "rec" and "a" are matched in
        /// turn, and "C:" matches the label that appendDriveNode cut at the backslash.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        private bool openNodeWithPath(string path) {
            bool result;
            try {
                this.FolderTreeView.BeginUpdate();
                TreeNodeCollection nodes = this.FolderTreeView.Nodes;
                TreeNode treeNode = null;
                string[] segments = path.Split(new char[] { '\\', Path.DirectorySeparatorChar });
                // Mono: a path from the root "/" starts at the root node "/".
                if (path.StartsWith("/")) {
                    // For "/home/a" the split gives "", "home" and "a", so the empty first entry
                    // becomes "/".
                    segments[0] = "/";
                }
                for (int i = 0; i < segments.Length; i++) {
                    string segment = segments[i];
                    // Empty segments from a doubled or trailing separator are skipped and do not
                    // reset treeNode.
                    if (segment.Length != 0) {
                        treeNode = null;
                        foreach (TreeNode child in nodes) {
                            if (child.Text == segment) {
                                treeNode = child;
                                break;
                            }
                        }
                        // The walk stops at the first segment with no match. treeNode is then
                        // null, so the method returns false, but the nodes expanded up to that
                        // point stay expanded.
                        if (treeNode == null) {
                            break;
                        }
                        this.ExpandExplorerTreeNode(treeNode);
                        nodes = treeNode.Nodes;
                    }
                }
                // The last matched node is selected only when every segment was found. A path made
                // only of separators also leaves treeNode null and returns false.
                if (treeNode != null) {
                    this.FolderTreeView.SelectedNode = treeNode;
                    result = true;
                    return result;
                }
            } finally {
                // EndUpdate runs even when expansion throws, so the tree is not left with drawing
                // suspended.
                this.FolderTreeView.EndUpdate();
            }
            result = false;
            return result;
        }

        /// <summary>
        /// Paste is enabled only when the clipboard operation's exact type is CopyFiles or
        /// CopyFolders; a subclass of either would not match. Copy, cut, delete and rename need a
        /// selected node whose Tag is exactly a DirectoryInfo, so drive nodes, which hold a
        /// DriveInfo, never enable them. PutMenuItem is also set by RefreshListContexstMenu, so
        /// whichever of the two runs last decides its state.
        /// </summary>
        private void RefreshTreeContexstMenu() {
            if (this.m_interClipboard.Operation != null && (this.m_interClipboard.Operation.GetType() == typeof(CopyFiles) || this.m_interClipboard.Operation.GetType() == typeof(CopyFolders))) {
                this.FolderPasteToolStripMenuItem.Enabled = true;
                this.PutMenuItem.Enabled = true;
            } else {
                this.FolderPasteToolStripMenuItem.Enabled = false;
                this.PutMenuItem.Enabled = false;
            }
            if (this.FolderTreeView.SelectedNode != null && this.FolderTreeView.SelectedNode.Tag.GetType() == typeof(DirectoryInfo)) {
                this.FolderCopyToolStripMenuItem.Enabled = true;
                this.FolderCutToolStripMenuItem.Enabled = true;
                this.FolderDeleteToolStripMenuItem.Enabled = true;
                this.FolderRenameToolStripMenuItem.Enabled = true;
            } else {
                this.FolderCopyToolStripMenuItem.Enabled = false;
                this.FolderCutToolStripMenuItem.Enabled = false;
                this.FolderDeleteToolStripMenuItem.Enabled = false;
                this.FolderRenameToolStripMenuItem.Enabled = false;
            }
            if (this.m_lastOperation != null) {
                this.ResetMenuItem.Enabled = true;
            } else {
                this.ResetMenuItem.Enabled = false;
            }
            this.FolderCleateToolStripMenuItem.Enabled = true;
        }

        /// <summary>
        /// Returns the cell text for column code nItem, or an empty string for an unknown code or
        /// when FileInfo cannot be built. Codes 201 and 202 also add to m_TotalSize and
        /// m_TotalTime, so those totals grow on every call with those codes; one file requested
        /// twice is counted twice.
        /// </summary>
        private string GetItemString(int nItem, PlayVoiceSound sound, WaveFile wavFile) {
            string result = String.Empty;
            FileInfo fileInfo = null;
            bool isCurrentFile = false;
            try {
                fileInfo = new FileInfo(sound.FileName);
            } catch (Exception ex) {
                Debug.WriteLine("!!!Error MainWindow::GetItemString e->Message=" + ex.Message);
                return result;
            }
            if (sound == null)
                return null;
            // isCurrentFile marks the row of the file currently loaded in the player; only that row gets a
            // play status in column 208.
            if (sound.FileName.CompareTo(this.m_strPlayFilePath) == 0) {
                isCurrentFile = true;
            }
            switch (nItem) {
                case 200:
                    result = Path.GetFileName(sound.FileName);
                    break;
                case 201:
                    long length = fileInfo.Length;
                    this.m_TotalSize += length;
                    // Integer division truncates, so 1,500 bytes shows "1 KB" and any file under
                    // 1,024 bytes shows "0 KB". With "#,##0", 1,234,567 bytes becomes "1,205 KB".
                    long sizeKB = length / 1024L;
                    result = sizeKB.ToString("#,##0") + " KB";
                    break;
                case 202:
                    this.m_TotalTime = sound.TotalTime / sound.SamplesPerSec + this.m_TotalTime;
                    result = CommonSource.VoiceSoundUtil.GetPlayCounterText(sound.SamplesPerSec, sound.TotalTime);
                    break;
                case 203:
                    // The time is shown as a two-digit 24-hour hour and minute after the culture's
                    // short date, so 9:05 is written "09:05".
                    DateTime lastWriteTime = fileInfo.LastWriteTime;
                    int hour = lastWriteTime.Hour;
                    int minute = lastWriteTime.Minute;
                    string timeText = string.Format("{0:D2}:{1:D2}", hour, minute);
                    result = lastWriteTime.ToShortDateString() + " " + timeText;
                    break;
                case 204:
                    long bitsPerSec = sound.BitsPerSec;
                    // Truncates, so 128,000 bits per second shows "128 Kbps" and 127,999 shows
                    // "127 Kbps".
                    long bitrateKbps = bitsPerSec / 1000L;
                    result = bitrateKbps.ToString("#,##0") + " Kbps";
                    break;
                case 205:
                    long samplesPerSec = sound.SamplesPerSec;
                    // Two decimals of kilohertz, so 44,100 becomes "44.10 KHz".
                    result = string.Format("{0:f2}", (double)samplesPerSec / 1000.0) + " KHz";
                    break;
                case 206:
                    // MP3 rows leave the bits-per-sample cell blank.
                    if (PlayVoiceSound.SoundKind.MP3 == sound.Kind) {
                        result = string.Empty;
                    } else {
                        long bitsPerSample = sound.BitsPerSample;
                        result = bitsPerSample.ToString() + " bit";
                    }
                    break;
                case 207:
                    long channels = sound.Channels;
                    // Only channel counts 1 and 2 produce text; any other count leaves the cell
                    // empty.
                    if (channels == 1L) {
                        result = "ﾓﾉﾗﾙ";
                    } else {
                        if (channels == 2L) {
                            result = "ｽﾃﾚｵ";
                        }
                    }
                    break;
                case 208:
                    // Only the current file's row gets a status, and only while the player is
                    // playing or paused; a stopped player gives an empty cell.
                    if (isCurrentFile) {
                        VoicePlayer.PlayStatus status = this._player.Status;
                        if (status == VoicePlayer.PlayStatus.Play) {
                            result = "再生中";
                        } else {
                            if (status == VoicePlayer.PlayStatus.Pause) {
                                result = "一時停止中";
                            }
                        }
                    }
                    break;
                case 209:
                    // Codes 209 to 212 show a mark when the matching WaveFile flag is set. A null
                    // wavFile leaves the cell empty.
                    if (wavFile != null && wavFile.isHaveIndex()) {
                        result = "●";
                    }
                    break;
                case 210:
                    if (wavFile != null && wavFile.isUseSpeakerSet()) {
                        result = "●";
                    }
                    break;
                case 211:
                    if (wavFile != null && wavFile.isExecuteSpeakerSearch()) {
                        result = "●";
                    }
                    break;
                case 212:
                    if (wavFile != null && wavFile.isMakein()) {
                        result = "●";
                    }
                    break;
            }
            return result;
        }

        /// <summary>
        /// Rebuilds the columns from the registry setting, a comma-separated list of codes kept in
        /// its given order. If the read throws, including when it returns null and ToString fails,
        /// the seven columns 200 to 206 are used. FileListView.Clear removes items as well as
        /// columns.
        /// </summary>
        private void SetListColumn() {
            string columnSetting = null;
            try {
                columnSetting = m_RegMgr.RegistryRead(CommonSource.RegistryManager.Category.DisplaySettings, CommonSource.RegistryManager.Kind.Setting, VoiceWriting.MainWindow.REG_KEY_CHECKDISPLAY).ToString();
            } catch (Exception) {
                columnSetting = "200,201,202,203,204,205,206";
            }
            this.FileListView.Clear();
            string[] columnCodes = columnSetting.Split(new char[] { ',' });
            for (int i = 0; i < columnCodes.Length; i++) {
                int columnCode = int.Parse(columnCodes[i]);
                ColumnHeader columnHeader = new ColumnHeader();
                columnHeader.Text = this.GetColumnString(columnCode);
                // The code stored in Tag is what SetPlayFileStatus searches for to find the status
                // column 208.
                columnHeader.Tag = columnCode;
                columnHeader.Width = this.GetHederWidth(columnCode);
                this.FileListView.Columns.Add(columnHeader);
            }
            this.FileListView.Refresh();
        }

        /// <summary>
        /// Returns the starting width of a column code. An unknown code gets width 0, so that
        /// column is created but not visible.
        /// </summary>
        private int GetHederWidth(int nItemTag) {
            switch (nItemTag) {
                case 200: return 120;
                case 201: return 75;
                case 202: return 85;
                case 203: return 120;
                case 204: return 70;
                case 205: return 120;
                case 206: return 60;
                case 207: return 90;
                case 208: return 110;
                case 209: return 85;
                case 210: return 140;
                case 211: return 150;
                case 212: return 100;
                default: return 0;
            }
        }

        /// <summary>
        /// Returns the resource header text for a column code. An unknown code returns null, so the
        /// header has no text.
        /// </summary>
        private string GetColumnString(int nItem) {
            string result = null;
            CommonSource.AppResources instance = CommonSource.AppResources.GetInstance();
            switch (nItem) {
                case 200:
                    result = instance.GetResouceString("ID_DISPLIST_FILENAME");
                    break;
                case 201:
                    result = instance.GetResouceString("ID_DISPLIST_FILESIZE");
                    break;
                case 202:
                    result = instance.GetResouceString("ID_DISPLIST_RECTIME");
                    break;
                case 203:
                    result = instance.GetResouceString("ID_DISPLIST_UPDATETIME");
                    break;
                case 204:
                    result = instance.GetResouceString("ID_DISPLIST_BITRATE");
                    break;
                case 205:
                    result = instance.GetResouceString("ID_DISPLIST_SAMPWAVE");
                    break;
                case 206:
                    result = instance.GetResouceString("ID_DISPLIST_BITNUM");
                    break;
                case 207:
                    result = instance.GetResouceString("ID_DISPLIST_STE_MONO");
                    break;
                case 208:
                    result = instance.GetResouceString("ID_DISPLIST_FILESTATUS");
                    break;
                case 209:
                    result = instance.GetResouceString("ID_DISPLIST_FILEINDEX");
                    break;
                case 210:
                    result = instance.GetResouceString("ID_DISPLIST_FILESPEAKER");
                    break;
                case 211:
                    result = instance.GetResouceString("ID_DISPLIST_SPEAKER_SERCHED");
                    break;
                case 212:
                    result = instance.GetResouceString("ID_DISPLIST_FILECLEATE");
                    break;
            }
            return result;
        }

        /// <summary>
        /// Writes a status into column 208 for the list item whose Name equals strFiieName. If no
        /// item matches, the list is only invalidated. If no column has Tag 208, the list scrolls
        /// to the item but no text changes. Otherwise the status cell of every row is cleared
        /// first, so at most one row shows a status, and then that item's cell is set.
        /// </summary>
        private void SetPlayFileStatus(string strFiieName, StatusType type) {
            CommonSource.AppResources instance = CommonSource.AppResources.GetInstance();
            int itemIndex = 0;
            while (itemIndex < this.FileListView.Items.Count) {
                if (this.FileListView.Items[itemIndex].Name.CompareTo(strFiieName) == 0) {
                    break;
                }
                itemIndex++;
            }
            if (itemIndex >= this.FileListView.Items.Count) {
                this.FileListView.Invalidate();
                return;
            }
            int statusColumnIndex = 0;
            while (statusColumnIndex < this.FileListView.Columns.Count) {
                // Tag is unboxed as int, which relies on SetListColumn having stored the code
                // there.
                if ((int)this.FileListView.Columns[statusColumnIndex].Tag == 208) {
                    break;
                }
                statusColumnIndex++;
            }
            if (statusColumnIndex >= this.FileListView.Columns.Count) {
                this.FileListView.Invalidate();
                this.FileListView.EnsureVisible(itemIndex);
                return;
            }
            int i = 0;
            if (0 < this.FileListView.Items.Count) {
                do {
                    this.FileListView.Items[i].SubItems[statusColumnIndex].Text = string.Empty;
                    i++;
                } while (i < this.FileListView.Items.Count);
            }
            string statusText = string.Empty;
            // Play shows the player's current state, and Convert shows the conversion text.
            // WaveEdit, EndStatus and any other type leave statusText empty, so a call with
            // EndStatus simply clears the row's status.
            if (type == StatusType.Play) {
                VoicePlayer.PlayStatus status = this._player.Status;
                if (status == VoicePlayer.PlayStatus.Play) {
                    statusText = "再生中";
                } else {
                    if (status == VoicePlayer.PlayStatus.Pause) {
                        statusText = "一時停止中";
                    } else {
                        statusText = "";
                    }
                }
            } else if (type == StatusType.WaveEdit) {
            } else if (type == StatusType.Convert) {
                statusText = "ファイル変換中";
            } else {
                statusText = "";
            }
            this.FileListView.Items[itemIndex].SubItems[statusColumnIndex].Text = statusText;
            this.FileListView.Invalidate();
            this.FileListView.EnsureVisible(itemIndex);
        }

        /// <summary>
        /// Paste is enabled only for an operation of exact type CopyFiles; unlike the tree menu,
        /// CopyFolders does not enable it here. Copy, cut, delete and rename need at least one
        /// selected list item, and reset depends only on whether m_lastOperation is set.
        /// </summary>
        private void RefreshListContexstMenu() {
            if (this.m_interClipboard.Operation != null && this.m_interClipboard.Operation.GetType() == typeof(CopyFiles)) {
                this.FilePasteToolStripMenuItem.Enabled = true;
                this.PutMenuItem.Enabled = true;
            } else {
                this.FilePasteToolStripMenuItem.Enabled = false;
                this.PutMenuItem.Enabled = false;
            }
            if (0 < this.FileListView.SelectedItems.Count) {
                this.FileCopyToolStripMenuItem.Enabled = true;
                this.FileCutToolStripMenuItem.Enabled = true;
                this.FileDelToolStripMenuItem.Enabled = true;
                this.FileRenameToolStripMenuItem.Enabled = true;
            } else {
                this.FileCopyToolStripMenuItem.Enabled = false;
                this.FileCutToolStripMenuItem.Enabled = false;
                this.FileDelToolStripMenuItem.Enabled = false;
                this.FileRenameToolStripMenuItem.Enabled = false;
            }
            if (this.m_lastOperation != null) {
                this.ResetMenuItem.Enabled = true;
                return;
            }
            this.ResetMenuItem.Enabled = false;
        }

        /// <summary>
        /// Moves the selection one row down or up and wraps around at both ends. With 5 items and
        /// index 4 selected, moving next gives 5, which is past 4, so selection moves to 0; moving
        /// back from 0 goes to 4. At least one item must be selected, since SelectedIndices[0] is
        /// read. With several rows selected, the move starts from the first selected index and
        /// leaves exactly one row selected.
        /// </summary>
        private void MovingSelectedItem([MarshalAs(UnmanagedType.U1)] bool next) {
            int index;
            if (next) {
                index = this.FileListView.SelectedIndices[0] + 1;
                if (this.FileListView.Items.Count - 1 < index) {
                    index = 0;
                }
            } else {
                index = this.FileListView.SelectedIndices[0] - 1;
                if (index < 0) {
                    index = this.FileListView.Items.Count - 1;
                }
            }
            foreach (ListViewItem listViewItem in this.FileListView.SelectedItems) {
                listViewItem.Selected = false;
            }
            this.FileListView.Items[index].Selected = true;
        }

        private void SetFileConvertTree() {
            throw new Exception("未使用メソッド");
        }

        [return: MarshalAs(UnmanagedType.U1)]
        private bool UpdateConvTreeImage(string strPath, ValueType nIndex, ref string strDisplayName) {
            throw new Exception("未使用メソッド");
        }

        /// <summary>
        /// Subscribes the conversion handlers. Each call adds another subscription, so calling it
        /// twice would handle every notification twice.
        /// </summary>
        private void initFileConvertView() {
            this.fileConvertPanel.OnNotifyConverted += new FileConvertPanel.NotifyConvertedDelegate(this.notifyFileConverted);
            this.fileConvertPanel.OnNotifyStartConvert += new FileConvertPanel.NotifyStartConvertDelegate(this.notifyStartConvert);
        }

        /// <summary>
        /// Appends one row per file to FileHenkanListView without clearing existing rows. Each row
        /// holds the file name and six sub-items in this order: size, play time, last write time,
        /// bitrate, sample rate and bits per sample. A file whose reading throws is skipped on its
        /// own and the rest are still added. A null or empty list throws ArgumentException before
        /// BeginUpdate is called.
        /// </summary>
        private void setFileConvertView(ArrayList files) {

            if (files != null && files.Count > 0) {
                this.FileHenkanListView.BeginUpdate();
                foreach (string filePath in files) {
                    try {
                        PlayVoiceSound playVoiceSound = new PlayVoiceSound(base.Handle, filePath);
                        ListViewItem listViewItem = new ListViewItem();
                        FileInfo fileInfo = new FileInfo(filePath);
                        long sizeKB = fileInfo.Length / 1024L;
                        string sizeText = sizeKB.ToString("#,##0") + " KB";
                        int bitsPerSec = playVoiceSound.BitsPerSec;
                        int bitrateKbps = bitsPerSec / 1000;
                        string bitrateText = bitrateKbps.ToString("#,##0") + " Kbps";
                        string sampleRateText = string.Format("{0:f2}", (double)playVoiceSound.SamplesPerSec / 1000.0) + " KHz";
                        List<string> list = new List<string>();
                        list.Add(sizeText);
                        list.Add(CommonSource.VoiceSoundUtil.GetPlayCounterText(playVoiceSound.SamplesPerSec, playVoiceSound.TotalTime));
                        DateTime lastWriteTime = fileInfo.LastWriteTime;
                        // In a custom DateTime format each "/" is replaced by the culture's date
                        // separator, including the one after the day.
                        list.Add(lastWriteTime.ToString("yyyy/MM/dd/ HH:mm"));
                        list.Add(bitrateText);
                        list.Add(sampleRateText);
                        int bitsPerSample = playVoiceSound.BitsPerSample;
                        list.Add(bitsPerSample.ToString() + " bit");
                        listViewItem.Name = filePath;
                        listViewItem.Text = Path.GetFileName(filePath);
                        listViewItem.SubItems.AddRange(list.ToArray());
                        this.FileHenkanListView.Items.Add(listViewItem);
                    } catch (Exception ex) {
                        Debug.WriteLine("setFileConvertView e->Message=" + ex.Message);
                    }
                }
                this.FileHenkanListView.EndUpdate();
                return;
            }
            throw new ArgumentException("setFileConvertView : files argument is null or count is zero.");
        }

        /// <summary>
        /// More than one selected file sets multiSelect. One selected file, or none, sets
        /// fileSelect.
        /// </summary>
        private void setStatusAfterConvert() {
            if (1 < this.FileListView.SelectedItems.Count) {
                this._mainCtrl.SetAppStatus(enumSystemStateID.multiSelect);
            } else {
                this._mainCtrl.SetAppStatus(enumSystemStateID.fileSelect);
            }
        }

        /// <summary>
        /// Invoke runs SetPlayFileStatus on the window's thread and blocks the caller until the
        /// status column has been updated.
        /// </summary>
        private void notifyStartConvert(string file) {
            object[] parameters = new object[]
            {
                file,
                StatusType.Convert
            };
            base.Invoke(new SetPlayFileStatusDelegate(this.SetPlayFileStatus), parameters);
            Debug.WriteLine("MainWindow::notifyStartConvert file=" + file);
        }

        /// <summary>
        /// The converted file's row is added first, and only then is the source row's status
        /// cleared through EndStatus; these are two separate blocking Invoke calls.
        /// </summary>
        private void notifyFileConverted(string file) {
            object[] parameters = new object[]
            {
                file
            };
            base.Invoke(new AddConvertedFileDelegate(this.addConvertedFile), parameters);
            object[] parameters2 = new object[]
            {
                file,
                StatusType.EndStatus
            };
            base.Invoke(new SetPlayFileStatusDelegate(this.SetPlayFileStatus), parameters2);
        }

        /// <summary>
        /// Adds one converted file as a row with the same layout as setFileConvertView and scrolls
        /// the new last row into view. EndUpdate sits outside the try block, so it still runs after
        /// a caught exception.
        /// </summary>
        private void addConvertedFile(string file) {
            this.FileHenkanListView.BeginUpdate();
            try {
                PlayVoiceSound playVoiceSound = new PlayVoiceSound(base.Handle, file);
                ListViewItem listViewItem = new ListViewItem();
                FileInfo fileInfo = new FileInfo(file);
                long sizeKB = fileInfo.Length / 1024L;
                string sizeText = sizeKB.ToString("#,##0") + " KB";
                int bitsPerSec = playVoiceSound.BitsPerSec;
                int bitrateKbps = bitsPerSec / 1000;
                string bitrateText = bitrateKbps.ToString("#,##0") + " Kbps";
                string sampleRateText = string.Format("{0:f2}", (double)playVoiceSound.SamplesPerSec / 1000.0) + " KHz";
                List<string> list = new List<string>();
                list.Add(sizeText);
                list.Add(CommonSource.VoiceSoundUtil.GetPlayCounterText(playVoiceSound.SamplesPerSec, playVoiceSound.TotalTime));
                DateTime lastWriteTime = fileInfo.LastWriteTime;
                list.Add(lastWriteTime.ToString("yyyy/MM/dd/ HH:mm"));
                list.Add(bitrateText);
                list.Add(sampleRateText);
                int bitsPerSample = playVoiceSound.BitsPerSample;
                list.Add(bitsPerSample.ToString() + " bit");
                listViewItem.Name = file;
                listViewItem.Text = Path.GetFileName(file);
                listViewItem.SubItems.AddRange(list.ToArray());
                this.FileHenkanListView.Items.Add(listViewItem);
                this.FileHenkanListView.EnsureVisible(this.FileHenkanListView.Items.Count - 1);
            } catch (Exception ex) {
                Debug.WriteLine("addConvertedFile e->Message=" + ex.Message);
            }
            this.FileHenkanListView.EndUpdate();
        }

        /// <summary>
        /// Forwards the state change to setStatusTable without any further handling.
        /// </summary>
        private void onChangeStatus(enumSystemStateID statusID) {
            this.setStatusTable(statusID);
        }

    }
}
