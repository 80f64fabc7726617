/*
 * Sets the form's label fonts, applies playback notifications to the UI and turns system states
 * and edition limits into enabled or visible flags on controls and menu items. A playback
 * notification is marshalled to the UI thread with synchronous Invoke calls in a fixed order: file
 * status first, then the index slider, then refreshPlayInfo. setItemIndexSlider reloads
 * m_currentWaveFile, redraws the index marks from that file and replaces m_currentSound, which
 * getCurrentSound falls back to when the player has no open sound. WndProc adjusts resizing and
 * the panel buttons, then passes every message on to the player.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using CommonSource;
using CommonControl;

namespace VoiceWriting
{
	public partial class MainWindow : System.Windows.Forms.Form
	{
		// ユーザー処理
		// ◆フォントの指定
		private void SetFontName()
		{
			// GetFontName fills the name through its ref argument, and the result is also kept in
			// m_FontName.
			string fontName = null;
			GetFontName(ref fontName);
			m_FontName = fontName;

			// 操作パネルのラベル
			Reclabel.Font = new Font(fontName, 8.25F);
			Volumelabel.Font = new Font(fontName, 8.25F);
			DeleteNoiselabel.Font = new Font(fontName, 8.25F);
			RepSpeedlabel.Font = new Font(fontName, 8.25F);
			Tornlabel.Font = new Font(fontName, 8.25F);
			noiseUpDown.Font = new Font(fontName, 10.5F);

			// 時間・ファイル名表示
			TimeLabel.Font = new Font("ＭＳ Ｐゴシック", 12F);
			FileNameLabel.Font = new Font("ＭＳ Ｐゴシック", 12F);

			// ツールバーのラベル
			KeySettingLabe.Font = new Font(fontName, 6.25F);
			UserProFileLabel.Font = new Font(fontName, 6.25F);
			VoiceLabel.Font = new Font(fontName, 6.25F);
			CharSetLabel.Font = new Font(fontName, 6.25F);
			PasteLabel.Font = new Font(fontName, 6.25F);
			CopyLabel.Font = new Font(fontName, 6.25F);
			CutLabel.Font = new Font(fontName, 6.25F);
			SaveLabel.Font = new Font(fontName, 6.25F);
			OpenLabel.Font = new Font(fontName, 6.25F);
			NewCreateLabel.Font = new Font(fontName, 6.25F);

			// インデックス・話者検索のラベル
			Indexlabel.Font = new Font(fontName, 8.25F);
			SerchSpeekerlabel.Font = new Font(fontName, 8.25F);
			Selectlabel.Font = new Font(fontName, 8.25F);
			SershSpeeker.Font = new Font(fontName, 8.25F);

			// ステータスバー
			tssFreeSpaceText.Font = new Font(fontName, 8.25F);
			tssFileCountText.Font = new Font(fontName, 8.25F);
			tssTotalTimeText.Font = new Font(fontName, 8.25F);
			tssTotalSizeText.Font = new Font(fontName, 8.25F);

			// 波形編集のラベル
			WaveSpeakerLabel.Font = new Font(fontName, 6.25F);
			WaveEditSetLabel.Font = new Font(fontName, 6.25F);
			WaveInitLabel.Font = new Font(fontName, 6.25F);
			WaveReturnLabel.Font = new Font(fontName, 6.25F);
			WaveDelnoiseLabel.Font = new Font(fontName, 6.25F);
			WaveRegnoiseLabel.Font = new Font(fontName, 6.25F);
			WaveLevelLabel.Font = new Font(fontName, 6.25F);
			WaveNonnoiseLabel.Font = new Font(fontName, 6.25F);
			WaveDelLabel.Font = new Font(fontName, 6.25F);
			WavePastLabel.Font = new Font(fontName, 6.25F);
			WaveCopyLabel.Font = new Font(fontName, 6.25F);
			WaveCutLabel.Font = new Font(fontName, 6.25F);
			WaveSavLabel.Font = new Font(fontName, 6.25F);
			WaveOpenLabel.Font = new Font(fontName, 6.25F);
		}

		// ◆再生情報の変更通知
		private void onChangePlayInfo(PlayInfoEventArgs e)
		{
			// 再生ファイルが変わった場合
			if (e.IsChangePlaySound)
			{
				// The path is stored before the UI calls, so the handlers below already see the
				// new file.
				m_strPlayFilePath = e.FileName;
				// Invoke runs the delegate on the thread that owns the form's handle and waits for
				// it, so the status update finishes before the slider is rebuilt.
				this.Invoke(new ChangeFileStatusDelegate(SetPlayFileStatus),
					new object[] { e.FileName, StatusType.Play });
				this.Invoke((MethodInvoker)delegate { setItemIndexSlider(e.FileName); });
			}

			// 再生が終了した場合
			if (e.IsFinishPlay)
			{
				// When playback finishes, the finished file is loaded into m_currentWaveFile
				// again, with true as the flag instead of the false used by setItemIndexSlider.
				if (m_currentWaveFile != null)
				{
					m_currentWaveFile.SetWaveFile(e.FileName, true);
				}
			}

			// refreshPlayInfo runs for every notification, even when neither flag is set.
			this.Invoke(new SetPlayInfoDelegate(refreshPlayInfo), new object[] { e });
		}

		// ◆状態ごとのコントロール制御
		private void setStatusTable(enumSystemStateID id)
		{
			// Every setStatus helper receives the same state id, in menu, context menu, window,
			// slider panel, scribe and convert order.
			setStatusMainMenuItem(id);
			setStatusContextMenuItem(id);
			setStatusMainWindow(id);
			setStatusMiddleSliderPanel(id);
			setStatusScribeWindow(id);
			setStatusFileConvertWindow(id);
		}

		private void setStatusWaveEditWindow(enumSystemStateID id)
		{
		}

		// ◆コントロールの有効・無効・非表示
		private void setControlStatus(enumControlStateID status_id, Control control)
		{
			// Disable greys the control but keeps it shown. Invisible only hides it and leaves
			// Enabled as it was. Any other value changes nothing.
			switch (status_id)
			{
				case enumControlStateID.Disable:
					control.Enabled = false;
					control.Visible = true;
					break;
				case enumControlStateID.Enable:
					control.Enabled = true;
					control.Visible = true;
					break;
				case enumControlStateID.Invisible:
					control.Visible = false;
					break;
			}
		}

		// ◆メニュー項目の有効・無効・非表示
		private void setToolStripMenuStatus(enumControlStateID status_id, ToolStripMenuItem menuitem)
		{
			// Same three-way rule as setControlStatus, applied to menu items.
			switch (status_id)
			{
				case enumControlStateID.Disable:
					menuitem.Enabled = false;
					menuitem.Visible = true;
					break;
				case enumControlStateID.Enable:
					menuitem.Enabled = true;
					menuitem.Visible = true;
					break;
				case enumControlStateID.Invisible:
					menuitem.Visible = false;
					break;
			}
		}

		// ◆Editionで利用できない機能のメッセージ取得
		private string getUnusedMessageAtEdition(enumControlID ctrl_id)
		{
			// An empty result means the feature is allowed. For example, SpeakerSearch gives this
			// message under Light but an empty string under Standard, and every other edition
			// always gets an empty string.
			string unusedMessage = "\r\nこのEditionでは、この機能をご利用頂けません。\r\n詳しくは、サポートページをご覧ください。";
			CommonSource.RegistryManager rm = CommonSource.RegistryManager.GetInstance();
			string message = string.Empty;

			if (rm.AppEdition == CommonSource.RegistryManager.Edition.Light)
			{
				switch (ctrl_id)
				{
					case enumControlID.UserProfile:
					case enumControlID.VoiceSetting:
					case enumControlID.KeySetting:
					case enumControlID.SpeakerSearch:
					case enumControlID.SpeakerSelect:
					case enumControlID.IndexMark:
					case enumControlID.IndexMarkDelete:
					case enumControlID.NoiseDelete:
					case enumControlID.NoiseRegist:
					case enumControlID.NoiseLevel:
					case enumControlID.FileConvert:
					case enumControlID.WaveCut:
					case enumControlID.WaveCopy:
					case enumControlID.WavePaste:
					case enumControlID.WaveDelete:
					case enumControlID.WaveUndo:
					case enumControlID.WaveInit:
					case enumControlID.WaveSave:
						message = unusedMessage;
						break;
				}
			}
			else if (rm.AppEdition == CommonSource.RegistryManager.Edition.Standard)
			{
				switch (ctrl_id)
				{
					case enumControlID.KeySetting:
					case enumControlID.NoiseDelete:
					case enumControlID.NoiseRegist:
					case enumControlID.NoiseLevel:
					case enumControlID.WaveCut:
					case enumControlID.WaveCopy:
					case enumControlID.WavePaste:
					case enumControlID.WaveDelete:
					case enumControlID.WaveUndo:
					case enumControlID.WaveInit:
						message = unusedMessage;
						break;
				}
			}
			return message;
		}

		// ◆インデックススライダーの設定
		private void setItemIndexSlider(string filePath)
		{
			// Loading the file first makes IsWaveFile and IndexList describe the new file before
			// the marks are redrawn. A non-wave file leaves the slider with no marks.
			m_currentWaveFile.SetWaveFile(filePath, false);
			if (m_currentWaveFile.IsWaveFile)
			{
				updateItemIndexSlider();
			}
			else
			{
				axVSTimeSliderEx2.DeleteAll();
			}

			// 現在のサウンドを閉じる
			if (m_currentSound != null)
			{
				// The previous sound is closed before it is replaced, so only the newest one stays
				// open. An empty path leaves m_currentSound null.
				m_currentSound.Close();
			}

			if (string.IsNullOrEmpty(filePath))
			{
				m_currentSound = null;
			}
			else
			{
				m_currentSound = new PlayVoiceSound(this.Handle, filePath);
			}
		}

		// ◆インデックスマークの再表示
		private void updateItemIndexSlider()
		{
			// Old marks are cleared first, so marks from an earlier file or zoom position never
			// stay on the slider.
			axVSTimeSliderEx2.DeleteAll();

			uint rangeMin = 0;
			uint rangeMax = 0;
			axVSTimeSliderEx2.GetRange(ref rangeMin, ref rangeMax);

			if (m_currentWaveFile.IndexList != null && m_currentWaveFile.IndexList.Count > 0)
			{
				for (int i = 0; i < m_currentWaveFile.IndexList.Count; i++)
				{
					// Index positions are made relative to the start of the zoom window on
					// axVSTimeSliderEx1. For example, an index at 5000 with ZoomWindowPos 3000
					// becomes 2000 and is added only if it lies within the slider range.
					uint pos = (uint)(m_currentWaveFile.IndexList[i] - axVSTimeSliderEx1.ZoomWindowPos);
					if (rangeMin <= pos && pos <= rangeMax)
					{
						axVSTimeSliderEx2.AddIndex(pos, 0);
					}
				}
			}
		}

		// ◆スライダー情報をコントローラに通知
		private void setSliderInfo()
		{
			// Takes a snapshot of the zoom slider's window size, window position and cursor, and
			// hands it to the controller.
			ZoomSliderInfo info = new ZoomSliderInfo();
			info.ZoomWindowSize = axVSTimeSliderEx1.ZoomWindowSize;
			info.ZoomWindowPos = axVSTimeSliderEx1.ZoomWindowPos;
			info.Pos = axVSTimeSliderEx1.Pos;
			_mainCtrl.SetSliderInfo(info);
		}

		// ◆書き起こし画面のコンテキストメニュー制御
		private void setScribeViewContextMenuStatus()
		{
			bool hasRtf = false;
			bool hasText = false;
			bool hasUnicodeText = false;
			// If a clipboard query throws, the method returns early and every menu item keeps its
			// previous state.
			try
			{
				hasRtf = Clipboard.ContainsText(TextDataFormat.Rtf);
				hasText = Clipboard.ContainsText(TextDataFormat.Text);
				hasUnicodeText = Clipboard.ContainsText(TextDataFormat.UnicodeText);
			}
			catch (Exception ex)
			{
				Debug.WriteLine(string.Concat("MainWindow::setScribeViewContextMenuStatus() e->Message=", ex.Message));
				return;
			}

			// 貼り付け
			bool hasPlainText = hasText || hasUnicodeText;
			// The text area can paste RTF or plain text, but the memo area can paste only plain
			// text.
			TextPasteToolStripMenuItem.Enabled = hasRtf || hasPlainText;
			MemoPasteToolStripMenuItem.Enabled = hasPlainText;

			// テキスト領域
			if (KakiokosiScribeView.TextAreaTextLength <= 0)
			{
				TextCutToolStripMenuItem.Enabled = false;
				TextCopyToolStripMenuItem.Enabled = false;
				TextClearToolStripMenuItem.Enabled = false;
				TextSelectAllToolStripMenuItem.Enabled = false;
			}
			else
			{
				TextSelectAllToolStripMenuItem.Enabled = true;
				bool selected = KakiokosiScribeView.TextAreaSelectionLength > 0;
				TextClearToolStripMenuItem.Enabled = selected;
				TextCutToolStripMenuItem.Enabled = selected;
				TextCopyToolStripMenuItem.Enabled = selected;
			}

			// メモ領域
			if (KakiokosiScribeView.MemoAreaTextLength <= 0)
			{
				MemoCutToolStripMenuItem.Enabled = false;
				MemoCopyToolStripMenuItem.Enabled = false;
				MemoClearToolStripMenuItem.Enabled = false;
				MemoSelectAllLToolStripMenuItem.Enabled = false;
			}
			else
			{
				MemoSelectAllLToolStripMenuItem.Enabled = true;
				bool selected = KakiokosiScribeView.MemoAreaSelectionLength > 0;
				MemoClearToolStripMenuItem.Enabled = selected;
				MemoCutToolStripMenuItem.Enabled = selected;
				MemoCopyToolStripMenuItem.Enabled = selected;
			}

			// ツールバーボタン
			PasteImageButton.Enabled = TextPasteToolStripMenuItem.Enabled || MemoPasteToolStripMenuItem.Enabled;
			CutImageButton.Enabled = TextCutToolStripMenuItem.Enabled || MemoCutToolStripMenuItem.Enabled;
			CopyImageButton.Enabled = TextCopyToolStripMenuItem.Enabled || MemoCopyToolStripMenuItem.Enabled;
		}

		// ◆インデックス関連ボタンの有効・無効とツールチップ
		private void setSpeakerButtonEnabled(Control control)
		{
			// With no wave file or no control, nothing changes.
			if (m_currentWaveFile == null || control == null)
			{
				return;
			}

			// モノラルのWAVのみ有効
			control.Enabled = m_currentWaveFile.IsWaveFile && m_currentWaveFile.IsMonaural;

			string disabledTip = "モノラルのWAV形式のみご使用頂けます。";

			// The control is matched by Name to choose its tooltip. A control that matches none of
			// the three buttons still gets its Enabled state but no tooltip.
			if (string.Equals(control.Name, IndeximageButton.Name))
			{
				toolTip1.SetToolTip(control, control.Enabled ? "インデックスマーク付与" : disabledTip);
			}
			if (string.Equals(control.Name, IndexDelimageButton.Name))
			{
				toolTip1.SetToolTip(control, control.Enabled ? "インデックスマーク削除" : disabledTip);
			}
			if (string.Equals(control.Name, IndeximageButtonSkip.Name))
			{
				toolTip1.SetToolTip(control, control.Enabled ? "次のインデックスマークへ" : disabledTip);
			}
		}

		// ◆現在のサウンド取得
		private PlayVoiceSound getCurrentSound()
		{
			// The player's sound is used only while it is open. Otherwise the sound built by
			// setItemIndexSlider is returned, which may be null.
			if (_player.CurSound != null && _player.CurSound.IsOpened)
			{
				return _player.CurSound;
			}
			return m_currentSound;
		}

		// ◆最後の操作を記録し、元に戻すメニューを制御
		private void setLastOperation(IOperation operation)
		{
			// The undo menu item is enabled exactly when an operation is recorded.
			m_lastOperation = operation;
			ResetMenuItem.Enabled = (operation != null);
		}

		protected override void WndProc(ref Message m)
		{
			// The base call runs first, so m.Result already holds the default hit-test result
			// before it is changed here.
			base.WndProc(ref m);

			switch (m.Msg)
			{
				case 0x0084: // WM_NCHITTEST
					// パネルを閉じている時は下端でのサイズ変更を無効にする
					if (!ClosePanelImageButton.Visible)
					{
						// While the panel is closed, a hit on the bottom edge becomes zero, so the
						// user cannot resize the window from the bottom.
						if (m.Result == (IntPtr)15) // HTBOTTOM
						{
							m.Result = IntPtr.Zero;
						}
					}
					break;
				case 0x0112: // WM_SYSCOMMAND
					// The low four bits of WParam are masked off because the system uses them, so
					// only the command itself is compared.
					int command = m.WParam.ToInt32() & 0xFFF0;
					if (command == 0xF030) // SC_MAXIMIZE
					{
						// The panel buttons stay disabled while the window is maximized and are
						// enabled again when it is restored.
						OpenPanelImageButton.Enabled = false;
						ClosePanelImageButton.Enabled = false;
					}
					else if (command == 0xF120) // SC_RESTORE
					{
						OpenPanelImageButton.Enabled = true;
						ClosePanelImageButton.Enabled = true;
					}
					break;
			}

			// Messages reach the player after the form has handled them, and are skipped while
			// _player is null.
			if (_player != null)
			{
				_player.WndProc(ref m);
			}
		}

		/// <summary>
		/// Returning false for every key without calling the base means the form does no dialog-key
		/// handling, such as Tab or arrow navigation, so those keys stay with the focused control.
		/// </summary>
		protected override bool ProcessDialogKey(Keys keyData)
		{
			return false;
		}
	}
}
