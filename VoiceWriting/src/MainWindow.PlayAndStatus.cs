/*
 * Handles playback, the position sliders, counter entry, drag-and-drop copying into the folder
 * tree, filling the file list and state-driven enabling of menus and controls for the main form.
 * Play, pause and moves between files go through _player, and m_bPlay keeps whether playback is
 * wanted so that moving to another file or changing the slider position can resume it.
 * refreshPlayInfo feeds player progress back into both sliders, the counter and the play button.
 * axVSTimeSliderEx1 positions use a fixed 0–3,600,000 scale, and axVSTimeSliderEx2 shows the same
 * position as an offset from the zoom window start.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CommonSource;
using CommonControl;

namespace VoiceWriting
{
	public partial class MainWindow : System.Windows.Forms.Form
	{
		#region 再生
		/// <summary>
		/// 再生・一時停止ボタン押下時の処理
		/// ボタンの押下状態に合わせて、選択ファイルを再生または一時停止する
		/// </summary>
		private void PlayImageButton_Click(object sender, EventArgs e)
		{
			// キー操作では押下状態を切り替え、ダブルクリックでは再生する
			if (sender is CKeyActionManager)
			{
				// A key action toggles the play state and a file-list double-click always asks for
				// play; for any other sender the current Checked value is taken as the request.
				PlayImageButton.Checked = !PlayImageButton.Checked;
			}
			else if (sender == FileListView)
			{
				PlayImageButton.Checked = true;
			}

			// 再生するファイルがない
			if (FileListView.SelectedItems.Count <= 0)
			{
				// With nothing selected, the button is released and nothing plays.
				PlayImageButton.Checked = false;
				return;
			}

			if (!PlayImageButton.Checked)
			{
				// 一時停止
				m_bPlay = false;
				_player.Pause();
				// 一時停止操作時に自動実行（巻き戻し）。未保存ならキー設定画面の表示どおりオン
				object autoExecute = m_RegMgr.RegistryRead(RegistryManager.Category.KeySettings, RegistryManager.Kind.Setting, RegistryManager.REG_KEY_SETTINGAUTOEXECUTE);
				// A missing value, from a setting never saved, counts as on; a stored value must
				// parse as True or False.
				if (autoExecute == null || bool.Parse(autoExecute.ToString()))
				{
					TimeSlider_Rewind(this, e);
				}
				SetPlayFileStatus(m_strPlayFilePath, StatusType.Play);
				setPrevNextButtonEnabled();
				return;
			}

			int ret;
			// Resuming from a pause first hands the player the zoom window and the slider position
			// on the 3,600,000 scale, so a slider moved during the pause takes effect.
			if (_player.Status == VoicePlayer.PlayStatus.Pause)
			{
				// 一時停止中なら、スライダーの位置から再開する
				_player.SetZoomSliderInfo(axVSTimeSliderEx1.ZoomWindowPos, axVSTimeSliderEx1.ZoomWindowSize, axVSTimeSliderEx1.Pos, 3600000);
				ret = _player.Play(VoicePlayer.PlayAction.Continue);
			}
			else
			{
				// ret starts at -1 so that an empty play list, where every selected file failed to
				// load, is reported as a playback error.
				ret = -1;
				if (0 < setPlayList())
				{
					_player.SetZoomSliderInfo(axVSTimeSliderEx1.ZoomWindowPos, axVSTimeSliderEx1.ZoomWindowSize, axVSTimeSliderEx1.Pos, 3600000);
					ret = _player.Play(VoicePlayer.PlayAction.Play);
				}
			}

			if (ret != 0)
			{
				PlayImageButton.Checked = false;
				m_bPlay = false;
				showErrorMessage("再生することができませんでした。");
				return;
			}
			m_bPlay = true;
			SetPlayFileStatus(_player.CurSound.FileName, StatusType.Play);
			setPrevNextButtonEnabled();
		}

		/// <summary>
		/// 選択ファイルの再生リストを作り、ファイルがあればプレーヤーに渡す
		/// </summary>
		/// <returns>再生リストのファイル数</returns>
		private int setPlayList()
		{
			PlayVoiceList playList = new PlayVoiceList();
			foreach (ListViewItem item in FileListView.SelectedItems)
			{
				try
				{
					// item.Name holds the file's full path, as set in SetFileListView; files that
					// fail to load are left out of the list.
					playList.Add(new PlayVoiceSound(this.Handle, item.Name));
				}
				catch (Exception ex)
				{
					Debug.WriteLine("!!!Error MainWindow::setPlayList e->Message=" + ex.Message);
				}
			}
			if (0 < playList.Count())
			{
				// The player's list is replaced only when at least one file loaded, and the
				// returned count can be smaller than the selection.
				_player.SetProperty(this, playList);
			}
			return playList.Count();
		}

		/// <summary>
		/// 次のファイルへボタン押下時の処理
		/// </summary>
		private void NextImageButton_Click(object sender, EventArgs e)
		{
			moveToFile(true);
		}

		/// <summary>
		/// 前のファイルへボタン押下時の処理
		/// </summary>
		private void BackImageButton_Click(object sender, EventArgs e)
		{
			moveToFile(false);
		}

		/// <summary>
		/// 複数選択の再生中は再生リストの前後へ、それ以外は選択を前後のファイルへ移す
		/// </summary>
		private void moveToFile(bool next)
		{
			if (FileListView.SelectedItems.Count <= 0)
			{
				return;
			}
			// With several files selected, the selection stays as it is and the player steps
			// within its own list, only while playing and only if a neighbour exists.
			if (1 < FileListView.SelectedItems.Count)
			{
				if (_player.Status == VoicePlayer.PlayStatus.Play && (next ? _player.HasNext : _player.HasPrev))
				{
					_player.Play(next ? VoicePlayer.PlayAction.Next : VoicePlayer.PlayAction.Prev);
				}
			}
			else if (1 < FileListView.Items.Count)
			{
				// 再生中なら移動先のファイルを続けて再生する
				bool wasPlaying = m_bPlay;
				m_bPlay = false;
				// With one file selected, the player is reset and the selection moves. If playback
				// was on, the play handler is called with the button already checked and the form
				// as sender, which takes the request-to-play path for the newly selected file.
				_player.Reset();
				MovingSelectedItem(next);
				if (wasPlaying)
				{
					PlayImageButton.Checked = true;
					PlayImageButton_Click(this, null);
				}
			}
			// Buttons are refreshed even when nothing moved, for example when the list has only
			// one item.
			setPrevNextButtonEnabled();
		}

		/// <summary>
		/// 再生情報の更新を行う（カウンター、レベルメーター、スライダー、再生ボタン）
		/// </summary>
		private void refreshPlayInfo(PlayInfoEventArgs e)
		{
			if (e.IsFinishPlay)
			{
				// 再生終了：再生範囲の先頭に戻す
				m_bPlay = false;
				PlayImageButton.Checked = false;
				// On finish, the main slider returns to the start of the zoom window, and the zoom
				// slider, which counts from that start, returns to 0.
				axVSTimeSliderEx1.Pos = axVSTimeSliderEx1.ZoomWindowPos;
				axVSTimeSliderEx2.Pos = 0;
				setCounterInfo(null, VoiceSoundUtil.ConvZoomPosToCurrentTime(axVSTimeSliderEx1.ZoomWindowPos, 3600000, e.SamplesPerSec, e.TotalTime), VoiceSoundUtil.GetPlayCounterText(e.SamplesPerSec, e.TotalTime), 0);
				SetPlayFileStatus(e.FileName, StatusType.EndStatus);
				setPrevNextButtonEnabled();
				// 再生・一時停止メニューを停止した状態にする
				setStatusToUpperPanel();
				if (!string.IsNullOrEmpty(e.ErrorMessage))
				{
					showErrorMessage(e.ErrorMessage);
				}
				return;
			}

			// 一時停止の前に取った再生位置が後から届いても使わない
			if (_player.Status == VoicePlayer.PlayStatus.Pause)
			{
				return;
			}

			// ドラッグ中はスライダーを動かさない
			if (!m_IsSliderDragging && 0 < e.TotalTime)
			{
				// Position is scaled to the slider's fixed range: 240,000 of 960,000 samples gives
				// 0.25 × 3,600,000 = 900,000. The TotalTime check keeps a zero-length sound from
				// producing a non-finite value.
				axVSTimeSliderEx1.Pos = (uint)((double)e.CurrentTime / (double)e.TotalTime * 3600000);
				// The zoom slider is updated only when the position is at or after the window
				// start, since a uint subtraction below it would wrap to a huge value.
				if (axVSTimeSliderEx1.ZoomWindowPos <= axVSTimeSliderEx1.Pos)
				{
					axVSTimeSliderEx2.Pos = axVSTimeSliderEx1.Pos - axVSTimeSliderEx1.ZoomWindowPos;
				}
			}
			// The level shown is the sound level converted to dB and truncated to an int.
			setCounterInfo(Path.GetFileName(e.FileName),
				VoiceSoundUtil.GetPlayCounterText(e.SamplesPerSec, e.CurrentTime),
				VoiceSoundUtil.GetPlayCounterText(e.SamplesPerSec, e.TotalTime),
				(int)VoiceSoundUtil.ConvSoundLvTodB(e.SoundLevel));
			// 再生ボタンはプレイヤーの状態に合わせる
			PlayImageButton.Checked = (_player.Status == VoicePlayer.PlayStatus.Play);
		}
		#endregion

		#region スライダー
		/// <summary>
		/// 全体表示部の再生位置が変わった時の処理
		/// 編集部のスライダー、カウンターを合わせ、再生中なら新しい位置から再生する
		/// </summary>
		private void axVSTimeSliderEx1_PosChanged(object sender, EventArgs e)
		{
			uint pos = axVSTimeSliderEx1.Pos;
			// This is the same window-start check as in refreshPlayInfo, guarding the uint
			// subtraction.
			if (axVSTimeSliderEx1.ZoomWindowPos <= pos)
			{
				axVSTimeSliderEx2.Pos = pos - axVSTimeSliderEx1.ZoomWindowPos;
			}

			PlayVoiceSound sound = getCurrentSound();
			if (sound != null)
			{
				// The counter is computed from the slider position, so it follows drags and the
				// counter dialog too; the level indicator keeps its current value.
				setCounterInfo(null, VoiceSoundUtil.ConvZoomPosToCurrentTime(pos, 3600000, sound.SamplesPerSec, sound.TotalTime),
					VoiceSoundUtil.GetPlayCounterText(sound.SamplesPerSec, sound.TotalTime), (int)levelIndicator1.Value);
			}

			// 再生中（ドラッグで一時停止中を含む）なら、新しい位置から再生する
			if (m_bPlay && !m_IsSliderDragging)
			{
				_player.SetZoomSliderInfo(axVSTimeSliderEx1.ZoomWindowPos, axVSTimeSliderEx1.ZoomWindowSize, pos, 3600000);
				// m_bPlay, not the player status, decides whether to resume; a player that is
				// already playing only receives the new position info.
				if (_player.Status != VoicePlayer.PlayStatus.Play && _player.Play(VoicePlayer.PlayAction.Continue) != 0)
				{
					m_bPlay = false;
					PlayImageButton.Checked = false;
					showErrorMessage("再生することができませんでした。");
				}
			}
			setSliderInfo();
		}

		/// <summary>
		/// カウンター指定メニュー選択時の処理
		/// 入力された時間に再生位置を移動する
		/// </summary>
		private void CounterSetMenuItem_Click(object sender, EventArgs e)
		{
			PlayVoiceSound sound = getCurrentSound();
			if (FileListView.SelectedItems.Count <= 0 || sound == null)
			{
				MessageBox.Show("音声ファイルを選択して下さい。", "警告メッセージ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			string curText = VoiceSoundUtil.ConvZoomPosToCurrentTime(axVSTimeSliderEx1.Pos, 3600000, sound.SamplesPerSec, sound.TotalTime);
			string totalText = VoiceSoundUtil.GetPlayCounterText(sound.SamplesPerSec, sound.TotalTime);
			using (Form dlg = new Form())
			{
				TimeUpDown timeUpDown = new TimeUpDown();
				Button btnOK = new Button();
				Button btnCancel = new Button();
				dlg.Text = "カウンター指定";
				dlg.FormBorderStyle = FormBorderStyle.FixedDialog;
				dlg.StartPosition = FormStartPosition.CenterParent;
				dlg.MinimizeBox = false;
				dlg.MaximizeBox = false;
				dlg.ShowInTaskbar = false;
				// Dialog width follows the time control with a 170-pixel minimum plus two 12-pixel
				// margins; a 120-pixel control gives a client width of 194.
				dlg.ClientSize = new Size(Math.Max(timeUpDown.Width, 170) + 24, timeUpDown.Height + 56);
				timeUpDown.Name = "timeUpDown";
				timeUpDown.Location = new Point(12, 12);
				// 範囲は 0 から総再生時間まで（範囲外の入力は TimeUpDown が元に戻す）
				timeUpDown.SetCounterText(curText, "00:00:00", totalText);
				btnOK.Text = "OK";
				btnOK.DialogResult = DialogResult.OK;
				btnOK.Location = new Point(12, timeUpDown.Bottom + 12);
				btnCancel.Text = "キャンセル";
				btnCancel.DialogResult = DialogResult.Cancel;
				btnCancel.Location = new Point(btnOK.Right + 6, btnOK.Top);
				dlg.Controls.AddRange(new Control[] { timeUpDown, btnOK, btnCancel });
				dlg.AcceptButton = btnOK;
				dlg.CancelButton = btnCancel;
				if (dlg.ShowDialog(this) != DialogResult.OK)
				{
					return;
				}

				// The entered time, converted to the slider scale, is capped at 3,600,000.
				uint pos = Math.Min(VoiceSoundUtil.ConvertCounterText2Value(sound.SamplesPerSec, 3600000, sound.TotalTime, timeUpDown.CounterText), 3600000);
				// 再生範囲の外なら、再生範囲をその位置へ移す
				if (pos < axVSTimeSliderEx1.ZoomWindowPos || axVSTimeSliderEx1.ZoomWindowPos + axVSTimeSliderEx1.ZoomWindowSize < pos)
				{
					// The window start moves to the new position but no further than one full
					// window before the end: with a window of 600,000, a position of 3,500,000
					// gives a start of 3,000,000.
					axVSTimeSliderEx1.ZoomWindowPos = Math.Min(pos, 3600000 - axVSTimeSliderEx1.ZoomWindowSize);
					axVSTimeSliderEx1.Pos = pos;
					// The zoom and position handlers are called directly after the values are set,
					// with null EventArgs.
					axVSTimeSliderEx1_ZoomWindowChanged(this, null);
				}
				axVSTimeSliderEx1.Pos = pos;
				axVSTimeSliderEx1_PosChanged(this, null);
			}
		}
		#endregion

		#region 録音
		/// <summary>
		/// 録音設定メニュー選択時の処理（録音機能は停止中）
		/// </summary>
		private void RecSetMenuItem_Click(object sender, EventArgs e)
		{
		}
		#endregion

		#region フォルダツリー・ファイルリスト
		/// <summary>
		/// ドラッグ中のファイルがフォルダツリー上を移動する時の処理
		/// </summary>
		private void FolderTreeView_DragOver(object sender, DragEventArgs e)
		{
			// Only ListView selections dragged as a SelectedListViewItemCollection are accepted;
			// any other drag data shows no-drop.
			if (!e.Data.GetDataPresent(typeof(ListView.SelectedListViewItemCollection)))
			{
				e.Effect = DragDropEffects.None;
				return;
			}
			// カーソル下のフォルダを選択表示にする（ドライブ・現在のフォルダには落とせない）
			TreeNode node = FolderTreeView.GetNodeAt(FolderTreeView.PointToClient(new Point(e.X, e.Y)));
			if (node != null && node.Tag is DirectoryInfo && node != m_selectedNode)
			{
				// Selecting the hovered node serves as the drop highlight; the finally block in
				// DragDrop puts the previous selection back.
				FolderTreeView.SelectedNode = node;
				e.Effect = DragDropEffects.Copy;
			}
			else
			{
				e.Effect = DragDropEffects.None;
			}
		}

		/// <summary>
		/// ファイルリストからドラッグしたファイルをフォルダにドロップした時の処理
		/// コピーして貼り付けたのと同じに、ファイルをフォルダへコピーする
		/// </summary>
		private void FolderTreeView_DragDrop(object sender, DragEventArgs e)
		{
			TreeNode node = FolderTreeView.GetNodeAt(FolderTreeView.PointToClient(new Point(e.X, e.Y)));
			ListView.SelectedListViewItemCollection items = e.Data.GetData(typeof(ListView.SelectedListViewItemCollection)) as ListView.SelectedListViewItemCollection;
			try
			{
				// The checks are repeated at the drop point, since the node under the cursor may
				// differ from the one in the last DragOver.
				if (node == null || items == null || !(node.Tag is DirectoryInfo) || node == m_selectedNode)
				{
					return;
				}
				CopyFiles copyFiles = new CopyFiles(this.Handle, CopyFiles.CopyMode.COPY);
				string destinationFolderPath = getFilePath(node);
				foreach (ListViewItem item in items)
				{
					copyFiles.Sources.Add(item.Name);
					// Each file keeps its own name in the target folder, and sources and
					// destinations are paired by index.
					copyFiles.Destinations.Add(Path.Combine(destinationFolderPath, Path.GetFileName(item.Name)));
				}
				if (copyFiles.Do())
				{
					// The operation is recorded only when the copy succeeded.
					setLastOperation(copyFiles);
				}
			}
			finally
			{
				// ドラッグ終了：元のフォルダの選択に戻す
				m_IsDraging = false;
				// This cleanup runs on every exit, including the early return for an invalid
				// target.
				if (m_selectedNode != null)
				{
					FolderTreeView.SelectedNode = m_selectedNode;
				}
				RefreshListContexstMenu();
				RefreshTreeContexstMenu();
			}
		}

		/// <summary>
		/// ツリーノードにアイコンとツールチップを設定する
		/// </summary>
		/// <param name="node">ドライブまたはフォルダのノード</param>
		/// <param name="text">ドライブ名またはフォルダのフルパス</param>
		private void SetNodeInfo(TreeNode node, string text)
		{
			node.ToolTipText = text;
			// The tooltip is set even for a node not yet in a tree; the icon needs the tree's
			// ImageList.
			if (node.TreeView == null)
			{
				return;
			}
			ImageList imageList = node.TreeView.ImageList;
			// The folder icon is added on first use, so index 0 is the folder image for every
			// node.
			if (imageList.Images.Count == 0)
			{
				imageList.Images.Add(AppResources.GetInstance().GetResouceImage("folder"));
			}
			node.ImageIndex = 0;
			node.SelectedImageIndex = 0;
		}

		/// <summary>
		/// ファイルの一覧をファイルリストに表示し、ステータスバーを更新する
		/// </summary>
		/// <param name="files">ファイルのフルパスの一覧</param>
		private void SetFileListView(ArrayList files)
		{
			// Totals are cleared before the list is built; items are appended to the list as it
			// stands.
			m_TotalSize = 0;
			m_TotalTime = 0;
			foreach (string file in files)
			{
				PlayVoiceSound sound;
				try
				{
					sound = new PlayVoiceSound(this.Handle, file);
				}
				catch (Exception ex)
				{
					// 読めないファイルは表示しない
					Debug.WriteLine("!!!Error MainWindow::SetFileListView " + file + " e->Message=" + ex.Message);
					// Files that cannot be opened as sounds are skipped, so the list can show
					// fewer files than were given.
					continue;
				}
				// インデックスマークの有無を WAV ファイルから読む
				WaveFile waveFile = null;
				// The extension compare ignores case through ToUpper; for any other format
				// waveFile stays null when the columns are filled.
				if (0 == Path.GetExtension(file).ToUpper().CompareTo(".WAV"))
				{
					WaveFileInfoMan waveFileInfo = new WaveFileInfoMan();
					waveFileInfo.SetWaveFile(file, false);
					waveFile = new WaveFile();
					waveFile.SetIndex(waveFileInfo.IndexList);
				}
				ListViewItem item = new ListViewItem();
				item.Name = file;
				for (int i = 0; i < FileListView.Columns.Count; i++)
				{
					// Each column's Tag holds an int that selects the value to show; the first
					// column fills the item text and the rest are added as subitems in column
					// order.
					string text = GetItemString((int)FileListView.Columns[i].Tag, sound, waveFile);
					if (i == 0)
					{
						item.Text = text;
					}
					else
					{
						item.SubItems.Add(text);
					}
				}
				FileListView.Items.Add(item);
			}

			// ステータスバー
			try
			{
				DriveInfo drive = new DriveInfo(m_StrFullPath);
				// Free space is shown in whole megabytes: 5,368,709,120 bytes give "5,120 MB". If
				// the drive cannot be read, the previous text stays.
				tssFreeSpaceText.Text = (drive.AvailableFreeSpace / 1024 / 1024).ToString("#,##0") + " MB";
			}
			catch (Exception ex)
			{
				Debug.WriteLine("!!!Error MainWindow::SetFileListView e->Message=" + ex.Message);
			}
			tssFileCountText.Text = FileListView.Items.Count.ToString() + " ファイル";
			// Passing 1 sample per second makes m_TotalTime count as seconds: 3,725 gives
			// "01:02:05".
			tssTotalTimeText.Text = VoiceSoundUtil.GetPlayCounterText(1, m_TotalTime);
			tssTotalSizeText.Text = (m_TotalSize / 1024).ToString("#,##0") + " KB";
		}

		/// <summary>
		/// 画面で使用するフォント名を取得する
		/// </summary>
		private void GetFontName(ref string fontName)
		{
			fontName = this.Font.Name;
		}
		#endregion

		#region 状態ごとのコントロール制御
		/// <summary>
		/// ファイルが選択されている状態か
		/// </summary>
		private static bool isFileSelectedStatus(enumSystemStateID id)
		{
			// Only the listed folder and drive states count as no selection; every other id, file
			// conversion included, returns true, so callers test for conversion separately.
			switch (id)
			{
				case enumSystemStateID.Normal:
				case enumSystemStateID.MainWindow:
				case enumSystemStateID.ChangeDirectory:
				case enumSystemStateID.FolderSelected:
				case enumSystemStateID.stid_sys_dir_noselect_file:
				case enumSystemStateID.stid_sys_drive_no_select:
					return false;
			}
			return true;
		}

		/// <summary>
		/// メインメニューの状態
		/// </summary>
		private void setStatusMainMenuItem(enumSystemStateID id)
		{
			bool converting = (id == enumSystemStateID.enum_SYSSTATE_FILE_CONVERT);
			enumControlStateID fileStatus = (isFileSelectedStatus(id) && !converting) ? enumControlStateID.Enable : enumControlStateID.Disable;
			bool playing = (_player.Status == VoicePlayer.PlayStatus.Play);
			// Play is offered only with a file selected, no conversion running and nothing
			// playing; Pause depends on playback alone, whatever the state id.
			setToolStripMenuStatus((fileStatus == enumControlStateID.Enable && !playing) ? enumControlStateID.Enable : enumControlStateID.Disable, PlayMenuItem);
			setToolStripMenuStatus(playing ? enumControlStateID.Enable : enumControlStateID.Disable, PauseMenuItem);
			setToolStripMenuStatus(fileStatus, CounterCopyMenuItem);
			setToolStripMenuStatus(fileStatus, CounterSetMenuItem);
			setToolStripMenuStatus(fileStatus, FiledDelMenuItem);
			setToolStripMenuStatus(fileStatus, ChgFileNameMenuItem);
		}

		/// <summary>
		/// コンテキストメニューの状態（変換中はファイル・フォルダの操作を止める）
		/// </summary>
		private void setStatusContextMenuItem(enumSystemStateID id)
		{
			// For any other id these items are left as they are.
			if (id == enumSystemStateID.enum_SYSSTATE_FILE_CONVERT)
			{
				setToolStripMenuStatus(enumControlStateID.Disable, FileCutToolStripMenuItem);
				setToolStripMenuStatus(enumControlStateID.Disable, FileDelToolStripMenuItem);
				setToolStripMenuStatus(enumControlStateID.Disable, FileRenameToolStripMenuItem);
				setToolStripMenuStatus(enumControlStateID.Disable, FolderCutToolStripMenuItem);
				setToolStripMenuStatus(enumControlStateID.Disable, FolderDeleteToolStripMenuItem);
				setToolStripMenuStatus(enumControlStateID.Disable, FolderRenameToolStripMenuItem);
			}
		}

		/// <summary>
		/// 操作パネル（再生・前後・インデックスボタン）の状態
		/// </summary>
		private void setStatusMainWindow(enumSystemStateID id)
		{
			bool converting = (id == enumSystemStateID.enum_SYSSTATE_FILE_CONVERT);
			setControlStatus((isFileSelectedStatus(id) && !converting) ? enumControlStateID.Enable : enumControlStateID.Disable, PlayImageButton);
			// During conversion the play button is disabled, but prev and next are still computed
			// from the selection.
			if (isFileSelectedStatus(id))
			{
				setPrevNextButtonEnabled();
			}
			else
			{
				// フォルダーの選択時は前後のファイルがない
				setControlStatus(enumControlStateID.Disable, BackImageButton);
				setControlStatus(enumControlStateID.Disable, NextImageButton);
				setToolStripMenuStatus(enumControlStateID.Disable, PrevFileMenuItem);
				setToolStripMenuStatus(enumControlStateID.Disable, NextFileMenuItem);
			}
			setSpeakerButtonEnabled(IndeximageButton);
			setSpeakerButtonEnabled(IndexDelimageButton);
			setSpeakerButtonEnabled(IndeximageButtonSkip);

			// This is called after the buttons are set, since the mini-player info reads their
			// Enabled values.
			setSelectedFileInfo();
		}

		/// <summary>
		/// ミニプレーヤーに選択ファイルの情報を渡す
		/// </summary>
		private void setSelectedFileInfo()
		{
			SelectedFileInfo info = new SelectedFileInfo();
			info.FileName = FileNameLabel.Text;
			info.TimeCounterText = TimeLabel.Text;
			info.PrevButtonEnabled = BackImageButton.Enabled;
			// Play state comes from the player, not from the button's Checked value.
			info.PlayButtonChecked = (_player.Status == VoicePlayer.PlayStatus.Play);
			info.NextButtonEnabled = NextImageButton.Enabled;
			_mainCtrl.SetSelectedFileInfo(info);
		}

		/// <summary>
		/// 中段のスライダーと拡大・縮小ボタンの状態
		/// </summary>
		private void setStatusMiddleSliderPanel(enumSystemStateID id)
		{
			bool selected = isFileSelectedStatus(id);
			// The real sliders and their placeholder controls always get opposite states, so the
			// placeholders stand in whenever no file is selected.
			setControlStatus(selected ? enumControlStateID.Enable : enumControlStateID.Invisible, axVSTimeSliderEx1);
			setControlStatus(selected ? enumControlStateID.Enable : enumControlStateID.Invisible, axVSTimeSliderEx2);
			setControlStatus(selected ? enumControlStateID.Invisible : enumControlStateID.Enable, disabledMiddleSlider);
			setControlStatus(selected ? enumControlStateID.Invisible : enumControlStateID.Enable, disabledScribeSlider);
			if (selected)
			{
				setZoomButtonEnabled();
			}
			else
			{
				setControlStatus(enumControlStateID.Disable, ExpansimageButton);
				setControlStatus(enumControlStateID.Disable, ReductionimageButton);
				setControlStatus(enumControlStateID.Disable, AllSelectimageButton);
			}
		}

		/// <summary>
		/// 書き起こし画面の状態（カウンター貼り付けは音声ファイル選択時のみ）
		/// </summary>
		private void setStatusScribeWindow(enumSystemStateID id)
		{
			// Since isFileSelectedStatus is true during conversion, pasting stays enabled then.
			setToolStripMenuStatus(isFileSelectedStatus(id) ? enumControlStateID.Enable : enumControlStateID.Disable, MemoCounterPasteToolStripMenuItem);
		}

		/// <summary>
		/// ファイル変換画面の状態（変換中は出力先を変えられない）
		/// </summary>
		private void setStatusFileConvertWindow(enumSystemStateID id)
		{
			setControlStatus(id == enumSystemStateID.enum_SYSSTATE_FILE_CONVERT ? enumControlStateID.Disable : enumControlStateID.Enable, FileHenkanTreeView);
		}
		#endregion
	}
}
