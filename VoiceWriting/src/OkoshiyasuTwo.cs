/*
 * Finds the installed Okoshiyasu2.exe and its Oko2.ini, and numbers playback and recording actions
 * for the base class key map. GetInstalledPath reads the install folder from the registry
 * uninstall entry and joins the executable name to it. GetIniFilePath takes that executable path
 * and looks for the ini beside it, or else in the per-user VirtualStore folder.
 * convKeyAction2KeyMap supplies the map numbers that GetKeyString looks up, and these numbers
 * differ from the other version for the same action.
 */
using System;
using Microsoft.Win32;
using System.IO;


namespace VoiceWriting
{

#pragma warning disable 0168

    /// <summary>
    /// おこしやすバージョン
    /// </summary>
    public class OkoshiyasuTwo : OkoshiyasuBase
    {
        //レジストリのキー
        private static string REG_KEY_OKOSHIYASU = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\Okoshiyasu2";


        //アプリケーション名
        private static string TARGET_NAME = "Okoshiyasu2.exe";

        //ファイル
        private static string INI_FILENAME_OKOSHI = "Oko2.ini";

        #region メソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public OkoshiyasuTwo()
            :base()
        {

        }

        #endregion

        /// <summary>
        /// インストールされているOkoshiyasu2のパスを取得する
        /// レジストリのアンインストール情報から目的のパスを取得する
        /// 取得できない場合は空文字列を返す
        /// </summary>
        public override string GetInstalledPath()
        {
            object obj = null;
            RegistryKey parentKey = null;
            Exception exc = null;

            parentKey = null;
            try
            {
                // A missing key gives null and ends below with an empty result; exceptions such as
                // denied access return empty here.
                parentKey = Registry.LocalMachine.OpenSubKey(REG_KEY_OKOSHIYASU);
            }
            catch (Exception e) 
            {
                exc = e;

                System.Diagnostics.Debug.WriteLine("!!!Error OkoshiyasuTwo::getExePath e->Message=" + exc.Message);
                return string.Empty;
            }

            if (null != parentKey)
            {
                obj = null;
                try
                {

                    // This entry holds the folder itself, so no command-line parsing is needed.
                    // Example: "C:\\App2" becomes "C:\\App2\\Okoshiyasu2.exe".
                    obj = parentKey.GetValue("InstallLocation");
                }
                catch (Exception e2)
                {
                    exc = e2;

                    System.Diagnostics.Debug.WriteLine("!!!Error OkoshiyasuTwo::getExePath e->Message=" + exc.Message);
                    return string.Empty;
                }

                if (null != obj && false == string.IsNullOrEmpty(obj.ToString()))
                {
                    string exePath = Path.Combine(obj.ToString(), TARGET_NAME);

                    //パスが有効かチェック
                    if (!File.Exists(exePath))
                    {
                        System.Diagnostics.Debug.WriteLine("!!!Error OkoshiyasuOne::getExePath file not found exepath=" + exePath);
                        return string.Empty;
                    }

                    return exePath;
                }
                // Reached when InstallLocation is missing or its text is empty.
                System.Diagnostics.Debug.WriteLine("!!!Error OkoshiyasuTwo::getExePath UninstallString is null or empty.");
            }

            return string.Empty;
        }

        public override string GetIniFilePath(string installedPath)
        {
            string ret = string.Empty;

            // installedPath must name an existing file whose folder holds the ini; an empty or
            // missing path returns empty.
            if (!File.Exists(installedPath))
            {
                return ret;
            }

            ret = Path.Combine(Path.GetDirectoryName(installedPath), INI_FILENAME_OKOSHI);

            //ファイルがない場合は仮想化windows対策
            if (!File.Exists(ret))
            {
                string localAppPath = System.Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                // The fallback is fixed at LocalApplicationData\VirtualStore\Program
                // Files\Okoshiyasu2, whatever folder the executable actually sits in.
                localAppPath = Path.Combine(localAppPath, @"VirtualStore\Program Files\Okoshiyasu2");

                ret = Path.Combine(localAppPath, INI_FILENAME_OKOSHI);
                if (!File.Exists(ret))
                {
                    //空
                    ret = string.Empty;
                }
            }

            return ret;
        }

        protected override int convKeyAction2KeyMap(CKeyActionManager.KeyAction action)
        {
            // Actions that are not given a number return -1. The numbering differs from the other
            // version: Rewind is 3 here but 4 there, and RESTART_RECORD is 2 here but 3 there.
            int ret = -1;

            switch (action)
            {
                case CKeyActionManager.KeyAction.START_RECORD:
                    ret = 1;
                    break;

                case CKeyActionManager.KeyAction.END_RECORD:
                    // Listed cases with no assignment, such as END_RECORD, keep -1 and so have no
                    // key string.
                    break;

                case CKeyActionManager.KeyAction.PAUSE_RECORD:
                    break;

                case CKeyActionManager.KeyAction.RESTART_RECORD:
                    ret = 2;
                    break;

                case CKeyActionManager.KeyAction.STOP_RECORD:
                    break;

                case CKeyActionManager.KeyAction.CONT_RECORD:
                    break;

                case CKeyActionManager.KeyAction.Rewind:
                    ret = 3;
                    break;

                case CKeyActionManager.KeyAction.REWIND_30:
                    ret = 5;
                    break;

                case CKeyActionManager.KeyAction.FastRewind:
                    ret = 6;
                    break;

                case CKeyActionManager.KeyAction.FORWARD:
                    break;

                case CKeyActionManager.KeyAction.FORWARD_30:
                    break;

                case CKeyActionManager.KeyAction.START_PLAY:
                    break;

                case CKeyActionManager.KeyAction.PAUSE_PLAY:
                    break;

                case CKeyActionManager.KeyAction.STOP_PLAY:
                    break;

                case CKeyActionManager.KeyAction.Play:
                    // Play and FastForward get numbers only in this version; the other version's
                    // switch has no case for them and returns -1.
                    ret = 15;
                    break;

                case CKeyActionManager.KeyAction.FastForward:
                    ret = 16;
                    break;

            }

            return ret;
        }


        #region リソース後始末

        /// <summary>
        /// 破棄処理中
        /// </summary>
        protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            // There is nothing of its own to release. Both branches hand the flag on to the base,
            // and the finally makes sure the base runs when disposing is true.
            if (disposing)
            {
                try
                {
                    
                }
                finally
                {
                    base.Dispose(true);
                }
                return;
            }
            base.Dispose(false);
        }

        #endregion

    }

}
