/*
 * Holds the list-view sort comparer and part of the main window. The window part covers handlers
 * that step the time slider's position and zoom window by amounts read from the registry, handlers
 * that step the play-speed and volume sliders, a global keyboard hook callback, and form disposal.
 * The time-slider handlers act only when a file is selected. Each falls back to a fixed
 * millisecond amount when the registry value cannot be read or parsed, converts it to slider
 * units, sets the slider, and then calls the slider change handlers and setSliderInfo directly.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.Win32;

using CommonSource;
using CommonControl;
using KeyHook;

namespace VoiceWriting
{
	#region 以下クラスはソート用
	/// <summary>
	/// Orders ListViewItem rows for a column sort. The file-name sort ID compares item Names. The
	/// column sort IDs compare the chosen subitem's text, shorter text first and equal lengths as
	/// strings, so "9" sorts before "10". Arguments that are not ListViewItems, and any other sort
	/// ID, compare as equal.
	/// </summary>
	public class SortClass : IComparer
	{
		#region 定数
		/// <summary>
		/// Any nSortStatus other than this value sorts in descending order.
		/// </summary>
		private const int SORT_ASC = 1;
		private const int SORT_ID_FILENAME = 200;
		/// <summary>
		/// Sort IDs 201 through 212 inclusive use the subitem text at nColumnIdx.
		/// </summary>
		private const int SORT_ID_COLUMN_FIRST = 201;
		private const int SORT_ID_COLUMN_LAST = 212;
		#endregion
		
		#region メンバ
		public int nSortStatus;
		public int nSortID;
		/// <summary>
		/// Stored here, but Compare never reads it.
		/// </summary>
		public IntPtr nWndHandl;
		public int nColumnIdx;
		#endregion
		
		#region コンストラクタ
		public SortClass(int nStatus,int nID, int nColumn, IntPtr nHWnd)
		{
			nSortStatus = nStatus;
			nSortID = nID;
			nWndHandl = nHWnd;
			nColumnIdx = nColumn;
		}
		#endregion
		
		#region ソート用関数のオーバーライド
		public virtual int Compare(object x, object y)
		{
			ListViewItem ListX;
			ListViewItem ListY; 
			string sFileNameX;
			string sFileNameY;
			int Len1;
			int Len2;
			
			if(x.GetType() == typeof(ListViewItem) && y.GetType() == typeof(ListViewItem))
			{
				ListX = (ListViewItem)x;
				ListY = (ListViewItem)y; 
				sFileNameX = ListX.Name;
				sFileNameY = ListY.Name;
				
				switch(nSortID)
				{
					case SORT_ID_FILENAME:
						if(nSortStatus == SORT_ASC) //昇順
						{
							return sFileNameX.CompareTo(sFileNameY);
						}
						else//降順
							return -sFileNameX.CompareTo(sFileNameY);
						
					default:
						//日付、フォルダ、ファイルサイズ、最終変換日、最終再生日、トータル時間などの列
						if(SORT_ID_COLUMN_FIRST <= nSortID && nSortID <= SORT_ID_COLUMN_LAST)
						{
							// Comparing lengths first makes numbers with different digit counts
							// sort by size. For example, "2 KB" (4 characters) sorts before "10
							// KB" (5 characters); texts of equal length fall back to CompareTo.
							Len1 = ListX.SubItems[nColumnIdx].Text.Length;
							Len2 = ListY.SubItems[nColumnIdx].Text.Length; 
							if(nSortStatus == SORT_ASC) 
							{
								if(Len1 > Len2)
									return 1;
								else if(Len1 < Len2)
									return -1;
								else
									return ListX.SubItems[nColumnIdx].Text.CompareTo(ListY.SubItems[nColumnIdx].Text);
							}
							else//降順
							{
								// Descending order flips each result, so the longer text comes
								// first and equal lengths compare in reverse.
								if(Len1 > Len2)
									return -1;
								else if(Len1 < Len2)
									return 1;
								else
									return -ListX.SubItems[nColumnIdx].Text.CompareTo(ListY.SubItems[nColumnIdx].Text);
							}
						}
						// A column sort ID that passes neither range check reaches this break, and
						// the method returns 0.
						break;
				}
			}
			return 0;
		}
		#endregion
	}
	#endregion
	
	public partial class MainWindow : System.Windows.Forms.Form
	{
		#region 定数など
		private static string  REG_KEY_CHECKDISPLAY = "CheckDisplay";
		public enum StatusType : int
		{
			Play = 0,
			WaveEdit = 1,
			Convert = 2,
			/// <summary>
			/// EndStatus follows Convert and therefore takes the value 3.
			/// </summary>
			EndStatus,
		}
		#endregion
		
		#region TimeSlider関連( 巻き戻し、早送り、範囲シフトなど)
		/// <summary>
		/// 早戻しボタンを押した時のイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void TimeSlider_FastRewind(object sender, EventArgs e)
		{
			int nF = 0;
			uint nPos;
			PlayVoiceSound m_Sound = null;
			if(this.FileListView.SelectedItems.Count > 0)
			{
				try
				{
					// The rewind step is stored in milliseconds; any read or parse failure falls
					// back to 1000.
					nF = int.Parse(m_RegMgr.RegistryRead(RegistryManager.Category.KeySettings, RegistryManager.Kind.Setting, RegistryManager.REG_KEY_SETTINGFASTRE).ToString());
				}
				catch(Exception ex)
				{
					Debug.WriteLine("!!!Error TimeSlider_FastForward e->Message=" + ex.Message);
					nF = 1000;
				}
				m_Sound = getCurrentSound();
				if(m_Sound == null)
				{
					MessageBox.Show("音声ファイルを選択して下さい。", "警告メッセージ", MessageBoxButtons.OK, MessageBoxIcon.Warning);					
					return;
				}
				// Dividing nF by 1000 turns milliseconds into seconds before the conversion to
				// slider units for the current sound's sample rate and total time.
				nPos = VoiceSoundUtil.ConvSecondToZoomRange((nF / (double) 1000),(int)VoiceSoundUtil.MS_PER_HOUR,m_Sound.SamplesPerSec,m_Sound.TotalTime);
				
				// The new position is Pos minus the step, unless that result does not lie after
				// the zoom window's start, in which case the position stops at ZoomWindowPos. For
				// example, Pos 5000, step 1000 and ZoomWindowPos 4500 give 4000, which is not
				// above 4500, so Pos becomes 4500.
				if((int)this.axVSTimeSliderEx1.ZoomWindowPos < (int)(this.axVSTimeSliderEx1.Pos - nPos)) 
				{
					nPos = this.axVSTimeSliderEx1.Pos - nPos;
				}
				else
				{
					nPos =  this.axVSTimeSliderEx1.ZoomWindowPos;
				}
				this.axVSTimeSliderEx1.Pos = nPos;
				this.axVSTimeSliderEx1_PosChanged(this,null);
				this.setSliderInfo();
			}
		}
		/// <summary>
		/// 表示区間を右にシフトする時に呼ばれるイベントハンドラー
		/// Registryに保存してある、シフト幅を使う
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void TimeSlider_PlayRangeMoveRight(object sender, EventArgs e)
		{
			int nF = 0;
			PlayVoiceSound m_Sound = null;
			if(this.FileListView.SelectedItems.Count > 0)
			{
				try
				{
						// The shift width is in milliseconds, and it is 2000 when the registry
						// value is missing or not an integer.
						nF = int.Parse(m_RegMgr.RegistryRead(RegistryManager.Category.KeySettings, RegistryManager.Kind.Setting, RegistryManager.REG_KEY_SETTINGMOVRIGHT).ToString());
				}
				catch(Exception ex)
				{
					Debug.WriteLine("!!!Error TimeSlider_FastForward e->Message=" + ex.Message);
					nF = 2000;
				}
				m_Sound = getCurrentSound();
				if(m_Sound == null)
				{
					MessageBox.Show("音声ファイルを選択して下さい。", "警告メッセージ", MessageBoxButtons.OK, MessageBoxIcon.Warning);					
					return;
				}
				int nPos = (int)VoiceSoundUtil.ConvSecondToZoomRange((nF / 1000.0),(int)VoiceSoundUtil.MS_PER_HOUR,m_Sound.SamplesPerSec,m_Sound.TotalTime);
				// Moves the zoom window right by the converted step. The position and zoom-window
				// handlers then run directly, so both changes are processed.
				this.axVSTimeSliderEx1.ZoomWindowPos = this.axVSTimeSliderEx1.ZoomWindowPos + (uint)nPos;
				this.axVSTimeSliderEx1_PosChanged(this,null);
				this.axVSTimeSliderEx1_ZoomWindowChanged(this,null);
				this.setSliderInfo();
			}
		}
		/// <summary>
		/// 表示区間を左にシフトする時に呼ばれるイベントハンドラー
		/// Registryに保存してある、シフト幅を使う
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void TimeSlider_PlayRangeMoveLeft(object sender, EventArgs e)
		{
			int nF = 0;
			PlayVoiceSound m_Sound = null;
			if(this.FileListView.SelectedItems.Count > 0)
			{
				try
				{
					nF = int.Parse(m_RegMgr.RegistryRead(RegistryManager.Category.KeySettings, RegistryManager.Kind.Setting, RegistryManager.REG_KEY_SETTINGMOVLEFT).ToString());
				}
				catch(Exception ex)
				{
					Debug.WriteLine("!!!Error TimeSlider_FastForward e->Message=" + ex.Message);
					nF = 2000;
				}
				m_Sound = getCurrentSound();
				if(m_Sound == null)
				{
					MessageBox.Show("音声ファイルを選択して下さい。", "警告メッセージ", MessageBoxButtons.OK, MessageBoxIcon.Warning);					
					return;
				}
				int nPos = (int)VoiceSoundUtil.ConvSecondToZoomRange((nF / 1000.0),(int)VoiceSoundUtil.MS_PER_HOUR,m_Sound.SamplesPerSec,m_Sound.TotalTime);
				// A shift larger than ZoomWindowPos stops at 0.
				this.axVSTimeSliderEx1.ZoomWindowPos = this.axVSTimeSliderEx1.ZoomWindowPos - Math.Min(this.axVSTimeSliderEx1.ZoomWindowPos, (uint)nPos);
				this.axVSTimeSliderEx1_PosChanged(this,null);
				this.axVSTimeSliderEx1_ZoomWindowChanged(this,null);
				this.setSliderInfo();
			}
		}
		#endregion
		
		#region 再生速度、音量のイベント
		/// <summary>
		/// 再生速度のスクロールバーで、Upボタンを押した時のイベントハンドラー
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void TimeSlider_PlaySpeedUp(object sender, System.EventArgs e)
		{
			// Value is scaled by 10, and Maximum and Minimum are compared against those tenths.
			// For example, Value 1.0 gives 11 and a new Value of 1.1; with Maximum 20, a Value of
			// 2.0 gives 21, which clamps to 20/10, that is 2.0.
			int iTmp = (int)(this.playSpeedSlider.Value * 10 + 1);
			
			if(this.playSpeedSlider.Maximum < iTmp)
			{
				this.playSpeedSlider.Value = this.playSpeedSlider.Maximum/(double)10;
			}
			else
			{
				this.playSpeedSlider.Value = iTmp/(double)10;
			}
			playSpeedSlider_ValueChanged(this,null);
		}
		/// <summary>
		/// 再生速度のスクロールバーで、Downボタンを押した時のイベントハンドラー
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>   
		private void TimeSlider_PlaySpeedDown(object sender, System.EventArgs e)
		{
			// The same tenths scaling applies going down, and the result is clamped to Minimum/10.
			int iTmp = (int)(this.playSpeedSlider.Value * 10 - 1) ;
			
			if(iTmp < this.playSpeedSlider.Minimum)
			{
				this.playSpeedSlider.Value = this.playSpeedSlider.Minimum/(double)10;
			}
			else
			{
				this.playSpeedSlider.Value = iTmp/(double)10;
			}
			playSpeedSlider_ValueChanged(this,null);
		}
		/// <summary>
		/// ボリュームのスクロールバーで、Upボタンを押した時のイベントハンドラー
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void VolumeSlider_VolumeUp(object sender, System.EventArgs e)
		{
			long l;
			int iTmp;
			// Each press moves the volume by one hundredth of Maximum, using integer division; for
			// example, Maximum 10000 gives a step of 100.
			long lChange = volumeSlider.Maximum /100;
			iTmp = (int)(this.volumeSlider.Value+lChange);
			l = iTmp;
			// The new value is clamped to Maximum before it is assigned to the slider.
			if(this.volumeSlider.Maximum < l)
			{
				this.volumeSlider.Value = this.volumeSlider.Maximum;
			}
			else
			{
				this.volumeSlider.Value = l;
			}
			volumeSlider_ValueChanged(this,null);
			
			//音量変更
			this._mainCtrl.SetVolume(iTmp);
		}
		/// <summary>
		/// ボリュームのスクロールバーで、Downボタンを押した時のイベントハンドラー
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void VolumeSlider_VolumeDown(object sender, System.EventArgs e)
		{
			long l;
			int iTmp;
			long lChange = volumeSlider.Maximum /100;
			iTmp = (int)(this.volumeSlider.Value-lChange);
			l = iTmp;
			// The new value is clamped to Minimum before it is assigned to the slider.
			if(l < this.volumeSlider.Minimum)
			{
				this.volumeSlider.Value = this.volumeSlider.Minimum;
			}
			else
			{
				this.volumeSlider.Value = l;
			}
			volumeSlider_ValueChanged(this,null);
			this._mainCtrl.SetVolume(iTmp);
		}
		#endregion
		
		#region 変換
		#region デリゲート宣言
		/// <summary>
		/// 変換済のファイルを一覧に挿入する時に使用するデリゲート
		/// </summary>
		/// <param name="file"></param>
		private delegate void AddConvertedFileDelegate(string file);
		/// <summary>
		/// 録音した音声に変換状態などのステータスがある時に使用するデリゲート、変換時とは...
		/// </summary>
		/// <param name="fileName">ファイル名</param>
		/// <param name="type">ステータスの種類(変換中だったり)</param>
		private delegate void ChangeFileStatusDelegate(string fileName, StatusType type);
		/// <summary>
		/// 変換中のファイル名を変換中ファイル一覧に追加する時に使用する
		/// </summary>
		/// <param name="file"></param>
		/// <param name="type"></param>
		private delegate void SetPlayFileStatusDelegate(string file, StatusType type);
		private delegate void SetPlayInfoDelegate(PlayInfoEventArgs e);
		#endregion
		#endregion
		#region キーボードフック
		private void KeyboardHooked(object sender, KeyboardHookedEventArgs e)
		{
			Debug.WriteLine("KeyboardHooked");
			// Hooked keys are ignored while m_DoKeySettings is true.
			if( m_DoKeySettings == false)
			{
				// Only key-up events are forwarded; key-down events are dropped here.
				if( e.UpDown == KeyboardUpDown.Up )
				{
					bool bControlDown = e.ControlDown;
					bool bShiftDown = e.ShiftDown;
					Debug.WriteLine("KeyCode=" + e.KeyCode.ToString() + " ControlDown=" + bControlDown.ToString() + " ShiftDown=" + bShiftDown.ToString());
					Keys key = Keys.None;
					Keys keyCode = e.KeyCode;
					// SHIFT-CTRL-ALTの組み合わせは特殊なので、下記のように組み立てる
					if(e.AltDown == true)
					{
						// Alt sets the flags by plain assignment, and Shift and Control are then
						// ORed in, so any combination of the three is kept.
						key = Keys.Alt;
					}
					if(e.ShiftDown == true)
					{
						key |= Keys.Shift;
					}
					if(e.ControlDown == true)
					{
						key |= Keys.Control;
					}
					//Shift-Ctrl-Altキーは、Alt,Shift,Controlの組み合わせに含まれるので、正規化する
					if(e.KeyCode == Keys.LMenu || e.KeyCode == Keys.RMenu)
					{
						keyCode = Keys.Menu;
					}
					if(e.KeyCode == Keys.LShiftKey || e.KeyCode == Keys.RShiftKey)
					{
						keyCode = Keys.ShiftKey;
					}
					if(e.KeyCode == Keys.LControlKey || e.KeyCode == Keys.RControlKey)
					{
						keyCode = Keys.ControlKey;
					}
					//CapslockのKeyCodeが2つになるので、ここで正規化
					if(e.KeyCode == (Keys.F1|Keys.F17))
					{
						keyCode = Keys.Capital;
					}
					// The normalized key code is combined with the modifier flags into one Keys
					// value. For example, Ctrl+Shift+S becomes Keys.S | Keys.Shift | Keys.Control,
					// which the key action manager receives as a key-up.
					KeyEventArgs e2 = new KeyEventArgs(keyCode | key);
					m_keyMan.KeyActionManager_KeyUp(e2);
				}
			}
		}
		#endregion
		#region リソースの解放、初期化
		/// <summary>
		/// アプリが終了する時に呼ばれるメソッド
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			// ReleaseMembers runs only on explicit disposal, and the finally still calls the base Dispose if
			// it throws.
			if(disposing)
			{
				try
				{
					ReleaseMembers();
				}
				finally
				{
					base.Dispose(disposing);
				}
			}
			else
			{
				base.Dispose(disposing);
			}
		}
		#endregion
	}
}
