/*
 * Keeps the main window's layout and player settings in the registry through m_RegMgr. It switches
 * the lower area between three panels and expands or shrinks the window. It binds keyboard-manager
 * events to the form's handlers, and it enables or disables buttons and menu items based on list
 * selection, player state and slider zoom. It also shows counter and message-box output and builds
 * and refreshes the drive tree of the folder explorer. The panel switches, OpenPanel and
 * ClosePanel share m_bShortWnd and m_height, and each of them ends by calling setStatusTabPanel.
 * That method reads panel visibility, so visibility must be set before it runs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Timers;
using System.Windows.Forms;
using System.Diagnostics;

namespace VoiceWriting
{
	public partial class MainWindow : System.Windows.Forms.Form
	{
		#region シチュエーションごとのボタンのEnable/Disable切り替え処理

		/// <summary>
		/// 現在表示しているパネルの情報を保存する
		/// </summary>
		private void saveCurrentSettings()
		{
			// bRet is overwritten by every write, so a failed write is only logged and the method
			// goes on to save the remaining values.
			bool bRet = true;

			// ウインドウ幅
			int width = Width;
			// Every value is written as a string, so an int width of 800 is stored as "800".
			bRet = m_RegMgr.RegistryWrite(CommonSource.RegistryManager.Category.Window,
												CommonSource.RegistryManager.Kind.Setting,
												CommonSource.RegistryManager.REG_NAME_WINDOW_WIDTH,
												width.ToString());
			if (!bRet)
			{
				Debug.WriteLine("!!!Error saveCurrentSettings() failed. " + CommonSource.RegistryManager.REG_NAME_WINDOW_WIDTH);
			}

			// ウインドウ高さ
			int height = Height;
			bRet = m_RegMgr.RegistryWrite(CommonSource.RegistryManager.Category.Window,
												CommonSource.RegistryManager.Kind.Setting,
												CommonSource.RegistryManager.REG_NAME_WINDOW_HEIGHT,
												height.ToString());
			if (!bRet)
			{
				Debug.WriteLine("!!!Error saveCurrentSettings() failed. " + CommonSource.RegistryManager.REG_NAME_WINDOW_HEIGHT);
			}

			// ファイル操作パネル高さ
			int filePanelHeight = FileSelectpanel.Height;
			bRet = m_RegMgr.RegistryWrite(CommonSource.RegistryManager.Category.Window,
												CommonSource.RegistryManager.Kind.Setting,
												CommonSource.RegistryManager.REG_NAME_WINDOW_FILEAREA_HEIGHT,
												filePanelHeight.ToString());
			if (!bRet)
			{
				Debug.WriteLine("!!!Error saveCurrentSettings() failed. " + CommonSource.RegistryManager.REG_NAME_WINDOW_FILEAREA_HEIGHT);
			}

			// 書き起こしパネル高さ
			int tapePanelHeight = Kakiokosipanel.Height;
			// ClosePanel shrinks the window by this panel's height, so this saved value affects
			// how far the window collapses.
			bRet = m_RegMgr.RegistryWrite(CommonSource.RegistryManager.Category.Window,
												CommonSource.RegistryManager.Kind.Setting,
												CommonSource.RegistryManager.REG_NAME_WINDOW_SCRIBEAREA_HEIGHT,
												tapePanelHeight.ToString());
			if (!bRet)
			{
				Debug.WriteLine("!!!Error saveCurrentSettings() failed. " + CommonSource.RegistryManager.REG_NAME_WINDOW_SCRIBEAREA_HEIGHT);
			}

			// 短縮表示ON/OFF
			bool bIsShortMode = OpenPanelImageButton.Visible;
			// Short mode is not read from m_bShortWnd but from OpenPanelImageButton.Visible, which
			// ClosePanel sets true and OpenPanel sets false, so the two stay in step.
			bRet = m_RegMgr.RegistryWrite(CommonSource.RegistryManager.Category.Window,
												CommonSource.RegistryManager.Kind.Setting,
												CommonSource.RegistryManager.REG_NAME_WINDOW_IS_SHORT,
												bIsShortMode.ToString());
			if (!bRet)
			{
				Debug.WriteLine("!!!Error saveCurrentSettings() failed. " + CommonSource.RegistryManager.REG_NAME_WINDOW_IS_SHORT);
			}

			// ボリューム
			long volume = volumeSlider.Value;
			// The slider value is widened to long before it is formatted.
			bRet = m_RegMgr.RegistryWrite(CommonSource.RegistryManager.Category.Other,
												CommonSource.RegistryManager.Kind.Setting,
												CommonSource.RegistryManager.REG_NAME_OTHER_VOLUME,
												volume.ToString());
			if (!bRet)
			{
				Debug.WriteLine("!!!Error saveCurrentSettings() failed. " + CommonSource.RegistryManager.REG_NAME_OTHER_VOLUME);
			}

			// 再生速度
			double speed = playSpeedSlider.Value;
			// double.ToString() uses the current culture, so the code that reads this value back
			// must parse it with the same culture.
			bRet = m_RegMgr.RegistryWrite(CommonSource.RegistryManager.Category.Other,
												CommonSource.RegistryManager.Kind.Setting,
												CommonSource.RegistryManager.REG_NAME_OTHER_PLAYSPEED,
												speed.ToString());
			if (!bRet)
			{
				Debug.WriteLine("!!!Error saveCurrentSettings() failed. " + CommonSource.RegistryManager.REG_NAME_OTHER_PLAYSPEED);
			}

			// 音高調整
			bool chgTone = TornImageButton.Checked;
			// bool.ToString() stores "True" or "False".
			bRet = m_RegMgr.RegistryWrite(CommonSource.RegistryManager.Category.Other,
												CommonSource.RegistryManager.Kind.Setting,
												CommonSource.RegistryManager.REG_NAME_OTHER_TONE,
												chgTone.ToString());
			if (!bRet)
			{
				Debug.WriteLine("!!!Error saveCurrentSettings() failed. " + CommonSource.RegistryManager.REG_NAME_OTHER_TONE);
			}

			// ディレクトリ
			bRet = m_RegMgr.RegistryWrite(CommonSource.RegistryManager.Category.Other,
												CommonSource.RegistryManager.Kind.Setting,
												CommonSource.RegistryManager.REG_NAME_OTHER_CURRENT_DIRECTORY,
												m_StrFullPath);
			if (!bRet)
			{
				Debug.WriteLine("!!!Error saveCurrentSettings() failed. " + CommonSource.RegistryManager.REG_NAME_OTHER_CURRENT_DIRECTORY);
			}

			// ファイルを読み込んでいる場合にのみファイル名を取得する
			string currentFilePath = string.Empty;
			// The file name of the loaded sound is used first. Without a sound, the Name of the
			// first selected list item is used. With neither, an empty string is written over the
			// last path.
			PlayVoiceSound sound = getCurrentSound();
			if (sound != null)
			{
				currentFilePath = sound.FileName;
			}
			else
			{
				// With several items selected, only the first one is recorded.
				if (0 < FileListView.SelectedItems.Count)
				{
					currentFilePath = FileListView.SelectedItems[0].Name;
				}
			}
			bRet = m_RegMgr.RegistryWrite(CommonSource.RegistryManager.Category.Other,
												CommonSource.RegistryManager.Kind.Setting,
												CommonSource.RegistryManager.REG_NAME_OTHER_LAST_FILEPATH,
												currentFilePath);
			if (!bRet)
			{
				Debug.WriteLine("!!!Error saveCurrentSettings() failed. " + CommonSource.RegistryManager.REG_NAME_OTHER_LAST_FILEPATH);
			}

			// スライダー表示幅
			uint sliderViewWidth = axVSTimeSliderEx1.ZoomWindowSize;
			// Zoom width, grip position and zoom start are uint slider units, and all three are
			// saved so the slider view can be restored.
			bRet = m_RegMgr.RegistryWrite((CommonSource.RegistryManager.Category.Other),
												CommonSource.RegistryManager.Kind.Setting,
												CommonSource.RegistryManager.REG_NAME_OTHER_SLIDER_WIDTH,
												sliderViewWidth.ToString());
			if (!bRet)
			{
				Debug.WriteLine("!!!Error saveCurrentSettings() failed. " + CommonSource.RegistryManager.REG_NAME_OTHER_SLIDER_WIDTH);
			}

			// スライダーグリップ位置
			uint sliderGripPos = axVSTimeSliderEx1.Pos;
			bRet = m_RegMgr.RegistryWrite(CommonSource.RegistryManager.Category.Other,
												CommonSource.RegistryManager.Kind.Setting,
												CommonSource.RegistryManager.REG_NAME_OTHER_SLIDER_GRIP_POS,
												sliderGripPos.ToString());
			if (!bRet)
			{
				Debug.WriteLine("!!!Error saveCurrentSettings() failed. " + CommonSource.RegistryManager.REG_NAME_OTHER_SLIDER_GRIP_POS);
			}

			// スライダーの開始位置
			uint sliderZoomWindowPos = axVSTimeSliderEx1.ZoomWindowPos;
			bRet = m_RegMgr.RegistryWrite((CommonSource.RegistryManager.Category.Other),
												CommonSource.RegistryManager.Kind.Setting,
												CommonSource.RegistryManager.REG_NAME_OTHER_SLIDER_LEFT_POS,
												sliderZoomWindowPos.ToString());
			if (!bRet)
			{
				Debug.WriteLine("!!!Error saveCurrentSettings() failed. " + CommonSource.RegistryManager.REG_NAME_OTHER_SLIDER_LEFT_POS);
			}
		}

		#endregion
		#region 各下段パネル表示処理

		/// <summary>
		/// 書き起こしビューの初期化処理
		/// 本体起動時には一度しか動作しない
		/// </summary>
		private void initKakiokoshiView()
		{
			// The Personal special folder is the base for the default save folder.
			string strSaveFolder = Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
			string savePath = string.Empty;
			object obj = m_RegMgr.RegistryRead(CommonSource.RegistryManager.Category.Other,
												CommonSource.RegistryManager.Kind.Setting,
												CommonSource.RegistryManager.REG_NAME_OTHER_SCRIBE_SAVE_FOLDER);
			// A non-empty stored folder is only checked and never created. If IsAvailableDirectory
			// rejects it, savePath becomes empty, there is no fallback to the default, and the
			// view's SaveFolder is left as it was.
			if (obj != null && !string.IsNullOrEmpty(obj.ToString()))
			{
				savePath = obj.ToString();
				if (!CommonSource.CommonFunctions.IsAvailableDirectory(savePath))
				{
					savePath = string.Empty;
				}
			}
			else
			{
				// With no stored value, the default is the Personal folder plus
				// ScribeView.SAVE_FOLDER_NAME, created if it does not exist.
				savePath = System.IO.Path.Combine(strSaveFolder, CommonControl.ScribeView.SAVE_FOLDER_NAME);
				if (!Directory.Exists(savePath))
				{
					System.Exception exError = null;
					try
					{
						Directory.CreateDirectory(savePath);
					}
					catch (System.Exception ex)
					{
						// When creation fails, the exception is logged and savePath is emptied so
						// SaveFolder is not assigned below.
						exError = ex;
						savePath = string.Empty;
						Debug.WriteLine("!!!Error MainWindow::initKakiokoshiView() e->Message=" + exError.Message);
						//警告メッセージ
						MessageBoxInfo dlgInfo = new MessageBoxInfo();
						dlgInfo.Text = savePath + " の作成に失敗しました。";
						dlgInfo.Caption = "警告メッセージ";
						dlgInfo.Button = MessageBoxButtons.OK;
						dlgInfo.Icon = MessageBoxIcon.Warning;
					}
				}
			}
			// SaveFolder is only replaced when a usable path was found.
			if (!string.IsNullOrEmpty(savePath))
			{
				KakiokosiScribeView.SaveFolder = savePath;
			}
			// This menu item starts disabled, and later setStatusTabPanel calls manage it.
			WriteWndDispMenuItem.Enabled = false;
		}

		/// <summary>
		/// 書き起こし画面への遷移
		/// </summary>
		private void setKakiokosiPanel()
		{
			// WINDOW_SHORT is a local constant true, so the check below just tests whether
			// m_bShortWnd is set.
			bool WINDOW_SHORT = true;
			// Exactly one of the three panels is left visible. setStatusTabPanel decides which
			// menu items to enable from visibility, so it must run after these calls.
			Kakiokosipanel.Show();
			WaveEditPanel.Hide();
			FileHenkanPanel.Hide();

			setStatusTabPanel();

			KakiokosiimageButton.Checked = true;
			WaveImageButton.Checked = false;
			FileHenkanImageButton.Checked = false;

			// Of the three transitions, only the scribe transition refreshes the scribe view's
			// context menu.
			setScribeViewContextMenuStatus();

			// If the window is shrunk, choosing a panel also expands it. OpenPanel then syncs the
			// check states from visibility again and calls setStatusTabPanel a second time.
			if (m_bShortWnd == WINDOW_SHORT)
			{
				OpenPanel();
			}
		}

		/// <summary>
		/// ファイル変換パネルの初期処理を行います。
		/// </summary>
		private void initFileHenkanPanel()
		{
		}

		/// <summary>
		/// 音形編集画面への遷移
		/// </summary>
		private void setWaveEditPanel()
		{
			// Same sequence as setKakiokosiPanel, with the wave-edit panel as the target and no
			// context-menu refresh.
			bool WINDOW_SHORT = true;
			Kakiokosipanel.Hide();
			WaveEditPanel.Show();
			FileHenkanPanel.Hide();

			setStatusTabPanel();

			KakiokosiimageButton.Checked = false;
			WaveImageButton.Checked = true;
			FileHenkanImageButton.Checked = false;

			if (m_bShortWnd == WINDOW_SHORT)
			{
				OpenPanel();
			}
		}

		/// <summary>
		/// ファイル変換画面への遷移
		/// </summary>
		private void setFileHenkanPanel()
		{
			// Same sequence again, with the file-conversion panel as the target.
			bool WINDOW_SHORT = true;
			Kakiokosipanel.Hide();
			WaveEditPanel.Hide();
			FileHenkanPanel.Show();

			setStatusTabPanel();

			KakiokosiimageButton.Checked = false;
			WaveImageButton.Checked = false;
			FileHenkanImageButton.Checked = true;

			if (m_bShortWnd == WINDOW_SHORT)
			{
				OpenPanel();
			}
		}
		#endregion
		#region ステータスバーの拡張ボタン・縮小ボタンのクリックイベント

		/// <summary>
		/// ウインドウを拡張させる。
		/// </summary>
		private void OpenPanel()
		{
			//ウインドウの高さを保持データで復帰させる
			Height = m_height;
			// 閉じた時に高さ0の枠に合わせて縮んだ書き起こし画面を、枠の下端まで戻す（Mono は縮んだ配置を覚え直す）
			KakiokosiScribeView.Height = Kakiokosipanel.Height - KakiokosiScribeView.Top;

			//サイズ変更ON
			MaximizeBox = true;

			// saveCurrentSettings reads OpenPanelImageButton.Visible as the short-mode flag, so
			// this swap is what gets saved.
			OpenPanelImageButton.Visible = false;
			ClosePanelImageButton.Visible = true;

			// ClosePanel cleared the check states but not panel visibility, so visibility restores
			// the check on the panel that was showing before the window was shrunk.
			KakiokosiimageButton.Checked = Kakiokosipanel.Visible;
			WaveImageButton.Checked = WaveEditPanel.Visible;
			FileHenkanImageButton.Checked = FileHenkanPanel.Visible;

			// The flag is cleared before setStatusTabPanel so that its short-mode override is not
			// applied.
			m_bShortWnd = false;

			setStatusTabPanel();
		}


		/// <summary>
		/// ウインドウを縮小する。
		/// </summary>
		private void ClosePanel()
		{
			//アプリ全体の高さを保存
			m_height = Height;

			// m_height is saved before the height changes. Example: a 700-pixel window with a
			// 300-pixel scribe panel becomes 400, and OpenPanel later restores 700.
			int kakiokosipanelHeight = Kakiokosipanel.Height;

			Height = m_height - kakiokosipanelHeight;

			//サイズ変更OFF
			MaximizeBox = false;

			// The expand button appears and the shrink button hides, which is the short-mode state
			// saveCurrentSettings records.
			ClosePanelImageButton.Visible = false;
			OpenPanelImageButton.Visible = true;

			// 下段表示ボタン初期化
			KakiokosiimageButton.Checked = false;
			// All three check buttons are cleared while panel visibility stays as it is, so
			// OpenPanel can restore the checks.
			WaveImageButton.Checked = false;
			FileHenkanImageButton.Checked = false;

			// The flag is set before setStatusTabPanel so that its short-mode branch applies.
			m_bShortWnd = true;

			setStatusTabPanel();
		}
		#endregion
		#region キーボード操作登録処理

		// キーボード操作用の準備

		/// <summary>
		/// ショートカットキーに関する処理
		/// 各機能とハンドラーを関連づける
		/// </summary>
		private void AddKeyManager()
		{
			// The delegate instances are kept in fields, so the same instances are available for
			// removal with -=.
			this.m_EHndPrev = new EventHandler(this.BackImageButton_Click);
			this.m_EHndPlay = new EventHandler(this.PlayImageButton_Click);
			this.m_EHndNext = new EventHandler(this.NextImageButton_Click);
			this.m_EHndFastForward = new EventHandler(this.TimeSlider_FastForward);
			this.m_EHndFastRewind = new EventHandler(this.TimeSlider_FastRewind);
			this.m_EHndSpeedUp = new EventHandler(this.TimeSlider_PlaySpeedUp);
			this.m_EHndSpeedDown = new EventHandler(this.TimeSlider_PlaySpeedDown);
			this.m_EHndRewind = new EventHandler(this.TimeSlider_Rewind);
			this.m_EHndCounterCopy = new EventHandler(this.CounterCopyMenuItem_Click);
			this.m_EHndCounterSetting = new EventHandler(this.CounterSetMenuItem_Click);
			this.m_EHndExpansion = new EventHandler(this.ExpansimageButton_Click);
			this.m_EHndReduction = new EventHandler(this.ReductionimageButton_Click);
			this.m_EHndAllSelect = new EventHandler(this.AllSelectimageButton_Click);
			this.m_EHndPlayRangeMoveRight = new EventHandler(this.TimeSlider_PlayRangeMoveRight);
			this.m_EHndPlayRangeMoveLeft = new EventHandler(this.TimeSlider_PlayRangeMoveLeft);
			this.m_EHndVolumeUp = new EventHandler(this.VolumeSlider_VolumeUp);
			this.m_EHndVolumeDown = new EventHandler(this.VolumeSlider_VolumeDown);
			this.m_EHndIndexAdd = new EventHandler(this.IndeximageButton_Click);
			this.m_EHndIndexRemove = new EventHandler(this.IndexDelimageButton_Click);
			this.m_EHndIndexMoveNext = new EventHandler(this.IndeximageButtonSkip_Click);


			// Each += adds a subscription, so calling AddKeyManager a second time would make each
			// key action run its handler twice.
			this.m_keyMan.OnKeyActionBack += m_EHndPrev;
			this.m_keyMan.OnKeyActionPlay += m_EHndPlay;
			this.m_keyMan.OnKeyActionNext += m_EHndNext;
			this.m_keyMan.OnKeyActionFastForward += m_EHndFastForward;
			this.m_keyMan.OnKeyActionFastRewind += m_EHndFastRewind;
			this.m_keyMan.OnKeyActionSpeedUp += m_EHndSpeedUp;
			this.m_keyMan.OnKeyActionSpeedDown += m_EHndSpeedDown;
			this.m_keyMan.OnKeyActionRewind += m_EHndRewind;
			this.m_keyMan.OnKeyActionCounterCopy += m_EHndCounterCopy;
			this.m_keyMan.OnKeyActionCounterSetting += m_EHndCounterSetting;
			this.m_keyMan.OnKeyActionExpansion += m_EHndExpansion;
			this.m_keyMan.OnKeyActionReduction += m_EHndReduction;
			this.m_keyMan.OnKeyActionAllSelect += m_EHndAllSelect;
			this.m_keyMan.OnKeyActionPlayRangeMoveRight += m_EHndPlayRangeMoveRight;
			this.m_keyMan.OnKeyActionPlayRangeMoveLeft += m_EHndPlayRangeMoveLeft;
			this.m_keyMan.OnKeyActionVolumeUp += m_EHndVolumeUp;
			this.m_keyMan.OnKeyActionVolumeDown += m_EHndVolumeDown;
			this.m_keyMan.OnKeyActionIndexAdd += m_EHndIndexAdd;
			this.m_keyMan.OnKeyActionIndexRemove += m_EHndIndexRemove;
			this.m_keyMan.OnKeyActionIndexMoveNext += m_EHndIndexMoveNext;
		}

		/// <summary>
		/// これまでの拡張・縮小状態に合わせて、
		/// 拡張・縮小ボタンのON/OFF処理を行う
		/// </summary>
		private void setZoomButtonEnabled()
		{
			// 3600000 is the same scale passed to ConvZoomPosToCurrentTime, and 36000 is one
			// hundredth of it. When the zoom window is at or above the full scale, expansion and
			// select-all are disabled and reduction stays enabled.
			if (3600000u <= axVSTimeSliderEx1.ZoomWindowSize)
			{
				ExpansimageButton.Enabled = false;
				ReductionimageButton.Enabled = true;
				AllSelectimageButton.Enabled = false;
			}
			else if (axVSTimeSliderEx1.ZoomWindowSize < 36000u)
			{
				// スライダー表示幅の制限を下回ったとき
				// 制限値の表示幅で末尾を超える場合は、
				// 左にずらす
				if (3600000u < axVSTimeSliderEx1.ZoomWindowPos + 36000u)
				{
					// Below the minimum width, the window is moved left if it would overrun the
					// end. Example: with position 3590000, 3590000 + 36000 = 3626000 exceeds
					// 3600000, so the position becomes 3564000. The width is then clamped to
					// 36000, and ZoomWindowChanged runs with null event args so dependent display
					// follows the new window.
					axVSTimeSliderEx1.ZoomWindowPos = 3600000u - 36000u;
				}
				// 表示幅を制限値にする
				axVSTimeSliderEx1.ZoomWindowSize = 36000u;

				ExpansimageButton.Enabled = true;
				ReductionimageButton.Enabled = false;
				AllSelectimageButton.Enabled = true;
				// ズーム幅位置変更イベントを実行
				axVSTimeSliderEx1_ZoomWindowChanged(this, null);
			}
			else if (axVSTimeSliderEx1.ZoomWindowSize == 36000u)
			{
				// At exactly the minimum width, reduction is disabled and the other two stay
				// enabled.
				ExpansimageButton.Enabled = true;
				ReductionimageButton.Enabled = false;
				AllSelectimageButton.Enabled = true;
			}
			else
			{
				// Any width strictly between the minimum and the full scale enables all three.
				ExpansimageButton.Enabled = true;
				ReductionimageButton.Enabled = true;
				AllSelectimageButton.Enabled = true;
			}
		}

		/// <summary>
		/// 「前のサウンドへ」「次のサウンドへ」ボタンのの有効有無をチェックする
		/// </summary>
		private void setPrevNextButtonEnabled()
		{
			// With no selection, the previous/next buttons and their menu items are all disabled.
			if (FileListView.SelectedItems.Count <= 0)
			{
				BackImageButton.Enabled = false;
				NextImageButton.Enabled = false;
				PrevFileMenuItem.Enabled = false;
				NextFileMenuItem.Enabled = false;
			}
			else if (1 == FileListView.SelectedItems.Count)
			{
				// 選択アイテム数が1つの場合は、
				// リスト要素数が2以上であればボタンは有効
				if (1 < FileListView.Items.Count)
				{
					// For a single selection, the buttons depend only on the list holding two or
					// more items, not on where the selected item sits. The first item still gets
					// Back enabled.
					BackImageButton.Enabled = true;
					PrevFileMenuItem.Enabled = true;
					NextImageButton.Enabled = true;
					NextFileMenuItem.Enabled = true;
				}
				else
				{
					BackImageButton.Enabled = false;
					PrevFileMenuItem.Enabled = false;
					NextImageButton.Enabled = false;
					NextFileMenuItem.Enabled = false;
				}
			}
			else
			{
				// With several items selected, the buttons follow _player. When it is not playing,
				// all are disabled. When it is playing, HasPrev and HasNext enable each side, and
				// the four branches cover every combination.
				if (VoicePlayer.PlayStatus.Play != _player.Status)
				{
					BackImageButton.Enabled = false;
					NextImageButton.Enabled = false;
					PrevFileMenuItem.Enabled = false;
					NextFileMenuItem.Enabled = false;
				}
				else if (_player.HasNext && _player.HasPrev)
				{
					BackImageButton.Enabled = true;
					NextImageButton.Enabled = true;
					PrevFileMenuItem.Enabled = true;
					NextFileMenuItem.Enabled = true;
				}
				else if (_player.HasNext && !_player.HasPrev)
				{
					// 再生対象が次に進むことしかできない場合
					BackImageButton.Enabled = false;
					NextImageButton.Enabled = true;
					PrevFileMenuItem.Enabled = false;
					NextFileMenuItem.Enabled = true;
				}
				else if (!_player.HasNext && _player.HasPrev)
				{
					// 再生対象が前に戻ることしかできない場合
					BackImageButton.Enabled = true;
					NextImageButton.Enabled = false;
					PrevFileMenuItem.Enabled = true;
					NextFileMenuItem.Enabled = false;
				}
				else if (!_player.HasNext && !_player.HasPrev)
				{
					BackImageButton.Enabled = false;
					NextImageButton.Enabled = false;
					PrevFileMenuItem.Enabled = false;
					NextFileMenuItem.Enabled = false;
				}
			}
		}

		//スライダーの操作単位中の位置をToolTipテキストに表示する処理

		/// <summary>
		/// スライダーに対してToolTipを設定する
		/// </summary>
		/// <param name="sender">スライダー</param>
		/// <param name="isFocus">フォーカスが当たっている場合は、True。</param>
		private void setToolTipSliderPos(object sender, bool isFocus)
		{
			// The exact-type comparison means a subclass of the slider would not match. Senders of
			// any other type are ignored.
			if (sender.GetType() == typeof(AxVSTimeSliderExLib.AxVSTimeSliderEx))
			{
				if (isFocus)
				{
					// The field m_currentSound is read directly. When it is null, the focused
					// tooltip is left unchanged.
					PlayVoiceSound sound = m_currentSound;
					if (sound != null)
					{
						// スライダー位置を時間に変換する
						string strCurrentTime = CommonSource.VoiceSoundUtil.ConvZoomPosToCurrentTime(axVSTimeSliderEx1.Pos,
																3600000,
																sound.SamplesPerSec,
																sound.TotalTime);
						// The position shown comes from axVSTimeSliderEx1.Pos whatever the sender
						// is, converted with the sound's sample rate and total time over the
						// 3600000 scale.
						toolTip1.SetToolTip((AxVSTimeSliderExLib.AxVSTimeSliderEx)sender, "再生位置(" + strCurrentTime + ")");
					}
				}
				else
				{
					// Without focus, the tooltip shows the range label instead of a time.
					toolTip1.SetToolTip((AxVSTimeSliderExLib.AxVSTimeSliderEx)sender, "再生範囲");
				}
			}
		}

		//カウンタ表示に関する処理

		/// <summary>
		/// カウンタ表示情報の設定をする
		/// </summary>
		/// <param name="fileName">ファイル名</param>
		/// <param name="curTime">現在時間</param>
		/// <param name="totalTime">総再生時間</param>
		/// <param name="level">レベル</param>
		private void setCounterInfo(string fileName, string curTime, string totalTime, int level)
		{
			// A null fileName leaves the label as it is, while an empty string clears it.
			if (fileName != null)
			{
				FileNameLabel.Text = fileName;
			}
			// The time text is replaced only when both parts are non-empty, and it is shown as
			// "current/total".
			if (!string.IsNullOrEmpty(curTime) && !string.IsNullOrEmpty(totalTime))
			{
				TimeLabel.Text = curTime + "/" + totalTime;
			}
			// The level is clamped to 0..100. For example, -5 becomes 0, 130 becomes 100 and 42
			// stays 42.
			if (level < 0)
			{
				levelIndicator1.Value = 0;
			}
			else if (100 < level)
			{
				levelIndicator1.Value = 100;
			}
			else
			{
				levelIndicator1.Value = level;
			}
		}

		#endregion
		#region メッセージボックス表示処理

		/// <summary>
		/// エラーメッセージを表示する
		/// </summary>
		/// <param name="message">表示するエラーメッセージ</param>
		private void showErrorMessage(string message)
		{
			// Shows a fixed caption with only an OK button and the Stop icon.
			MessageBox.Show(message, "エラーメッセージ", MessageBoxButtons.OK, MessageBoxIcon.Stop);
		}

		/// <summary>
		/// メッセージボックスを表示する
		/// </summary>
		/// <param name="msgInfo">メッセージ表示用情報</param>
		private void showMessageDialog(MessageBoxInfo msgInfo)
		{
			// Every display option, including the owner window, comes from msgInfo.
			MessageBox.Show(msgInfo.Owner, msgInfo.Text, msgInfo.Caption, msgInfo.Button, msgInfo.Icon);
		}
		#endregion
		#region ステータス状態変更処理
		#region ステータスバー操作に関する処理

		/// <summary>
		/// 状態に合わせて、上部アイコンの状態を変更する
		/// </summary> 
		private void setStatusToUpperPanel()
		{
			// With nothing selected, the state depends on the type of the tree node's Tag.
			// SelectedNode and its Tag must be non-null here, and a Tag of any other type changes
			// nothing.
			if (FileListView.SelectedItems.Count <= 0)
			{
				// ファイル選択がない場合
				if (FolderTreeView.SelectedNode.Tag.GetType() == (typeof(System.IO.DirectoryInfo)))
				{
					// ディレクトリ選択状態
					onChangeStatus(enumSystemStateID.stid_sys_dir_noselect_file);
				}
				else if (FolderTreeView.SelectedNode.Tag.GetType() == (typeof(System.IO.DriveInfo)))
				{
					// ドライブ選択状態
					onChangeStatus(enumSystemStateID.stid_sys_drive_no_select);
				}
			}
			else if (FileListView.SelectedItems.Count == 1)
			{
				// The menu item is set after onChangeStatus, so this value is the one that remains
				// if that call also changes it.
				onChangeStatus(enumSystemStateID.stid_sys_single_file_select);
				CleateFolderMenuItem.Enabled = true;
			}
			else
			{
				onChangeStatus(enumSystemStateID.stid_sys_multi_file_select);
				CleateFolderMenuItem.Enabled = true;
			}
		}

		//縮小・拡大の処理

		/// <summary>
		/// ウインドウを縮小した際のステータスバーの状態を設定する
		/// </summary>
		private void setStatusTabPanel()
		{
			// The menu item for the visible panel is disabled and the other two are enabled. If no
			// panel is visible, this block changes nothing.
			if (Kakiokosipanel.Visible)
			{
				// 書き起こしが表示対象
				WriteWndDispMenuItem.Enabled = false;
				WaveEditWndDispMenuItem.Enabled = true;
				FileConvWndDispMenuItem.Enabled = true;
			}
			else if (WaveEditPanel.Visible)
			{
				// 音形編集が表示対象
				WriteWndDispMenuItem.Enabled = true;
				WaveEditWndDispMenuItem.Enabled = false;
				FileConvWndDispMenuItem.Enabled = true;
			}
			else if (FileHenkanPanel.Visible)
			{
				// ファイル変換が表示対象
				WriteWndDispMenuItem.Enabled = true;
				WaveEditWndDispMenuItem.Enabled = true;
				FileConvWndDispMenuItem.Enabled = false;
			}

			// In short mode, only the item of the visible panel stays enabled.
			if (m_bShortWnd)
			{
				// 縮小表示時の場合
				WriteWndDispMenuItem.Enabled = Kakiokosipanel.Visible;
				WaveEditWndDispMenuItem.Enabled = WaveEditPanel.Visible;
				FileConvWndDispMenuItem.Enabled = FileHenkanPanel.Visible;
			}
			// 音形編集・ファイル変換は使用不可とする
			WaveEditWndDispMenuItem.Enabled = false;
			// These two assignments come last, so the wave-edit and file-conversion items always
			// end up disabled and only WriteWndDispMenuItem keeps the result above.
			FileConvWndDispMenuItem.Enabled = false;
		}
		#endregion
		#endregion
		#region エクスプローラ

		/// <summary>
		/// ノードに対応するパスを取得する
		/// </summary>
		/// <param name="node">対象ノード</param>
		/// <returns>ドライブ名またはディレクトリのフルパス</returns>
		private string getFilePath(TreeNode node)
		{
			// An empty string is returned for a null Tag, for a Tag of any other type, or when an
			// exception is logged before a path is set.
			string path = string.Empty;
			if (node.Tag == null)
			{
				return path;
			}
			try
			{
				if (node.Tag.GetType() == typeof(System.IO.DriveInfo))
				{
					System.IO.DriveInfo drive = node.Tag as System.IO.DriveInfo;
					// For a drive node, the path is the drive's root name, such as "C:\".
					path = drive.Name;
				}
				else if (node.Tag.GetType() == typeof(System.IO.DirectoryInfo))
				{
					System.IO.DirectoryInfo directory = node.Tag as System.IO.DirectoryInfo;
					path = directory.FullName;
				}
			}
			catch (System.Exception ex)
			{
				Debug.WriteLine(ex.Message);
			}
			return path;
		}

		/// <summary>
		/// エクスプローラ初期化処理
		/// </summary>
		/// <param name="treeView"></param>
		private void InitExplorerTree(TreeView treeView)
		{
			// The tree is cleared and given a new ImageList before the drives are listed, so a
			// failure in GetDrives leaves it empty.
			System.IO.DriveInfo[] devices = null;
			treeView.Nodes.Clear();
			treeView.ImageList = new ImageList();
			try
			{
				// システムで使用可能な全てのドライブ
				devices = System.IO.DriveInfo.GetDrives();
			}
			catch (System.Exception ex)
			{
				Debug.WriteLine(ex.Message);
				return;
			}
			// 更新開始
			treeView.BeginUpdate();

			// ドライブ追加
			for (int iDrv = 0; iDrv < devices.Length; ++iDrv)
			{
				// appendDriveNode adds each drive between BeginUpdate and EndUpdate, so the tree
				// is redrawn only once.
				System.IO.DriveInfo drive = devices[iDrv];
				appendDriveNode(treeView.Nodes, drive);
			}
			// 描画更新
			treeView.EndUpdate();
		}

		/// <summary>
		/// エクスプローラのツリー状態を更新する
		/// </summary>
		private void RefreshExplorerTree(TreeView treeView)
		{
			//list of partition names (e.g. C:\)
			List<string> partitionNames = new List<string>();

			//allocated drive info objects
			List<System.IO.DriveInfo> allocatedDriveInfos = new List<System.IO.DriveInfo>();

			//get available partitions only and store them
			try
			{
				// If the drive list cannot be read, the method returns and the tree stays as it
				// is.
				partitionNames.AddRange(System.IO.Directory.GetLogicalDrives());
			}
			catch (System.Exception ex)
			{
				Debug.WriteLine(ex.Message);
				return;
			}
			foreach (string strPara in partitionNames)
			{
				//allocate drive info class with partition name (e.g. C: or C:\)
				try
				{
					// A drive whose DriveInfo cannot be constructed is skipped, so its node is
					// treated as gone and removed below.
					System.IO.DriveInfo drvInfo = new System.IO.DriveInfo(strPara);
					allocatedDriveInfos.Add(drvInfo);
				}
				catch (System.Exception ex)
				{
					Debug.WriteLine(ex.Message);
				}
			}
			//remove undetected partitions
			List<TreeNode> treeNodes = new List<TreeNode>();

			//robust
			foreach (TreeNode treeNode in treeView.Nodes)
			{
				// The nodes are copied first because removing items from treeView.Nodes while it
				// is being enumerated would break the foreach.
				treeNodes.Add(treeNode);
			}

			foreach (TreeNode treeNodePara in treeNodes)
			{
				bool bExists = false;
				foreach (System.IO.DriveInfo driveInfoPara in allocatedDriveInfos)
				{
					try
					{
						// A node matches when its path equals a drive name. A node whose path
						// comes back empty never matches and is removed.
						if (getFilePath(treeNodePara) == driveInfoPara.Name)
						{
							bExists = true;
							break;
						}
					}
					catch (System.Exception ex)
					{
						Debug.WriteLine(ex.Message);
					}
				}

				if (!bExists)
				{
					treeNodePara.Remove();
				}
			}

			//force update partition node names
			foreach (TreeNode treeNodeParaSub in treeView.Nodes)
			{
				// Every top-level node's Tag must be a DriveInfo, or the cast gives null and .Name
				// throws. The text is cut at the first backslash, so "C:\" becomes "C:". A name
				// with no backslash, or one at index 0, is kept whole.
				string pathName = (treeNodeParaSub.Tag as System.IO.DriveInfo).Name;
				int backSlashIndex = pathName.IndexOf('\\');
				if (0 < backSlashIndex)
				{
					pathName = pathName.Substring(0, backSlashIndex);
				}
				treeNodeParaSub.Text = pathName;
			}

			//append new drives
			foreach (System.IO.DriveInfo driveInfoPara in allocatedDriveInfos)
			{
				// New drives are added after the renaming pass, so their text comes from
				// appendDriveNode.
				bool bExists = false;
				foreach (TreeNode treeNodeParaSubPara in treeView.Nodes)
				{
					try
					{
						if (getFilePath(treeNodeParaSubPara) == driveInfoPara.Name)
						{
							bExists = true;
							break;
						}
					}
					catch (System.Exception ex)
					{
						Debug.WriteLine(ex.Message);
					}
				}

				if (!bExists)
				{
					appendDriveNode(treeView.Nodes, driveInfoPara);
				}
			}

			//update all partitions
			foreach (TreeNode treeNodePara in treeView.Nodes)
			{
				// For a ready drive, an expanded node is refreshed, and a collapsed node with no
				// children gets an empty dummy child so it still shows an expand glyph. A drive
				// that is not ready loses all its children.
				if ((treeNodePara.Tag as System.IO.DriveInfo).IsReady)
				{
					if (treeNodePara.IsExpanded)
					{
						//refresh explorer tree node
						RefreshExplorerTreeNode(treeNodePara);
					}
					else
					{
						//add dummy node
						if (treeNodePara.Nodes.Count <= 0)
						{
							treeNodePara.Nodes.Add(new TreeNode());
						}
					}
				}
				else
				{
					treeNodePara.Nodes.Clear();
				}
			}
		}

		/// <summary>
		/// エクスプローラのツリー状態を更新する
		/// </summary>
		private void RefreshExplorerTreeNode(TreeNode node)
		{
			string[] subDirs = null;
			// A collapsed node is only checked for whether it has subdirectories. If listing
			// fails, its children are cleared and the method returns.
			if (!node.IsExpanded)
			{
				string path = getFilePath(node);
				try
				{
					subDirs = Directory.GetDirectories(path);
				}
				catch (System.Exception ex)
				{
					Debug.WriteLine(ex.Message);
					node.Nodes.Clear();
					return;
				}
				//add dummy node
				if (node.Nodes.Count == 0 && 0 < subDirs.Length)
				{
					// A dummy child is added when subdirectories exist but the node has no
					// children, and all children are removed when there are no subdirectories.
					// When both exist, the current children are kept.
					node.Nodes.Add(new TreeNode());
				}

				//remove subnodes
				else if (0 < node.Nodes.Count && 0 == subDirs.Length)
				{
					node.Nodes.Clear();
				}
			}

			//expanded node
			else
			{
				//refresh subnodes
				ExpandExplorerTreeNode(node);
			}
		}
		#endregion
	}
}
