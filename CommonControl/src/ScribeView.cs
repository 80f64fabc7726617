/*
 * Provides a two-pane editor control: a memo RichTextBox and a text RichTextBox hosted in a
 * TableView, with flows for new, open, save and close that track unsaved edits. Loading or saving
 * copies the pane contents into two StringBuilder baselines, and isEdited compares the panes
 * against them, so every path that loads, saves or resets must refill those baselines afterwards.
 * Saving goes through saveFile, whose dialog filter string and FileType list come from
 * getSaveFileFilter and getSaveFileExtensions, both ordered by the last file type stored in the
 * registry, and the dialog's filter index maps back into that list. VMT files carry both panes
 * through VMTFile, while TXT and RTF files hold only the text pane. Edit commands go to whichever
 * pane last received focus, tracked by m_HasFocusTextArea from the Enter handlers.
 */
using System;
using System.Text;
using System.IO;
using System.Diagnostics;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using CommonSource;

namespace CommonControl
{
    /// <summary>
    /// Scribe画面をまとめあげたコントロール
    /// </summary>
    public partial class ScribeView : UserControl
    {
        /// <summary>
        /// 保存に成功した
        /// </summary>
        public static int FILE_SAVE_SUCCESS = 0;

        /// <summary>
        /// 保存場所ダイアログでキャンセルが押された
        /// </summary>
        public static int FILE_SAVE_CANCEL = 1;

        /// <summary>
        /// 保存時にエラーが発生した
        /// </summary>
        public static int FILE_SAVE_ERROR = -1;

        /// <summary>
        /// 保存フォルダ名
        /// </summary>
        public static string SAVE_FOLDER_NAME = "Voice Writing";

        /// <summary>
        /// 保存ファイルフィルタ:VMTファイル
        /// </summary>
        public static string SAVE_FILE_FILTER_VMT = "VoiceWriting保存形式 (*.vmt)|*.vmt";

        /// <summary>
        /// 保存ファイルフィルタ:TXTファイル
        /// </summary>
        public static string SAVE_FILE_FILTER_TXT = "テキストファイル (*.txt)|*.txt";

        /// <summary>
        /// 保存ファイルフィルタ:リッチテキストファイル
        /// </summary>
        public static string SAVE_FILE_FILTER_RTF = "リッチテキストファイル (*.rtf)|*.rtf";

        /// <summary>
        /// VMTファイルの拡張子
        /// </summary>
        public static string SAVE_FILE_EXTENSION_VMT = ".vmt";

        /// <summary>
        /// TXTファイルの拡張子
        /// </summary>
        public static string SAVE_FILE_EXTENSION_TXT = ".txt";

        /// <summary>
        /// RTFファイルの拡張子
        /// </summary>
        public static string SAVE_FILE_EXTENSION_RTF = ".rtf";

        /// <summary>
        /// ファイルの形式
        /// </summary>
        private enum FileType
        {
            /// <summary>
            /// The numeric values are written to the registry as strings by OpenFile and saveFile,
            /// and parsed back by getSaveFileFilter and getSaveFileExtensions, so changing a value
            /// changes how stored settings are read. NONE is only the starting value of saveFile's
            /// local file type.
            /// </summary>
            RTF = 2,
            TXT = 1,
            VMT = 0,
            NONE = -1
        }

        /// <summary>
        /// Stays null in the code shown; dgInitializeComponent disposes it only when it has been
        /// set.
        /// </summary>
        private Container components = null;

        /// <summary>
        /// テキストエリアとメモエリアをまとめているVIEWコントロール
        /// </summary>
        private TableView tableView1;

        /// <summary>
        /// メモエリアコントロール
        /// </summary>
        private RichTextBox rtbMemoArea;

        /// <summary>
        /// テキストエリアコントロール
        /// </summary>
        private RichTextBox rtbTextArea;
        
        /// <summary>
        /// ファイルロードパス
        /// </summary>
        private string m_LoadPath;

        /// <summary>
        /// テキストエリアフォーカスフラグ
        /// </summary>
        private bool m_HasFocusTextArea;

        /// <summary>
        /// テキスト比較文字列
        /// </summary>
        private StringBuilder m_BeforeEditTextArea;

        /// <summary>
        /// メモ比較文字列
        /// </summary>
        private StringBuilder m_BeforeEditMemoArea;

        /// <summary>
        /// OpenFileで開いたファイルの種別
        /// </summary>
        private FileType m_OpenFileType;

        /// <summary>
        /// 保存フォルダ
        /// </summary>
        private string m_SaveFolder;

        /// <summary>
        /// 保存ファイル名
        /// </summary>
        private string m_SaveFileName;

        /// <summary>
        /// レジストリ
        /// </summary>
        private RegistryManager m_RegMgr;

        /// <summary>
        /// Builds the two panes, sets up empty edit baselines and reads the save folder from the
        /// registry. The file type starts as TXT, which is the same state CreateNew leaves behind.
        /// </summary>
        public ScribeView()
        {
            InitializeComponent();

            // An empty load path marks a document that was never opened or saved, and isEdited
            // branches on it.
            this.m_LoadPath = string.Empty;

            this.m_OpenFileType = FileType.TXT;

            // Both baselines start empty, matching the empty panes, so isEdited reports no change
            // until text is entered.
            this.m_BeforeEditTextArea = new StringBuilder();
            this.m_BeforeEditMemoArea = new StringBuilder();

            // Clearing AutoFont keeps RichTextBox from swapping the font when the input
            // language changes, so both panes keep the font set in InitializeComponent.
            rtbMemoArea.LanguageOption = rtbMemoArea.LanguageOption & ~RichTextBoxLanguageOptions.AutoFont;
            rtbTextArea.LanguageOption = rtbTextArea.LanguageOption & ~RichTextBoxLanguageOptions.AutoFont;

            // This one registry manager serves every folder and file-type read and write in the
            // later calls.
            m_RegMgr = RegistryManager.GetInstance();

            object ret = m_RegMgr.RegistryRead(
                RegistryManager.Category.Other, 
                RegistryManager.Kind.Setting, 
                RegistryManager.REG_NAME_OTHER_SCRIBE_SAVE_FOLDER);

            // A null result means no folder has been stored yet, and the RegistryManager default
            // is used. A stored value is used as text without checking that the folder exists.
            if (ret != null)
            {
                m_SaveFolder = ret.ToString();
            }
            else
            {
                m_SaveFolder = RegistryManager.DEFAULT_OTHER_SCRIBE_SAVE_FOLDER;
            }
        }
        
        /// <summary>
        /// Called from Dispose(true) to release the component container when one exists.
        /// </summary>
        private void dgInitializeComponent()
        {
            if (this.components != null)
            {
                this.components.Dispose();
            }
        }

