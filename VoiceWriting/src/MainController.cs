using System;
using System.Windows.Forms;

namespace VoiceWriting
{
	/// <summary>
	/// 主控制器
	/// </summary>
	public class MainController :IDisposable{
    /// <summary>
    /// 控制器的状态
    /// </summary>
		public enum Mode : uint {
			/// <summary>
			/// 书写村
			/// </summary>
			Scribe = 0,
			/// <summary>
			/// 文件转换
			/// </summary>
			FileConvert = 1,
			/// <summary>
			/// 波形编辑
			/// </summary>
			WaveEdit
		};	

		/// <summary>
		/// Zoom Sliderモード
		/// </summary>
		public enum SliderZoomMode : uint {
			/// <summary>
			/// 拡大モード
			/// </summary>
			Expand = 0,
			/// <summary>
			/// 縮小モード
			/// </summary>
			Reduction = 1,
			/// <summary>
			///Allモード 
			/// </summary>
			All = 2
		};

		/// <summary>
		/// Lazily created singleton with no locking; two threads calling GetInstance at once may
		/// build two instances.
		/// </summary>
		private static MainController _instance = null;
		/// <summary>
		/// 録音が可能かどうかのステータス
		/// </summary>
		private bool _canRec;
		/// <summary>
		/// 再生が可能かどうかのステータス
		/// </summary>
		private bool _canPlay;
		/// <summary>
		/// 現在のワーキングモード
		/// Scribe、FileConvert、WaveEdit
		/// </summary>
		private Mode _workingMode;
		/// <summary>
		/// 現在のアプリケーションのステータス
		/// </summary>
		private enumSystemStateID _status;

		/// <summary>
		/// Creates new instance
		/// </summary>
		private MainController(){
			// Starting state is Scribe mode in GRID_MODE with both recording and playback allowed;
			// only SetAppStatus changes _status afterwards, and no shown member changes the others.
			_canPlay = true;
			_canRec = true;
			_status = enumSystemStateID.GRID_MODE;
			_workingMode = Mode.Scribe;
		}

		/// <summary>
		/// 初期化
		/// </summary>
		private void InitializeWorkingInfo(){
		}

		/// <summary>
		/// MessageDialog表示
		/// </summary>
		/// <param name="msgInfo"></param>
		private void showMessageDialog(MessageBoxInfo msgInfo){
			MessageBox.Show(msgInfo.Owner, msgInfo.Text, msgInfo.Caption,
				msgInfo.Button, msgInfo.Icon);
		}

		/// <summary>
		/// 録音可能かどうか
		/// </summary>
		public bool CanRec{
			get{
				return _canRec;
			}
		}

		/// <summary>
		/// 再生可能かどうか
		/// </summary>
		public bool CanPlay{
			get{
				return _canPlay;
			}
		}

		/// <summary>
		/// 現在のモード
		/// </summary>
		public Mode WorkingMode{
			get{
				return _workingMode;
			}
		}

		/// <summary>
		/// 現在のアプリケーションステータス
		/// </summary>
		public enumSystemStateID Status{
			get{
				return _status;
			}
		}

		/// <summary>
		/// 初期化
		/// </summary>
		/// <returns></returns>
		public static MainController GetInstance(){
			// Returns the same instance on every later call, including after Dispose, because
			// Dispose does not clear _instance.
			if(_instance == null){
				_instance = new MainController();
			}
			return _instance;
		}

		/// <summary>
		/// アプリケーションステータスをセットする
		/// </summary>
		/// <param name="status_id"></param>
		public void SetAppStatus(enumSystemStateID status_id){
			// Updates _status and then raises OnChangeStatus.
			_status = status_id;
			if(OnChangeStatus != null){
				OnChangeStatus(status_id);
			}
		}

		/// <summary>
		/// Zoomスライダーの情報をセットする
		/// </summary>
		/// <param name="info"></param>
		public void SetSliderInfo(ZoomSliderInfo info){
			// A null check followed by an invoke can race with another thread removing the last
			// handler between the two steps.
			if(OnChangeSliderInfo != null){
				OnChangeSliderInfo(info);
			}
		}

