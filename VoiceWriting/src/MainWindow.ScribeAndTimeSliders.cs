/*
 * Handles the playback zoom buttons, the transcription editor's toolbar and context-menu items,
 * the draggable divider between the folder and editing areas, the file-conversion tree and list,
 * and the skip-back and skip-forward buttons. Two time sliders work as a pair: axVSTimeSliderEx1
 * spans the whole recording and holds a zoom window (ZoomWindowPos, ZoomWindowSize), while
 * axVSTimeSliderEx2 shows only that window, with positions measured from its start, so values
 * passed between them add or subtract ZoomWindowPos. Handlers that change zoom or position set the
 * slider properties, then call axVSTimeSliderEx1_ZoomWindowChanged or axVSTimeSliderEx1_PosChanged
 * directly and finish with setSliderInfo. Resuming playback depends on _player.CanPlay, m_bPlay
 * and m_IsSliderDragging, and the drag handlers set and clear the last of these. Conversion
 * handlers switch the application into the file-convert state before starting fileConvertPanel,
 * and setStatusAfterConvert restores it on completion or failure.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Collections;
using AxVSTimeSliderExLib;
using Microsoft.VisualBasic;
using System.Management;
using CommonControl;
using CommonSource;

namespace VoiceWriting {
    public partial class MainWindow : System.Windows.Forms.Form
    {
        /// <summary>
        /// Shrinks the zoom window around its midpoint by the stored percentage and keeps the
        /// playback position inside it. Example: ZoomWindowPos 1000000, size 2000000, stored
        /// setting 500 gives fReduction 50, new size 1000000, midpoint 2000000 and new start
        /// 2000000 - 1000000*0.5 = 1500000, so the window is 1500000..2500000. A Pos of 1200000
        /// then pulls the start back to 1200000.
        /// </summary>
        private void ReductionimageButton_Click(object sender, EventArgs e)
        {
            // Keyboard shortcuts reach this handler through CKeyActionManager even when the button
            // is disabled, so the Enabled state is checked here. A mouse click on a disabled
            // button never raises the event.
            if (sender.GetType().Equals(typeof(CKeyActionManager)) && !ReductionimageButton.Enabled)
            {
                // 時間指定モード中は何も処理しない
                return;
            }

            // Playback resumption in axVSTimeSliderEx1_ZoomWindowChanged is gated on CanPlay.
            // Keeping it false while the slider properties change stops any intermediate zoom
            // event from restarting playback. The explicit call near the end then runs that logic
            // once, with the final window.
            _player.CanPlay = false;

            // 縮小率
            float fReduction = 100 - float.Parse(m_RegMgr.RegistryRead(RegistryManager.Category.PlayRangeSettings, RegistryManager.Kind.Setting, RegistryManager.REG_NAME_PLAYRANGE_REDUCTION).ToString()) / 10;
            float fReductionTime = float.Parse(m_RegMgr.RegistryRead(RegistryManager.Category.PlayRangeSettings, RegistryManager.Kind.Default, RegistryManager.REG_NAME_PLAYRANGE_REDUCTION).ToString());
            uint ZoomWindowPos;
            uint ZoomWindowSize;
            uint ZoomWindowEndPos;

            ZoomWindowPos = axVSTimeSliderEx1.ZoomWindowPos;
            ZoomWindowSize = axVSTimeSliderEx1.ZoomWindowSize;
            // This is the midpoint of the current window, not its end. Subtracting (midpoint -
            // start) scaled by fReduction/100 puts the new window's start so that the same
            // midpoint stays centred.
            ZoomWindowEndPos = ZoomWindowSize / 2 + ZoomWindowPos;

            // 拡大率を縮小する
            uint newZoomWindowSize = (uint)((float)axVSTimeSliderEx1.ZoomWindowSize * (double)fReduction / 100);
            uint newZoomWindowPos;
            // The position is read before the size changes and written back after the zoom is set,
            // so the playhead ends where it started.
            uint pos = axVSTimeSliderEx1.Pos;
            axVSTimeSliderEx1.ZoomWindowSize = newZoomWindowSize;

            // 拡大率が変わることによる拡大位置を再計算する
            // 有効範囲のど真ん中からの小数点第一以下切り捨ての位置にする
            newZoomWindowPos = (uint)((float)ZoomWindowEndPos - (float)(ZoomWindowEndPos - ZoomWindowPos) * (double)fReduction / 100);

            // 現在の座標に再生が止まらないように調整
            if (pos < newZoomWindowPos)
            {
                newZoomWindowPos = pos;
            }
            else if (newZoomWindowPos + newZoomWindowSize < pos)
            {
                newZoomWindowPos = pos - newZoomWindowSize;
            }

            // ズーム位置をセット
            axVSTimeSliderEx1.ZoomWindowPos = newZoomWindowPos;
            // Below the minimum size of 36000, the window is pinned to that size at its original
            // start, and this button is disabled so it cannot shrink further.
            if(newZoomWindowSize < 36000)
            {
                axVSTimeSliderEx1.ZoomWindowSize = 36000;      // 再生範囲の縮小の下限
                axVSTimeSliderEx1.ZoomWindowPos = ZoomWindowPos;   // もともとのズーム位置
                ReductionimageButton.Enabled = false;
            }
            axVSTimeSliderEx1.Pos = pos;

            _player.CanPlay = true;
            // After any shrink the window is smaller than the full range, so both the full-range
            // and enlarge buttons become usable again.
            AllSelectimageButton.Enabled = true;
            ExpansimageButton.Enabled = true;
            
            axVSTimeSliderEx1_ZoomWindowChanged(this, null);
            setSliderInfo();
        }
        /// <summary>
        /// Resets the zoom to the whole slider range (start 0, size 3600000) and keeps the current
        /// position. It applies the same CanPlay guard as the shrink handler.
        /// </summary>
        private void AllSelectimageButton_Click(object sender, System.EventArgs e)
        {
            if (sender.GetType().Equals(typeof(CKeyActionManager)) && !AllSelectimageButton.Enabled)
            {
                // 時間指定モード中は何も処理しない
                return;
            }

            _player.CanPlay = false;
            uint pos;
            pos = axVSTimeSliderEx1.Pos;
            axVSTimeSliderEx1.ZoomWindowPos = 0;
            axVSTimeSliderEx1.ZoomWindowSize = 3600000;
            axVSTimeSliderEx1.Pos = pos;
            _player.CanPlay = true;
            // At full range only shrinking makes sense, so this button and the enlarge button are
            // disabled until a shrink enables them again.
            ReductionimageButton.Enabled = true;
            AllSelectimageButton.Enabled = false;
            ExpansimageButton.Enabled = false;
            axVSTimeSliderEx1_ZoomWindowChanged(this, null);
            setSliderInfo();
        }
        private void TornImageButton_CheckedChanged(object sender, System.EventArgs e)
        {
            // The reverse flag is applied together with the speed slider's current value, so
            // toggling direction keeps the chosen speed.
            bool blnReverse = TornImageButton.Checked;
            _player.SetSpeed(playSpeedSlider.Value, blnReverse);
        }
        private void OpenIimageButton_Click(object sender, System.EventArgs e)
        {
            // The default save name comes from the first selected file: its file name with every
            // dot replaced by an underscore. For example, "rec.01.wav" becomes "rec_01_wav". With
            // no selection the name is cleared.
            if (0 < FileListView.SelectedItems.Count)
            {
                string strFileName = Path.GetFileName(FileListView.SelectedItems[0].Name);
                strFileName = strFileName.Replace(".", "_");
                KakiokosiScribeView.SaveFileName = strFileName;
            }
            else
            {
                KakiokosiScribeView.SaveFileName = string.Empty;
            }
            KakiokosiScribeView.OpenFile();
            // A freshly opened document has nothing to undo, so both reset (undo) menu items start
            // disabled.
            TextResetToolStripMenuItem.Enabled = false;
            MemoResetToolStripMenuItem.Enabled = false;
            // The folder the editor ends up using is stored so that the next session starts there.
            m_RegMgr.RegistryWrite(RegistryManager.Category.Other, RegistryManager.Kind.Setting, RegistryManager.REG_NAME_OTHER_SCRIBE_SAVE_FOLDER, KakiokosiScribeView.SaveFolder);
        }
        /// <summary>
        /// Builds the default save name the same way as OpenIimageButton_Click, then starts a new
        /// document and stores the save folder.
        /// </summary>
        private void NewCleateIimageButton_Click(object sender, System.EventArgs e)
        {

            if (0 < FileListView.SelectedItems.Count)
            {
                string strFileName = Path.GetFileName(FileListView.SelectedItems[0].Name);
                strFileName = strFileName.Replace(".", "_");
                KakiokosiScribeView.SaveFileName = strFileName;
            }
            else
            {
                KakiokosiScribeView.SaveFileName = string.Empty;
            }
            KakiokosiScribeView.CreateNew(true);
            TextResetToolStripMenuItem.Enabled = false;
            MemoResetToolStripMenuItem.Enabled = false;
            m_RegMgr.RegistryWrite(RegistryManager.Category.Other, RegistryManager.Kind.Setting, RegistryManager.REG_NAME_OTHER_SCRIBE_SAVE_FOLDER, KakiokosiScribeView.SaveFolder);
        }
        private void CopyImageButton_Click(object sender, System.EventArgs e)
        {
            KakiokosiScribeView.CopyText();
        }
        private void CutImageButton_Click(object sender, System.EventArgs e)
        {
            KakiokosiScribeView.CutText();
        }
        /// <summary>
        /// Builds the default save name the same way as the open and new handlers before saving,
        /// then stores the folder that was used.
        /// </summary>
        private void SaveIimageButton_Click(object sender, System.EventArgs e)
        {
            if (0 < FileListView.SelectedItems.Count)
            {
                string strFileName = Path.GetFileName(FileListView.SelectedItems[0].Name);
                strFileName = strFileName.Replace(".", "_");
                KakiokosiScribeView.SaveFileName = strFileName;
            }
            else
            {
                KakiokosiScribeView.SaveFileName = string.Empty;
            }
            KakiokosiScribeView.SaveFile();
            m_RegMgr.RegistryWrite(RegistryManager.Category.Other, RegistryManager.Kind.Setting, RegistryManager.REG_NAME_OTHER_SCRIBE_SAVE_FOLDER, KakiokosiScribeView.SaveFolder);
        }
        private void PasteImageButton_Click(object sender, System.EventArgs e)
        {
            // Pasting changes the editor's content, so the context-menu states are refreshed
            // afterwards.
            KakiokosiScribeView.PasteText();
            setScribeViewContextMenuStatus();
        }
        private void CharSetImageButton_Click(object sender, System.EventArgs e)
        {
            new FrmStrongCharSettings().ShowDialog();
        }
        private void MemoResetToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Reset is a single undo step. Clear and text edits enable it, and using it disables
            // it again.
            KakiokosiScribeView.UndoText();
            MemoResetToolStripMenuItem.Enabled = false;
        }
        private void MemoClearToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            KakiokosiScribeView.ClearText();
            MemoResetToolStripMenuItem.Enabled = true;
        }
        private void MemoSelectAllLToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            KakiokosiScribeView.SelectAllText();
        }
        /// <summary>
        /// Inserts the current playback time, taken as the part of TimeLabel before the "/". For
        /// example, "00:01:23/00:10:00" yields "00:01:23". The label must contain "/", otherwise
        /// IndexOf returns -1 and Substring throws.
        /// </summary>
        private void MemoCounterPasteToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // 表示している文字列を右辺値にして渡す
            string subst = TimeLabel.Text.Substring(0, TimeLabel.Text.IndexOf("/"));
            KakiokosiScribeView.PasteCounter(subst);
            MemoResetToolStripMenuItem.Enabled = true;
        }
        private void TextResetToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            KakiokosiScribeView.UndoText();
            TextResetToolStripMenuItem.Enabled = false;
        }
        private void TextClearToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            KakiokosiScribeView.ClearText();
            TextResetToolStripMenuItem.Enabled = true;
        }
        private void TextSelectAllToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            KakiokosiScribeView.SelectAllText();
        }
        /// <summary>
        /// Any edit in the memo area makes undo available and brings the shared context-menu state
        /// up to date.
        /// </summary>
        private void KakiokosiScribeView_OnTextChangedAtMemoArea(object sender, System.EventArgs e)
        {
            //コンテクストメニューのリセットメニューを有効にする
            setScribeViewContextMenuStatus();
            MemoResetToolStripMenuItem.Enabled = true;
        }
        private void KakiokosiScribeView_OnTextChangedAtTextArea(object sender, System.EventArgs e)
        {
            //コンテクストメニューのリセットメニューを有効にする
            setScribeViewContextMenuStatus();
            TextResetToolStripMenuItem.Enabled = true;
        }
        /// <summary>
        /// While the transcription editor has focus, the shared context menu must not offer the
        /// file-list and folder operations, so they are all disabled here. Leaving the editor
        /// restores them.
        /// </summary>
        private void KakiokosiScribeView_Enter(object sender, System.EventArgs e)
        {
            // コンテクストメニュー設定
            FiledDelMenuItem.Enabled = false;
            ChgFileNameMenuItem.Enabled = false;
            ResetMenuItem.Enabled = false;
            CutMenuItem.Enabled = false;
            CopyMenuItem.Enabled = false;
            PutMenuItem.Enabled = false;
            AllSelectMenuItem.Enabled = false;
        }
        /// <summary>
        /// Rebuilds the context-menu state from the folder tree and the file list when focus leaves
        /// the editor. The order matters: the tree node's type sets the file items first, and a
        /// non-empty file selection then enables them regardless.
        /// </summary>
        private void KakiokosiScribeView_Leave(object sender, System.EventArgs e)
        {
            RefreshTreeContexstMenu();
            RefreshListContexstMenu();

            // FolderTreeView must have a selected node with a non-null Tag, because GetType on a
            // null Tag throws. A DirectoryInfo tag disables the file items and a DriveInfo tag
            // enables them; any other tag type leaves them as the refresh calls set them.
            if (FolderTreeView.SelectedNode.Tag.GetType().Equals(typeof(System.IO.DirectoryInfo)))
            {
                FiledDelMenuItem.Enabled = false;
                ChgFileNameMenuItem.Enabled = false;
                CutMenuItem.Enabled = false;
                CopyMenuItem.Enabled = false;
            }
            else if (FolderTreeView.SelectedNode.Tag.GetType().Equals(typeof(System.IO.DriveInfo)))
            {
                FiledDelMenuItem.Enabled = true;
                ChgFileNameMenuItem.Enabled = true;
                CutMenuItem.Enabled = true;
                CopyMenuItem.Enabled = true;
            }

            if (0 < FileListView.SelectedItems.Count)
            {
                FiledDelMenuItem.Enabled = true;
                ChgFileNameMenuItem.Enabled = true;
                CutMenuItem.Enabled = true;
                CopyMenuItem.Enabled = true;
                AllSelectMenuItem.Enabled = true;
            }
        }

        /// <summary>
        /// Starts a drag of the divider grip. It records the pointer's screen Y and the starting
        /// geometry of every panel the drag moves, so each later move is computed from this
        /// snapshot rather than accumulated.
        /// </summary>
        private void TotteimageButton_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
                return;

            Point cur = new Point(e.X, e.Y);
            Point p = TotteimageButton.PointToScreen(cur);
            m_nMouseY = p.Y;

            m_nFolderHeight = FileSelectpanel.Size.Height;
            m_nSelecteY = this.SelectAreapanel.Location.Y;
            m_nTabY = this.Tabbasepanel.Location.Y;
            m_nEditY = Kakiokosipanel.Location.Y;
            m_nPanelHeight = Kakiokosipanel.Size.Height;

            // Capturing the mouse keeps MouseMove events arriving at the grip even when the
            // pointer leaves its small area during the drag.
            TotteimageButton.Capture = true;
        }

        private void TotteimageButton_MouseUp(object sender, MouseEventArgs e)
        {
            // Releases the capture taken in MouseDown and recomputes the window's minimum size for
            // the new panel layout.
            TotteimageButton.Capture = false;
            setMainWindowMinimumSize();
        }

        private void TotteimageButton_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
                return;

            Point cur = new Point(e.X, e.Y);
            Point p = TotteimageButton.PointToScreen(cur);

            // The offset is measured in screen coordinates from the MouseDown point, so it stays
            // correct even though the grip itself moves during the drag.
            int nMoveY = p.Y - m_nMouseY;
            Debug.WriteLine("nMoveY = " + nMoveY);
            // The folder panel may never be shorter than 35 pixels, so moves that would make it
            // smaller are ignored.
            if (m_nFolderHeight + nMoveY >= 35)
            {
                //短ラインウインドウ
                if (m_bShortWnd)
                {
                    int btmHeight = MainStatusStrip.Height;
                    int mddHeight = Tabbasepanel.Height + this.SelectAreapanel.Height;
                    int topHeight = TopPanel.Height + m_nFolderHeight;
                    int mnuHeight = FileMenuStrip.Height;

                    // ウィンドウの高さをを超える場合は描画しない
                    if (this.Height - 34 < nMoveY + (btmHeight + mddHeight + topHeight + mnuHeight) - 1)
                    {
                        Debug.WriteLine("m_bShortWnd is true. this->Height <= (topHeight + middleHeight)");
                        return;
                    }
                }
                else
                {
                    //コントロールボタンパネルの高さも加味する
                    int nReduceHeight = Timepanel.Height - 1;

                    // パネルの入力欄は常にtoolPanelの値以上とする
                    if (m_nPanelHeight - nMoveY < Toolpanel.Height + nReduceHeight)
                    {
                        return;
                    }
                }

                // The folder panel grows by the offset while the editing panel moves down by the
                // same amount and shrinks by it. For example, a folder height of 200, edit Y of
                // 300, edit height of 400 and a 50-pixel drag give a folder height of 250 and an
                // edit panel at Y 350 with height 350.
                FileSelectpanel.Bounds = new Rectangle(FileSelectpanel.Bounds.X, FileSelectpanel.Bounds.Y, FileSelectpanel.Bounds.Width, m_nFolderHeight + nMoveY);
                Kakiokosipanel.Bounds = new Rectangle(Kakiokosipanel.Bounds.X, m_nEditY + nMoveY, Kakiokosipanel.Bounds.Width, m_nPanelHeight - nMoveY);
                // The waveform-edit and conversion panels occupy the same area as the editing
                // panel, so they copy its bounds and stay aligned whichever one is shown.
                this.WaveEditPanel.Bounds = this.Kakiokosipanel.Bounds;
                this.FileHenkanPanel.Bounds = this.Kakiokosipanel.Bounds;
                this.SelectAreapanel.Bounds = new Rectangle(this.SelectAreapanel.Bounds.X, m_nSelecteY + nMoveY, this.SelectAreapanel.Bounds.Width, this.SelectAreapanel.Bounds.Height);
                this.Tabbasepanel.Bounds = new Rectangle(this.Tabbasepanel.Bounds.X, m_nTabY + nMoveY, this.Tabbasepanel.Bounds.Width, this.Tabbasepanel.Bounds.Height);
            }
        }

        private void MainWindow_Resize(object sender, EventArgs e)
        {
            // 隠れている枠はウィンドウのサイズ変更に追従しないので、表示している枠の位置とサイズに揃える
            Panel panel = WaveEditPanel.Visible ? WaveEditPanel : FileHenkanPanel.Visible ? FileHenkanPanel : Kakiokosipanel;
            this.Kakiokosipanel.Bounds = this.WaveEditPanel.Bounds = this.FileHenkanPanel.Bounds = panel.Bounds;
        }

        private void axVSTimeSliderEx1_DragStart(object sender, AxVSTimeSliderExLib._DVSTimeSliderExEvents_DragStartEvent e)
        {
            Debug.WriteLine("axVSTimeSliderEx1_DragStart");
            // Setting the flag stops axVSTimeSliderEx1_ZoomWindowChanged from restarting playback
            // while the thumb is being dragged.
            m_IsSliderDragging = true;
            _player.Pause();
        }

        private void axVSTimeSliderEx1_DragEnd(object sender, AxVSTimeSliderExLib._DVSTimeSliderExEvents_DragEndEvent e)
        {
            Debug.WriteLine("axVSTimeSliderEx1_DragEnd");
            // The flag is cleared before the position handler runs, so code that checks
            // m_IsSliderDragging no longer treats the slider as being dragged.
            m_IsSliderDragging = false;
            axVSTimeSliderEx1_PosChanged(this, null);
            // スライダドラッグによる再生位置移動では再生していない時以外は再生は自動で開始しない。
            // スライダドラッグ処理後に再生中状態だった場合は axVSTimeSliderEx1_PosChanged()のCanPlayRepeatPlayの呼び出しで再生再開される
        }

        /// <summary>
        /// Keeps the detail slider in step with the zoom window: its range becomes
        /// 0..ZoomWindowSize and its position is Pos minus ZoomWindowPos. For example, a start of
        /// 1500000 and Pos of 1600000 give 100000. Pos is expected to be at or after the window
        /// start, because the uint subtraction would otherwise wrap.
        /// </summary>
        private void axVSTimeSliderEx1_ZoomWindowChanged(object sender, System.EventArgs e)
        {
            axVSTimeSliderEx2.SetRange(0, axVSTimeSliderEx1.ZoomWindowSize);
            axVSTimeSliderEx2.Pos = axVSTimeSliderEx1.Pos - axVSTimeSliderEx1.ZoomWindowPos;
            updateItemIndexSlider();
            setZoomButtonEnabled();
            VoicePlayer player = this._player;
            // Playback resumes only when it is allowed (CanPlay), the player is not already
            // playing, play mode is on (m_bPlay) and no slider drag is in progress. The player
            // first receives the new window, position and full range.
            if (player.CanPlay)
            {
                bool canPlay = player.Status != VoicePlayer.PlayStatus.Play;
                if (canPlay && m_bPlay)
                {
                    player.SetZoomSliderInfo(axVSTimeSliderEx1.ZoomWindowPos, axVSTimeSliderEx1.ZoomWindowSize, axVSTimeSliderEx1.Pos, 3600000);
                    var curPos = axVSTimeSliderEx1.Pos;
                    Debug.WriteLine("axVSTimeSliderEx1_ZoomWindowChanged this->axVSTimeSliderEx1->Pos=" + curPos.ToString());
                    // A non-zero return from Play means failure, so the user is told and the
                    // file's status is set to ended.
                    if (!m_IsSliderDragging && player.Play(VoicePlayer.PlayAction.Continue) != 0)
                    {
                        showErrorMessage("再生することができませんでした。");
                        SetPlayFileStatus(player.CurSound.FileName, StatusType.EndStatus);
                    }
                }
            }
        }

        private void axVSTimeSliderEx1_ThumbFocused(object sender, AxVSTimeSliderExLib._DVSTimeSliderExEvents_ThumbFocusedEvent e)
        {
            // The control reports focus as the integer 1. The sender is passed on so the tooltip
            // follows whichever slider raised the event.
            bool bFocused = (e.lFocused == 1);
            setToolTipSliderPos(sender, bFocused);
        }
        
        /// <summary>
        /// Same as the main slider's drag start: playback pauses and the drag flag suppresses
        /// automatic resumption.
        /// </summary>
        private void axVSTimeSliderEx2_DragStart(object sender, AxVSTimeSliderExLib._DVSTimeSliderExEvents_DragStartEvent e)
        {
            Debug.WriteLine("axVSTimeSliderEx2_DragStart");
            _player.Pause();
            m_IsSliderDragging = true;
        }

        private void axVSTimeSliderEx2_DragEnd(object sender,AxVSTimeSliderExLib._DVSTimeSliderExEvents_DragEndEvent e)
        {
            Debug.WriteLine("aaxVSTimeSliderEx2_DragEnd");
            // After a drag on the detail slider, the main slider's position handler runs. The main
            // slider's Pos is expected to have been updated from axVSTimeSliderEx2_PosChanged.
            m_IsSliderDragging = false;
            axVSTimeSliderEx1_PosChanged(this, null);
        }

        /// <summary>
        /// Remembers which index mark is selected and its absolute position, so
        /// axVSTimeSliderEx2_IndexChanged can replace that entry when the mark moves. GetIndex
        /// gives a position relative to the zoom window, so ZoomWindowPos is added.
        /// </summary>
        private void axVSTimeSliderEx2_SelectIndexChanged(object sender,System.EventArgs e)
        {
            int newSelectedIndex = axVSTimeSliderEx2.SelectedIndex;
            m_selectedIndex = (uint)newSelectedIndex;
            axVSTimeSliderEx2.GetIndex(newSelectedIndex, ref this.m_selectedIndexPos, ref this.m_selectedIndexUserValue);
            m_selectedIndexPos = (uint)(axVSTimeSliderEx1.ZoomWindowPos + this.m_selectedIndexPos);
        }

        /// <summary>
        /// Records a changed index mark in the current file's IndexList at its absolute position.
        /// If the changed mark is the selected one, its old position is removed, so a move replaces
        /// the entry. For example, with a start of 1000000 and the selected mark moved from 20000
        /// to 30000, 1030000 is added and 1020000 is removed.
        /// </summary>
        private void axVSTimeSliderEx2_IndexChanged(object sender, AxVSTimeSliderExLib._DVSTimeSliderExEvents_IndexChangedEvent e)
        {
            uint nNewIndexPos = 0;
            uint nNewIndexUserValue = 0;
            axVSTimeSliderEx2.GetIndex(e.lIndex, ref nNewIndexPos, ref nNewIndexUserValue);
            nNewIndexPos = axVSTimeSliderEx1.ZoomWindowPos + nNewIndexPos;
            m_currentWaveFile.IndexList.Add(nNewIndexPos);
            if ((int)m_selectedIndex == e.lIndex)
            {
                m_currentWaveFile.IndexList.Remove(m_selectedIndexPos);
            }
        }
        
        /// <summary>
        /// Owner-draws the conversion tree nodes. The selected node gets a green background widened
        /// by 3 pixels on each side and white text, and other nodes get black text with no default
        /// drawing.
        /// </summary>
        private void FileHenkanTreeView_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            using (StringFormat drawFormat = new StringFormat())
            using (Font nodeFont = new Font("MS UI Gothic", 9))
            using (SolidBrush brush = new SolidBrush(Color.Black))
            {

                bool itIsSelected = false;

                // TextFormat
                drawFormat.Alignment = StringAlignment.Near;
                drawFormat.LineAlignment = StringAlignment.Center;
                drawFormat.FormatFlags = StringFormatFlags.FitBlackBox | StringFormatFlags.NoWrap;

                bool cnd1 = FileHenkanTreeView.SelectedNode == e.Node;
                bool isNodeNotEmpty = e.Bounds.Height != 0 && e.Bounds.Width != 0;
                // Nodes with zero height or width are skipped, because their bounds can still hold
                // an old rectangle and painting there would draw in the wrong place.
                if (cnd1 && isNodeNotEmpty) // 高さ幅が０の場合は矩形が保持されるため除外する
                {
                    // Draw a green selection
                    itIsSelected = true;
                    var rect = Rectangle.Inflate(e.Bounds, 3, 0);
                    Color color = Color.FromArgb(114, 179, 30);
                    e.Graphics.FillRectangle(new SolidBrush(color), rect);
                }
                else
                {
                    e.DrawDefault = false;
                }

                // Select when Focus
                brush.Color = Color.Black;
                if (itIsSelected)
                {
                    brush.Color = Color.White;
                }
                if (e.Bounds.Height != 0 && e.Bounds.Width != 0)// 高さ幅が０の場合は矩形が保持されるため除外する
                {
                    var rect = (RectangleF)Rectangle.Inflate(e.Bounds, 3, 0);
                    // Draw Node
                    e.Graphics.DrawString(e.Node.Text, nodeFont, brush, rect, drawFormat);
                }
            }
        }

        /// <summary>
        /// Child nodes are added between BeginUpdate and EndUpdate so the tree repaints once rather
        /// than for each node, with a wait cursor shown meanwhile.
        /// </summary>
        private void FileHenkanTreeView_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // We can turn off screen updating
            e.Node.TreeView.BeginUpdate();
            ExpandExplorerTreeNode(e.Node);  // リストを展開する
            e.Node.TreeView.EndUpdate();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Selects the node under the pointer and lists the audio files in that folder in the
        /// conversion list. Clicking empty space, or a hit test that throws, leaves the list
        /// unchanged.
        /// </summary>
        private void FileHenkanTreeView_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                FileHenkanTreeView.SelectedNode = FileHenkanTreeView.GetNodeAt(e.X, e.Y);
                if (FileHenkanTreeView.SelectedNode == null)
                {
                    return;
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine("FileHenkanTreeView_MouseDown e1->Message=" + ex.Message);
                return;
            }

            this.FileHenkanListView.Items.Clear();
            var tmpList = new ArrayList();
            // 選んだフォルダ以下のファイルを取得する
            var dirName = getFilePath(FileHenkanTreeView.SelectedNode) + "\\";
            // Only the folder itself is searched, not its subfolders. With a three-letter
            // extension, Directory.GetFiles also matches longer extensions that begin with it. If
            // listing fails, for example because the folder cannot be read, the error is only
            // logged and the list stays empty.
            try
            {
                tmpList.AddRange(Directory.GetFiles(dirName, "*.wav"));
                tmpList.AddRange(Directory.GetFiles(dirName, "*.wma"));
                tmpList.AddRange(Directory.GetFiles(dirName, "*.mp3"));
                this.setFileConvertView(tmpList);
            }
            catch (Exception ex)
            {
                Debug.WriteLine("FileHenkanTreeView_MouseDown e2->Message=" + ex.Message);
            }
        }

        /// <summary>
        /// Accepts only drags that carry a ListView's selected-item collection, as a copy. Any
        /// other data keeps the default effect, so the drop is refused.
        /// </summary>
        private void FileHenkanListView_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(System.Windows.Forms.ListView.SelectedListViewItemCollection)))
            {
                e.Effect = DragDropEffects.Copy;
            }
        }

        /// <summary>
        /// Converts the dragged files into the folder selected in the conversion tree. Each item's
        /// Name is used as the source path.
        /// </summary>
        private void FileHenkanListView_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(System.Windows.Forms.ListView.SelectedListViewItemCollection)))
            {
                if (FileHenkanTreeView.SelectedNode == null)
                {
                    MessageBox.Show(this, "出力先を選択して下さい。", @"メッセージ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // The application must be in the converting state before Execute starts.
                // Completion restores it through fileConvertPanel_OnFinishConvert, and the catch
                // block restores it when starting fails.
                _mainCtrl.SetAppStatus(enumSystemStateID.enum_SYSSTATE_FILE_CONVERT);     // ステータスを変換中（変換中）に遷移させる
                try
                {
                    var targetDir = getFilePath(FileHenkanTreeView.SelectedNode);
                    var listviews = (ListView.SelectedListViewItemCollection)e.Data.GetData(typeof(ListView.SelectedListViewItemCollection));
                    var targetlist = new List<string>();

                    foreach (ListViewItem e2 in listviews) { targetlist.Add(e2.Name); }

                    this.fileConvertPanel.Execute(targetDir, targetlist);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, "ファイル変換に失敗しました。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    this.setStatusAfterConvert();
                    Debug.WriteLine("!!!Error MainWindow::FileHenkanListView_DragEnter e->Message=" + ex.Message);
                }
            }
        }

        /// <summary>
        /// Invoke runs setStatusAfterConvert on the thread that owns the window and waits for it.
        /// This keeps the control updates valid even if the panel raises this event from another
        /// thread.
        /// </summary>
        private void fileConvertPanel_OnFinishConvert(object sender, EventArgs e)
        {
            Debug.WriteLine("変換処理が終了しました。");
            // 変換画面からメインに戻ってくるのでステータスを戻す
            Invoke(new MethodInvoker(this.setStatusAfterConvert));
        }

        /// <summary>
        /// Starts conversion of the files selected in the main file list. It needs both a selection
        /// and an output folder, and shows a message and stops if either is missing.
        /// </summary>
        private void fileConvertPanel_OnSetConvertObject(object sender, EventArgs e)
        {
            if (FileListView.SelectedItems.Count <= 0)
            {
                MessageBox.Show(this, "変換対象のファイルを選択して下さい。", @"メッセージ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (FileHenkanTreeView.SelectedNode == null)
            {
                MessageBox.Show(this, "出力先を選択して下さい。", @"メッセージ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            _mainCtrl.SetAppStatus(enumSystemStateID.enum_SYSSTATE_FILE_CONVERT);     // ステータスを変換中（変換中）に遷移させる
            try
            {
                var targetDir = getFilePath(FileHenkanTreeView.SelectedNode);
                var items = FileListView.SelectedItems;
                var targetlist = new List<string>();
                foreach (ListViewItem e2 in items) {targetlist.Add(e2.Name); }
                fileConvertPanel.Execute(targetDir, targetlist); 
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "ファイル変換に失敗しました。", "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                setStatusAfterConvert();
                Debug.WriteLine("!!!Error MainWindow::FileHenkanListView_DragEnter e->Message=" + ex.Message);
            }
        }

        /// <summary>
        /// Converts the detail slider's relative position to an absolute one. For example, a start
        /// of 1500000 and Ex2.Pos of 100000 give 1600000. The main slider is updated only when the
        /// value actually differs.
        /// </summary>
        private void axVSTimeSliderEx2_PosChanged(object sender, System.EventArgs e)
        {
            Debug.WriteLine("axVSTimeSliderEx2_PosChanged");
            uint newPos = (uint)(axVSTimeSliderEx1.ZoomWindowPos + axVSTimeSliderEx2.Pos);
            
            // スライダが変わるだけでaxVSTimeSliderEx1_PosChanged()が発火するので無限ループ防止
            if (axVSTimeSliderEx1.Pos!= newPos)
            {
                axVSTimeSliderEx1.Pos = (uint)(axVSTimeSliderEx2.Pos + axVSTimeSliderEx1.ZoomWindowPos);
                this.axVSTimeSliderEx1_PosChanged(this.axVSTimeSliderEx1, null);
            }
        }

        /// <summary>
        /// Each column's minimum width is stored in its Tag as an integer string, so the Tag must
        /// parse. A narrower width is cancelled and the width is held at that minimum.
        /// </summary>
        private void FileHenkanListView_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
        {
            int columnIndex = e.ColumnIndex;
            // 変更された列の最小幅を、定義されている最小幅以上とするように調整する
            int columnMainWidth = int.Parse(this.FileHenkanListView.Columns[columnIndex].Tag.ToString());

            if (e.NewWidth < columnMainWidth)
            {
                e.Cancel = true;
                e.NewWidth = columnMainWidth;
            }
        }

        private void FileHenkanListView_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            e.DrawText();
        }

        private void FileHenkanListView_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            // The system draws the header, so it keeps the standard look while the rest of the
            // list is owner-drawn.
            e.DrawDefault = true;
            e.DrawText();
        }

        /// <summary>
        /// Moves the playback position back by the stored rewind amount in milliseconds, without
        /// going before the zoom window's start. This handler does nothing when no file is
        /// selected.
        /// </summary>
        private void TimeSlider_Rewind(object sender, EventArgs e)
        {
            if (FileListView.SelectedItems.Count <= 0)
            {
                return;
            }

            int value = 0;

            Exception exp = null;

            try
            {
                value = int.Parse(m_RegMgr.RegistryRead(RegistryManager.Category.KeySettings, RegistryManager.Kind.Setting, RegistryManager.REG_KEY_SETTINGREW).ToString());
            }
            catch (Exception ex)
            {
                exp = ex;
                Debug.WriteLine("!!!Error TimeSlider_Rewind e->Message=" + exp.Message);
                // A missing or non-numeric setting falls back to 500 ms.
                value = 500;
            }

            //現在WAVEファイル情報取得
            PlayVoiceSound target = getCurrentSound();
            if (target == null)
            {
                MessageBox.Show("音声ファイルを選択して下さい。", "警告メッセージ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            
            //指定した秒数スライダ位置を移動する
            //1. 指定秒数分の位置を取得する
            int moveValue = (int)CommonSource.VoiceSoundUtil.ConvSecondToZoomRange(value / 1000.0, 3600000, target.SamplesPerSec, target.TotalTime);   //1000で割るのはm秒をs秒にする為

            //2. 移動した結果が再生範囲の最小値より小さい場合、最小値に制限する
            uint newPos;
            // Signed arithmetic lets a move past zero become negative instead of wrapping. For
            // example, Pos 1020000 with a move of 50000 gives 970000, which is not after a start
            // of 1000000, so the position becomes 1000000.
            int newPosTmp = (int)axVSTimeSliderEx1.Pos - moveValue;
            if((int)axVSTimeSliderEx1.ZoomWindowPos < newPosTmp)
            {
                newPos = (uint)(axVSTimeSliderEx1.Pos - moveValue);
            }
            else
            {
                newPos = axVSTimeSliderEx1.ZoomWindowPos;
            }

            //3. 位置を移動させる
            axVSTimeSliderEx1.Pos = newPos;

            // Setting Pos is followed by an explicit call to the position handler so the player
            // and the detail slider pick up the new position.
            axVSTimeSliderEx1_PosChanged(this, null);

            //再生、停止関連ボタン状態更新
            setSliderInfo();
        }

        /// <summary>
        /// Moves the playback position forward by the stored fast-forward amount, without going
        /// past the end of the zoom window. This handler does nothing when no file is selected.
        /// </summary>
        private void TimeSlider_FastForward(object sender, EventArgs e)
        {
            if (FileListView.SelectedItems.Count <= 0)
            {
                return;
            }

            int value = 0;

            Exception exp = null;

            //早送り量(ms単位で指定)	既定値1000
            try
            {
                value = int.Parse(m_RegMgr.RegistryRead(RegistryManager.Category.KeySettings, RegistryManager.Kind.Setting, RegistryManager.REG_KEY_SETTINGFAST).ToString());
            }
            catch (Exception ex)
            {
                exp = ex;
                Debug.WriteLine("!!!Error TimeSlider_FastForward e->Message=" + exp.Message);
                // A missing or non-numeric setting falls back to 1000 ms.
                value = 1000;
            }

            //現在WAVEファイル情報取得
            PlayVoiceSound target = getCurrentSound();
            if (target == null)
            {
                MessageBox.Show("音声ファイルを選択して下さい。", "警告メッセージ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            //指定した秒数スライダ位置を移動する
            //1. 指定秒数分の位置を取得する
            int moveValue = (int)CommonSource.VoiceSoundUtil.ConvSecondToZoomRange(value / 1000.0, 3600000, target.SamplesPerSec, target.TotalTime);   //1000で割るのはm秒をs秒にする為
            //2. 移動した結果が再生範囲の最大値より大きい場合、最大値に制限する
            uint newPos;
            // The upper limit is the window's end, start plus size. Pos + moveValue adds a uint to
            // an int, which C# evaluates as long, so the comparison does not overflow. For
            // example, with a start of 1000000, size 500000 and Pos 1480000, a move of 40000 is
            // capped at 1500000.
            uint maxVale = axVSTimeSliderEx1.ZoomWindowPos + axVSTimeSliderEx1.ZoomWindowSize;
            if (axVSTimeSliderEx1.Pos + moveValue < maxVale)
            {
                newPos = (uint)(axVSTimeSliderEx1.Pos + moveValue);
            }
            else
            {
                newPos = maxVale;
            }
            //3. 位置を移動させる
            axVSTimeSliderEx1.Pos = newPos;

            // As with rewind, the position handler is called directly after Pos is set so playback
            // follows the jump.
            axVSTimeSliderEx1_PosChanged(this, null);

            //再生、停止関連ボタン状態更新
            setSliderInfo();
        }
    }
}