        /// <summary>
        /// メモエリアのテキストが更新された。
        /// </summary>
        public event EventHandler OnTextChangedAtMemoArea;

        /// <summary>
        /// メモエリアのテキストが更新された。
        /// </summary>
        protected void raise_OnTextChangedAtMemoArea(object value0, EventArgs value1)
        {
            // The delegate is copied to a local before the null check, so a handler removed
            // between the check and the call cannot leave a null delegate to invoke.
            EventHandler v0 = OnTextChangedAtMemoArea;
            if (v0 != null)
                v0(value0, value1);
        }

        /// <summary>
        /// テキストエリアのテキストが更新された。
        /// </summary>
        public event EventHandler OnTextChangedAtTextArea;

        /// <summary>
        /// テキストエリアのテキストが更新された。
        /// </summary>
        protected void raise_OnTextChangedAtTextArea(object value0, EventArgs value1)
        {
            // Uses the same local-copy pattern. In the handlers shown, this event is raised by the
            // text pane's TextChanged and SelectionChanged.
            EventHandler v0 = OnTextChangedAtTextArea;
            if (v0 != null)
                v0(value0, value1);
        }

        /// <summary>
        /// VMTファイルで初期化する。
        /// </summary>
        /// <param name="vmtpath">VMTファイルパス</param>
        public bool InitWith(string vmtpath)
        {
            // Loads a VMT file into both panes and records their contents as the edit baseline. It
            // returns false without touching the panes for a null or empty path, a missing file,
            // or an extension other than .vmt. It also returns false after any exception from
            // loading.
            bool retVal = false;

            if (string.IsNullOrEmpty(vmtpath))
            {
                Debug.WriteLine(vmtpath + "is null");
                return false;
            }

            if (!File.Exists(vmtpath))
            {
                Debug.WriteLine(vmtpath + "is not exists.");
                return false;
            }

            string ext = System.IO.Path.GetExtension(vmtpath);
            // ToUpper makes the check case-insensitive: 'a.vmt' and 'A.VMT' both pass, while
            // 'a.txt' fails.
            if (!String.Equals(ext.ToUpper(), ".VMT"))
            {
                Debug.WriteLine("extension is unmatch.");
                return false;
            }

            VMTFile file = new VMTFile();
            try
            {
                file.LoadFile(vmtpath);
                rtbMemoArea.Text = file.ScribeMemo.ToString();
                rtbTextArea.Text = file.ScribeText.ToString();
                // m_LoadPath is not set here, so isEdited takes its never-loaded branch. For a VMT
                // type that branch compares the same two baselines as the loaded branch.
                this.m_OpenFileType = FileType.VMT;

                // Append adds to whatever the baselines already hold. On a freshly built control
                // they are empty, so afterwards they equal the panes.
                m_BeforeEditMemoArea.Append(this.rtbMemoArea.Text);
                m_BeforeEditTextArea.Append(this.rtbTextArea.Text);

                retVal = true;
            }
            catch (Exception e)
            {
                Debug.WriteLine("ScribeView::InitWith e->Message=" + e.Message);
            }

            return retVal;
        }

        /// <summary>
        /// 新規テキスト作成処理
        /// </summary>
        /// <param name="doClearText">テキストをクリアする場合はtrue</param>
        /// <returns>エラー有無</returns>
        public int CreateNew(bool doClearText)
        {
            // Offers to save unsaved edits, then resets the document state. It returns
            // FILE_SAVE_CANCEL when the user cancels the prompt or the save dialog, and
            // FILE_SAVE_ERROR after a failed save, shown with an error box. Otherwise it returns
            // FILE_SAVE_SUCCESS, including when nothing was edited or the user answers No. Only a
            // success result reaches the reset below.
            int retVal = FILE_SAVE_SUCCESS;
            if (this.isEdited())
            {
                DialogResult dr = MessageBox.Show(
                    "ファイルへ保存しますか？\r\nVoiceWriting保存形式(*.vmt)のみ、メモエリアとテキストエリアの両方を保存することができます。",
                    "確認メッセージ",
                    MessageBoxButtons.YesNoCancel,
                    MessageBoxIcon.Question);

                if (dr == DialogResult.Cancel)
                {
                    retVal = FILE_SAVE_CANCEL;
                    return retVal;
                }
                else if (dr == DialogResult.Yes)
                {
                    ArrayList extentions = null;
                    string filter = string.Empty;

                    // The offered formats depend on which panes have text. With text-pane content,
                    // every format is offered in registry order. With only memo text, just VMT is
                    // offered, since TXT and RTF hold only the text pane. With both panes empty,
                    // the full list is offered again.
                    if (0 < this.rtbTextArea.TextLength)
                    {
                        filter = this.getSaveFileFilter();
                        extentions = this.getSaveFileExtensions();
                    }
                    else if (0 < this.rtbMemoArea.TextLength)
                    {
                        filter = SAVE_FILE_FILTER_VMT;
                        // This one-item list matches the one-entry filter, so FilterIndex 1 maps
                        // to VMT in saveFile.
                        extentions = new ArrayList();
                        extentions.Add(FileType.VMT);
                    }
                    else
                    {
                        filter = this.getSaveFileFilter();
                        extentions = this.getSaveFileExtensions();
                    }

                    // A null path makes saveFile ask for the location through its dialog.
                    retVal = this.saveFile(null, filter, extentions);

                    if (retVal == FILE_SAVE_ERROR)
                    {
                        MessageBox.Show(
                            "ファイルの保存に失敗しました。",
                            "エラーメッセージ",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);

                        return retVal;
                    }
                    else if (retVal != FILE_SAVE_SUCCESS)
                    {
                        return retVal;
                    }
                }
            }

            // With false, the panes keep their text while the baselines below are emptied. Any
            // text left in the panes therefore counts as edited afterwards until a load or save
            // refills the baselines.
            if (doClearText)
            {
                this.rtbMemoArea.Clear();
                this.rtbTextArea.Clear();
            }

            // Clearing the load path and both baselines makes the empty state the new reference
            // point. After a clearing call, isEdited returns false until text is entered.
            this.m_LoadPath = string.Empty;
            this.m_OpenFileType = FileType.TXT;

            m_BeforeEditMemoArea.Remove(0, m_BeforeEditMemoArea.Length);
            m_BeforeEditTextArea.Remove(0, m_BeforeEditTextArea.Length);

            return retVal;
        }

