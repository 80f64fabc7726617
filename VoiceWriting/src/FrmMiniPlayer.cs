/*
 * A small borderless, always-on-top playback window that mirrors and drives the shared
 * VoicePlayer. The constructor subscribes to the player's play-info callback and to three
 * MainController events, and FrmMiniPlayer_FormClosing removes those same four delegates, so the
 * two lists must stay matched. Player notifications reach onChangePlayInfo on the player's thread,
 * are marshalled to the UI thread, and refreshPlayInfo turns sample times into slider positions
 * scaled by m_ZoomWindowWidth. In the other direction, the buttons, the volume slider and the time
 * slider write seek, play, pause and volume straight into the player. The maximize and close
 * buttons end the form with OK or Cancel so the opener can tell them apart.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CommonSource;
using CommonControl;
 
namespace VoiceWriting
{
    public partial class FrmMiniPlayer : Form
    {
        /// <summary>
        /// The player singleton, fetched once in the constructor. It is read for status and the
        /// current sound, and written to for play, pause, seek and volume.
        /// </summary>
        VoicePlayer m_Player;
        /// <summary>
        /// Used only to pass refreshPlayInfo through Invoke so play info is applied on the UI
        /// thread.
        /// </summary>
        private delegate void SetPlayInfoDelegate(PlayInfoEventArgs e);
        /// <summary>
        /// Full slider width used to scale between sample time and axTimeSlider.Pos. It stays zero
        /// until the ZoomWindowWidth setter is called, and every position conversion in this form
        /// uses it.
        /// </summary>
        uint m_ZoomWindowWidth;
        uint m_ZoomWindowMinSize;
        bool m_IsDragStart = false;
        /// <summary>
        /// Kept in a field so FrmMiniPlayer_FormClosing can remove the exact instance that was
        /// registered; a newly built delegate would not match it.
        /// </summary>
        private VoicePlayer.ChangePlayInfoDelegate m_PlayInfoDelegate;
        CKeyActionManager m_keyMan;
        MainController m_MainCtrl;
        bool m_IsToolTipShown = false;
        bool m_IsLoaded = false;
        /// <summary>
        /// The three MainController handlers are stored for the same reason, above all the lambda
        /// around setChangeSelectedFileInfo, which could not otherwise be removed with -=.
        /// </summary>
        MainController.ChangeSliderInfoDelegate m_ChangeSliderInfoDelegate;
        MainController.ChangeSelectedFileDelegate m_ChangeSelectedFileDelegate;
        MainController.ChangeVolumeDelegate m_ChangeVolumeDelegate;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FrmMiniPlayer()
        {
            InitializeComponent();
            m_IsLoaded = false;
            m_Player = VoicePlayer.GetInstance();
            m_PlayInfoDelegate = new VoicePlayer.ChangePlayInfoDelegate(onChangePlayInfo);
            m_Player.AddOnChangePlayInfoDelegate(m_PlayInfoDelegate);
            setResources();
            // Checked shows the pause images from ImgListOn. refreshPlayInfo and
            // setChangeSelectedFileInfo bring it in line with the real player state later.
            btnPlay.Checked = true;
            // setToolTips reads m_Player.Status, so it has to run after m_Player is assigned
            // above.
            setToolTips();
            m_keyMan = CKeyActionManager.GetInstance();
            m_MainCtrl = MainController.GetInstance();
            m_ChangeSliderInfoDelegate = new MainController.ChangeSliderInfoDelegate(setChangeSliderInfo);
            m_MainCtrl.OnChangeSliderInfo += m_ChangeSliderInfoDelegate;
            // The event argument is cast to SelectedFileInfo here; any other argument type would
            // throw InvalidCastException inside the handler.
            m_ChangeSelectedFileDelegate = new MainController.ChangeSelectedFileDelegate(info => setChangeSelectedFileInfo((SelectedFileInfo)info));
            m_MainCtrl.OnChangeSelectedFile += m_ChangeSelectedFileDelegate;
            m_ChangeVolumeDelegate = new MainController.ChangeVolumeDelegate(setVolume);
            m_MainCtrl.OnChangeVolume += m_ChangeVolumeDelegate;
        }

        /// <summary>
        /// 再生情報が通知されたとき
        /// </summary>
        /// <param name="e">再生情報</param>
        private void onChangePlayInfo(PlayInfoEventArgs e)
        {
            // Invoke blocks the notifying thread until refreshPlayInfo finishes on the UI thread,
            // so updates are applied one at a time, in the order they arrive.
            this.Invoke(new SetPlayInfoDelegate(refreshPlayInfo), new object[] { e });
        }


        /// <summary>
        /// 再生情報の更新を行う
        /// </summary>
        /// <param name="e">再生情報</param>
        private void refreshPlayInfo(PlayInfoEventArgs e)
        {
            // At end of playback the meter is cleared, the thumb returns to the start of the zoom
            // window, and the button goes back to the play image.
            if (e.IsFinishPlay)
            {
                levelIndicator.Value = 0;
                axTimeSlider.Pos = axTimeSlider.ZoomWindowPos;
                btnPlay.Checked = false;
            }
            else
            {
                string fileName = e.FileName;
                lblFileName.Text = System.IO.Path.GetFileName(fileName);
                levelIndicator.Value = VoiceSoundUtil.ConvSoundLvTodB(e.SoundLevel);
                // The current time's share of the total is scaled to the slider width. For
                // example, CurrentTime 1500 of TotalTime 6000 with width 400 gives 0.25 * 400 =
                // Pos 100.
                axTimeSlider.Pos = (uint)(((double)e.CurrentTime / (double)e.TotalTime) * (float)m_ZoomWindowWidth);
                // Checked is changed only when it differs from the player's actual status, so
                // repeated notifications do not set it again.
                if (m_Player.Status != VoicePlayer.PlayStatus.Play)
                {
                    if (btnPlay.Checked)
                    {
                        btnPlay.Checked = false;
                    }
                }
                else
                {
                    if (!btnPlay.Checked)
                    {
                        btnPlay.Checked = true;
                    }
                }
            }
            // The counter is built from the slider position rather than e.CurrentTime. After
            // playback ends it therefore shows the time at the zoom window start.
            string sTotalSec = VoiceSoundUtil.GetPlayCounterText(e.SamplesPerSec, e.TotalTime);
            string sCurSec = VoiceSoundUtil.ConvZoomPosToCurrentTime(axTimeSlider.Pos, (int)m_ZoomWindowWidth, e.SamplesPerSec, e.TotalTime);
            lblTime.Text = sCurSec + "/" + sTotalSec;
        }

        /// <summary>
        /// リソースを設定する
        /// </summary>
        private void setResources()
        {
            AppResources aRes = AppResources.GetInstance();

            axTimeSlider.CtlBackColor = Color.FromArgb(51, 40, 29);

            // The resource image is copied into a new Bitmap before MakeTransparent. Magenta
            // matches the form's TransparencyKey, so those pixels become see-through and give the
            // window its shaped outline.
            Bitmap bt = new Bitmap(aRes.GetResouceImage("base_miniplayer2"));
            bt.MakeTransparent(Color.Magenta);

            this.BackgroundImage = bt;


            // 前のファイル
            btnPrev.ImageBackGround_Normal = aRes.GetResouceImage("btn_backS");
            btnPrev.ImageBackGround_Focus = aRes.GetResouceImage("btn_backS_r");
            btnPrev.ImageBackGround_Push = aRes.GetResouceImage("btn_backS_d");
            btnPrev.ImageBackGround_Disable = aRes.GetResouceImage("btn_backS_g");

            // 再生/一時停止
            btnPlay.ImgListOff.Add(aRes.GetResouceImage("btn_playS"));
            btnPlay.ImgListOff.Add(aRes.GetResouceImage("btn_playS_d"));
            btnPlay.ImgListOff.Add(aRes.GetResouceImage("btn_playS_r"));
            btnPlay.ImgListOff.Add(aRes.GetResouceImage("btn_playS_g"));
            btnPlay.ImgListOn.Add(aRes.GetResouceImage("btn_Spause"));
            btnPlay.ImgListOn.Add(aRes.GetResouceImage("btn_Spause_d"));
            btnPlay.ImgListOn.Add(aRes.GetResouceImage("btn_Spause_r"));
            btnPlay.ImgListOn.Add(aRes.GetResouceImage("btn_Spause_g"));

            // 次のファイル
            btnNext.ImageBackGround_Normal = aRes.GetResouceImage("btn_nextS");
            btnNext.ImageBackGround_Focus = aRes.GetResouceImage("btn_nextS_r");
            btnNext.ImageBackGround_Push = aRes.GetResouceImage("btn_nextS_d");
            btnNext.ImageBackGround_Disable = aRes.GetResouceImage("btn_nextS_g");

            // 最小化
            btnMinimize.ImageBackGround_Normal = aRes.GetResouceImage("window_toUnder");
            btnMinimize.ImageBackGround_Focus = aRes.GetResouceImage("window_toUnder");
            btnMinimize.ImageBackGround_Push = aRes.GetResouceImage("window_toUnder");
            btnMinimize.ImageBackGround_Disable = aRes.GetResouceImage("window_toUnder");

            // 最大化
            btnMaximize.ImageBackGround_Normal = aRes.GetResouceImage("window_toBigger");
            btnMaximize.ImageBackGround_Focus = aRes.GetResouceImage("window_toBigger");
            btnMaximize.ImageBackGround_Push = aRes.GetResouceImage("window_toBigger");
            btnMaximize.ImageBackGround_Disable = aRes.GetResouceImage("window_toBigger");

            // 閉じる
            btnClose.ImageBackGround_Normal = aRes.GetResouceImage("window_toClose");
            btnClose.ImageBackGround_Focus = aRes.GetResouceImage("window_toClose");
            btnClose.ImageBackGround_Push = aRes.GetResouceImage("window_toClose");
            btnClose.ImageBackGround_Disable = aRes.GetResouceImage("window_toClose");

        }

        /// <summary>
        /// ツールチップを設定する
        /// </summary>
        private void setToolTips()
        {
            this.toolTip.SetToolTip(btnPrev, "前のファイルへ");
            this.toolTip.SetToolTip(btnNext, "次のファイルへ");
            this.toolTip.SetToolTip(volumeSlider, "音量調整");
            this.toolTip.SetToolTip(axTimeSlider, "再生範囲");
            this.toolTip.SetToolTip(btnMinimize, "最小化");
            this.toolTip.SetToolTip(btnMaximize, "最大化");
            this.toolTip.SetToolTip(btnClose, "閉じる");

            // This sets the initial play tooltip only; btnPlay_Click rewrites it on each toggle.
            if (m_Player.Status == VoicePlayer.PlayStatus.Play)
            {
                this.toolTip.SetToolTip(btnPlay, "一時停止");
            }
            else
            {
                this.toolTip.SetToolTip(btnPlay, "再生");
            }
        }

        /// <summary>
        /// エラーメッセージを表示する
        /// </summary>
        private void showErrorMessage(string message)
        {
            MessageBox.Show(
               message,
               "エラーメッセージ",
               MessageBoxButtons.OK,
               MessageBoxIcon.Error);
        }


        /// <summary>
        /// タイム情報の更新
        /// </summary>
        private void updateTimeInfo()
        {
            // The counter is rebuilt from the current slider position. With no sound loaded it
            // falls back to an all-zero counter.
            VoicePlayer vp = m_Player;
            if (vp.CurSound != null)
            {

                /// サンプルレート
                int samplesPerSec = vp.CurSound.SamplesPerSec;
                /// 総再生時間
                long llTotalTime = vp.CurSound.TotalTime;
                string sTotalSec = VoiceSoundUtil.GetPlayCounterText(samplesPerSec, llTotalTime);
                /// 再生時間表示
                /// 現在のタイムスライダ位置から現時点の再生時間と、総再生時間を取得
                string sCurSec = VoiceSoundUtil.ConvZoomPosToCurrentTime(axTimeSlider.Pos, (int)m_ZoomWindowWidth, samplesPerSec, llTotalTime);
                /// タイム情報を更新
                lblTime.Text = sCurSec + "/" + sTotalSec;
            }
            else
            {
                lblTime.Text = "00:00:00/00:00:00";
            }
        }

        private void setChangeSliderInfo(ZoomSliderInfo info)
        {
            // Zoom window size and position are set before Pos so the new position is applied
            // against the updated zoom window; the size comes first, or a position past the old
            // window's room is cut back.
            axTimeSlider.ZoomWindowSize = (uint)info.ZoomWindowSize;
            axTimeSlider.ZoomWindowPos = (uint)info.ZoomWindowPos;
            axTimeSlider.Pos = (uint)info.Pos;
        }

        /// <summary>
        /// Copies the main window's selection state (button enablement, play state, file name and
        /// counter) onto this form so both windows show the same file.
        /// </summary>
        private void setChangeSelectedFileInfo(SelectedFileInfo info)
        {
            btnPrev.Enabled = info.PrevButtonEnabled;
            btnPlay.Checked = info.PlayButtonChecked;
            btnNext.Enabled = info.NextButtonEnabled;
            lblFileName.Text = info.FileName;
            lblTime.Text = info.TimeCounterText;
        }

        /// <summary>
        /// 音量を設定する
        /// </summary>
        private void setVolume(int value)
        {
            // The int widens to the slider's long Value; the designer range for it is 0 to 65535.
            volumeSlider.Value = value;
        }
        #region プロパティ
        /// <summary>
        /// Write-only. The opener must set it before play info arrives, or every slider position is
        /// scaled to zero.
        /// </summary>
        public uint ZoomWindowWidth
        {
            set { m_ZoomWindowWidth = value; }
        }

        public uint ZoomWindowMinSize
        {
            set { m_ZoomWindowMinSize = value; }
        }
        #endregion

        /// <summary>
        /// WndProcをオーバーライド
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // Base processing runs first, then every message is also handed to the player, so the
            // player can react to messages sent to this form's handle.
            base.WndProc(ref m);
            m_Player.WndProc(ref m);

        }

        #region ダイアログキー入力
        /// <summary>
        /// ダイアログキー入力
        /// </summary>
        [System.Security.Permissions.UIPermission(System.Security.Permissions.SecurityAction.Demand, Window = System.Security.Permissions.UIPermissionWindow.AllWindows)]
        protected override bool ProcessDialogKey(Keys keyData)
        {
           // Returning false without calling base means Tab and arrow keys do not move focus here,
           // and no dialog-key handling takes place.
           return false;
        }
        #endregion

        #region イベント
        /// <summary>
        /// マウス移動時
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        /// </summary>
        private void FrmMiniPlayer_MouseMove(object sender, MouseEventArgs e)
        {
            // While the left button is held, mouse capture is released and a built message is
            // passed straight to DefWndProc.
            if (e.Button == MouseButtons.Left)
            {
                ((Control)sender).Capture = false;
                Message msg = Message.Create(this.Handle, 0xa1, (IntPtr)2, IntPtr.Zero);
                DefWndProc(ref msg);
            }


            // Disabled children get no tooltip of their own, so the form shows their tooltip at
            // the child's centre. m_IsToolTipShown stops it being shown again on every move until
            // the pointer leaves all children.
            Point location = e.Location;
            Control ctrl = ((Control)sender).GetChildAtPoint(location);
            if (ctrl != null)
            {
                if (!ctrl.Enabled)
                {
                    if (!m_IsToolTipShown)
                    {
                        string sToolTip = toolTip.GetToolTip(ctrl);
                        Point offset = new Point(ctrl.Width / 2, ctrl.Height / 2);
                        toolTip.Show(sToolTip, ctrl, offset, toolTip.AutoPopDelay);
                        m_IsToolTipShown = true;
                    }
                }
            }
            else
            {
                toolTip.Hide(this);
                m_IsToolTipShown = false;
            }
        }


        /// <summary>
        /// フォームクローズ時
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        /// </summary>
        private void FrmMiniPlayer_FormClosing(object sender, FormClosingEventArgs e)
        {
            // All four subscriptions from the constructor are removed. Otherwise the player and
            // MainController would keep calling into this form after it closes.
            m_Player.RemoveOnChangePlayInfoDelegate(m_PlayInfoDelegate);
            m_MainCtrl.OnChangeSliderInfo -= m_ChangeSliderInfoDelegate;
            m_MainCtrl.OnChangeSelectedFile -= m_ChangeSelectedFileDelegate;
            m_MainCtrl.OnChangeVolume -= m_ChangeVolumeDelegate;

        }

        /// <summary>
        /// Wired by the designer but empty; removing it also means removing the KeyUp subscription
        /// in InitializeComponent.
        /// </summary>
        private void FrmMiniPlayer_KeyUp(object sender, KeyEventArgs e)
        {

        }

        #region ボタンイベント

        /// <summary>
        /// 表示時
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        /// </summary>
        private void FrmMiniPlayer_Load(object sender, EventArgs e)
        {
            m_IsLoaded = true;
        }

        /// <summary>
        /// 閉じるボタン押下時
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // An opener using ShowDialog receives Cancel here, while the maximize button returns
            // OK.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// 最大化ボタン押下時
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        /// </summary>
        private void btnMaximize_Click(object sender, EventArgs e)
        {
            // 自身を閉じてOKを返す
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// 最小化ボタン押下時
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        /// </summary>
        private void btnMinimize_Click(object sender, EventArgs e)
        {
            // This only minimizes the window; playback is not touched.
            this.WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// 前のファイルへ
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        /// </summary>
        private void btnPrev_Click(object sender, EventArgs e)
        {
            // Play(Prev) is called only when the player reports a previous file; otherwise the
            // click does nothing.
            if (m_Player.HasPrev)
            {
                m_Player.Play(VoicePlayer.PlayAction.Prev);
            }
        }

        /// <summary>
        /// 再生ボタン押下
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        /// </summary>
        private void btnPlay_Click(object sender, EventArgs e)
        {
            // Checked is read as the state after the click: unchecked means pause, checked means
            // resume.
            if (!btnPlay.Checked)
            {
                ///　再生メータは０にする
                levelIndicator.Value = 0;
                this.toolTip.SetToolTip(btnPlay, "再生");
                m_Player.Pause();
            }
            else
            {
                // The slider's zoom window and position are pushed to the player before Continue,
                // so playback resumes where the thumb stands.
                this.toolTip.SetToolTip(btnPlay, "一時停止");
                // スライダーの位置から再開する
                m_Player.SetZoomSliderInfo(axTimeSlider.ZoomWindowPos, axTimeSlider.ZoomWindowSize, axTimeSlider.Pos, m_ZoomWindowWidth);
                // A non-zero result is treated as failure, and the button is put back to the play
                // image.
                if (m_Player.Play(VoicePlayer.PlayAction.Continue) != 0)
                {
                    btnPlay.Checked = false;
                }
            }
        }


        /// <summary>
        /// 次のファイルへ
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            if (m_Player.HasNext)
            {
                m_Player.Play(VoicePlayer.PlayAction.Next);
            }
        }

        /// <summary>
        /// 音量スライダ変更時
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        /// </summary>
        private void volumeSlider_ThumbTrackingChanged(object sender, EventArgs e)
        {
            // Both volume handlers send the same value, so the player hears live dragging as well
            // as the final setting. The cast from long fits because the maximum is 65535.
            m_Player.Volume = (int)volumeSlider.Value;
        }

        /// <summary>
        /// 音量スライダ変更時
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        /// </summary>
        private void volumeSlider_ValueChanged(object sender, EventArgs e)
        {
            m_Player.Volume = (int)volumeSlider.Value;
        }

        /// <summary>
        /// 再生位置変更時
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        /// </summary>
        private void axTimeSlider_PosChanged(object sender, EventArgs e)
        {
            // 再生位置を移動する
            m_Player.SetZoomSliderInfo(axTimeSlider.ZoomWindowPos, axTimeSlider.ZoomWindowSize, axTimeSlider.Pos, m_ZoomWindowWidth);
            updateTimeInfo();
        }



        /// <summary>
        /// タイムスライダにフォーカス時
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        /// </summary>
        private void axTimeSlider_ThumbFocused(object sender, AxVSTimeSliderExLib._DVSTimeSliderExEvents_ThumbFocusedEvent e)
        {
            VoicePlayer _voicePlayer = m_Player;
            // A value of 1 means the thumb has focus. In that case the tooltip shows the current
            // position; otherwise it reverts to the range label.
            if (e.lFocused == 1)
            {
                string pos = "";
                if (_voicePlayer.CurSound != null)
                {
                    /// 総再生時間
                    long llTotalTime = _voicePlayer.CurSound.TotalTime;
                    /// サンプルレート
                    int nSamplesPerSec = _voicePlayer.CurSound.SamplesPerSec;
                    pos = VoiceSoundUtil.ConvZoomPosToCurrentTime(axTimeSlider.Pos, (int)m_ZoomWindowWidth, nSamplesPerSec, llTotalTime);
                }
                else
                {
                    // With no sound loaded, the text before the slash in the counter label is
                    // reused as the position.
                    pos = lblTime.Text.Substring(0, lblTime.Text.IndexOf("/"));
                }
                toolTip.SetToolTip(this.axTimeSlider, "再生位置(" + pos + ")");
            }
            else
            {
                toolTip.SetToolTip(this.axTimeSlider, "再生範囲");
            }
        }

        /// <summary>
        /// ズームウィンドウ変更時
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        /// </summary>
        private void axTimeSlider_ZoomWindowChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// This handler, axTimeSlider_ZoomWindowChanged and axTimeSlider_DragEnd are subscribed in
        /// InitializeComponent but do nothing. Deleting any of them means deleting its subscription
        /// there as well.
        /// </summary>
        private void axTimeSlider_DragStart(object sender, AxVSTimeSliderExLib._DVSTimeSliderExEvents_DragStartEvent e)
        {
        }

        /// <summary>
        /// ズームウィンドウのドラッグ終了時
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        /// </summary>
        private void axTimeSlider_DragEnd(object sender, AxVSTimeSliderExLib._DVSTimeSliderExEvents_DragEndEvent e)
        {
        }

        #endregion
        #endregion
    }
}
