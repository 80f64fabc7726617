/*
 * Lets the user edit playback key bindings, several durations in milliseconds, an auto-execute
 * option and two foot-pedal functions, all kept as values in the KeySettings registry category.
 * The constructor fills the controls from the Setting values through setCurrentSetting and
 * setCurrentSettingDeta, then clears the m_bStatus change flag; the edit handlers set it again and
 * enable Save. While userTextBox1 has focus, ProcessDialogKey captures the pressed key as text
 * such as "Control+A" into m_strKey, and btnKeySettingOK_Click copies it into the selected row's
 * Tag after a duplicate check. saveSettings joins the row Tags, row names and other values back
 * into comma-separated registry strings, and Save, Cancel and closing all reach it when the user
 * agrees. Default values come from the Default registry values, and keys can also be imported from
 * an ini file read by OkoshiyasuOne or OkoshiyasuTwo.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CommonSource;
using CommonControl;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace VoiceWriting
{
    /// <summary>
    /// Holds its edit state in m_bStatus, m_nIndex and m_strKey and loads every control from the
    /// registry in the constructor, so an instance shows the stored settings as they were when it
    /// was created.
    /// </summary>
    public class FrmKeySettings : System.Windows.Forms.Form
    {
        /// <summary>
        /// Registry value names under the KeySettings category, all written with Kind.Setting. Most
        /// are also read with Kind.Default when restoring defaults; SettingAction, the
        /// comma-separated row names, is read only from Setting.
        /// </summary>
        private static string REG_KEY_SETTINGKEY = "SettingKey";
        private static string REG_KEY_SETTINGFOOT = "SettingFoot";
        private static string REG_KEY_SETTINGACTION = "SettingAction";
        private static string REG_KEY_SETTINGREW = "SettingRewinding";
        private static string REG_KEY_SETTINGFASTRE = "SettingFastReturn";
        private static string REG_KEY_SETTINGFAST = "SettingFastforw";
        private static string REG_KEY_SETTINGMOVRIGHT = "SettingMoveRight";
        private static string REG_KEY_SETTINGMOVLEFT = "SettingMoveLeft";
        private static string REG_KEY_SETTINGAUTOEXECUTE = "SettingAutoExecute";

        /// <summary>
        /// Singleton that turns key names into Keys values (GetStringToKey) and a modifier and key
        /// pair into the text shown in the list (GetKeyToString).
        /// </summary>
        CKeyActionManager m_keyMan;
        /// <summary>
        /// Registry singleton; it is assigned after setResources and before setCurrentSetting,
        /// which reads through it.
        /// </summary>
        RegistryManager m_RegMgr;
        [DllImport("imm32.dll")]
        private static extern int ImmGetVirtualKey(int hWnd);
        /// <summary>
        /// Last captured key in stored form: a key name such as "F5", or "Modifiers+KeyCode" such
        /// as "Control+A". It is empty when the last combination was rejected, and
        /// btnKeySettingOK_Click copies it into the row's Tag.
        /// </summary>
        string m_strKey;
        /// <summary>
        /// Unsaved-change flag. Edit handlers set it, including when they fire because code loads
        /// values into controls; the constructor and the save paths clear it. Cancel, Default and
        /// FormClosing ask whether to save while it is true.
        /// </summary>
        bool m_bStatus;
        /// <summary>
        /// Index of the list row last reported by ItemSelectionChanged; capture, the OK key button
        /// and the Cancel key button all read or write this row.
        /// </summary>
        int m_nIndex;

        private System.Windows.Forms.GroupBox grpKeySetting;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox chkAutoExecute;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.GroupBox grpFootSwitchSetting;
        private System.Windows.Forms.ComboBox cmbFunction1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cmbFunction2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lblArrow;
        private CommonControl.ImageButton btnKeySettingOK;
        private CommonControl.ImageButton btnKeySettingCancel;
        private CommonControl.ImageButton btnSave;
        private CommonControl.ImageButton btnCancel;
        private CommonControl.ImageButton btnDefault;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.NumericUpDown numericUpDown3;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.NumericUpDown numericUpDown2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.NumericUpDown numericUpDown5;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.NumericUpDown numericUpDown4;
        private System.Windows.Forms.Label label12;
        private CommonControl.UserTextBox userTextBox1;
        private CommonControl.ImageButton btnOkoshiyasu;
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Signature of OnChangeSetting, which btnSave_Click raises after writing the registry.
        /// </summary>
        public delegate void ChangeSettingDelegate(ChangeSettingEventArgs e);
        public event ChangeSettingDelegate OnChangeSetting;

        protected void raise_OnChangeSetting(ChangeSettingEventArgs value0)
        {
            // Skips the call when no handler is attached, since invoking a null event would throw.
            if (OnChangeSetting != null)
            {
                OnChangeSetting(value0);
            }
        }

        public FrmKeySettings()
        {
            // bStatus is the value checkDefaultSet must return for Default to start disabled.
            // bCreate turns true only after every step succeeds; if any step throws, the finally
            // block disposes the form before the exception leaves the constructor.
            bool bStatus = true;
            bool bCreate = false;
            try
            {
                InitializeComponent();
                m_keyMan = CKeyActionManager.GetInstance();
                m_strKey = string.Empty;
                m_nIndex = 0;

                // Button images go on first. The registry manager has to be set before
                // setCurrentSetting reads from it.
                setResources();
                m_RegMgr = RegistryManager.GetInstance();

                // Loading values raises SelectedIndexChanged, ValueChanged and CheckedChanged on
                // the combos, spinners and checkbox. Their handlers set m_bStatus and enable Save
                // and Default, and the lines below undo that.
                setCurrentSetting();

                // When the loaded values equal the built-in defaults, Default has nothing to
                // restore, so it starts disabled.
                if (checkDefaultSet() == bStatus)
                {
                    this.btnDefault.Enabled = false;
                }

                // This must follow setCurrentSetting so that the change events it raised do not
                // count as user edits.
                m_bStatus = false;
                this.btnSave.Enabled = false;

                // Gives the list focus, so keys are not captured into userTextBox1 until the user
                // moves there.
                listView1.Select();
                bCreate = true;
            }
            finally
            {
                if (bCreate == false)
                {
                    Dispose(true);
                }
            }
        }

        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="bDispose">trueの場合はマネージドリソースとアンマネージドリソースを削除し、falseの場合はアンマネージドリソースだけを削除します。</param>
        protected override void Dispose(bool bDispose)
        {
            // On a true call the designer components are disposed first, and the finally block
            // makes sure base.Dispose still runs if that throws.
            if (bDispose)
            {
                try
                {
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
                finally
                {
                    base.Dispose(bDispose);
                }
            }
            else
            {
                base.Dispose(bDispose);
            }
        }

        /// <summary>
        /// Captures a key into userTextBox1 when that box has focus; otherwise it only handles Tab.
        /// base.ProcessDialogKey is never called, and the result is always false.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            bool bResult = true;
            // Outside the capture box only Tab is acted on. Shift+Tab moves focus backward and Tab
            // moves it forward, into nested controls, wrapping at the ends and only stopping on
            // controls with TabStop true.
            if (userTextBox1.Focused == false)
            {
                if ((keyData & Keys.Tab) == Keys.Tab)
                {
                    bool shift = ((keyData & Keys.Shift) == Keys.Shift) ? true : false;
                    SelectNextControl(ActiveControl, !shift, true, true, true);
                }
                return false;
            }

            IntPtr wnd = this.Handle;
            // Converts the raw Keys value into KeyEventArgs so that the modifier flags and the key
            // code can be read separately.
            KeyEventArgs keyArgs = CommonFunctions.ConvKeyData2KeyEvtArgs(keyData, wnd);
            // Keeps the row's current display text so that a rejected combination can be put back
            // after the box is cleared.
            string sBackupTextbox = listView1.Items[m_nIndex].SubItems[1].Text;
            // Clearing raises TextChanged, which disables the OK and Cancel key buttons until new
            // text is written.
            userTextBox1.Clear();
            // Any combination holding two or more of Alt, Shift and Control is rejected and the
            // previous text restored; m_strKey keeps its earlier value.
            if ((keyArgs.Alt == bResult && keyArgs.Shift== bResult) 
                || (keyArgs.Alt == bResult && keyArgs.Control == bResult) 
                || (keyArgs.Shift == bResult && keyArgs.Control == bResult ))
            {
                userTextBox1.Text = sBackupTextbox;
                return false;
            }
            
            Debug.WriteLine("FrmKeySettings::ProcessDialogKey keyArgs->Modifiers, keyArgs->KeyCode=" + keyArgs.Modifiers.ToString() + "," + keyArgs.KeyCode.ToString());
            string sKeyFilterd = string.Empty;
            // Modifiers.ToString() is "None" when no modifier is held. A plain key is taken as it
            // is, except IMEConvert, which leaves the box empty and m_strKey unchanged.
            if (keyArgs.Modifiers.ToString().CompareTo("None") == 0)
            {
                if (keyArgs.KeyCode != Keys.IMEConvert)
                {
                    m_strKey = keyArgs.KeyCode.ToString();
                    sKeyFilterd=m_keyMan.GetKeyToString(keyArgs.Modifiers, keyArgs.KeyCode);
                }
            }
            else
            {
                // A modified key is accepted only when its plain form has a display string;
                // Control with A then stores "Control+A". Otherwise both the stored key and the
                // shown key become empty.
                if (string.IsNullOrEmpty(m_keyMan.GetKeyToString(Keys.None, keyArgs.KeyCode)) == false)
                {
                    m_strKey = keyArgs.Modifiers.ToString() + "+" + keyArgs.KeyCode.ToString();
                    sKeyFilterd=m_keyMan.GetKeyToString(keyArgs.Modifiers, keyArgs.KeyCode);
                }
                else
                {
                    m_strKey = string.Empty;
                    sKeyFilterd = string.Empty;
                }
            }

            // Empty text here disables the key buttons through userTextBox1_TextChanged.
            userTextBox1.Text = sKeyFilterd;

            // フォーカス位置を変更する
            this.userTextBox1.SelectionStart = this.userTextBox1.TextLength;

            return false;
        }

        /// <summary>
        /// Applies a 9-point font of the given family to the two groups, the labels and the
        /// checkbox. Controls inside the groups that have no font of their own, such as the list,
        /// spinners and combos, take the group's font; the buttons outside the groups keep theirs.
        /// </summary>
        public void SetFontName(String strFontName)
        {
            grpKeySetting.Font = new Font(strFontName, 9F);
            grpFootSwitchSetting.Font = new Font(strFontName, 9F);
            label1.Font = new Font(strFontName, 9F);
            label2.Font = new Font(strFontName, 9F);
            label3.Font = new Font(strFontName, 9F);
            label4.Font = new Font(strFontName, 9F);
            label5.Font = new Font(strFontName, 9F);
            label6.Font = new Font(strFontName, 9F);
            label7.Font = new Font(strFontName, 9F);
            label8.Font = new Font(strFontName, 9F);
            label9.Font = new Font(strFontName, 9F);
            label10.Font = new Font(strFontName, 9F);
            label11.Font = new Font(strFontName, 9F);
            label12.Font = new Font(strFontName, 9F);
            label13.Font = new Font(strFontName, 9F);
            label14.Font = new Font(strFontName, 9F);
            label15.Font = new Font(strFontName, 9F);
            chkAutoExecute.Font = new Font(strFontName, 9F);

        }

        /// <summary>
        /// Each image button gets four images from the shared resources: the base name for Normal,
        /// and the _r, _d and _g variants for Focus, Push and Disable.
        /// </summary>
        private void setResources()
        {
            AppResources res = AppResources.GetInstance();

            this.btnKeySettingOK.ImageBackGround_Normal = res.GetResouceImage("btn_s06");
            this.btnKeySettingOK.ImageBackGround_Focus = res.GetResouceImage("btn_s06_r");
            this.btnKeySettingOK.ImageBackGround_Push = res.GetResouceImage("btn_s06_d");
            this.btnKeySettingOK.ImageBackGround_Disable = res.GetResouceImage("btn_s06_g");

            this.btnKeySettingCancel.ImageBackGround_Normal = res.GetResouceImage("btn_s07");
            this.btnKeySettingCancel.ImageBackGround_Focus = res.GetResouceImage("btn_s07_r");
            this.btnKeySettingCancel.ImageBackGround_Push = res.GetResouceImage("btn_s07_d");
            this.btnKeySettingCancel.ImageBackGround_Disable = res.GetResouceImage("btn_s07_g");

            this.btnOkoshiyasu.ImageBackGround_Normal = res.GetResouceImage("btn_l02");
            this.btnOkoshiyasu.ImageBackGround_Focus = res.GetResouceImage("btn_l02_r");
            this.btnOkoshiyasu.ImageBackGround_Push = res.GetResouceImage("btn_l02_d");
            this.btnOkoshiyasu.ImageBackGround_Disable = res.GetResouceImage("btn_l02_g");

            this.btnSave.ImageBackGround_Normal = res.GetResouceImage("btn_m17");
            this.btnSave.ImageBackGround_Focus = res.GetResouceImage("btn_m17_r");
            this.btnSave.ImageBackGround_Push = res.GetResouceImage("btn_m17_d");
            this.btnSave.ImageBackGround_Disable = res.GetResouceImage("btn_m17_g");

            this.btnCancel.ImageBackGround_Normal = res.GetResouceImage("btn_m03");
            this.btnCancel.ImageBackGround_Focus = res.GetResouceImage("btn_m03_r");
            this.btnCancel.ImageBackGround_Push = res.GetResouceImage("btn_m03_d");
            this.btnCancel.ImageBackGround_Disable = res.GetResouceImage("btn_m03_g");

            this.btnDefault.ImageBackGround_Normal = res.GetResouceImage("btn_m09");
            this.btnDefault.ImageBackGround_Focus = res.GetResouceImage("btn_m09_r");
            this.btnDefault.ImageBackGround_Push = res.GetResouceImage("btn_m09_d");
            this.btnDefault.ImageBackGround_Disable = res.GetResouceImage("btn_m09_g");

            this.lblArrow.Image = res.GetResouceImage("arrow");
        }

        /// <summary>
        /// 現在のキー設定をテキストボックスに設定する
        /// </summary>
        private void setCurrentSetting()
        {
            // Reads three comma-separated strings: the row names, their key codes and the
            // foot-pedal pair. The first two rebuild the list and the third selects the combo
            // items.
            string wsKeyAction=null;
            string wsKeyCode = null;
            string wsFootSwitch = null;
            wsKeyAction = string.Empty;
            wsKeyCode = string.Empty;
            wsFootSwitch = string.Empty;

            this.grpFootSwitchSetting.Enabled = false;
            this.grpFootSwitchSetting.Enabled = false;

            try
            {
                // A failed read, or a value that cannot be turned into a string, falls back to the
                // built-in default held on RegistryManager; the key and foot reads below follow
                // the same pattern.
                wsKeyAction = m_RegMgr.RegistryRead(RegistryManager.Category.KeySettings, RegistryManager.Kind.Setting,
                                                                                        FrmKeySettings.REG_KEY_SETTINGACTION).ToString();
            }

            catch (System.Exception e)
            {
                wsKeyAction = RegistryManager.DEFAULT_KEYSETTING_KEY_ACTION;
            }


            try
            {
                wsKeyCode = m_RegMgr.RegistryRead(RegistryManager.Category.KeySettings, RegistryManager.Kind.Setting,
                                                                                    REG_KEY_SETTINGKEY).ToString();
            }

            catch (System.Exception e)
            {
                wsKeyCode = RegistryManager.DEFAULT_KEYSETTING_KEY_CODE;
            }
            
            try
            {
                wsFootSwitch = m_RegMgr.RegistryRead(RegistryManager.Category.KeySettings, RegistryManager.Kind.Setting,
                                                                                     REG_KEY_SETTINGFOOT).ToString();
            }

            catch (System.Exception e)
            {
                wsFootSwitch = RegistryManager.DEFAULT_KEYSETTING_FOOT_ACTION;
            }


            // Example: names "A1,A2" with keys "Control+A,F5" give two rows. The key list must
            // have at least as many entries as the name list, because it is indexed by the row
            // position.
            char[] split = { ',' };
            string[] sKeyAction = wsKeyAction.Split(split);
            string[] sKeyCode = wsKeyCode.Split(split);


            // The designer rows are replaced, so the row count and order come from the stored name
            // list. The import later maps rows to CKeyActionManager.KeyAction by this order.
            listView1.Items.Clear();
            string sDestKey = string.Empty;
            string sCountKey = string.Empty;
            for (int i = 0; i < sKeyAction.Length; i++)
            {
                ListViewItem item = new ListViewItem();
                // Column 0 holds the row name, with the stored key text in Tag; each later column
                // gets the display text of that key.
                for (int j = 0; j < listView1.Columns.Count; j++)
                {
                    if (j == 0)
                    {
                        item.Text = sKeyAction[i];
                        item.Tag = sKeyCode[i];
                    }
                    else
                    {
                        ListViewItem.ListViewSubItem CurItem = new ListViewItem.ListViewSubItem();
                        string key = sKeyCode[i];
                        // Splits at the first '+': "Control+F5" gives modifiers "Control" and key
                        // "F5", while "Space" gives empty modifiers and key "Space".
                        int nPos = key.IndexOf('+');
                        string sModifires;
                        if (nPos != -1)
                        {
                            sModifires = key.Substring(0, nPos);
                            key = key.Substring(nPos + 1, key.Length - nPos - 1);
                        }
                        else
                        {
                            sModifires = string.Empty;
                        }
                        Keys mod = m_keyMan.GetStringToKey(sModifires);
                        Keys data = m_keyMan.GetStringToKey(key);
                        CurItem.Text = m_keyMan.GetKeyToString(mod, data);
                        item.SubItems.Add(CurItem);
                    }
                }

                listView1.Items.Add(item);
            }

            // Selecting row 0 raises ItemSelectionChanged, which sets m_nIndex to 0 and shows that
            // row's key in userTextBox1.
            listView1.Items[0].Selected = true;
            // The first two foot values each select the combo item whose text matches exactly.
            // With no match the combo keeps its previous selection.
            string[] sFootSwitch = wsFootSwitch.Split(split);
            string sKey1 = sFootSwitch[0];
            for (int i = 0; i < cmbFunction1.Items.Count; i++)
            {
                if (sKey1.CompareTo(cmbFunction1.Items[i].ToString()) == 0)
                {
                    cmbFunction1.SelectedIndex = i;
                }
            }

            string sKey2 = sFootSwitch[1];
            for (int i = 0; i < cmbFunction2.Items.Count; i++)
            {
                if (sKey2.CompareTo(cmbFunction2.Items[i].ToString()) == 0)
                {
                    cmbFunction2.SelectedIndex = i;
                }
            }

            // The durations and the checkbox are loaded last, from their own registry values.
            setCurrentSettingDeta();
        }

        /// <summary>
        /// 現在のその他の設定をテキストボックスに設定する
        /// </summary>
        private void setCurrentSettingDeta()
        {
            // Each value is parsed from its Setting registry string. A missing or unparsable value
            // falls back to the same number checkDefaultSet treats as default: 500, true, 1000,
            // 1000, 2000 and 2000 in the order below.
            int nRewinding = 0;
            bool bAutoExecute = false;
            
            try
            {
                nRewinding = int.Parse(m_RegMgr.RegistryRead(RegistryManager.Category.KeySettings, 
                                                                 RegistryManager.Kind.Setting,
                                                                 FrmKeySettings.REG_KEY_SETTINGREW).ToString());
            }

            catch (System.Exception e)
            {
                nRewinding = 500;
            }


            decimal value;
            int nParam3 = nRewinding;
            // Text is written first, then Value; the Value assignment decides what the control
            // keeps and raises ValueChanged when it changes. The number must lie within the
            // control's Minimum and Maximum, 1 to 10000 here and up to 20000 for the two move
            // spinners, or the setter throws ArgumentOutOfRangeException.
            this.numericUpDown1.Text = nParam3.ToString();
            value=(decimal)nRewinding;
            this.numericUpDown1.Value = value;

            try
            {
                // bool.Parse accepts the "True" or "False" text that saveSettings writes, in any
                // case.
                bAutoExecute = bool.Parse(m_RegMgr.RegistryRead(RegistryManager.Category.KeySettings, 
                                                                     RegistryManager.Kind.Setting,
                                                                     FrmKeySettings.REG_KEY_SETTINGAUTOEXECUTE).ToString());
            }

            catch (System.Exception e)
            {
                bAutoExecute = true;
            }


            this.chkAutoExecute.Checked = bAutoExecute;


            try
            {
                // nRewinding is reused for each remaining duration.
                nRewinding = int.Parse(m_RegMgr.RegistryRead(RegistryManager.Category.KeySettings, 
                                                                 RegistryManager.Kind.Setting,
                                                                 FrmKeySettings.REG_KEY_SETTINGFASTRE).ToString());
            }

            catch (System.Exception e)
            {
                nRewinding = 1000;
            }

            int nParam4 = nRewinding;
            this.numericUpDown2.Text = nParam4.ToString();
            decimal value2 = (decimal)nRewinding;
            this.numericUpDown2.Value = value2;

            try
            {
                nRewinding = int.Parse(m_RegMgr.RegistryRead(RegistryManager.Category.KeySettings, 
                                                                 RegistryManager.Kind.Setting,
                                                                 FrmKeySettings.REG_KEY_SETTINGFAST).ToString());
            }

            catch (System.Exception e)
            {
                nRewinding = 1000;
            }


            int nParam = nRewinding;
            this.numericUpDown3.Text = nParam.ToString();
            decimal value3 = (decimal)nRewinding;
            this.numericUpDown3.Value = value3;


            try
            {
                nRewinding = int.Parse(m_RegMgr.RegistryRead(RegistryManager.Category.KeySettings, 
                                                                        RegistryManager.Kind.Setting,
                                                                        FrmKeySettings.REG_KEY_SETTINGMOVRIGHT).ToString());
            }

            catch (System.Exception e)
            {
                nRewinding = 2000;
            }

            int nParam2 = nRewinding;
            this.numericUpDown4.Text = nParam2.ToString();
            decimal value4 = (decimal)nRewinding;
            this.numericUpDown4.Value = value4;


            try
            {
                nRewinding = int.Parse(m_RegMgr.RegistryRead(RegistryManager.Category.KeySettings, 
                                                                        RegistryManager.Kind.Setting,
                                                                        FrmKeySettings.REG_KEY_SETTINGMOVLEFT).ToString());
            }

            catch (System.Exception e)
            {
                nRewinding = 2000;
            }

            int nParam5 = nRewinding;
            this.numericUpDown5.Text = nParam5.ToString();
            decimal value5 = (decimal)nRewinding;
            this.numericUpDown5.Value = value5;

        }

        /// <summary>
        /// 初期設定をテキストボックスに設定する
        /// </summary>
        private void setDefaultItem()
        {
            // Updates only the key column and the Tags of the existing rows from the Default
            // registry values; the row names stay as they are.
            int nRewinding = 0;
            string sKey = null;
            sKey = string.Empty;
            string sFoot = null;
            sFoot = string.Empty;
            string sModifires = string.Empty;
            string sData = string.Empty;

            try
            {
                // Falls back to the built-in key list when the Default value cannot be read.
                sKey = m_RegMgr.RegistryRead(RegistryManager.Category.KeySettings, 
                                                          RegistryManager.Kind.Default,
                                                          FrmKeySettings.REG_KEY_SETTINGKEY).ToString();
            }

            catch (System.Exception e)
            {
                sKey = RegistryManager.DEFAULT_KEYSETTING_KEY_CODE;
            }

            try
            {
                sFoot = m_RegMgr.RegistryRead(RegistryManager.Category.KeySettings, 
                                                                     RegistryManager.Kind.Default,
                                                                     FrmKeySettings.REG_KEY_SETTINGFOOT).ToString();
            }

            catch (System.Exception e)
            {
                sFoot = RegistryManager.DEFAULT_KEYSETTING_FOOT_ACTION;
            }


            char[] split = { ',' };
            string[] sKeyArray = sKey.Split(split);
            // Walks the current rows, so the default key list needs at least one entry per row.
            for (int i = 0; i < listView1.Items.Count; i++)
            {
                string key = sKeyArray[i];
                int nPos = key.IndexOf('+');
                if (nPos != -1)
                {
                    sModifires = key.Substring(0, nPos);
                    key = key.Substring(nPos + 1, key.Length - nPos - 1);
                }
                else
                {
                    sModifires = string.Empty;
                }

                Keys mod = m_keyMan.GetStringToKey(sModifires);
                Keys data = m_keyMan.GetStringToKey(key);

                listView1.Items[i].SubItems[1].Text = m_keyMan.GetKeyToString(mod, data);
                // Tag keeps the stored text, such as "Control+A", which saveSettings and the
                // duplicate check read.
                listView1.Items[i].Tag = sKeyArray[i];
            }

            // Selects row 0 and then sets the pedal combos the same way setCurrentSetting does.
            listView1.Items[0].Selected = true;
            string[] sFootArray = sFoot.Split(split);
            string sKey1 = sFootArray[0];
            for (int i = 0; i < cmbFunction1.Items.Count; i++)
            {
                if (sKey1.CompareTo(cmbFunction1.Items[i].ToString()) == 0)
                {
                    cmbFunction1.SelectedIndex = i;
                }
            }

            string sKey2 = sFootArray[1];
            for (int i = 0; i < cmbFunction2.Items.Count; i++)
            {
                if (sKey2.CompareTo(cmbFunction2.Items[i].ToString()) == 0)
                {
                    cmbFunction2.SelectedIndex = i;
                }
            }

            // Loading defaults raises the change events, so after this call m_bStatus is true and
            // Save is enabled.
            setDefaultItemDeta();
        }

        /// <summary>
        /// 初期のその他設定をテキストボックスに設定する
        /// </summary>
        private void setDefaultItemDeta()
        {
            // Same steps as setCurrentSettingDeta, but reading Kind.Default values, with the same
            // fallback numbers.
            int nRewinding = 0;
            bool bAutoExecute = false;

            try
            {
                nRewinding = int.Parse(m_RegMgr.RegistryRead(RegistryManager.Category.KeySettings, 
                                                                 RegistryManager.Kind.Default,
                                                                 FrmKeySettings.REG_KEY_SETTINGREW).ToString());
            }

            catch (System.Exception e)
            {
                nRewinding = 500;
            }


            int nParam3 = nRewinding;
            this.numericUpDown1.Text = nParam3.ToString();
            decimal value = (decimal)nRewinding;
            this.numericUpDown1.Value = value;

            try
            {
                bAutoExecute = bool.Parse(m_RegMgr.RegistryRead(RegistryManager.Category.KeySettings, 
                                                                     RegistryManager.Kind.Default,
                                                                     FrmKeySettings.REG_KEY_SETTINGAUTOEXECUTE).ToString());
            }

            catch (System.Exception e)
            {
                bAutoExecute = true;
            }

            this.chkAutoExecute.Checked = bAutoExecute;


            try
            {
                nRewinding =int.Parse(m_RegMgr.RegistryRead(RegistryManager.Category.KeySettings, 
                                                                 RegistryManager.Kind.Default,
                                                                 FrmKeySettings.REG_KEY_SETTINGFASTRE).ToString());
            }

            catch (System.Exception e)
            {
                nRewinding = 1000;
            }

            int nParam4 = nRewinding;
            this.numericUpDown2.Text = nParam4.ToString();
            decimal value2 = (decimal)nRewinding;
            this.numericUpDown2.Value = value2;

            try
            {
                nRewinding = int.Parse(m_RegMgr.RegistryRead(RegistryManager.Category.KeySettings, 
                                                                 RegistryManager.Kind.Default,
                                                                 FrmKeySettings.REG_KEY_SETTINGFAST).ToString());
            }

            catch(System.Exception e)
            {
                nRewinding = 1000;
            }

            int nParam = nRewinding;
            this.numericUpDown3.Text = nParam.ToString();
            decimal value3 = (decimal)nRewinding;
            this.numericUpDown3.Value = value3;

            try
            {
                nRewinding = int.Parse(m_RegMgr.RegistryRead( RegistryManager.Category.KeySettings, 
                                                                           RegistryManager.Kind.Default,
                                                                           FrmKeySettings.REG_KEY_SETTINGMOVRIGHT).ToString());
            }

            catch (System.Exception e)
            {
                nRewinding = 2000;
            }

            int nParam2 = nRewinding;
            this.numericUpDown4.Text = nParam2.ToString();
            decimal value4 = (decimal)nRewinding;
            this.numericUpDown4.Value = value4;

            try
            {
                nRewinding = int.Parse(m_RegMgr.RegistryRead(RegistryManager.Category.KeySettings,
                                                                        RegistryManager.Kind.Default,
                                                                        FrmKeySettings.REG_KEY_SETTINGMOVLEFT).ToString());
            }

            catch (System.Exception e)
            {
                nRewinding = 2000;
            }

            int nParam5 = nRewinding;
            this.numericUpDown5.Text = nParam5.ToString();
            decimal value5 = (decimal)nRewinding;
            this.numericUpDown5.Value = value5;

        }

        /// <summary>
        /// キー設定を保存する
        /// </summary>
        private void saveSettings()
        {
            // Writes every control back to the Setting registry values without looking at
            // m_bStatus; callers clear the flag where they need to.
            string sAction;
            string sCode;
            sAction = string.Empty;
            sCode = string.Empty;
            string key = string.Empty;
            // Each row adds its name and Tag plus a comma, and the trailing comma is cut after the
            // loop. Rows "A1" and "A2" with Tags "Control+A" and "F5" give "A1,A2" and
            // "Control+A,F5".
            for (int i = 0; i < listView1.Items.Count; i++)
            {
                sAction += listView1.Items[i].Text;
                // An empty Tag leaves an empty slot, as in "Control+A,,F5", which reloads as a row
                // with no key.
                sCode += listView1.Items[i].Tag.ToString();
                sAction += ",";
                sCode += ",";
            }

            int nPos = sAction.LastIndexOf(',');
            sAction = sAction.Substring(0, nPos);
            int nPos2 = sCode.LastIndexOf(',');
            sCode = sCode.Substring(0, nPos2);

            string sFootSwitch;
            // The two pedal items are joined as "first,second", the format that setCurrentSetting
            // splits.
            sFootSwitch = cmbFunction1.SelectedItem.ToString();
            sFootSwitch += ",";
            sFootSwitch += cmbFunction2.SelectedItem.ToString();

            m_RegMgr.RegistryWrite(RegistryManager.Category.KeySettings, RegistryManager.Kind.Setting,
                                                               REG_KEY_SETTINGACTION, sAction);

            m_RegMgr.RegistryWrite(RegistryManager.Category.KeySettings, RegistryManager.Kind.Setting,
                                                                     REG_KEY_SETTINGKEY, sCode);

            m_RegMgr.RegistryWrite(RegistryManager.Category.KeySettings, RegistryManager.Kind.Setting,
                                                                      REG_KEY_SETTINGFOOT, sFootSwitch);


            // Durations are stored as whole numbers taken from the decimal spinner values, and the
            // checkbox as "True" or "False".
            bool bDeta = this.chkAutoExecute.Checked;
            int nParam = (int)this.numericUpDown1.Value;
            m_RegMgr.RegistryWrite(RegistryManager.Category.KeySettings, RegistryManager.Kind.Setting,
                                                                      REG_KEY_SETTINGREW, nParam.ToString());

            m_RegMgr.RegistryWrite(RegistryManager.Category.KeySettings, RegistryManager.Kind.Setting,
                                                                      REG_KEY_SETTINGAUTOEXECUTE, bDeta.ToString());

            int nParam2 = (int)this.numericUpDown2.Value;
            m_RegMgr.RegistryWrite(RegistryManager.Category.KeySettings, RegistryManager.Kind.Setting,
                                                                      REG_KEY_SETTINGFASTRE, nParam2.ToString());

            int nParam3 = (int)this.numericUpDown3.Value;
            m_RegMgr.RegistryWrite(RegistryManager.Category.KeySettings,RegistryManager.Kind.Setting,
                                                                      REG_KEY_SETTINGFAST, nParam3.ToString());

            int nParam4 = (int)this.numericUpDown4.Value;
            m_RegMgr.RegistryWrite(RegistryManager.Category.KeySettings, RegistryManager.Kind.Setting,
                                                                      REG_KEY_SETTINGMOVRIGHT, nParam4.ToString());

            int nParam5 = (int)this.numericUpDown5.Value;
            m_RegMgr.RegistryWrite(RegistryManager.Category.KeySettings, RegistryManager.Kind.Setting,
                                                                      REG_KEY_SETTINGMOVLEFT, nParam5.ToString());


       }

        /// <summary>
        /// Loads key bindings from an ini file and overwrites every row's key; the durations,
        /// checkbox and pedal settings are not touched. An empty path returns without doing
        /// anything.
        /// </summary>
        private void importOkoshiyasuSetting( string inifile, FrmOkoshiyasuImport.OkoshiyasuVersion version)
        {
			if(string.IsNullOrEmpty(inifile)){
                return;
            }

            OkoshiyasuBase objOkoshiyasu = null;
            // VER_1 selects the OkoshiyasuOne reader; any other version uses OkoshiyasuTwo.
            if (version == FrmOkoshiyasuImport.OkoshiyasuVersion.VER_1)
            {
                objOkoshiyasu = new OkoshiyasuOne();
            }
            else
            {
                objOkoshiyasu = new OkoshiyasuTwo();
            }

            // A failed load shows an error and leaves the list unchanged.
            if (objOkoshiyasu.Load(inifile) == false)
            {
                MessageBox.Show("設定ファイルを読み込むことができませんでした。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Row index i is cast to CKeyActionManager.KeyAction, so the rows must be in that
            // enum's order. A binding with no text clears that row's key and Tag.
            for (int i = 0; i < listView1.Items.Count; i++)
            {
                string moji=objOkoshiyasu.GetKeyString((CKeyActionManager.KeyAction)i);
                if (string.IsNullOrEmpty(moji) == false)
                {
                    listView1.Items[i].SubItems[1].Text = convKeyString2DisplayText(moji);
                    listView1.Items[i].Tag = moji;
                }
                else
                {
                    listView1.Items[i].SubItems[1].Text =string.Empty;
                    listView1.Items[i].Tag = string.Empty;
                }
            }
            // Enables Save and Default so that the imported keys can be stored or reverted.
            this.btnSave.Enabled = true;
            this.btnDefault.Enabled = true;


        }

        /// <summary>
        /// Turns stored key text into the text shown in the list, splitting at the first '+' as
        /// setCurrentSetting does; null or empty input gives an empty string.
        /// </summary>
        private string convKeyString2DisplayText(String keyString)
        {
            if (string.IsNullOrEmpty(keyString))
            {
                return string.Empty;
            }
            int nPos;
            string sData =string.Empty;
            string key = keyString;
            nPos = keyString.IndexOf('+');
            if (nPos != -1)
            {
                sData = keyString.Substring(0, nPos);
                key = keyString.Substring(nPos + 1, keyString.Length - nPos - 1);
            }
            Keys mod = m_keyMan.GetStringToKey(sData);
            Keys data = m_keyMan.GetStringToKey(key);
            return m_keyMan.GetKeyToString(mod, data);
        }

        /// <summary>
        /// Returns true only when all of the following equal the built-in defaults: every Tag, both
        /// pedal items, the checkbox and the five durations. It compares against the
        /// RegistryManager constants and literal numbers, not the Default registry values, and
        /// returns false at the first difference.
        /// </summary>
        private bool checkDefaultSet()
        {

            bool bResult = true;
            string sActionDefult =RegistryManager.DEFAULT_KEYSETTING_KEY_CODE;
            string sFootDefult = RegistryManager.DEFAULT_KEYSETTING_FOOT_ACTION;
            string sAction;
            sAction = string.Empty;
            string sFoot;
            sFoot = string.Empty;
            string key = string.Empty;
            for (int i = 0; i < listView1.Items.Count; i++)
            {
                // Builds the key list the same way saveSettings does, so that it can be compared
                // as one string.
                sAction += listView1.Items[i].Tag.ToString();
                sAction += ",";
            }

            int nPos = sAction.LastIndexOf(',');
            sAction = sAction.Substring(0, nPos);

            if (sAction.CompareTo(sActionDefult) != 0)
            {
                return false;
            }

            string sData = string.Empty;
            // Joins the pedal items as "first,second" to compare them with the default pair.
            sFoot = cmbFunction1.SelectedItem.ToString();
            sFoot += ",";
            sFoot += cmbFunction2.SelectedItem.ToString();

            if (sFoot.CompareTo(sFootDefult) != 0)
            {
                return false;
            }

            // bResult is true, so this checks that auto-execute is on.
            if ( this.chkAutoExecute.Checked != bResult)
            {
                return false;
            }

            // These literals repeat the fallbacks used when reading: 500, 1000, 1000, 2000 and
            // 2000.
            if ((int)this.numericUpDown1.Value != 500)
            {
                return false;
            }

            if ((int)this.numericUpDown2.Value != 1000)
            {
                return false;
            }

            if ((int)this.numericUpDown3.Value != 1000)
            {
                return false;
            }

            if ((int)this.numericUpDown4.Value != 2000)
            {
                return false;
            }

            if ((int)this.numericUpDown5.Value != 2000)
            {
                return false;
            }


            return  bResult;

        }
        /// <summary>
        /// True shows the duplicate-key error with an OK button; false asks whether to save
        /// changes, with Yes, No and Cancel. The caller acts on the returned button.
        /// </summary>
        private DialogResult ShowMessage(bool bError)
        {
            string sTitle=string.Empty;
            String sMes=string.Empty;
            MessageBoxIcon icon;
            MessageBoxButtons buttons;

            if ( bError )
            {
                sMes = "このキーは、既にVoice Writingに予約されています。別のキーを設定してください。";
                sTitle = "キーの重複";
                buttons = MessageBoxButtons.OK;
                icon = MessageBoxIcon.Error;

            }
            else
            {
                sMes = "キーの設定が変更されています。保存しますか?";
                sTitle = "キーの設定変更保存の確認";
                buttons = MessageBoxButtons.YesNoCancel;
                icon = MessageBoxIcon.Question;

            }

           return  MessageBox.Show(sMes, sTitle, buttons, icon);
        }


        #region Windows Form Designer generated code

        /// <summary>
        /// 設計者サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmKeySettings));
            this.grpKeySetting = new System.Windows.Forms.GroupBox();
            this.userTextBox1 = new CommonControl.UserTextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.numericUpDown5 = new System.Windows.Forms.NumericUpDown();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.numericUpDown4 = new System.Windows.Forms.NumericUpDown();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.numericUpDown3 = new System.Windows.Forms.NumericUpDown();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.numericUpDown2 = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.btnKeySettingCancel = new CommonControl.ImageButton();
            this.btnKeySettingOK = new CommonControl.ImageButton();
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.chkAutoExecute = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.grpFootSwitchSetting = new System.Windows.Forms.GroupBox();
            this.lblArrow = new System.Windows.Forms.Label();
            this.cmbFunction2 = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cmbFunction1 = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.btnDefault = new CommonControl.ImageButton();
            this.btnCancel = new CommonControl.ImageButton();
            this.btnSave = new CommonControl.ImageButton();
            this.btnOkoshiyasu = new CommonControl.ImageButton();
            this.grpKeySetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            this.grpFootSwitchSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpKeySetting
            // 
            this.grpKeySetting.Controls.Add(this.userTextBox1);
            this.grpKeySetting.Controls.Add(this.label15);
            this.grpKeySetting.Controls.Add(this.numericUpDown5);
            this.grpKeySetting.Controls.Add(this.label14);
            this.grpKeySetting.Controls.Add(this.label13);
            this.grpKeySetting.Controls.Add(this.numericUpDown4);
            this.grpKeySetting.Controls.Add(this.label12);
            this.grpKeySetting.Controls.Add(this.label11);
            this.grpKeySetting.Controls.Add(this.numericUpDown3);
            this.grpKeySetting.Controls.Add(this.label10);
            this.grpKeySetting.Controls.Add(this.label9);
            this.grpKeySetting.Controls.Add(this.numericUpDown2);
            this.grpKeySetting.Controls.Add(this.label8);
            this.grpKeySetting.Controls.Add(this.btnKeySettingCancel);
            this.grpKeySetting.Controls.Add(this.btnKeySettingOK);
            this.grpKeySetting.Controls.Add(this.listView1);
            this.grpKeySetting.Controls.Add(this.chkAutoExecute);
            this.grpKeySetting.Controls.Add(this.label4);
            this.grpKeySetting.Controls.Add(this.numericUpDown1);
            this.grpKeySetting.Controls.Add(this.label3);
            this.grpKeySetting.Controls.Add(this.label2);
            this.grpKeySetting.Controls.Add(this.label1);
            this.grpKeySetting.Location = new System.Drawing.Point(18, 26);
            this.grpKeySetting.Name = "grpKeySetting";
            this.grpKeySetting.Size = new System.Drawing.Size(489, 415);
            this.grpKeySetting.TabIndex = 0;
            this.grpKeySetting.TabStop = false;
            this.grpKeySetting.Text = "書き起こしキー";
            // 
            // userTextBox1
            // 
            this.userTextBox1.CanPaste = false;
            this.userTextBox1.Location = new System.Drawing.Point(21, 340);
            this.userTextBox1.Name = "userTextBox1";
            this.userTextBox1.Size = new System.Drawing.Size(198, 19);
            this.userTextBox1.TabIndex = 1;
            this.userTextBox1.TabStop = false;
            this.userTextBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.userTextBox1_KeyPress);
            this.userTextBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.userTextBox1_KeyDown);
            this.userTextBox1.TextChanged += new System.EventHandler(this.userTextBox1_TextChanged);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(408, 375);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(31, 12);
            this.label15.TabIndex = 0;
            this.label15.Text = "ミリ秒";
            // 
            // numericUpDown5
            // 
            this.numericUpDown5.Location = new System.Drawing.Point(336, 373);
            this.numericUpDown5.Maximum = new decimal(new int[] {
            20000,
            0,
            0,
            0});
            this.numericUpDown5.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown5.Name = "numericUpDown5";
            this.numericUpDown5.Size = new System.Drawing.Size(66, 19);
            this.numericUpDown5.TabIndex = 9;
            this.numericUpDown5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDown5.Value = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.numericUpDown5.ValueChanged += new System.EventHandler(this.numericUpDown1_ValueChanged);
            this.numericUpDown5.Leave += new System.EventHandler(this.numericUpDown1_Leave);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(274, 346);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(132, 12);
            this.label14.TabIndex = 0;
            this.label14.Text = "選択範囲左に移動の秒数";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(408, 310);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(31, 12);
            this.label13.TabIndex = 0;
            this.label13.Text = "ミリ秒";
            // 
            // numericUpDown4
            // 
            this.numericUpDown4.Location = new System.Drawing.Point(336, 308);
            this.numericUpDown4.Maximum = new decimal(new int[] {
            20000,
            0,
            0,
            0});
            this.numericUpDown4.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown4.Name = "numericUpDown4";
            this.numericUpDown4.Size = new System.Drawing.Size(66, 19);
            this.numericUpDown4.TabIndex = 8;
            this.numericUpDown4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDown4.Value = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.numericUpDown4.ValueChanged += new System.EventHandler(this.numericUpDown1_ValueChanged);
            this.numericUpDown4.Leave += new System.EventHandler(this.numericUpDown1_Leave);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(274, 278);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(132, 12);
            this.label12.TabIndex = 0;
            this.label12.Text = "選択範囲右に移動の秒数";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(408, 244);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(31, 12);
            this.label11.TabIndex = 0;
            this.label11.Text = "ミリ秒";
            // 
            // numericUpDown3
            // 
            this.numericUpDown3.Location = new System.Drawing.Point(336, 242);
            this.numericUpDown3.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericUpDown3.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown3.Name = "numericUpDown3";
            this.numericUpDown3.Size = new System.Drawing.Size(63, 19);
            this.numericUpDown3.TabIndex = 7;
            this.numericUpDown3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDown3.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDown3.ValueChanged += new System.EventHandler(this.numericUpDown1_ValueChanged);
            this.numericUpDown3.Leave += new System.EventHandler(this.numericUpDown1_Leave);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(274, 215);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(103, 12);
            this.label10.TabIndex = 0;
            this.label10.Text = "早送りの秒数　　　　";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(408, 180);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(31, 12);
            this.label9.TabIndex = 0;
            this.label9.Text = "ミリ秒";
            // 
            // numericUpDown2
            // 
            this.numericUpDown2.Location = new System.Drawing.Point(336, 178);
            this.numericUpDown2.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericUpDown2.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown2.Name = "numericUpDown2";
            this.numericUpDown2.Size = new System.Drawing.Size(63, 19);
            this.numericUpDown2.TabIndex = 6;
            this.numericUpDown2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDown2.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDown2.ValueChanged += new System.EventHandler(this.numericUpDown1_ValueChanged);
            this.numericUpDown2.Leave += new System.EventHandler(this.numericUpDown1_Leave);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(274, 153);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(112, 12);
            this.label8.TabIndex = 0;
            this.label8.Text = "早戻しの秒数　　　　　";
            // 
            // btnKeySettingCancel
            // 
            this.btnKeySettingCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnKeySettingCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnKeySettingCancel.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnKeySettingCancel.FlatAppearance.BorderSize = 0;
            this.btnKeySettingCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnKeySettingCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnKeySettingCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnKeySettingCancel.ImageBackGround_Disable = null;
            this.btnKeySettingCancel.ImageBackGround_Focus = null;
            this.btnKeySettingCancel.ImageBackGround_Normal = null;
            this.btnKeySettingCancel.ImageBackGround_Push = null;
            this.btnKeySettingCancel.Location = new System.Drawing.Point(173, 374);
            this.btnKeySettingCancel.Name = "btnKeySettingCancel";
            this.btnKeySettingCancel.Size = new System.Drawing.Size(39, 25);
            this.btnKeySettingCancel.TabIndex = 3;
            this.btnKeySettingCancel.UseVisualStyleBackColor = true;
            this.btnKeySettingCancel.Click += new System.EventHandler(this.btnKeySettingCancel_Click);
            // 
            // btnKeySettingOK
            // 
            this.btnKeySettingOK.BackColor = System.Drawing.Color.Transparent;
            this.btnKeySettingOK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnKeySettingOK.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnKeySettingOK.FlatAppearance.BorderSize = 0;
            this.btnKeySettingOK.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnKeySettingOK.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnKeySettingOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnKeySettingOK.ImageBackGround_Disable = null;
            this.btnKeySettingOK.ImageBackGround_Focus = null;
            this.btnKeySettingOK.ImageBackGround_Normal = null;
            this.btnKeySettingOK.ImageBackGround_Push = null;
            this.btnKeySettingOK.Location = new System.Drawing.Point(124, 374);
            this.btnKeySettingOK.Name = "btnKeySettingOK";
            this.btnKeySettingOK.Size = new System.Drawing.Size(39, 25);
            this.btnKeySettingOK.TabIndex = 2;
            this.btnKeySettingOK.UseVisualStyleBackColor = true;
            this.btnKeySettingOK.Click += new System.EventHandler(this.btnKeySettingOK_Click);
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.listView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listView1.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            new System.Windows.Forms.ListViewItem("前のファイルへ"),
            new System.Windows.Forms.ListViewItem("再生・一時停止"),
            new System.Windows.Forms.ListViewItem("次のファイルへ"),
            new System.Windows.Forms.ListViewItem("早戻し"),
            new System.Windows.Forms.ListViewItem("早送り"),
            new System.Windows.Forms.ListViewItem("再生速度アップ"),
            new System.Windows.Forms.ListViewItem("再生速度ダウン"),
            new System.Windows.Forms.ListViewItem("巻き戻し"),
            new System.Windows.Forms.ListViewItem("カウンターコピー"),
            new System.Windows.Forms.ListViewItem("カウンター指定"),
            new System.Windows.Forms.ListViewItem("選択範囲拡大"),
            new System.Windows.Forms.ListViewItem("選択範囲縮小"),
            new System.Windows.Forms.ListViewItem("選択範囲全て"),
            new System.Windows.Forms.ListViewItem("選択範囲右に移動"),
            new System.Windows.Forms.ListViewItem("選択範囲左に移動")});
            this.listView1.Location = new System.Drawing.Point(21, 50);
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(247, 236);
            this.listView1.TabIndex = 0;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.listView1_ItemSelectionChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "機能";
            this.columnHeader1.Width = 116;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "現在のキー設定";
            this.columnHeader2.Width = 125;
            // 
            // chkAutoExecute
            // 
            this.chkAutoExecute.AutoSize = true;
            this.chkAutoExecute.Checked = true;
            this.chkAutoExecute.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAutoExecute.Location = new System.Drawing.Point(276, 113);
            this.chkAutoExecute.Name = "chkAutoExecute";
            this.chkAutoExecute.Size = new System.Drawing.Size(165, 16);
            this.chkAutoExecute.TabIndex = 5;
            this.chkAutoExecute.Text = "一時停止操作時に自動実行";
            this.chkAutoExecute.UseVisualStyleBackColor = true;
            this.chkAutoExecute.CheckedChanged += new System.EventHandler(this.chkAutoExecute_CheckedChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(408, 81);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(31, 12);
            this.label4.TabIndex = 0;
            this.label4.Text = "ミリ秒";
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numericUpDown1.Location = new System.Drawing.Point(336, 79);
            this.numericUpDown1.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericUpDown1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new System.Drawing.Size(63, 19);
            this.numericUpDown1.TabIndex = 4;
            this.numericUpDown1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDown1.Value = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.numericUpDown1.ValueChanged += new System.EventHandler(this.numericUpDown1_ValueChanged);
            this.numericUpDown1.Leave += new System.EventHandler(this.numericUpDown1_Leave);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(274, 54);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(81, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "巻き戻しの秒数";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(19, 313);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "新しいキー設定";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(19, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(275, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "変更したい機能を選択して新しいキーを設定してください。";
            // 
            // grpFootSwitchSetting
            // 
            this.grpFootSwitchSetting.Controls.Add(this.lblArrow);
            this.grpFootSwitchSetting.Controls.Add(this.cmbFunction2);
            this.grpFootSwitchSetting.Controls.Add(this.label7);
            this.grpFootSwitchSetting.Controls.Add(this.cmbFunction1);
            this.grpFootSwitchSetting.Controls.Add(this.label6);
            this.grpFootSwitchSetting.Controls.Add(this.label5);
            this.grpFootSwitchSetting.Location = new System.Drawing.Point(18, 448);
            this.grpFootSwitchSetting.Name = "grpFootSwitchSetting";
            this.grpFootSwitchSetting.Size = new System.Drawing.Size(489, 110);
            this.grpFootSwitchSetting.TabIndex = 0;
            this.grpFootSwitchSetting.TabStop = false;
            this.grpFootSwitchSetting.Text = "フットペダルの設定";
            // 
            // lblArrow
            // 
            this.lblArrow.Location = new System.Drawing.Point(233, 67);
            this.lblArrow.Name = "lblArrow";
            this.lblArrow.Size = new System.Drawing.Size(18, 21);
            this.lblArrow.TabIndex = 0;
            // 
            // cmbFunction2
            // 
            this.cmbFunction2.FormattingEnabled = true;
            this.cmbFunction2.Items.AddRange(new object[] {
            "再生",
            "一時停止",
            "次のファイルへ",
            "前のファイルへ",
            "早戻し",
            "早送り",
            "再生速度アップ",
            "再生速度ダウン",
            "カウンターコピー",
            "カウンター指定"});
            this.cmbFunction2.Location = new System.Drawing.Point(295, 68);
            this.cmbFunction2.Name = "cmbFunction2";
            this.cmbFunction2.Size = new System.Drawing.Size(164, 20);
            this.cmbFunction2.TabIndex = 11;
            this.cmbFunction2.SelectedIndexChanged += new System.EventHandler(this.cmbFunction1_SelectedIndexChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(293, 49);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(61, 12);
            this.label7.TabIndex = 0;
            this.label7.Text = "踏下２回目";
            // 
            // cmbFunction1
            // 
            this.cmbFunction1.FormattingEnabled = true;
            this.cmbFunction1.Items.AddRange(new object[] {
            "再生",
            "一時停止",
            "次のファイルへ",
            "前のファイルへ",
            "早戻し",
            "早送り",
            "再生速度アップ",
            "再生速度ダウン",
            "カウンターコピー",
            "カウンター指定"});
            this.cmbFunction1.Location = new System.Drawing.Point(30, 68);
            this.cmbFunction1.Name = "cmbFunction1";
            this.cmbFunction1.Size = new System.Drawing.Size(164, 20);
            this.cmbFunction1.TabIndex = 10;
            this.cmbFunction1.SelectedIndexChanged += new System.EventHandler(this.cmbFunction1_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(28, 49);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(61, 12);
            this.label6.TabIndex = 0;
            this.label6.Text = "踏下１回目";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(19, 19);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(375, 15);
            this.label5.TabIndex = 0;
            this.label5.Text = "割り当てられた機能が繰り返されます。";
            // 
            // btnDefault
            // 
            this.btnDefault.BackColor = System.Drawing.Color.Transparent;
            this.btnDefault.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnDefault.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnDefault.FlatAppearance.BorderSize = 0;
            this.btnDefault.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnDefault.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnDefault.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDefault.ImageBackGround_Disable = null;
            this.btnDefault.ImageBackGround_Focus = null;
            this.btnDefault.ImageBackGround_Normal = null;
            this.btnDefault.ImageBackGround_Push = null;
            this.btnDefault.Location = new System.Drawing.Point(432, 576);
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.Size = new System.Drawing.Size(75, 25);
            this.btnDefault.TabIndex = 15;
            this.btnDefault.UseVisualStyleBackColor = true;
            this.btnDefault.Click += new System.EventHandler(this.btnDefault_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnCancel.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.ImageBackGround_Disable = null;
            this.btnCancel.ImageBackGround_Focus = null;
            this.btnCancel.ImageBackGround_Normal = null;
            this.btnCancel.ImageBackGround_Push = null;
            this.btnCancel.Location = new System.Drawing.Point(351, 576);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 14;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.Transparent;
            this.btnSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnSave.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnSave.FlatAppearance.BorderSize = 0;
            this.btnSave.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSave.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.ImageBackGround_Disable = null;
            this.btnSave.ImageBackGround_Focus = null;
            this.btnSave.ImageBackGround_Normal = null;
            this.btnSave.ImageBackGround_Push = null;
            this.btnSave.Location = new System.Drawing.Point(270, 576);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 25);
            this.btnSave.TabIndex = 13;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnOkoshiyasu
            // 
            this.btnOkoshiyasu.BackColor = System.Drawing.Color.Transparent;
            this.btnOkoshiyasu.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnOkoshiyasu.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnOkoshiyasu.FlatAppearance.BorderSize = 0;
            this.btnOkoshiyasu.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnOkoshiyasu.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnOkoshiyasu.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOkoshiyasu.ImageBackGround_Disable = null;
            this.btnOkoshiyasu.ImageBackGround_Focus = null;
            this.btnOkoshiyasu.ImageBackGround_Normal = null;
            this.btnOkoshiyasu.ImageBackGround_Push = null;
            this.btnOkoshiyasu.Location = new System.Drawing.Point(39, 576);
            this.btnOkoshiyasu.Name = "btnOkoshiyasu";
            this.btnOkoshiyasu.Size = new System.Drawing.Size(151, 25);
            this.btnOkoshiyasu.TabIndex = 12;
            this.btnOkoshiyasu.UseVisualStyleBackColor = true;
            this.btnOkoshiyasu.Click += new System.EventHandler(this.btnOkoshiyasu_Click);
            // 
            // FrmKeySettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(526, 619);
            this.Controls.Add(this.btnOkoshiyasu);
            this.Controls.Add(this.btnDefault);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.grpFootSwitchSetting);
            this.Controls.Add(this.grpKeySetting);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmKeySettings";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "キーの設定";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmKeySettings_FormClosing);
            this.grpKeySetting.ResumeLayout(false);
            this.grpKeySetting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            this.grpFootSwitchSetting.ResumeLayout(false);
            this.grpFootSwitchSetting.PerformLayout();
            this.ResumeLayout(false);

		}

        /// <summary>
        /// With unsaved changes the user is asked first: Yes saves, No discards, and Cancel keeps
        /// the form open.
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {

            bool bResult = true;
            if (m_bStatus == bResult)
            {
                DialogResult dresult=ShowMessage(false);
                if (dresult == DialogResult.Yes)
                {
                    saveSettings();
                }
                else if (dresult == DialogResult.Cancel)
                {
                    return;
                }
            }

            // Clearing the flag before Close stops FrmKeySettings_FormClosing from asking a second
            // time.
            m_bStatus = false;
            this.Close();

        }
        /// <summary>
        /// Fires on both selection and deselection. When moving between rows the last event is for
        /// the newly selected row, so m_nIndex ends on it.
        /// </summary>
        private void listView1_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            int nPos = e.ItemIndex;
            m_nIndex = nPos;
            // Setting the text raises userTextBox1_TextChanged, and the branch below then sets OK
            // to disabled. OK becomes available only after a capture changes the text.
            this.userTextBox1.Text = listView1.Items[nPos].SubItems[1].Text;
            if (string.IsNullOrEmpty(this.userTextBox1.Text) == true)
            {
                this.btnKeySettingOK.Enabled = false;
                this.btnKeySettingCancel.Enabled = false;
            }
            else
            {
                this.btnKeySettingOK.Enabled = false;
                this.btnKeySettingCancel.Enabled = true;
            }

        }
        /// <summary>
        /// Saves, tells OnChangeSetting subscribers with the KeySetting window id, and clears the
        /// flag so that Close does not ask again.
        /// </summary>
        private void btnSave_Click(object sender, System.EventArgs e)
        {
            saveSettings();
            ChangeSettingEventArgs objCsevArg = new ChangeSettingEventArgs();
            objCsevArg.SettingWindow = ChangeSettingEventArgs.SettingWindowID.KeySetting;
            raise_OnChangeSetting(objCsevArg);
            m_bStatus = false;
            this.Close();
        }
        /// <summary>
        /// With unsaved changes the user is asked first: Yes saves the current edits and clears the
        /// flag without loading defaults, No loads the defaults, and Cancel does nothing. Without
        /// changes the defaults are loaded directly.
        /// </summary>
        private void btnDefault_Click(object sender, System.EventArgs e)
        {
            bool bStatus = true;
            if (m_bStatus == bStatus)
            {
                DialogResult dresult = ShowMessage(false);
                if (dresult == DialogResult.Yes)
                {
                    saveSettings();
                    m_bStatus = false;
                }
                else if (dresult == DialogResult.No)
                {
                    // The change events raised while loading set m_bStatus, so the defaults count
                    // as an unsaved edit.
                    setDefaultItem();

                    this.btnSave.Enabled = true;
                    this.btnDefault.Enabled = false;
                }
            }
            else
            {
                setDefaultItem();
                // Sets the flag explicitly, even though the change events from loading may already
                // have done so.
                m_bStatus = true;
                this.btnSave.Enabled = true;
                this.btnDefault.Enabled = false;
            }


        }
        /// <summary>
        /// Assigns the captured key to the selected row unless a row already holds the same key.
        /// </summary>
        private void btnKeySettingOK_Click(object sender, System.EventArgs e)
        {
            //重複した場合はとりえずチェックだけしておく
            string sBeckupTextbox = listView1.Items[m_nIndex].SubItems[1].Text;
            // An empty m_strKey skips the check, and the row's key is cleared below.
            if (string.IsNullOrEmpty(m_strKey) == false)
            {
                for (int i = 0; i < listView1.Items.Count; i++)
                {
                    // Compared as Keys values, since names sharing a value ("PageUp"/"Prior")
                    // may be stored either way.
                    Keys stored, key;
                    // '+' becomes ',' so that Enum.TryParse reads the text as combined flags:
                    // "Control+A" parses to Keys.Control | Keys.A. Rows with an empty Tag fail to
                    // parse and are skipped. The row being edited is included, so giving it its
                    // own current key again is also reported.
                    if (Enum.TryParse(listView1.Items[i].Tag.ToString().Replace('+', ','), out stored)
                        && Enum.TryParse(m_strKey.Replace('+', ','), out key) && stored == key)
                    {
                        ShowMessage(true);
                        // On a duplicate the row keeps its key and the box shows that key again.
                        this.userTextBox1.Text = sBeckupTextbox;
                        listView1.Select();
                        return;
                    }
                }
            }


            // The new key counts as an unsaved edit.
            m_bStatus = true;

            listView1.Items[m_nIndex].SubItems[1].Text = this.userTextBox1.Text;
            listView1.Items[m_nIndex].Tag = m_strKey;
            listView1.Select();

            this.btnSave.Enabled = true;
            this.btnDefault.Enabled = true;

        }
        /// <summary>
        /// Removes the key from the selected row; saveSettings stores the empty Tag as an empty
        /// slot in the key list.
        /// </summary>
        private void btnKeySettingCancel_Click(object sender, System.EventArgs e)
        {
            m_bStatus = true;

            listView1.Items[m_nIndex].SubItems[1].Text = "";
            listView1.Items[m_nIndex].Tag = "";
            this.userTextBox1.Text = "";
            listView1.Select();

            this.btnSave.Enabled = true;
            this.btnDefault.Enabled = true;
        }
        private void numericUpDown1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marks every typed character as handled.
            e.Handled = true;
        }
        /// <summary>
        /// Shared by all five spinners.
        /// </summary>
        private void numericUpDown1_ValueChanged(object sender, System.EventArgs e)
        {
            m_bStatus = true;

            this.btnSave.Enabled = true;
            this.btnDefault.Enabled = true;
        }
        private void numericUpDown1_Leave(object sender, System.EventArgs e)
        {
            // Shared by all five spinners. On leaving, Text is rewritten from Value so that the
            // box shows the number the control actually holds; the type check matches
            // NumericUpDown exactly.
            if (sender.GetType() == typeof(NumericUpDown))
            {
                decimal value = ((NumericUpDown)sender).Value;
                ((NumericUpDown)sender).Text = value.ToString();

            }

        }
        /// <summary>
        /// Shared by both pedal combos.
        /// </summary>
        private void cmbFunction1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            m_bStatus = true;

            this.btnSave.Enabled = true;
            this.btnDefault.Enabled = true;

        }
        /// <summary>
        /// Runs for every close, including the Close calls in btnCancel_Click and btnSave_Click,
        /// which clear m_bStatus first so that no prompt appears. Cancel keeps the form open.
        /// </summary>
        private void FrmKeySettings_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            bool bStatus = true;
            if (m_bStatus == bStatus)
            {
                DialogResult dresult = ShowMessage(false);
                if (dresult == DialogResult.Yes)
                {
                    saveSettings();
                }
                else if (dresult == DialogResult.Cancel)
                {
                    e.Cancel = true;

                }
            }
        }
        private void chkAutoExecute_CheckedChanged(object sender, System.EventArgs e)
        {
            // Toggling auto-execute counts as an unsaved edit.
            m_bStatus = true;
            this.btnSave.Enabled = true;
            this.btnDefault.Enabled = true;

        }
        private void userTextBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Suppresses typed characters, so the box shows only text written by ProcessDialogKey
            // or the selection handler.
            e.Handled = true;

        }
        private void userTextBox1_TextChanged(object sender, System.EventArgs e)
        {
            // The key buttons are usable only while the box shows a key.
            if (string.IsNullOrEmpty(this.userTextBox1.Text) == true)
            {
                this.btnKeySettingOK.Enabled = false;
                this.btnKeySettingCancel.Enabled = false;
            }
            else
            {
                this.btnKeySettingOK.Enabled = true;
                this.btnKeySettingCancel.Enabled = true;
            }
        }
        private void userTextBox1_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete is swallowed and IME ProcessKey events are ignored; every other key goes to
            // ProcessDialogKey for capture, and its return value is discarded.
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
            else if (e.KeyCode != Keys.ProcessKey)
            {
                this.ProcessDialogKey(e.KeyData);
            }
        }
        private void btnOkoshiyasu_Click(object sender, EventArgs e)
        {
            // Looks up installations through OkoshiyasuOne and OkoshiyasuTwo, lets the user choose
            // one in FrmOkoshiyasuImport, then imports from that version's ini file.
            string sInstallPath = null;
            FrmOkoshiyasuImport fomr5;
            string sibFileName1;
            string sibFileName2;
            OkoshiyasuTwo wOkoshiyasu2;
            OkoshiyasuOne wOkoshiyasu = new OkoshiyasuOne();
            sibFileName1 = wOkoshiyasu.GetInstalledPath();
            wOkoshiyasu2 = new OkoshiyasuTwo();
            sibFileName2 = wOkoshiyasu2.GetInstalledPath();
            // Whichever branch runs, sInstallPath ends as the second path when it is present and
            // otherwise the first. It is only used to tell whether either one was found.
            if (string.IsNullOrEmpty(sibFileName1))
            {
                sInstallPath = sibFileName1;
                if (string.IsNullOrEmpty(sibFileName2) == false)
                {
                    sInstallPath = sibFileName2;
                }
            }
            else
            {
                if (string.IsNullOrEmpty(sibFileName2) == false)
                {
                    sInstallPath = sibFileName2;
                }
                else
                {
                    sInstallPath = sibFileName1;
                }

            }

            if (string.IsNullOrEmpty(sInstallPath))
            {
                MessageBox.Show("'おこしやす'または'Okoshiyasu2'がインストールされていません。", "おこしやすの設定キーのインポート", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            fomr5 = new FrmOkoshiyasuImport();
            // Only installations that were found pass their folder to the dialog.
            if( string.IsNullOrEmpty(sibFileName1) == false ){
                fomr5.Okoshi1Dir =(System.IO.Path.GetDirectoryName(sibFileName1));
            }
            if( string.IsNullOrEmpty(sibFileName2) == false ) {
                fomr5.Okoshi2Dir =( System.IO.Path.GetDirectoryName(sibFileName2));
            }
            // The dialog uses the same font family as this form's labels.
            fomr5.SetFontName(this.label1.Font.Name);
            if (fomr5.ShowDialog(this) == DialogResult.OK)
            {
                string iniFilePath;
                // The ini path comes from the reader that matches the chosen version, given that
                // version's install path.
                if (fomr5.Version == FrmOkoshiyasuImport.OkoshiyasuVersion.VER_1)
                {
                    iniFilePath = wOkoshiyasu.GetIniFilePath(sibFileName1);
                }
                else
                {
                    iniFilePath = wOkoshiyasu2.GetIniFilePath(sibFileName2);
                }

                // An empty ini path shows an error and imports nothing.
                if (string.IsNullOrEmpty(iniFilePath))
                {
                    MessageBox.Show("'おこしやす'または'Okoshiyasu2'のキー設定を行なってください。", "おこしやすの設定キーのインポート", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                importOkoshiyasuSetting(iniFilePath, fomr5.Version);
            }
        }

        #endregion
    }
}