        /// <summary>
        /// ファイルを開く
        /// </summary>
        public void OpenFile()
        {
            Exception exVMT = null;
            Exception exRTF = null;
            // Runs CreateNew(false) first so unsaved edits can be saved. A non-zero result, either
            // cancel or error, skips the open entirely. The dialog uses the same registry-ordered
            // filter as saving and starts in m_SaveFolder.
            if (0 == this.CreateNew(false))
            {
                OpenFileDialog ofd = new OpenFileDialog();
                ofd.Multiselect = false;
                ofd.Filter = getSaveFileFilter();
                ofd.InitialDirectory = m_SaveFolder;

                DialogResult dr = ofd.ShowDialog();
                // A cancelled dialog, an empty name or a file that no longer exists ends the open
                // with the panes untouched. CreateNew has already emptied the baselines by this
                // point.
                if ((System.Windows.Forms.DialogResult.Cancel == dr) || 
                    string.IsNullOrEmpty(ofd.FileName) || 
                    !File.Exists(ofd.FileName))
                {
                    return;
                }

                // The lower-cased extension is matched with Contains, so '.vmt' takes the VMTFile
                // path and every other extension goes to the RichTextBox loader.
                string ext = Path.GetExtension(ofd.FileName).ToLower();
                if (ext.Contains("vmt"))
                {
                    VMTFile file = new VMTFile();
                    try
                    {
                        file.LoadFile(ofd.FileName);
                        this.rtbMemoArea.Text = file.ScribeMemo.ToString();
                        this.rtbTextArea.Text = file.ScribeText.ToString();
                        this.m_OpenFileType = FileType.VMT;
                    }
                    catch (Exception e)
                    {
                        exVMT = e;
                        Debug.WriteLine(exVMT.Message);
                        MessageBox.Show(
                            "ファイルの読込に失敗しました。",
                            "エラーメッセージ",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                        return;
                    }
                }
                else
                {
                    // m_OpenFileType stays TXT from CreateNew unless the extension contains 'rtf'.
                    // Only the text pane is loaded on this path; the memo pane keeps its current
                    // content.
                    RichTextBoxStreamType type = RichTextBoxStreamType.PlainText;
                    if (ext.Contains("rtf"))
                    {
                        type = RichTextBoxStreamType.RichText;
                        this.m_OpenFileType = FileType.RTF;
                    }

                    try
                    {
                        // With RichText the RichTextBox expects RTF markup. Loading fails with an
                        // exception for other content, which is reported as a load failure.
                        rtbTextArea.LoadFile(ofd.FileName, type);
                    }
                    catch (Exception e)
                    {
                        exRTF = e;
                        Debug.WriteLine(exRTF.Message);
                        MessageBox.Show(
                            "ファイルの読込に失敗しました。",
                            "エラーメッセージ",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                        return;
                    }
                }

                // Records the loaded text as the new baseline. For TXT and RTF the memo baseline
                // is emptied, because those files carry no memo.
                switch (m_OpenFileType)
                {
                    case FileType.VMT:
                        m_BeforeEditMemoArea.Append(this.rtbMemoArea.Text);
                        m_BeforeEditTextArea.Append(this.rtbTextArea.Text);
                        break;

                    case FileType.TXT:
                        m_BeforeEditMemoArea.Remove(0, m_BeforeEditMemoArea.Length);
                        m_BeforeEditTextArea.Append(this.rtbTextArea.Text);
                        break;

                    case FileType.RTF:
                        m_BeforeEditMemoArea.Remove(0, m_BeforeEditMemoArea.Length);
                        m_BeforeEditTextArea.Append(this.rtbTextArea.Text);
                        break;

                    default:
                        break;
                }

                // A non-empty load path sends isEdited into its loaded-file branch.
                this.m_LoadPath = ofd.FileName;

                // The opened type is stored so the next filter and extension lists put this format
                // first. For example, opening an RTF file stores 2, and the next dialog lists RTF,
                // TXT, VMT.
                int type2 = (int)m_OpenFileType;
                m_RegMgr.RegistryWrite(
                    RegistryManager.Category.Other,
                    RegistryManager.Kind.Setting,
                    RegistryManager.REG_NAME_OTHER_SCRIBE_SAVE_FILE_TYPE,
                    type2.ToString());

                // The folder of the opened file becomes the default for later open and save
                // dialogs, both in memory and in the registry.
                string savepath = Path.GetDirectoryName(ofd.FileName);
                m_SaveFolder = savepath;
                m_RegMgr.RegistryWrite(
                    RegistryManager.Category.Other,
                    RegistryManager.Kind.Setting,
                    RegistryManager.REG_NAME_OTHER_SCRIBE_SAVE_FOLDER,
                    savepath);
            }
        }

        /// <summary>
        /// ファイルに保存する。
        /// </summary>
        /// <returns>SaveFileの戻り値を参照</returns>
        public int SaveFile()
        {
            // Saves through the dialog and shows an error box on failure. It returns saveFile's
            // result unchanged for success or cancel. FILE_SAVE_ERROR is returned after the error
            // box, which also appears if the filter came back empty.
            ArrayList extentions = null;
            string filter = string.Empty;

            int retVal = FILE_SAVE_ERROR;

            // Uses the same format choice as CreateNew: text-pane content or two empty panes get
            // the full registry-ordered list, and memo-only content gets VMT alone.
            if (0 < this.rtbTextArea.TextLength)
            {
                filter = this.getSaveFileFilter();
                extentions = this.getSaveFileExtensions();
            }
            else if (0 < this.rtbMemoArea.TextLength)
            {
                filter = SAVE_FILE_FILTER_VMT;
                extentions = new ArrayList();
                extentions.Add(FileType.VMT);
            }
            else
            {
                filter = this.getSaveFileFilter();
                extentions = this.getSaveFileExtensions();
            }

            if (!string.IsNullOrEmpty(filter))
            {
                // string.Empty, like null, makes saveFile ask for the path through its dialog.
                retVal = this.saveFile(string.Empty, filter, extentions);

                if (retVal != FILE_SAVE_ERROR)
                    return retVal;
            }

            MessageBox.Show(
                "ファイルの保存に失敗しました。",
                "エラーメッセージ",
                MessageBoxButtons.OK,
                MessageBoxIcon.Error);

            return retVal;
        }

        /// <summary>
        /// 切り取りを行う
        /// </summary>
        public void CutText()
        {
            // m_HasFocusTextArea is set only by the two Enter handlers and starts false. Until the
            // text pane has been entered, cut, copy, paste, undo and clear act on the memo pane.
            if (!m_HasFocusTextArea)
            {
                this.rtbMemoArea.Cut();
            }
            else
            {
                this.rtbTextArea.Cut();
            }
        }

        /// <summary>
        /// コピーを行う
        /// </summary>
        public void CopyText()
        {
            if (!m_HasFocusTextArea)
            {
                this.rtbMemoArea.Copy();
            }
            else
            {
                this.rtbTextArea.Copy();
            }
        }

        /// <summary>
        /// 貼り付けを行う
        /// </summary>
        public void PasteText()
        {
            if (!m_HasFocusTextArea)
            {
                // Pasting with the UnicodeText format inserts plain text only, so no formatting is
                // brought in from the clipboard (the Text format is ASCII under Mono).
                this.rtbMemoArea.Paste(DataFormats.GetFormat(DataFormats.UnicodeText));
            }
            else
            {
                // The text pane gets the same plain-text paste as the memo pane.
                this.rtbTextArea.Paste(DataFormats.GetFormat(DataFormats.UnicodeText));
            }
        }

        /// <summary>
        /// アンドゥを行う
        /// </summary>
        public void UndoText()
        {
            if (!m_HasFocusTextArea)
            {
                // Each RichTextBox keeps its own undo buffer, so undo never crosses between the
                // panes.
                this.rtbMemoArea.Undo();
            }
            else
            {
                this.rtbTextArea.Undo();
            }
        }

        /// <summary>
        /// テキストを消去する
        /// </summary>
        public void ClearText()
        {
            if (!m_HasFocusTextArea)
            {
                // Assigning an empty SelectedText deletes the selection. With nothing selected,
                // the text is unchanged.
                this.rtbMemoArea.SelectedText = string.Empty;
            }
            else
            {
                this.rtbTextArea.SelectedText = string.Empty;
            }
        }

        /// <summary>
        /// テキストから見た、カウンターを貼り付ける
        /// </summary>
        /// <param name="counter">カウンター</param>
        public void PasteCounter(string counter)
        {
            // 一度カーソルを挿入位置へ移動する
            this.rtbMemoArea.Select(rtbMemoArea.SelectionStart, 0);
            // Always inserts into the memo pane, whichever pane has focus. The selection is
            // collapsed to its start first, so the counter is inserted rather than replacing
            // selected text. For example, with 'bc' of 'abcd' selected, the start is 1, and the
            // counter goes before 'b' while 'bc' stays.
            this.rtbMemoArea.SelectedText = counter;
        }

        /// <summary>
        /// すべて選択
        /// </summary>
        public void SelectAllText()
        {
            // Deselecting the other pane leaves only one visible selection. Focus runs that pane's
            // Enter handler, so later commands target the pane that was just selected.
            if (!m_HasFocusTextArea)
            {
                this.rtbTextArea.DeselectAll();
                this.rtbMemoArea.SelectAll();
                this.rtbMemoArea.Focus();
            }
            else
            {
                this.rtbMemoArea.DeselectAll();
                this.rtbTextArea.SelectAll();
                this.rtbTextArea.Focus();
            }
        }

        /// <summary>
        /// テキストエディタの終了前処理
        /// </summary>
        /// <returns>FILE_SAVE_SUCCESS:終了可、FILE_SAVE_CANCEL:キャンセル、FILE_SAVE_ERROR:保存失敗</returns>
        public int Closing()
        {
            // Returns FILE_SAVE_SUCCESS at once when nothing is edited. Otherwise, Cancel gives
            // FILE_SAVE_CANCEL, No gives FILE_SAVE_SUCCESS, and Yes gives whatever SaveFile
            // returns, so a cancelled save dialog also yields FILE_SAVE_CANCEL.
            int retVal = FILE_SAVE_ERROR;
            if (!this.isEdited())
            {
                return FILE_SAVE_SUCCESS;
            }

            DialogResult dr = MessageBox.Show(
                "このテキストは、変更されています。保存しますか？",
                "確認メッセージ",
                MessageBoxButtons.YesNoCancel,
                MessageBoxIcon.Information);
            if (dr == DialogResult.Cancel)
            {
                retVal = FILE_SAVE_CANCEL;
            }
            else if (dr == DialogResult.Yes)
            {
                retVal = this.SaveFile();
            }
            else if (dr == DialogResult.No)
            {
                retVal = FILE_SAVE_SUCCESS;
            }

            return retVal;
        }

        /// <summary>
        /// ファイルに保存する。
        /// </summary>
        /// <param name="filePath">null可</param>
        /// <param name="filter">ファイル保存ダイアログで使用されるフィルタ</param>
        /// <param name="extensions">ファイルの拡張子</param>
        /// <returns>FILE_SAVE_SUCCESS、FILE_SAVE_CANCEL、FILE_SAVE_ERRORのいずれか</returns>
        private int saveFile(string filePath, string filter, ArrayList extensions)
        {
            // Writes the panes in the format picked through extensions. On success, it makes the
            // saved contents the new baseline and stores the type and folder in the registry. A
            // non-empty filePath skips the dialog and takes the format from that path's extension;
            // null or empty shows the dialog.
            Exception exVMT = null;
            Exception exRTF = null;
            string ext = string.Empty;
            string savepath = string.Empty;
            int retVal = FILE_SAVE_SUCCESS;
            FileType ftype = FileType.NONE;

            // The VMTFile is filled with both panes up front but is only written when the
            // extension selects VMT.
            VMTFile file = new VMTFile();
            file.ScribeMemo = new StringBuilder(rtbMemoArea.Text);
            file.ScribeText = new StringBuilder(rtbTextArea.Text);

            if (!string.IsNullOrEmpty(filePath))
            {
                savepath = filePath;
                // GetExtension keeps the leading dot: 'C:\a\b.rtf' gives '.rtf', which the
                // Contains checks below accept.
                ext = System.IO.Path.GetExtension(filePath);
            }
            else
            {
                SaveFileDialog sfd = new SaveFileDialog();
                // AddExtension lets the dialog put an extension on a name typed without one. The
                // check after the dialog still makes sure the chosen format's extension is on the
                // final path.
                sfd.AddExtension = true;

                // ここでは下記のようにデフォルトファイル名をセットしている
                sfd.FileName = m_SaveFileName;

                sfd.DefaultExt = "rtf";
                sfd.Filter = filter;

                // 複合拡張子(bat.txt)も使用可能にする
                sfd.SupportMultiDottedExtensions = true;

                // m_SaveFolder can be emptied through the SaveFolder property. In that case it is
                // refilled from the registry, or from the RegistryManager default when nothing is
                // stored.
                if (string.IsNullOrEmpty(m_SaveFolder))
                {
                    object folder_from_reg = m_RegMgr.RegistryRead(
                        RegistryManager.Category.Other,
                        RegistryManager.Kind.Setting,
                        RegistryManager.REG_NAME_OTHER_SCRIBE_SAVE_FOLDER);

                    if (folder_from_reg == null)
                    {
                        m_SaveFolder = RegistryManager.DEFAULT_OTHER_SCRIBE_SAVE_FOLDER;
                    }
                    else
                    {
                        m_SaveFolder = folder_from_reg.ToString();
                    }
                }
                sfd.InitialDirectory = m_SaveFolder;

                DialogResult dr = sfd.ShowDialog();
                if (dr == DialogResult.Cancel)
                {
                    // ダイアログのタイトルバーのそばの [×]ボタンとか、[キャンセル]ボタンを押された場合
                    Debug.WriteLine("SaveFileDialog cancel.");
                    return FILE_SAVE_CANCEL;
                }

                // FilterIndex is 1-based while the list is 0-based, and both were built in the
                // same order. Example: with stored type TXT, the filter is TXT|RTF|VMT and the
                // list is [TXT, RTF, VMT]. Choosing the second filter gives FilterIndex 2, then
                // extensions[1] = RTF, and ext = '.rtf'.
                ftype = (FileType)extensions[sfd.FilterIndex - 1];
                ext = this.convFileType2Extension(ftype);

                // The format's extension is appended only when the chosen name's extension does
                // not contain it. With RTF chosen, 'notes.rtf' and 'notes.RTF' are kept as they
                // are, 'notes' becomes 'notes.rtf', and 'notes.txt' becomes 'notes.txt.rtf'.
                // Combining the directory and file name rebuilds the full path the dialog
                // returned.
                if (Path.GetExtension(sfd.FileName).ToLower().Contains(ext))
                {
                    savepath = Path.Combine(
                        Path.GetDirectoryName(sfd.FileName),
                        Path.GetFileName(sfd.FileName));
                }
                else
                {
                    savepath = Path.Combine(
                        Path.GetDirectoryName(sfd.FileName),
                        Path.GetFileName(sfd.FileName)) + ext;
                }

                // The chosen folder becomes the default for the next dialog. It is written to the
                // registry further down, but only if the save succeeds.
                m_SaveFolder = System.IO.Path.GetDirectoryName(sfd.FileName);
            }

            // 保存
            m_LoadPath = savepath;
            // Dispatches on the dotted extension. '.vmt' writes both panes through VMTFile, '.txt'
            // and '.rtf' write only the text pane, and any other extension is reported as an error
            // without writing.
            if (ext.Contains("vmt"))
            {
                try
                {
                    file.SaveFile(savepath);
                    // m_OpenFileType follows the format just written, so the baseline switch below
                    // and later isEdited calls treat the document as that type.
                    this.m_OpenFileType = FileType.VMT;
                }
                catch (Exception e)
                {
                    exVMT = e;
                    Debug.WriteLine(exVMT.Message);
                    retVal = FILE_SAVE_ERROR;
                }
            }
            else if (ext.Contains("txt") || ext.Contains("rtf"))
            {
                try
                {
                    RichTextBoxStreamType type = RichTextBoxStreamType.PlainText;
                    if (ext.Contains("rtf"))
                    {
                        type = RichTextBoxStreamType.RichText;
                        this.m_OpenFileType = FileType.RTF;
                    }
                    else
                    {
                        this.m_OpenFileType = FileType.TXT;
                    }

                    if (type == RichTextBoxStreamType.PlainText)
                    {
                        // Written in the encoding that LoadFile reads plain text with, since
                        // SaveFile writes plain text as ASCII.
                        File.WriteAllText(savepath, this.rtbTextArea.Text, Encoding.Default);
                    }
                    else
                    {
                        // RichText output keeps the text pane's formatting, while plain text takes
                        // the File.WriteAllText branch above.
                        this.rtbTextArea.SaveFile(
                            savepath,
                            type);
                    }

                }
                catch (Exception e)
                {
                    exRTF = e;
                    Debug.WriteLine(exRTF.Message);
                    retVal = FILE_SAVE_ERROR;
                }
            }
            else
            {
                Debug.WriteLine(ext + "can't use.");
                retVal = FILE_SAVE_ERROR;
            }

            // Baselines are replaced only after a successful write. After a failure the old
            // baselines stay, so isEdited still reports the unsaved changes.
            if (retVal != FILE_SAVE_ERROR)
            {
                this.m_BeforeEditMemoArea.Remove(0, m_BeforeEditMemoArea.Length);
                this.m_BeforeEditTextArea.Remove(0, m_BeforeEditTextArea.Length);

                // Plain text and RTF files hold only the text pane, so the memo baseline is left
                // empty for those types. For RTF, the baseline also holds Text, as isEdited
                // compares Text.
                switch (m_OpenFileType)
                {
                    case FileType.VMT:
                        this.m_BeforeEditMemoArea.Append(this.rtbMemoArea.Text);
                        this.m_BeforeEditTextArea.Append(this.rtbTextArea.Text);
                        break;

                    case FileType.TXT:
                        m_BeforeEditMemoArea.Remove(0, m_BeforeEditMemoArea.Length);
                        this.m_BeforeEditTextArea.Append(this.rtbTextArea.Text);
                        break;

                    case FileType.RTF:
                        m_BeforeEditMemoArea.Remove(0, m_BeforeEditMemoArea.Length);
                        this.m_BeforeEditTextArea.Append(this.rtbTextArea.Text);
                        break;

                    default:
                        break;
                }

                // The stored type is the format chosen in the dialog, so that format moves to the
                // front of the next filter list.
                int type = (int)ftype;
                m_RegMgr.RegistryWrite(
                    RegistryManager.Category.Other,
                    RegistryManager.Kind.Setting,
                    RegistryManager.REG_NAME_OTHER_SCRIBE_SAVE_FILE_TYPE,
                    type.ToString());

                m_RegMgr.RegistryWrite(
                    RegistryManager.Category.Other,
                    RegistryManager.Kind.Setting,
                    RegistryManager.REG_NAME_OTHER_SCRIBE_SAVE_FOLDER,
                    this.m_SaveFolder);

                // Success is announced inside saveFile, while its callers CreateNew and SaveFile
                // show only the failure message.
                MessageBox.Show(
                    "ファイルの保存に成功しました。",
                    "情報メッセージ",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
            }

            return retVal;
        }

        /// <summary>
        /// メモエリアとテキストエリアが編集されているかチェックする
        /// </summary>
        /// <returns>編集されていたらtrue</returns>
        private bool isEdited()
        {
            // Compares each pane with its baseline and returns true on the first difference,
            // checking the memo pane first. A never-loaded document compares both panes, and a
            // loaded VMT, TXT or RTF document runs the same comparison; any other type reports no
            // edits. Example: after opening a TXT file the memo baseline is empty, so typing 'x'
            // into the memo pane makes this return true.
            bool retVal = false;

            if (string.IsNullOrEmpty(m_LoadPath))
            {
                if (!String.Equals(m_BeforeEditMemoArea.ToString(), this.rtbMemoArea.Text))
                {
                    retVal = true;
                }
                else if (!String.Equals(m_BeforeEditTextArea.ToString(), this.rtbTextArea.Text))
                {
                    retVal = true;
                }
            }
            else
            {
                switch (this.m_OpenFileType)
                {
                    case FileType.VMT:
                    case FileType.TXT:
                    case FileType.RTF:
                        if (!String.Equals(m_BeforeEditMemoArea.ToString(), this.rtbMemoArea.Text))
                        {
                            retVal = true;
                        }
                        else if (!String.Equals(m_BeforeEditTextArea.ToString(), this.rtbTextArea.Text))
                        {
                            retVal = true;
                        }
                        break;

                    default:
                        break;
                }
            }

            return retVal;
        }

        /// <summary>
        /// VW用のフォルダがなければ作成して、そのパスを返す
        /// </summary>
        /// <param name="dir">ベースフォルダ</param>
        /// <returns>VW用のフォルダ</returns>
        private string createVWFolder(string dir)
        {
            // Picks a save folder from dir. A path whose last segment is already SAVE_FOLDER_NAME
            // is returned as is. The Personal folder gets a SAVE_FOLDER_NAME subfolder, which is
            // created and returned. Any other path is returned unchanged, and null, empty input or
            // an exception gives an empty string.
            string retVal = null;
            Exception e = null;
            string makedir = null;
            DirectoryInfo dirinfo = null;

            retVal = string.Empty;

            if (string.IsNullOrEmpty(dir))
            {
                return retVal;
            }

            try
            {
                // ベースフォルダが存在しているか確認する
                // ベースフォルダがなければ例外が発生する
                dirinfo = new DirectoryInfo(dir);

                // DirectoryInfo.Name is the last path segment, so a path ending in 'Voice Writing'
                // matches, while 'Voice Writing\sub' does not. String.Equals here compares
                // case-sensitively.
                if (String.Equals(dirinfo.Name, SAVE_FOLDER_NAME))
                {
                    retVal = dir;
                }
                else if (String.Equals(dir, System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal)))
                {
                    // Directory.CreateDirectory does nothing when the folder already exists, so
                    // repeated calls return the same path. The Personal-folder match is an exact
                    // string comparison, so the same folder written with a trailing separator goes
                    // to the unchanged branch.
                    makedir = System.IO.Path.Combine(dir, SAVE_FOLDER_NAME);
                    System.IO.Directory.CreateDirectory(makedir);
                    retVal = makedir;
                }
                else
                {
                    retVal = dir;
                }
            }
            catch (Exception ex)
            {
                e = ex;
                retVal = string.Empty;
                Debug.WriteLine("!!!Error ScribeView::createVWFolder failed. \r\n" +
                    " dir=" + dir + "\r\n" +
                    " e->Message=" + e.Message);
            }

            return retVal;
        }

        /// <summary>
        /// 保存ファイルフィルタ取得処理
        /// </summary>
        /// <returns>SaveFileDialog用にソートされたフィルタ文字列</returns>
        private string getSaveFileFilter()
        {
            // Builds the three-entry dialog filter, with the last stored file type first and the
            // other two after it. With no stored value, the RegistryManager default type is used.
            // A stored value that int.Parse cannot read throws. Numbers outside the enum, such as
            // -1, fall to the default case and list VMT first.
            object regvalue = m_RegMgr.RegistryRead(RegistryManager.Category.Other,
                                                        RegistryManager.Kind.Setting,
                                                        RegistryManager.REG_NAME_OTHER_SCRIBE_SAVE_FILE_TYPE);

            int type = 0;
            if (regvalue == null)
            {
                type = RegistryManager.DEFAULT_OTHER_SCRIBE_SAVE_FILE_TYPE;
            }
            else
            {
                type = int.Parse(regvalue.ToString());
            }

            // Each constant already has the 'description|pattern' form, so joining them with '|'
            // gives a valid filter. The order in each case must match getSaveFileExtensions,
            // because saveFile maps the filter index into that list.
            StringBuilder retVal = new StringBuilder();
            switch ((FileType)type)
            {
                case FileType.VMT:
                    retVal.Append(SAVE_FILE_FILTER_VMT);
                    retVal.Append("|");
                    retVal.Append(SAVE_FILE_FILTER_TXT);
                    retVal.Append("|");
                    retVal.Append(SAVE_FILE_FILTER_RTF);
                    break;

                case FileType.TXT:
                    retVal.Append(SAVE_FILE_FILTER_TXT);
                    retVal.Append("|");
                    retVal.Append(SAVE_FILE_FILTER_RTF);
                    retVal.Append("|");
                    retVal.Append(SAVE_FILE_FILTER_VMT);
                    break;

                case FileType.RTF:
                    retVal.Append(SAVE_FILE_FILTER_RTF);
                    retVal.Append("|");
                    retVal.Append(SAVE_FILE_FILTER_TXT);
                    retVal.Append("|");
                    retVal.Append(SAVE_FILE_FILTER_VMT);
                    break;

                default:
                    retVal.Append(SAVE_FILE_FILTER_VMT);
                    retVal.Append("|");
                    retVal.Append(SAVE_FILE_FILTER_TXT);
                    retVal.Append("|");
                    retVal.Append(SAVE_FILE_FILTER_RTF);
                    break;
            }

            return retVal.ToString();
        }

        /// <summary>
        /// 保存ファイル拡張子取得処理
        /// </summary>
        /// <returns>SaveFileDialog用にソートされたファイル拡張子</returns>
        private ArrayList getSaveFileExtensions()
        {
            // Reads the stored type the same way as getSaveFileFilter and returns the FileType
            // values in the same order, one per filter entry. For example, a stored 2 gives [RTF,
            // TXT, VMT] to go with the filter RTF|TXT|VMT.
            object regvalue = m_RegMgr.RegistryRead(RegistryManager.Category.Other,
                                                        RegistryManager.Kind.Setting,
                                                        RegistryManager.REG_NAME_OTHER_SCRIBE_SAVE_FILE_TYPE);

            int type = 0;
            if (regvalue == null)
            {
                type = RegistryManager.DEFAULT_OTHER_SCRIBE_SAVE_FILE_TYPE;
            }
            else
            {
                type = int.Parse(regvalue.ToString());
            }

            ArrayList extentions = new ArrayList();
            switch ((FileType)type)
            {
                case FileType.VMT:
                    extentions.Add(FileType.VMT);
                    extentions.Add(FileType.TXT);
                    extentions.Add(FileType.RTF);
                    break;

                case FileType.TXT:
                    extentions.Add(FileType.TXT);
                    extentions.Add(FileType.RTF);
                    extentions.Add(FileType.VMT);
                    break;

                case FileType.RTF:
                    extentions.Add(FileType.RTF);
                    extentions.Add(FileType.TXT);
                    extentions.Add(FileType.VMT);
                    break;

                default:
                    extentions.Add(FileType.VMT);
                    extentions.Add(FileType.TXT);
                    extentions.Add(FileType.RTF);
                    break;
            }

            return extentions;
        }

        /// <summary>
        /// ファイル種別から拡張子を取得する
        /// </summary>
        /// <returns>ファイル種別に対応する拡張子</returns>
        private string convFileType2Extension(FileType ftype)
        {
            // Returns the extension with its leading dot, which saveFile appends directly to a
            // file name. Unknown values, NONE included, map to '.vmt'.
            string extension = string.Empty;

            switch (ftype)
            {
                case FileType.VMT:
                    extension = SAVE_FILE_EXTENSION_VMT;
                    break;

                case FileType.TXT:
                    extension = SAVE_FILE_EXTENSION_TXT;
                    break;

                case FileType.RTF:
                    extension = SAVE_FILE_EXTENSION_RTF;
                    break;

                default:
                    extension = SAVE_FILE_EXTENSION_VMT;
                    break;
            }

            return extension;
        }

        /// <summary>
        /// コンポーネントの初期化
        /// </summary>
        private void InitializeComponent()
        {
            this.tableView1 = new CommonControl.TableView();
            this.rtbMemoArea = new System.Windows.Forms.RichTextBox();
            this.rtbTextArea = new System.Windows.Forms.RichTextBox();
            this.tableView1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableView1
            // 
            this.tableView1.BackColor = System.Drawing.Color.White;
            this.tableView1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tableView1.ColumnCount = 3;
            this.tableView1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 126F));
            this.tableView1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableView1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableView1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 126F));
            this.tableView1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableView1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableView1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 126F));
            this.tableView1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableView1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableView1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 126F));
            this.tableView1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableView1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableView1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 126F));
            this.tableView1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableView1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableView1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 126F));
            this.tableView1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableView1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableView1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 126F));
            this.tableView1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableView1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableView1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 126F));
            this.tableView1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableView1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableView1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 126F));
            this.tableView1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableView1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableView1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 126F));
            this.tableView1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableView1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableView1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 126F));
            this.tableView1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableView1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableView1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 126F));
            this.tableView1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableView1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableView1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 126F));
            this.tableView1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableView1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableView1.Controls.Add(this.rtbMemoArea, 0, 0);
            this.tableView1.Controls.Add(this.rtbTextArea, 2, 0);
            this.tableView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableView1.Location = new System.Drawing.Point(0, 0);
            this.tableView1.Margin = new System.Windows.Forms.Padding(0);
            this.tableView1.Name = "tableView1";
            this.tableView1.RowCount = 1;
            this.tableView1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableView1.Size = new System.Drawing.Size(255, 112);
            this.tableView1.TabIndex = 0;
            this.tableView1.OnCloseLeftPain += new System.EventHandler(this.tableView1_OnCloseLeftPain);
            // 
            // rtbMemoArea
            // 
            this.rtbMemoArea.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtbMemoArea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbMemoArea.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.rtbMemoArea.Location = new System.Drawing.Point(0, 0);
            this.rtbMemoArea.Margin = new System.Windows.Forms.Padding(0);
            this.rtbMemoArea.Name = "rtbMemoArea";
            this.rtbMemoArea.Size = new System.Drawing.Size(126, 112);
            this.rtbMemoArea.TabIndex = 1;
            this.rtbMemoArea.Text = "";
            this.rtbMemoArea.Enter += new System.EventHandler(this.rtbMemoArea_Enter);
            this.rtbMemoArea.SelectionChanged += new System.EventHandler(this.rtbMemoArea_SelectionChanged);
            this.rtbMemoArea.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rtbArea_KeyDown);
            this.rtbMemoArea.TextChanged += new System.EventHandler(this.rtbMemoArea_TextChanged);
            this.rtbMemoArea.MouseDown += new System.Windows.Forms.MouseEventHandler(this.rtbMemoArea_MouseDown);
            // 
            // rtbTextArea
            // 
            this.rtbTextArea.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtbTextArea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbTextArea.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.rtbTextArea.Location = new System.Drawing.Point(136, 0);
            this.rtbTextArea.Margin = new System.Windows.Forms.Padding(0);
            this.rtbTextArea.Name = "rtbTextArea";
            this.rtbTextArea.Size = new System.Drawing.Size(119, 112);
            this.rtbTextArea.TabIndex = 2;
            this.rtbTextArea.Text = "";
            this.rtbTextArea.Enter += new System.EventHandler(this.rtbTextArea_Enter);
            this.rtbTextArea.SelectionChanged += new System.EventHandler(this.rtbTextArea_SelectionChanged);
            this.rtbTextArea.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rtbArea_KeyDown);
            this.rtbTextArea.TextChanged += new System.EventHandler(this.rtbTextArea_TextChanged);
            this.rtbTextArea.MouseDown += new System.Windows.Forms.MouseEventHandler(this.rtbTextArea_MouseDown);
            // 
            // ScribeView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.tableView1);
            this.Name = "ScribeView";
            this.Size = new System.Drawing.Size(255, 112);
            this.tableView1.ResumeLayout(false);
            this.ResumeLayout(false);

        }


        #region EventhandlerMethods
        /// <summary>
        /// メモエリアにフォーカスされた
        /// </summary>
        /// <param name="sender">イベントハンドラ起因のオブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void rtbMemoArea_Enter(object sender, EventArgs e)
        {
            // Together with rtbTextArea_Enter, this records which pane the edit commands act on.
            // The flag keeps its value while focus is elsewhere, so commands still reach the pane
            // last entered.
            this.m_HasFocusTextArea = false;
        }

        /// <summary>
        /// テキストエリアにフォーカスされた
        /// </summary>
        /// <param name="sender">イベントハンドラ起因のオブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void rtbTextArea_Enter(object sender, EventArgs e)
        {
            this.m_HasFocusTextArea = true;
        }

        /// <summary>
        /// テキストエリアがクリックされた
        /// </summary>
        /// <param name="sender">イベントハンドラ起因のオブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void rtbTextArea_MouseDown(object sender, MouseEventArgs e)
        {
            // Focusing on mouse down runs the Enter handler, so m_HasFocusTextArea is up to date
            // before a context-menu command runs. It then raises OnTextChangedAtMemoArea, the same
            // event the memo pane's mouse down raises.
            this.rtbTextArea.Focus();
            raise_OnTextChangedAtMemoArea(this, null);
        }

        /// <summary>
        /// メモエリアがクリックされた
        /// </summary>
        /// <param name="sender">イベントハンドラ起因のオブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void rtbMemoArea_MouseDown(object sender, MouseEventArgs e)
        {
            // Focus comes first, so rtbMemoArea_Enter clears m_HasFocusTextArea before the change
            // event reaches listeners.
            this.rtbMemoArea.Focus();
            raise_OnTextChangedAtMemoArea(this, null);
        }

        /// <summary>
        /// 左ペインが閉じられた時、テキストエリアにフォーカスを当てる
        /// </summary>
        /// <param name="sender">イベントハンドラ起因のオブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void tableView1_OnCloseLeftPain(object sender, EventArgs e)
        {
            // Moving focus here also sets m_HasFocusTextArea through rtbTextArea_Enter, so later
            // commands target the text pane.
            this.rtbTextArea.Focus();
        }
        /// <summary>
        /// テキストエリアのテキストが変更された
        /// </summary>
        /// <param name="sender">イベントハンドラ起因のオブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void rtbTextArea_TextChanged(object sender, EventArgs e)
        {
            // TextChanged also fires when loading, Clear or a Text assignment changes the content,
            // so listeners hear about changes made by code as well as by typing.
            raise_OnTextChangedAtTextArea(this, null);
        }

        /// <summary>
        /// メモエリアのテキストが変更された
        /// </summary>
        /// <param name="sender">イベントハンドラ起因のオブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void rtbMemoArea_TextChanged(object sender, EventArgs e)
        {
            raise_OnTextChangedAtMemoArea(this, null);
        }

        /// <summary>
        /// テキストエリアの選択が変更された
        /// </summary>
        /// <param name="sender">イベントハンドラ起因のオブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void rtbTextArea_SelectionChanged(object sender, EventArgs e)
        {
            // Selection changes reuse the text-change event, so listeners are called on caret
            // moves as well as edits.
            raise_OnTextChangedAtTextArea(this, null);
        }

        /// <summary>
        /// メモエリアの選択が変更された
        /// </summary>
        /// <param name="sender">イベントハンドラ起因のオブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void rtbMemoArea_SelectionChanged(object sender, EventArgs e)
        {
            raise_OnTextChangedAtMemoArea(this, null);
        }

        /// <summary>
        /// 共通のキーダウン処理
        /// </summary>
        /// <param name="sender">イベントハンドラ起因のオブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void rtbArea_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+A, C, V, X and Z are marked handled so the RichTextBox does not run its
            // built-in shortcuts. They run the area's context menu item of the same shortcut key
            // instead (CutText, CopyText, PasteText, UndoText and SelectAllText), as a closed
            // ContextMenuStrip does not run its shortcut keys itself.
            if (!e.Control)
            {
                return;
            }

            switch (e.KeyCode)
            {
                case Keys.A:
                case Keys.C:
                case Keys.V:
                case Keys.X:
                case Keys.Z:
                    {
                        // Handled is set for all five keys even when no item matches, for example
                        // with no context menu assigned or with Shift also held, so the built-in
                        // shortcut never runs.
                        e.Handled = true;
                        ContextMenuStrip menu = ((Control)sender).ContextMenuStrip;
                        if (menu != null)
                        {
                            foreach (ToolStripItem item in menu.Items)
                            {
                                ToolStripMenuItem menuItem = item as ToolStripMenuItem;
                                // KeyData holds the key together with its modifiers, e.g.
                                // Keys.Control | Keys.C for Ctrl+C, which is the form ShortcutKeys
                                // uses. Disabled items are skipped, so a greyed-out item does
                                // nothing.
                                if (menuItem != null && menuItem.ShortcutKeys == e.KeyData && menuItem.Enabled)
                                {
                                    menuItem.PerformClick();
                                }
                            }
                        }
                    }
                    break;

                default:
                    break;
            }
        }
        #endregion // EventhandlerMethods


        #region Properties
        /// <summary>
        /// フォーカス枠を表示しない
        /// </summary>
        protected override bool ShowFocusCues
        {
            // Returning false keeps the dotted focus rectangle from being drawn for this control.
            get { return false; }
        }

        /// <summary>
        /// テキストエリアのコンテキストメニュー
        /// </summary>
        [Category("Behavior")]
        public ContextMenuStrip TextAreaContextMenu
        {
            // rtbArea_KeyDown looks up Ctrl shortcuts in this menu, so the items set here also
            // decide what Ctrl+A, C, V, X and Z do in the text pane.
            set { this.rtbTextArea.ContextMenuStrip = value; }
            get { return this.rtbTextArea.ContextMenuStrip; }
        }

        /// <summary>
        /// メモエリアのコンテキストメニュー
        /// </summary>
        [Category("Behavior")]
        public ContextMenuStrip MemoAreaContextMenu
        {
            // The memo pane's Ctrl shortcuts are resolved through this menu in the same way.
            set { this.rtbMemoArea.ContextMenuStrip = value; }
            get { return this.rtbMemoArea.ContextMenuStrip; }
        }

        /// <summary>
        /// テキストエリアの選択文字数
        /// </summary>
        [Browsable(false)]
        public int TextAreaSelectionLength
        {
            // These counts are read live from the panes on each call; nothing is cached in this
            // control.
            get { return this.rtbTextArea.SelectionLength; }
        }

        /// <summary>
        /// メモエリアの選択文字数
        /// </summary>
        [Browsable(false)]
        public int MemoAreaSelectionLength
        {
            get { return this.rtbMemoArea.SelectionLength; }
        }

        /// <summary>
        /// テキストエリアの文字数
        /// </summary>
        [Browsable(false)]
        public int TextAreaTextLength
        {
            get { return this.rtbTextArea.TextLength; }
        }

        /// <summary>
        /// メモエリアの文字数
        /// </summary>
        [Browsable(false)]
        public int MemoAreaTextLength
        {
            get { return this.rtbMemoArea.TextLength; }
        }

        /// <summary>
        /// 保存フォルダ
        /// </summary>
        [Browsable(false)]
        public string SaveFolder
        {
            // Setting the folder changes where the next open and save dialogs start. An empty
            // value makes saveFile reload the folder from the registry before showing its dialog.
            get { return this.m_SaveFolder; }
            set { this.m_SaveFolder = value; }
        }

        /// <summary>
        /// 保存ファイル名
        /// </summary>
        [Browsable(false)]
        public string SaveFileName
        {
            // Used as the suggested name in the save dialog, and saveFile reads it each time the
            // dialog opens.
            get { return this.m_SaveFileName; }
            set { this.m_SaveFileName = value; }
        }
        #endregion

        /// <summary>
        /// Disposes the component container through dgInitializeComponent and then the base
        /// control. The finally block makes the base disposal run even if the first step throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.dgInitializeComponent();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
