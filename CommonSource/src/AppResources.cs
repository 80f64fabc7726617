using System;
using System.Text;
using System.Resources;
using System.Reflection;
using System.Drawing;

namespace CommonSource
{
	/// <summary>
	/// リソース管理クラス
	/// </summary>
	public class AppResources : IDisposable
	{
		/// <summary>
		/// Lazily created by GetInstance and shared for the life of the process; Dispose does not
		/// clear it, so later calls return the same instance.
		/// </summary>
		private static AppResources _appResources;
		private ResourceManager _rm;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		private AppResources()
		{
			// リソースファイルを上書きすると、呼び出し元からのリソースが表示されないので名前空間付きにしていてフルクラス名で指定する
			_rm = new ResourceManager("CommonSource.AppResources", Assembly.GetExecutingAssembly());
		}

		/// <summary>
		/// AppResourcesのユニークインスタンスを取得する
		/// </summary>
		/// <returns>AppResourcesのインスタンス</returns>
		public static AppResources GetInstance()
		{
			// The null check is not locked, so two threads arriving first together can each create
			// their own instance.
			if (_appResources == null)
				_appResources = new AppResources();

			return _appResources;
		}

		/// <summary>
		/// 画像リソースを取得する
		/// </summary>
		/// <param name="key">取得する画像のリソースID</param>
		/// <returns>画像オブジェクト</returns>
		public Image GetResouceImage(string key)
		{
			// Returns null when the key is missing; a resource of another type throws
			// InvalidCastException here.
			return (System.Drawing.Image)_rm.GetObject(key);
		}

		/// <summary>
		/// 文字リソースを取得する
		/// </summary>
		/// <param name="key">文字リソースID</param>
		/// <returns>文字リソース</returns>
		public string GetResouceString(string key)
		{
			// Looks up the string for the current UI culture and returns null when the key is
			// missing.
			return _rm.GetString(key);
		}

		/// <summary>
		/// ResourceManagerのリソースを解放する
		/// </summary>
		/// <param name="disposing">falseが渡されたときにはファイナライズ処理中</param>
		protected virtual void Dispose(bool disposing)
		{
			if (!disposing) return;
		}

		#region IDisposableメンバ

		/// <summary>
		/// ResourceManagerのリソースを解放する
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		#endregion
	}
}
