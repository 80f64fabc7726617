/*
 * Lets the user pick the folder for temporary files, checks that it is usable, and stores it in
 * the registry through the shared RegistryManager instance. On construction the default path is
 * first written under the Default kind. The saved setting is then loaded into the text box, and
 * the default replaces it if that folder no longer exists. Browse re-opens the folder picker until
 * IsErrorDrive accepts the choice or the user cancels, and OK checks the folder again, saves it,
 * raises OnChangeSetting and closes. The static HasEnoughFreeSpace and SaveDefaultSetting let
 * other code check or reset the stored path without opening the form.
 */
namespace VoiceWriting
{
    using CommonControl;
    using CommonSource;
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Management;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public class FrmTemporarySettings : Form
    {
        /// <summary>
        /// Backing delegate for OnChangeSetting; btnOK_Click copies it to a local before invoking
        /// it.
        /// </summary>
        private ChangeSettingDelegate OnChangeSettingEvent;
        /// <summary>
        /// Registry value name used by the instance methods; the static methods use
        /// RegistryManager.REG_NAME_TEMPSETTING_TEMPPATH instead.
        /// </summary>
        private static string REG_KEY_TEMPFULLPATH = "TempPath";
        private RegistryManager m_RegMgr;
        /// <summary>
        /// 0x6400000 is 104,857,600 bytes (100 MiB), the free-space threshold used by
        /// HasEnoughFreeSpace; IsErrorDrive repeats the same literal.
        /// </summary>
        private static long MIN_FREE_DISK_SPACE = 0x6400000L;
        private System.Windows.Forms.Label label1;
        private TextBox txtTempPath;
        private ImageButton btnBrowse;
        private ImageButton btnOK;
        private ImageButton btnCancel;
        private ImageButton btnDefault;
        private System.ComponentModel.Container components;

        public FrmTemporarySettings()
        {
            // If any step below throws, the finally block disposes the half-built form and the
            // exception still propagates to the caller.
            bool succeeded = false;
            try
            {
                this.InitializeComponent();
                this.setResources();
                this.m_RegMgr = RegistryManager.GetInstance();
                // Writes the default under the Default kind so that setDefaultSetting, which reads
                // that kind, finds a value later.
                this.setDefaultPath();
                this.setCurrentSetting();
                // A stored folder that has since been deleted or whose drive is gone is swapped
                // for the default before the form is shown.
                if (!Directory.Exists(this.txtTempPath.Text))
                {
                    this.setDefaultSetting();
                }
                succeeded = true;
            }
            finally
            {
                if (!succeeded)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Only the label's font changes, at a fixed 9 point size; the buttons and text box keep
        /// theirs.
        /// </summary>
        public void SetFontName(string strFontName)
        {
            this.label1.Font = new Font(strFontName, 9f);
        }

        public event ChangeSettingDelegate OnChangeSetting
        {
            // Synchronized locks on the form instance, so concurrent add and remove calls cannot
            // lose a handler.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.OnChangeSettingEvent = (ChangeSettingDelegate)Delegate.Combine(this.OnChangeSettingEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.OnChangeSettingEvent = (ChangeSettingDelegate)Delegate.Remove(this.OnChangeSettingEvent, value);
            }
        }

        /// <summary>
        /// Returns true only when the stored path exists and either shares its first character with
        /// the default path or its drive has more than MIN_FREE_DISK_SPACE bytes free; every other
        /// outcome returns false.
        /// </summary>
        public static bool HasEnoughFreeSpace()
        {
            DriveInfo info = null;
            Exception exception = null;
            RegistryManager manager = RegistryManager.GetInstance();
            string tempPath = string.Empty;
            object regValue = manager.RegistryRead(RegistryManager.Category.TemporarySettings, RegistryManager.Kind.Setting, RegistryManager.REG_NAME_TEMPSETTING_TEMPPATH);
            // A missing registry value gives false without writing anything.
            if (regValue != null)
            {
                tempPath = regValue.ToString();
                // An empty stored value is replaced by the default in the registry and checked as
                // the default path.
                if (string.IsNullOrEmpty(tempPath))
                {
                    SaveDefaultSetting();
                    tempPath = RegistryManager.DEFAULT_TEMPSETTING_TEMPPATH;
                }
                if (Directory.Exists(tempPath))
                {
                    // Compares the first character case-sensitively, so "C:\x" against a default
                    // starting with "C" returns true without any space check, while "c:\x" does
                    // not match and goes on to the drive check.
                    if (string.Equals(tempPath.Substring(0, 1), RegistryManager.DEFAULT_TEMPSETTING_TEMPPATH.Substring(0, 1)))
                    {
                        return true;
                    }
                    string driveRoot = Path.GetPathRoot(tempPath);
                    try
                    {
                        info = new DriveInfo(driveRoot);
                        // Strictly greater is required: a drive with exactly 104,857,600 bytes
                        // free returns false.
                        if (info.TotalFreeSpace <= MIN_FREE_DISK_SPACE)
                        {
                            return false;
                        }
                        return true;
                    }
                    catch (Exception ex)
                    {
                        // Any failure to build DriveInfo or read its free space is logged and ends
                        // in the false return below.
                        exception = ex;
                        Debug.WriteLine("!!!Error FrmTemporarySettings::HasEnoughFreeSpace() e->Message=" + exception.Message);
                    }
                }
            }
            return false;
        }

        public static void SaveDefaultSetting()
        {
            RegistryManager manager = RegistryManager.GetInstance();
            manager.RegistryWrite(RegistryManager.Category.TemporarySettings, RegistryManager.Kind.Setting, RegistryManager.REG_NAME_TEMPSETTING_TEMPPATH, RegistryManager.DEFAULT_TEMPSETTING_TEMPPATH);
        }

        private void setResources()
        {
            AppResources appInstance = AppResources.GetInstance();
            this.btnBrowse.ImageBackGround_Normal = appInstance.GetResouceImage("btn_s12");
            this.btnBrowse.ImageBackGround_Focus = appInstance.GetResouceImage("btn_s12_r");
            this.btnBrowse.ImageBackGround_Push = appInstance.GetResouceImage("btn_s12_d");
            this.btnBrowse.ImageBackGround_Disable = appInstance.GetResouceImage("btn_s12_g");
            this.btnOK.ImageBackGround_Normal = appInstance.GetResouceImage("btn_m16");
            this.btnOK.ImageBackGround_Focus = appInstance.GetResouceImage("btn_m16_r");
            this.btnOK.ImageBackGround_Push = appInstance.GetResouceImage("btn_m16_d");
            this.btnOK.ImageBackGround_Disable = appInstance.GetResouceImage("btn_m16_g");
            this.btnCancel.ImageBackGround_Normal = appInstance.GetResouceImage("btn_m03");
            this.btnCancel.ImageBackGround_Focus = appInstance.GetResouceImage("btn_m03_r");
            this.btnCancel.ImageBackGround_Push = appInstance.GetResouceImage("btn_m03_d");
            this.btnCancel.ImageBackGround_Disable = appInstance.GetResouceImage("btn_m03_g");
            this.btnDefault.ImageBackGround_Normal = appInstance.GetResouceImage("btn_m09");
            this.btnDefault.ImageBackGround_Focus = appInstance.GetResouceImage("btn_m09_r");
            this.btnDefault.ImageBackGround_Push = appInstance.GetResouceImage("btn_m09_d");
            this.btnDefault.ImageBackGround_Disable = appInstance.GetResouceImage("btn_m09_g");
        }

        private void setCurrentSetting()
        {
            string tempPath = null;
            try
            {
                // If RegistryRead returns null, ToString throws NullReferenceException, which is
                // caught and leads to the default path.
                tempPath = this.m_RegMgr.RegistryRead(RegistryManager.Category.TemporarySettings, RegistryManager.Kind.Setting, REG_KEY_TEMPFULLPATH).ToString();
            }
            catch (Exception)
            {
                tempPath = RegistryManager.DEFAULT_TEMPSETTING_TEMPPATH;
            }
            this.txtTempPath.Text = tempPath;
        }

        private void setDefaultSetting()
        {
            string defaultPath = null;
            try
            {
                // Same fallback as setCurrentSetting, but reading the Default kind written by
                // setDefaultPath.
                defaultPath = this.m_RegMgr.RegistryRead(RegistryManager.Category.TemporarySettings, RegistryManager.Kind.Default, REG_KEY_TEMPFULLPATH).ToString();
            }
            catch (Exception)
            {
                defaultPath = RegistryManager.DEFAULT_TEMPSETTING_TEMPPATH;
            }
            this.txtTempPath.Text = defaultPath;
        }

        /// <summary>
        /// Writes the text box as is; btnOK_Click checks the folder before calling this.
        /// </summary>
        private void saveSettings()
        {
            string tempPath = this.txtTempPath.Text;
            this.m_RegMgr.RegistryWrite(RegistryManager.Category.TemporarySettings, RegistryManager.Kind.Setting, REG_KEY_TEMPFULLPATH, tempPath);
        }

        private void setDefaultPath()
        {
            string defaultPath = RegistryManager.DEFAULT_TEMPSETTING_TEMPPATH;
            this.m_RegMgr.RegistryWrite(RegistryManager.Category.TemporarySettings, RegistryManager.Kind.Default, REG_KEY_TEMPFULLPATH, defaultPath);
        }

        /// <summary>
        /// Returns true when dirPath cannot be used. The checks run in order and the first match
        /// sets the message, so a network drive is reported as such even if it is also full. A root
        /// that DriveInfo rejects returns true at once with no message.
        /// </summary>
        private bool IsErrorDrive(string dirPath)
        {
            string errType = null;
            bool isInvalidRoot = false;
            bool isError = false;
            string caption = "フォルダ（ドライブ）の選択確認";
            string messageHead = "指定されたフォルダ（ドライブ）は、";
            string messageTail = "ため設定できません。別のフォルダ（ドライブ）を設定してください。";
            string rootPath = Path.GetPathRoot(dirPath);
            DriveInfo info = null;
            try
            {
                info = new DriveInfo(rootPath);
            }
            catch (Exception)
            {
                isInvalidRoot = true;
                return isInvalidRoot;
            }
            if (info.DriveType == DriveType.CDRom)
            {
                errType = "光ディスクドライブのフォルダ（ドライブ）の";
                isError = true;
            }
            else if (info.DriveType == DriveType.Network)
            {
                errType = "ネットワークドライブのフォルダ（ドライブ）の";
                isError = true;
            }
            else if (this.IsFDDrive(rootPath))
            {
                errType = "フロッピーディスクドライブのフォルダ（ドライブ）の";
                isError = true;
            }
            else if (!CommonFunctions.IsAvailableDirectory(dirPath))
            {
                errType = "利用できません。\n\r" + dirPath + "\n\r見つからないか、書き込み権限がない可能性がある";
                isError = true;
            }
            else if (info.IsReady && (info.TotalFreeSpace < 0x6400000L))
            {
                errType = "空き容量が不足している";
                isError = true;
            }
            if (isError)
            {
                MessageBox.Show(messageHead + errType + messageTail, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            return isError;
        }

        /// <summary>
        /// Looks the root path up as a Win32_LogicalDisk through WMI and returns true when its
        /// Description starts with "3 1/2". Any exception, including a null Description or one
        /// shorter than five characters, gives false.
        /// </summary>
        private bool IsFDDrive(string strDrive)
        {
            bool isFloppy = true;
            try
            {
                ManagementObject disk = new ManagementObject {
                    Path = new ManagementPath("Win32_LogicalDisk='" + strDrive + "'")
                };
                isFloppy = disk.Properties["Description"].Value.ToString().Substring(0, 5) == "3 1/2";
            }
            catch (Exception exception)
            {
                Debug.WriteLine("!!!Error FrmTemporarySettings::IsFDDrive e->Message=" + exception.Message);
                isFloppy = false;
            }
            return isFloppy;
        }

        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(FrmTemporarySettings));
            this.label1 = new System.Windows.Forms.Label();
            this.txtTempPath = new TextBox();
            this.btnDefault = new ImageButton();
            this.btnCancel = new ImageButton();
            this.btnOK = new ImageButton();
            this.btnBrowse = new ImageButton();
            base.SuspendLayout();
            this.label1.Location = new Point(0x12, 0x1a);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x16b, 0x11);
            this.label1.TabIndex = 0;
            this.label1.Text = "Voice Writing が一時的に使用するファイルの保管場所";
            this.txtTempPath.Location = new Point(20, 0x36);
            this.txtTempPath.Name = "txtTempPath";
            this.txtTempPath.Size = new Size(0x139, 0x13);
            this.txtTempPath.TabIndex = 0;
            this.btnDefault.BackColor = Color.Transparent;
            this.btnDefault.BackgroundImageLayout = ImageLayout.Center;
            this.btnDefault.FlatAppearance.BorderColor = SystemColors.Control;
            this.btnDefault.FlatAppearance.BorderSize = 0;
            this.btnDefault.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnDefault.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnDefault.FlatStyle = FlatStyle.Flat;
            this.btnDefault.ImageBackGround_Disable = null;
            this.btnDefault.ImageBackGround_Focus = null;
            this.btnDefault.ImageBackGround_Normal = null;
            this.btnDefault.ImageBackGround_Push = null;
            this.btnDefault.Location = new Point(0x13d, 0x60);
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.Size = new Size(0x4b, 0x19);
            this.btnDefault.TabIndex = 4;
            this.btnDefault.UseVisualStyleBackColor = true;
            this.btnDefault.Click += new EventHandler(this.btnDefault_Click);
            this.btnCancel.BackColor = Color.Transparent;
            this.btnCancel.BackgroundImageLayout = ImageLayout.Center;
            this.btnCancel.FlatAppearance.BorderColor = SystemColors.Control;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnCancel.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.ImageBackGround_Disable = null;
            this.btnCancel.ImageBackGround_Focus = null;
            this.btnCancel.ImageBackGround_Normal = null;
            this.btnCancel.ImageBackGround_Push = null;
            this.btnCancel.Location = new Point(0xe8, 0x60);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(0x4b, 0x19);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.btnOK.BackColor = Color.Transparent;
            this.btnOK.BackgroundImageLayout = ImageLayout.Center;
            this.btnOK.FlatAppearance.BorderColor = SystemColors.Control;
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnOK.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnOK.FlatStyle = FlatStyle.Flat;
            this.btnOK.ImageBackGround_Disable = null;
            this.btnOK.ImageBackGround_Focus = null;
            this.btnOK.ImageBackGround_Normal = null;
            this.btnOK.ImageBackGround_Push = null;
            this.btnOK.Location = new Point(0x93, 0x60);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(0x4b, 0x19);
            this.btnOK.TabIndex = 2;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnBrowse.BackColor = Color.Transparent;
            this.btnBrowse.BackgroundImageLayout = ImageLayout.Center;
            this.btnBrowse.FlatAppearance.BorderColor = SystemColors.Control;
            this.btnBrowse.FlatAppearance.BorderSize = 0;
            this.btnBrowse.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnBrowse.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnBrowse.FlatStyle = FlatStyle.Flat;
            this.btnBrowse.ImageBackGround_Disable = null;
            this.btnBrowse.ImageBackGround_Focus = null;
            this.btnBrowse.ImageBackGround_Normal = null;
            this.btnBrowse.ImageBackGround_Push = null;
            this.btnBrowse.Location = new Point(0x161, 0x33);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new Size(0x27, 0x19);
            this.btnBrowse.TabIndex = 1;
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new EventHandler(this.btnBrowse_Click);
            base.ClientSize = new Size(0x19a, 0x8d);
            base.Controls.Add(this.btnDefault);
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.btnOK);
            base.Controls.Add(this.btnBrowse);
            base.Controls.Add(this.txtTempPath);
            base.Controls.Add(this.label1);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = (Icon) manager.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "FrmTemporarySettings";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "一時領域の設定";
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            // Re-shows the picker after each rejected choice, so the text box only ever receives a
            // folder that IsErrorDrive accepted.
            while (true)
            {
                FolderBrowserDialog dialog = new FolderBrowserDialog {
                    Description = "一時領域に設定するフォルダを選択してください",
                    RootFolder = System.Environment.SpecialFolder.MyComputer
                };
                if (!string.IsNullOrEmpty(this.txtTempPath.Text))
                {
                    dialog.SelectedPath = this.txtTempPath.Text;
                }
                // Cancelling leaves the text box unchanged and leaves the loop.
                if (DialogResult.OK == dialog.ShowDialog())
                {
                    if (this.IsErrorDrive(dialog.SelectedPath))
                    {
                        continue;
                    }
                    this.txtTempPath.Text = dialog.SelectedPath;
                }
                break;
            }
        }

