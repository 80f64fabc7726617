/*
 * Sets up the main window's tooltips, menu drop-downs and shortcut keys, then lays out and sizes
 * the window and restores the user's last settings and playback position from the registry through
 * m_RegMgr. setShortCutMenuItemDictionary fills two shared dictionaries: one maps a key name to
 * every menu item that uses that key, and the other records each such item's designer-set
 * ShortcutKeys. setMenuItemShortCutKeys reads both, so it must run after them. It first puts back
 * the recorded keys, then clears the groups named in the registry's key-setting value. For
 * registry values that are missing or cannot be parsed, the settings and layout methods mostly
 * fall back to RegistryManager defaults.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.IO.Ports;
using System.Security;
using System.Windows.Forms;
using System.Xml.XPath;
using CommonSource;
using VSTimeSliderExLib;
using System.Data.Odbc;
using Microsoft.VisualBasic;
using System.Security.Principal;
using System.Management;
using System.Drawing;

namespace VoiceWriting
{
	/// <summary>
	/// MainWindow
	/// </summary>
	public partial class MainWindow : Form
	{
		#region メニューのショートカット機能
		/// <summary>
		/// 全てのコントロールを取得し、それぞれのコントロールに対しToolTipを設定する
		/// </summary>
		private void SetToolTips()
		{
			AppResources appSource = AppResources.GetInstance();

			// Controls identified by an enumControlID get the text returned by
			// getUnusedMessageAtEdition appended to their base tip, so one call decides the extra
			// wording for each edition-dependent control.
			toolTip1.SetToolTip(RecImageButton, "録音" + getUnusedMessageAtEdition(enumControlID.C_RECORDBTN_INDEX));
			toolTip1.SetToolTip(BackImageButton, "前のファイルへ");
			toolTip1.SetToolTip(PlayImageButton, "再生");
			toolTip1.SetToolTip(NextImageButton, "次のファイルへ");
			toolTip1.SetToolTip(volumeSlider, "音量調整");
			toolTip1.SetToolTip(NoiseRemimageButton, "ノイズ除去On/Off" + getUnusedMessageAtEdition(enumControlID.C_NOISECHECK_INDEX));
			toolTip1.SetToolTip(noiseUpDown, "ノイズ除去調整" + getUnusedMessageAtEdition(enumControlID.C_NOISEVALUE_INDEX));
			toolTip1.SetToolTip(playSpeedSlider, "再生速度調整");
			// The tone toggle does not go through getUnusedMessageAtEdition; its fixed multi-line
			// notice is always appended.
			toolTip1.SetToolTip(TornImageButton, "再生速度のトーンOn/Off" + "\r\nこのEditionでは、この機能をご利用頂けません。\r\nユーザー登録頂くと、無償でご利用可能になります\r\n詳しくは、サポートページをご覧ください。");
			toolTip1.SetToolTip(ExpansimageButton, "選択範囲拡大");
			toolTip1.SetToolTip(ReductionimageButton, "選択範囲縮小");
			toolTip1.SetToolTip(AllSelectimageButton, "選択範囲全て");
			// Both time sliders share one tip because together they show the playback range.
			toolTip1.SetToolTip(axVSTimeSliderEx1, "再生範囲");
			toolTip1.SetToolTip(axVSTimeSliderEx2, "再生範囲");
			toolTip1.SetToolTip(ClosePanelImageButton, "下ウィンドウを閉じる");
			toolTip1.SetToolTip(OpenPanelImageButton, "下ウィンドウを開く");
			toolTip1.SetToolTip(KakiokosiimageButton, "書き起こしウィンドウ");
			toolTip1.SetToolTip(SerchSpeelerimageButton, "話者検索実行" + getUnusedMessageAtEdition(enumControlID.C_SEARCHBTN_INDEX));
			toolTip1.SetToolTip(SerchSpeekerSetimageButton, "話者検索の設定" + getUnusedMessageAtEdition(enumControlID.C_SEARCHSETBTN_INDEX));
			toolTip1.SetToolTip(SerchSpeelerDelimageButton, "話者検索解除" + getUnusedMessageAtEdition(enumControlID.C_RETURNSEARCHBTN_INDEX));
			toolTip1.SetToolTip(IndeximageButton, "インデックスマーク付与");
			toolTip1.SetToolTip(IndexDelimageButton, "インデックスマーク削除");
			toolTip1.SetToolTip(IndeximageButtonSkip, "次のインデックスマークへ");
			toolTip1.SetToolTip(NewCleateIimageButton, "新規作成");
			toolTip1.SetToolTip(OpenIimageButton, "開く");
			toolTip1.SetToolTip(SaveIimageButton, "保存");
			toolTip1.SetToolTip(CutImageButton, "切取り");
			toolTip1.SetToolTip(CopyImageButton, "コピー");
			toolTip1.SetToolTip(PasteImageButton, "貼り付け");
			toolTip1.SetToolTip(CharSetImageButton, "強調文字の設定" + getUnusedMessageAtEdition(enumControlID.C_COLORSETBTN_INDEX));
			toolTip1.SetToolTip(KeySettingImageButton, "キーの設定");
			toolTip1.SetToolTip(TogreImageButton, "音声認識On/Off");
			toolTip1.SetToolTip(VoiceImageButton, "音声認識の設定");
			toolTip1.SetToolTip(WaveImageButton, "波形編集ウィンドウ" + getUnusedMessageAtEdition(enumControlID.C_WAVEEDITWNDBTN_INDEX));
			toolTip1.SetToolTip(FileHenkanImageButton, "ファイル変換ウィンドウ" + getUnusedMessageAtEdition(enumControlID.C_FILEHENKANWNDBTN_INDEX));
		}

		/// <summary>
		/// ショートカット設定無しのメニューアイテム属性設定
		/// </summary>
		private void SetMenuItem()
		{
			// Each drop-down is the default ToolStripDropDownMenu that the menu item creates.
			ToolStripDropDownMenu fileMenuStrip = (ToolStripDropDownMenu)FileMenuItem.DropDown;
			// Turning off both margins removes the left strip a ToolStripDropDownMenu reserves for
			// images and check marks; the same two settings are repeated for each top-level menu
			// below.
			fileMenuStrip.ShowImageMargin = false;
			fileMenuStrip.ShowCheckMargin = false;

			ToolStripDropDownMenu editMenuStrip = (ToolStripDropDownMenu)EditMenuItem.DropDown;
			editMenuStrip.ShowImageMargin = false;
			editMenuStrip.ShowCheckMargin = false;

			ToolStripDropDownMenu settingMenuStrip = (ToolStripDropDownMenu)SettingMenuItem.DropDown;
			settingMenuStrip.ShowImageMargin = false;
			settingMenuStrip.ShowCheckMargin = false;

			ToolStripDropDownMenu displayMenuStrip = (ToolStripDropDownMenu)DisplayMenuItem.DropDown;
			displayMenuStrip.ShowImageMargin = false;
			displayMenuStrip.ShowCheckMargin = false;

			ToolStripDropDownMenu playerMenuStrip = (ToolStripDropDownMenu)PlayerMenuItem.DropDown;
			playerMenuStrip.ShowImageMargin = false;
			playerMenuStrip.ShowCheckMargin = false;

			ToolStripDropDownMenu helpMenuStrip = (ToolStripDropDownMenu)HelpMenuItem.DropDown;
			helpMenuStrip.ShowImageMargin = false;
			helpMenuStrip.ShowCheckMargin = false;


			// 有償版Edition未満対象機能のメニューは無効にしておく
			PutMenuItem.Enabled = false;
			FolderPasteToolStripMenuItem.Enabled = false;
			FilePasteToolStripMenuItem.Enabled = false;
		}

		/// <summary>
		/// ショートカット設定例外メニューの初期化
		/// </summary>
		private void setShortCutMenuItemDictionary()
		{
			// Both dictionaries are rebuilt from scratch on each call, so a second call replaces
			// them rather than failing on duplicate Add keys. String keys here must exactly match
			// the comma-separated names stored in the registry key setting, because
			// setMenuItemShortCutKeys looks them up with the default case-sensitive comparer.
			m_DicHasShortCutMenuItems = new Dictionary<string, List<ToolStripMenuItem>>();
			// Each group lists every menu item that shares one keystroke across the main menu and
			// the memo, text, folder and file context menus, so suppressing that keystroke clears
			// them all together.
			List<ToolStripMenuItem> deltMenuItems = new List<ToolStripMenuItem>
			{
				FiledDelMenuItem
				// メモ欄
				, MemoClearToolStripMenuItem
				// テキスト欄
				, TextClearToolStripMenuItem
				// フォルダ
				, FolderDeleteToolStripMenuItem
				// ファイル
				, FileDelToolStripMenuItem
			};
			m_DicHasShortCutMenuItems.Add("Delete", deltMenuItems);

			List<ToolStripMenuItem> f2MenuItems = new List<ToolStripMenuItem>
			{
				ChgFileNameMenuItem
				// フォルダ
				, FolderRenameToolStripMenuItem
				// ファイル
				, FileRenameToolStripMenuItem
			};
			m_DicHasShortCutMenuItems.Add("F2", f2MenuItems);

			// The paste group also includes EditMenuItem and PutMenuItem; EditMenuItem is recorded
			// as a reserved item below as well.
			List<ToolStripMenuItem> ctlVMenuItems = new List<ToolStripMenuItem>
			{
				EditMenuItem, PutMenuItem,
				// メモ欄
				MemoPasteToolStripMenuItem,
				// テキスト欄
				TextPasteToolStripMenuItem,
				// フォルダ
				FolderPasteToolStripMenuItem,
				// ファイル
				FilePasteToolStripMenuItem
			};
			m_DicHasShortCutMenuItems.Add("Control+V", ctlVMenuItems);

			List<ToolStripMenuItem> ctlZMenuItems = new List<ToolStripMenuItem>
			{
				ResetMenuItem
				// メモ欄
				, MemoResetToolStripMenuItem
				// テキスト欄
				, TextResetToolStripMenuItem
			};
			m_DicHasShortCutMenuItems.Add("Control+Z", ctlZMenuItems);

			List<ToolStripMenuItem> ctlXMenuItems = new List<ToolStripMenuItem>
			{
				CutMenuItem
				// メモ欄
				, MemoCutToolStripMenuItem
				// テキスト欄
				, TextCutToolStripMenuItem
				// フォルダ
				, FolderCutToolStripMenuItem
				// ファイル
				, FileCutToolStripMenuItem
			};
			m_DicHasShortCutMenuItems.Add("Control+X", ctlXMenuItems);

			List<ToolStripMenuItem> ctlCMenuItems = new List<ToolStripMenuItem>
			{
				CopyMenuItem
				// メモ欄
				, MemoCopyToolStripMenuItem
				// テキスト欄
				, TextCopyToolStripMenuItem
				// フォルダ
				, FolderCopyToolStripMenuItem
				// ファイル
				, FileCopyToolStripMenuItem
			};
			m_DicHasShortCutMenuItems.Add("Control+C", ctlCMenuItems);

			List<ToolStripMenuItem> ctlAMenuItems = new List<ToolStripMenuItem>
			{
				AllSelectMenuItem
				// メモ欄
				, MemoSelectAllLToolStripMenuItem
				// テキスト欄
				, TextSelectAllToolStripMenuItem
			};
			m_DicHasShortCutMenuItems.Add("Control+A", ctlAMenuItems);

			// The F5 and F1 groups each hold a single main-menu item.
			List<ToolStripMenuItem> F5MenuItems = new List<ToolStripMenuItem>
			{
				UpdateMenuItem
			};
			m_DicHasShortCutMenuItems.Add("F5", F5MenuItems);

			List<ToolStripMenuItem> F1MenuItems = new List<ToolStripMenuItem>
			{
				ManualMenuItem
			};
			// Every item placed in a group above is also recorded in the reserved dictionary that
			// follows, so setMenuItemShortCutKeys can always restore a cleared item's key.
			m_DicHasShortCutMenuItems.Add("F1", F1MenuItems);

			// DicHasShortCutMenuItemsと同じ文言のメニューは設定しないように！！
			m_DicMenuItemReservedShortCuts = new Dictionary<ToolStripMenuItem, Keys>();

			// 削除操作
			m_DicMenuItemReservedShortCuts.Add(FiledDelMenuItem, FiledDelMenuItem.ShortcutKeys);
			// 名前変更
			m_DicMenuItemReservedShortCuts.Add(ChgFileNameMenuItem, ChgFileNameMenuItem.ShortcutKeys);
			// 貼り付け
			m_DicMenuItemReservedShortCuts.Add(EditMenuItem, EditMenuItem.ShortcutKeys);
			// 元に戻す
			m_DicMenuItemReservedShortCuts.Add(ResetMenuItem, ResetMenuItem.ShortcutKeys);
			// 切り取り
			m_DicMenuItemReservedShortCuts.Add(CutMenuItem, CutMenuItem.ShortcutKeys);
			// コピー
			m_DicMenuItemReservedShortCuts.Add(CopyMenuItem, CopyMenuItem.ShortcutKeys);
			// プットオーバー
			m_DicMenuItemReservedShortCuts.Add(PutMenuItem, PutMenuItem.ShortcutKeys);
			// 全て選択
			m_DicMenuItemReservedShortCuts.Add(AllSelectMenuItem, AllSelectMenuItem.ShortcutKeys);
			// 更新
			m_DicMenuItemReservedShortCuts.Add(UpdateMenuItem, UpdateMenuItem.ShortcutKeys);

			// 以下メモ欄コピペメニュー
			m_DicMenuItemReservedShortCuts.Add(MemoResetToolStripMenuItem, MemoResetToolStripMenuItem.ShortcutKeys);
			// 切り取り
			m_DicMenuItemReservedShortCuts.Add(MemoCutToolStripMenuItem, MemoCutToolStripMenuItem.ShortcutKeys);
			// コピー
			m_DicMenuItemReservedShortCuts.Add(MemoCopyToolStripMenuItem, MemoCopyToolStripMenuItem.ShortcutKeys);
			// 貼り付け
			m_DicMenuItemReservedShortCuts.Add(MemoPasteToolStripMenuItem, MemoPasteToolStripMenuItem.ShortcutKeys);
			// クリア
			m_DicMenuItemReservedShortCuts.Add(MemoClearToolStripMenuItem, MemoClearToolStripMenuItem.ShortcutKeys);
			// 全て選択
			m_DicMenuItemReservedShortCuts.Add(MemoSelectAllLToolStripMenuItem, MemoSelectAllLToolStripMenuItem.ShortcutKeys);

			// 以下テキスト欄コピペメニュー
			m_DicMenuItemReservedShortCuts.Add(TextResetToolStripMenuItem, TextResetToolStripMenuItem.ShortcutKeys);
			// 切り取り
			m_DicMenuItemReservedShortCuts.Add(TextCutToolStripMenuItem, TextCutToolStripMenuItem.ShortcutKeys);
			// コピー
			m_DicMenuItemReservedShortCuts.Add(TextCopyToolStripMenuItem, TextCopyToolStripMenuItem.ShortcutKeys);
			// 貼り付け
			m_DicMenuItemReservedShortCuts.Add(TextPasteToolStripMenuItem, TextPasteToolStripMenuItem.ShortcutKeys);
			// クリア
			m_DicMenuItemReservedShortCuts.Add(TextClearToolStripMenuItem, TextClearToolStripMenuItem.ShortcutKeys);
			// 全て選択
			m_DicMenuItemReservedShortCuts.Add(TextSelectAllToolStripMenuItem, TextSelectAllToolStripMenuItem.ShortcutKeys);

			// 以下、ファイルフォルダ一覧コピペメニュー
			// フォルダ切り取り
			m_DicMenuItemReservedShortCuts.Add(FolderCutToolStripMenuItem, FolderCutToolStripMenuItem.ShortcutKeys);
			// フォルダコピー
			m_DicMenuItemReservedShortCuts.Add(FolderCopyToolStripMenuItem, FolderCopyToolStripMenuItem.ShortcutKeys);
			// フォルダ貼り付け
			m_DicMenuItemReservedShortCuts.Add(FolderPasteToolStripMenuItem, FolderPasteToolStripMenuItem.ShortcutKeys);
			// フォルダ削除
			m_DicMenuItemReservedShortCuts.Add(FolderDeleteToolStripMenuItem, FolderDeleteToolStripMenuItem.ShortcutKeys);
			// フォルダ名変更
			m_DicMenuItemReservedShortCuts.Add(FolderRenameToolStripMenuItem, FolderRenameToolStripMenuItem.ShortcutKeys);
			// ファイル切り取り
			m_DicMenuItemReservedShortCuts.Add(FileCutToolStripMenuItem, FileCutToolStripMenuItem.ShortcutKeys);
			// ファイルコピー
			m_DicMenuItemReservedShortCuts.Add(FileCopyToolStripMenuItem, FileCopyToolStripMenuItem.ShortcutKeys);
			// ファイル貼り付け
			m_DicMenuItemReservedShortCuts.Add(FilePasteToolStripMenuItem, FilePasteToolStripMenuItem.ShortcutKeys);
			// ファイル削除
			m_DicMenuItemReservedShortCuts.Add(FileDelToolStripMenuItem, FileDelToolStripMenuItem.ShortcutKeys);
			// ファイル名変更
			m_DicMenuItemReservedShortCuts.Add(FileRenameToolStripMenuItem, FileRenameToolStripMenuItem.ShortcutKeys);

			// メニューバー >ヘルプ>マニュアル
			m_DicMenuItemReservedShortCuts.Add(ManualMenuItem, ManualMenuItem.ShortcutKeys);
		}

		/// <summary>
		/// 予めショートカットキーを設定しているメニューアイテムにショートカットキーの設定を行う（Keys.Noneの設定可能性あり）
		/// </summary>
		private void setMenuItemShortCutKeys()
		{
			// デフォルトショートカットキーの設定
			foreach (ToolStripMenuItem keysMenuItem in m_DicMenuItemReservedShortCuts.Keys)
			{
				// The keys restored here are the ones captured when the dictionaries were built.
				// If the dictionaries were rebuilt after items had been cleared, Keys.None would
				// be captured and the defaults lost. Restoring everything first means a second run
				// starts from the defaults, not from the previous suppression.
				keysMenuItem.ShortcutKeys = m_DicMenuItemReservedShortCuts[keysMenuItem];
				// Display is switched on even when the captured value is Keys.None, as the summary
				// allows.
				keysMenuItem.ShowShortcutKeys = true;
			}

			string ItemRes = string.Empty;

			// キー設定ショートカット設定
			Object regOshigoeStr = m_RegMgr.RegistryRead(RegistryManager.Category.KeySettings, RegistryManager.Kind.Setting, RegistryManager.REG_KEY_SETTINGKEY);
			// A missing or empty registry value falls back to DEFAULT_KEYSETTING_KEY_CODE, which
			// is split the same way below.
			if (regOshigoeStr == null || string.IsNullOrEmpty(regOshigoeStr.ToString()))
			{
				ItemRes = RegistryManager.DEFAULT_KEYSETTING_KEY_CODE;
			}
			else
			{
				ItemRes = regOshigoeStr.ToString();
			}
			// Example: a value of "Delete,F2" splits into {"Delete","F2"}, and both groups lose
			// their shortcuts. Entries are not trimmed, so " F2" with a leading space matches
			// nothing. Names not in the dictionary are skipped by the ContainsKey check.
			string[] eles = ItemRes.Split(',');
			for (int i = 0; i < eles.Length; i++)
			{
				string hasShortCut = eles[i];
				if (m_DicHasShortCutMenuItems.ContainsKey(hasShortCut))
				{
					foreach (ToolStripMenuItem itemShortCut in m_DicHasShortCutMenuItems[hasShortCut])
					{
						// Setting Keys.None frees the keystroke for whatever else handles it, and
						// hiding the display keeps a stale key label off the item; items in groups
						// not named keep what the first loop gave them.
						itemShortCut.ShortcutKeys = Keys.None;
						itemShortCut.ShowShortcutKeys = false;
					}
				}
			}
		}
		#endregion

		/// <summary>
		/// メインウィンドウの位置とサイズを設定
		/// </summary>
		private void setMainWindowSize()
		{
			// レジストリから前回情報を取得してセット
			int width = 0;
			int height = 0;
			try
			{
				// If either read throws, for example a null value on ToString or non-numeric text
				// in int.Parse, the catch resets both width and height, not just the one that
				// failed.
				width = int.Parse(m_RegMgr.RegistryRead(RegistryManager.Category.Window, RegistryManager.Kind.Setting, RegistryManager.REG_NAME_WINDOW_WIDTH).ToString());
				height = int.Parse(m_RegMgr.RegistryRead(RegistryManager.Category.Window, RegistryManager.Kind.Setting, RegistryManager.REG_NAME_WINDOW_HEIGHT).ToString());
			}
			catch (Exception)
			{
				width = 900;
				height = 728;
			}

			// ファイルエリア縦幅情報取得
			Object setRegObjFileAreaHeight = m_RegMgr.RegistryRead(RegistryManager.Category.Window, RegistryManager.Kind.Setting, RegistryManager.REG_NAME_WINDOW_FILEAREA_HEIGHT);
			// Only a null value falls back to the default; a present value goes straight into
			// int.Parse without a catch, so non-numeric text throws out of this method.
			if (setRegObjFileAreaHeight == null)
			{
				FileSelectpanel.Height = RegistryManager.DEFAULT_WINDOW_FILEAREA_HEIGHT;
			}
			else
			{
				FileSelectpanel.Height = int.Parse(setRegObjFileAreaHeight.ToString());
			}

			// ここから各ペインの位置を設定していく
			// 1.ファイル選択枠
			Point fileSelectloc = FileSelectpanel.Location;
			// Panels are stacked top-down, each starting where the previous one ends. For example,
			// a FileSelectpanel at Y=50 with Height 200 puts SelectAreapanel at 250; with a height
			// of 100 for that panel, Tabbasepanel starts at 350.
			int y_pos = FileSelectpanel.Height + fileSelectloc.Y;
			// 2.再生枠
			SelectAreapanel.Location = new Point(0, y_pos);
			y_pos = SelectAreapanel.Height + y_pos;
			// 3.タブ枠
			Tabbasepanel.Location = new Point(0, y_pos);
			y_pos = Tabbasepanel.Height + y_pos;
			// 3-1.下のパネルが複数あるので、3つ全部に設定する必要あり
			Kakiokosipanel.Location = new Point(0, y_pos);
			WaveEditPanel.Location = new Point(0, y_pos);
			FileHenkanPanel.Location = new Point(0, y_pos);

			// レジストリから書き起こしパネルの縦幅情報を取得してセット
			Object setRegObjScribeAreaHeight = m_RegMgr.RegistryRead(RegistryManager.Category.Window, RegistryManager.Kind.Setting, RegistryManager.REG_NAME_WINDOW_SCRIBEAREA_HEIGHT);
			int scribeHeight = 0;
			if (setRegObjScribeAreaHeight == null)
			{
				scribeHeight = RegistryManager.DEFAULT_WINDOW_SCRIBEAREA_HEIGHT;
			}
			else
			{
				scribeHeight = int.Parse(setRegObjScribeAreaHeight.ToString());

				// Zero or negative heights are replaced by the default. A non-numeric value still
				// throws from int.Parse above.
				if (scribeHeight <= 0)
				{
					// 値が異常値だった場合はデフォルト値を適応
					scribeHeight = RegistryManager.DEFAULT_WINDOW_SCRIBEAREA_HEIGHT;
				}
			}


			// Kakiokosipanel's height is not set here; it is derived further down from the status
			// strip position once the form has been resized.
			WaveEditPanel.Height = scribeHeight;
			FileHenkanPanel.Height = scribeHeight;

			// Reserving scribeHeight here is what places the status strip directly under the
			// bottom panel.
			y_pos = scribeHeight + y_pos;

			// 4.ステータスバー
			MainStatusStrip.Location = new Point(0, y_pos);
			y_pos = MainStatusStrip.Height + y_pos;

			// ウィンドウ枠の幅 ×2倍
			y_pos = SystemInformation.FrameBorderSize.Height + y_pos;
			y_pos = SystemInformation.FrameBorderSize.Height + y_pos;
			// タイトルバーの高さを加える
			int PreferredHeight = y_pos + SystemInformation.CaptionHeight + 1;
			// The computed total height is kept in m_height as well as being applied to the form.
			m_height = PreferredHeight;
			Size siz = new Size(width, PreferredHeight);

			// FormのSizeを設定
			this.Size = siz;

			// 書き起こし枠縦サイズをステータスバーの位置にあわせて調整する
			Point statusStripLoc = MainStatusStrip.Location;
			Point scirbearealoc = Kakiokosipanel.Location;
			// The transcription panel fills the space from its top edge down to the status strip.
			// Before the resize, this difference equals scribeHeight.
			Kakiokosipanel.Height = statusStripLoc.Y - scirbearealoc.Y;
			// 波形編集枠・ファイル変換枠も同じ位置とサイズにする
			WaveEditPanel.Bounds = Kakiokosipanel.Bounds;
			FileHenkanPanel.Bounds = Kakiokosipanel.Bounds;
			// FormのLocationを設定
			CenterToScreen();

		}

		/// <summary>
		/// レジストリから取得したMainWindowの最小サイズ情報を設定を行う
		/// </summary>
		private void setMainWindowMinimumSize()
		{
			// SelectAreapanel
			// ・ファイル選択枠
			// ・ファイルボタン枠
			// ・音量枠
			Size framesiz = SystemInformation.FrameBorderSize;
			Size MarkSiz = SystemInformation.FrameBorderSize;
			// The minimum height adds up the fixed upper parts, the status strip and the borders,
			// but not the bottom panel, so the window can shrink until the bottom area is closed.
			int minHeight = MainStatusStrip.Height + MainMenuStrip.Height + Tabbasepanel.Height + SelectAreapanel.Height + FileSelectpanel.Height + TopPanel.Height
					+ MarkSiz.Height + framesiz.Height;
			int AddHeight = SystemInformation.CaptionHeight + minHeight;
			int height = AddHeight;
			// Debug.WriteLine is conditional on DEBUG, so this trace disappears from release
			// builds.
			Debug.WriteLine("height = " + height);
			// The Point is only a vehicle for the Size constructor. The minimum width is fixed at
			// 900, and the minimum height is the caption height plus the sum above.
			Point pos = new Point(900, AddHeight);
			Size siz = new Size(pos);
			this.MinimumSize = siz;
		}

		/// <summary>
		/// 記憶してあるユーザー設定値を取得しセットする
		/// </summary>
		private void setCurrentSettings()
		{
			string strPath = null;
			int nResult = 0;
			double dbResult = 0;
			bool check = false;

			Exception objErr = null, objErr2 = null, objErr3 = null;
			nResult = 0;
			strPath = string.Empty;

			// ユーザーボリュームをセットする
			Object regVolume = m_RegMgr.RegistryRead(RegistryManager.Category.Other, RegistryManager.Kind.Setting, RegistryManager.REG_NAME_OTHER_VOLUME);
			// Each setting below follows the same pattern: a missing value uses the
			// RegistryManager default, and a value that fails to parse is logged and also replaced
			// by the default.
			if (regVolume == null)
			{
				nResult = RegistryManager.DEFAULT_VOLUME;
			}
			else
			{
				try
				{
					nResult = int.Parse(regVolume.ToString());
				}
				catch (Exception e)
				{
					objErr = e;
					Debug.WriteLine("!!!Error setCurrentSettings() failed. " + RegistryManager.REG_NAME_OTHER_VOLUME + " e->Message=" + objErr.Message);
					nResult = RegistryManager.DEFAULT_VOLUME;
				}
			}
			// The volume is applied even when it came from the fallback path, so the slider always
			// receives a value.
			volumeSlider.Value = nResult;

			// ユーザー再生速度をセットする
			Object regPlaySpeed = m_RegMgr.RegistryRead(RegistryManager.Category.Other, RegistryManager.Kind.Setting, RegistryManager.REG_NAME_OTHER_PLAYSPEED);
			if (regPlaySpeed == null)
			{
				dbResult = RegistryManager.DEFAULT_PLAYSPEED;
			}
			else
			{
				try
				{
					dbResult = double.Parse(regPlaySpeed.ToString());
				}
				catch (Exception e)
				{
					objErr2 = e;
					Debug.WriteLine("!!!Error setCurrentSettings() failed. " + RegistryManager.REG_NAME_OTHER_PLAYSPEED + " e->Message=" + objErr2.Message);
					dbResult = RegistryManager.DEFAULT_PLAYSPEED;
				}
			}
			// The play-speed slider takes a double, so the stored text must be in a form
			// double.Parse accepts under the current culture.
			playSpeedSlider.Value = dbResult;

			// ユーザートーン情報をセットする
			Object regTone = m_RegMgr.RegistryRead(RegistryManager.Category.Other, RegistryManager.Kind.Setting, RegistryManager.REG_NAME_OTHER_TONE);
			if (regTone == null)
			{
				check = RegistryManager.DEFAULT_TONE;
			}
			else
			{
				try
				{
					// bool.Parse accepts "True" or "False" in any letter case, ignoring
					// surrounding whitespace. Other text such as "1" throws and falls back to
					// DEFAULT_TONE.
					check = bool.Parse(regTone.ToString());
				}
				catch (Exception e)
				{
					objErr3 = e;
					Debug.WriteLine("!!!Error setCurrentSettings() failed. " + RegistryManager.REG_NAME_OTHER_TONE + " e->Message=" + objErr3.Message);
					check = RegistryManager.DEFAULT_TONE;
				}
			}
			// 体験版でTornButtonを無効にしつつ勝手に変更を行うため、直接プロパティに値を設定する
			((CheckBox)TornImageButton).Checked = check;


			// ユーザーカレントディレクトリをセットする
			Object regCurrentDirectory = m_RegMgr.RegistryRead(RegistryManager.Category.Other, RegistryManager.Kind.Setting, RegistryManager.REG_NAME_OTHER_CURRENT_DIRECTORY);
			if (regCurrentDirectory == null)
			{
				strPath = RegistryManager.DEFAULT_CURRENT_DIRECTORY;
			}
			else
			{
				try
				{
					strPath = regCurrentDirectory.ToString();

					// A stored directory that is empty or no longer exists is replaced by the
					// default, so a stale path never becomes the current directory.
					if (string.IsNullOrEmpty(strPath) || !System.IO.Directory.Exists(strPath))
					{
						strPath = RegistryManager.DEFAULT_CURRENT_DIRECTORY;
					}

				}
				catch (Exception e)
				{
					objErr = e;
					Debug.WriteLine("!!!Error setCurrentSettings() failed. " + RegistryManager.REG_NAME_OTHER_CURRENT_DIRECTORY + " e->Message=" + objErr.Message);
					strPath = RegistryManager.DEFAULT_CURRENT_DIRECTORY;
				}
			}

			// Whichever path won, the result is stored in m_StrFullPath for the rest of the window
			// to use.
			m_StrFullPath = strPath;
		}

		/// <summary>
		/// 前回作業状態再生情報をセットする
		/// </summary>
		private void setLastPlayInfo()
		{
			// The flag becomes true only when the file exists and all three slider values are
			// present and parse. In every other case the labels are reset at the end.
			bool isRestored = false;

			Object regLastFilePath = m_RegMgr.RegistryRead(RegistryManager.Category.Other, RegistryManager.Kind.Setting, RegistryManager.REG_NAME_OTHER_LAST_FILEPATH);
			if (regLastFilePath != null)
			{
				string strFileName = regLastFilePath.ToString();
				// A last file that has been moved or deleted since the previous session skips
				// restoration entirely.
				if (!string.IsNullOrEmpty(strFileName) && System.IO.File.Exists(strFileName))
				{
					try
					{
						uint sliderWidth = 0;
						uint gripPos = 0;
						uint leftGripPos = 0;
						Object regSliderWidth = m_RegMgr.RegistryRead(RegistryManager.Category.Other, RegistryManager.Kind.Setting, RegistryManager.REG_NAME_OTHER_SLIDER_WIDTH);

						if (regSliderWidth != null)
						{
							// uint.Parse rejects negative or non-numeric text by throwing, which
							// the catch below turns into a skipped restore.
							sliderWidth = uint.Parse(regSliderWidth.ToString());

							Object regSliderGRipPos = m_RegMgr.RegistryRead(RegistryManager.Category.Other, RegistryManager.Kind.Setting, RegistryManager.REG_NAME_OTHER_SLIDER_GRIP_POS);
							if (regSliderGRipPos != null)
							{
								gripPos = uint.Parse(regSliderGRipPos.ToString());

								Object regSliderLeftGRipPos = m_RegMgr.RegistryRead(RegistryManager.Category.Other, RegistryManager.Kind.Setting, RegistryManager.REG_NAME_OTHER_SLIDER_LEFT_POS);
								if (regSliderLeftGRipPos != null)
								{
									leftGripPos = uint.Parse(regSliderLeftGRipPos.ToString());

									// The zoom window width, the grip position and the zoom
									// window's left edge are written to the main slider in this
									// order before the view slider is derived from them.
									axVSTimeSliderEx1.ZoomWindowSize = sliderWidth;
									axVSTimeSliderEx1.Pos = gripPos;
									axVSTimeSliderEx1.ZoomWindowPos = leftGripPos;

									// プレイリストビューの前回再生選択状態を設定する
									foreach (ListViewItem li in FileListView.Items)
									{
										// The list item is matched by its Name holding the full
										// path, using an ordinal case-sensitive comparison. If
										// nothing matches, nothing is selected, but the restore
										// still counts.
										if (string.Equals(li.Name, strFileName))
										{
											// 選択状態にして抜ける
											li.Selected = true;
											break;
										}
									}
									// The second slider shows only the zoomed window, with its
									// range running from 0 to the window width and its grip
									// relative to the window's left edge. Example: ZoomWindowPos
									// 1000, Pos 1500 and ZoomWindowSize 2000 give a range of
									// 0–2000 with the grip at 500.
									axVSTimeSliderEx2.SetRange(0, axVSTimeSliderEx1.ZoomWindowSize);
									axVSTimeSliderEx2.Pos = axVSTimeSliderEx1.Pos - axVSTimeSliderEx1.ZoomWindowPos;
									// updateItemIndexSlider is called only after both sliders hold
									// their restored values.
									updateItemIndexSlider();

									isRestored = true;
								}
							}
						}
					}
					catch (Exception e)
					{
						// The exception is only logged; any slider values written before it stay,
						// and isRestored remains false.
						Debug.WriteLine("!!!Error setLastPlayInfo e->Message=" + e.Message);
					}
				}
			}

			if (!isRestored)
			{
				// Without a restored file, the name label is blanked and the time label shows zero
				// position and zero length.
				FileNameLabel.Text = string.Empty;
				TimeLabel.Text = "00:00:00/00:00:00";
			}
		}




	}
}