		/// <summary>
		/// 選択ファイルの情報をセットする
		/// </summary>
		/// <param name="info"></param>
		public void SetSelectedFileInfo(ValueType info){
			// The parameter is ValueType, so a struct passed in is boxed and handlers must unbox
			// it to the expected type.
			if(OnChangeSelectedFile != null){
				OnChangeSelectedFile(info);
			}
		}

		/// <summary>
		/// 音量をセットする
		/// </summary>
		/// <param name="value"></param>
		public void SetVolume(int value){
			// The value is forwarded unchanged with no range check; each handler decides what
			// counts as a valid volume.
			if (OnChangeVolume != null){
				OnChangeVolume(value);
			}
		}

		/// <summary>
		/// アプリケーションステータスデータデリゲート
		/// </summary>
		public delegate void ChangeStatusDelegate(enumSystemStateID p0);
		public event ChangeStatusDelegate OnChangeStatus;

		/// <summary>
		/// ステータスデリゲートを登録する
		/// </summary>
		/// <param name="value"></param>
		public void Add_ChangeStatusDelegate(ChangeStatusDelegate value){
			// The Add and Remove methods duplicate the public event's own += and -=. Adding the
			// same delegate twice makes it run twice, and each Remove takes out one copy.
			OnChangeStatus += value;
		}

		/// <summary>
		/// ステータスデリゲートを解除する
		/// </summary>
		/// <param name="value"></param>
		public void Remove_ChangeStatusDelegate(ChangeStatusDelegate value){
			OnChangeStatus -= value;
		}

		/// <summary>
		/// ズームスライダーデータデリゲート
		/// </summary>
		public delegate void ChangeSliderInfoDelegate(ZoomSliderInfo p0);
		public event ChangeSliderInfoDelegate OnChangeSliderInfo;

		/// <summary>
		/// ズームスライダーデリゲートを登録する
		/// </summary>
		/// <param name="value"></param>
		public void Add_ChangeSliderInfoDelegate(ChangeSliderInfoDelegate value){
			OnChangeSliderInfo += value;
		}

		/// <summary>
		/// ズームスライダーデリゲートを解除する
		/// </summary>
		/// <param name="value"></param>
		public void Remove_ChangeSliderInfoDelegate(ChangeSliderInfoDelegate value){
			OnChangeSliderInfo -= value;
		}

		/// <summary>
		/// 選択ファイル情報データデリゲート
		/// </summary>
		public delegate void ChangeSelectedFileDelegate(ValueType p0);
		public event ChangeSelectedFileDelegate OnChangeSelectedFile;

		/// <summary>
		/// 選択ファイルデリゲートを登録する
		/// </summary>
		/// <param name="value"></param>
		public void Add_ChangeSelectedFileDelegate(ChangeSelectedFileDelegate value){
			OnChangeSelectedFile += value;
		}

		/// <summary>
		/// 選択ファイルデリゲートを解除する
		/// </summary>
		/// <param name="value"></param>
		public void Remove_ChangeSelectedFileDelegate(ChangeSelectedFileDelegate value){
			OnChangeSelectedFile -= value;
		}

		/// <summary>
		/// 音量データデリゲート
		/// </summary>
		public delegate void ChangeVolumeDelegate(int value);
		public event ChangeVolumeDelegate OnChangeVolume;

		/// <summary>
		/// 音量デリゲートを登録する
		/// </summary>
		/// <param name="value"></param>
		public void Add_ChangeVolumeDelegate(ChangeVolumeDelegate value){
			OnChangeVolume += value;
		}

		/// <summary>
		/// 音量デリゲートを解除する
		/// </summary>
		/// <param name="value"></param>
		public void Remove_ChangeVolumeDelegate(ChangeVolumeDelegate value){
			OnChangeVolume -= value;
		}

		protected virtual void Dispose(bool e) {
		}

		/// <summary>
		/// GC.SuppressFinalize is called even though the class declares no finalizer, so it has no
		/// effect here.
		/// </summary>
		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