        /// <summary>
        /// On an unusable folder only a message is shown and the form stays open; nothing is saved
        /// and no event fires.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!CommonFunctions.IsAvailableDirectory(this.txtTempPath.Text))
            {
                MessageBox.Show("選択されたフォルダは利用できません。", "確認メッセージ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                this.saveSettings();
                // The event reports PlayRangeSetting as the setting window ID.
                ChangeSettingEventArgs settingArgs = new ChangeSettingEventArgs {
                    SettingWindow = ChangeSettingEventArgs.SettingWindowID.PlayRangeSetting
                };
                // Invoking a local copy avoids a null call if the last handler is removed between
                // the check and the call.
                ChangeSettingDelegate handler = this.OnChangeSettingEvent;
                if (handler != null)
                {
                    handler(settingArgs);
                }
                base.Close();
            }
        }

        /// <summary>
        /// Only fills the text box with the stored default; nothing is written until OK is pressed.
        /// </summary>
        private void btnDefault_Click(object sender, EventArgs e)
        {
            this.setDefaultSetting();
        }

        /// <summary>
        /// Disposes the designer container only on explicit disposal, and the finally block makes
        /// sure the base form is disposed even if that throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    if (this.components != null)
                    {
                        this.components.Dispose();
                    }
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

        /// <summary>
        /// Signature of OnChangeSetting handlers, which receive the ChangeSettingEventArgs built in
        /// btnOK_Click.
        /// </summary>
        public delegate void ChangeSettingDelegate(ChangeSettingEventArgs e);
    }
}
