/*
 * Finds the installed Okoshi.exe and its Okoshi.ini, and numbers the recording actions for the
 * base class key map. GetInstalledPath derives the executable's folder from the uninstall string
 * in the registry. GetIniFilePath takes that executable path and looks for the ini beside it, or
 * else in the per-user VirtualStore folder. convKeyAction2KeyMap gives GetKeyString the map number
 * for each action, with -1 where this version has none.
 */
using System;
using Microsoft.Win32;
using System.IO;
using System.Runtime.InteropServices;

namespace VoiceWriting
{

#pragma warning disable 0168

    /// <summary>
    /// おこしやすバージョン
    /// </summary>
    public class OkoshiyasuOne : OkoshiyasuBase
    {
        //レジストリのキー
        private static string REG_KEY_OKOSHIYASU = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\おこしやす";


        //アプリケーション名
        private static string TARGET_NAME = "Okoshi.exe";

        //ファイル
        private static string INI_FILENAME_OKOSHI = "Okoshi.ini";

        #region メソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public OkoshiyasuOne()
            : base()
        {
        }

        #endregion

        #region パブリックメソッド

        /// <summary>
        /// インストールされているおこしやすのパスを取得する
        /// レジストリのアンインストール情報から目的のパスを取得する
        /// 取得できない場合は空文字列を返す
        /// </summary>
        public override string GetInstalledPath()
        {
            object obj = null;
            RegistryKey parentKey = null;
            Exception exc = null;
            string pickPath = string.Empty;

            parentKey = null;
            try
            {
                // OpenSubKey returns null when the uninstall key is absent, and that case ends
                // below with an empty result. Exceptions such as denied access return empty here.
                parentKey = Registry.LocalMachine.OpenSubKey(REG_KEY_OKOSHIYASU);
            }
            catch (Exception e)
            {
                exc = e;

                System.Diagnostics.Debug.WriteLine("!!!Error OkoshiyasuOne::getExePath e->Message=" + exc.Message);
                return string.Empty;
            }

            if (null != parentKey)
            {
                //アンインストール文字列からexeのフォルダを取得する
                obj = null;
                try
                {
                    // The uninstall command line is read rather than an install folder, so the
                    // folder must be cut out of it below.
                    obj = parentKey.GetValue("UninstallString");
                }
                catch (Exception e2)
                {
                    exc = e2;

                    System.Diagnostics.Debug.WriteLine("!!!Error OkoshiyasuOne::getExePath e->Message=" + exc.Message);
                    return string.Empty;
                }

                if (null != obj && false == string.IsNullOrEmpty(obj.ToString()))
                {
                    string exePath = obj.ToString();
                    //パスを切り出して本体exeのパスを作る
                    pickPath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(exePath.Split(new char[] { '/' })[0].Replace("\"", string.Empty)), TARGET_NAME);

                    //パスが有効かチェック
                    if (!File.Exists(pickPath))
                    {
                        System.Diagnostics.Debug.WriteLine("!!!Error OkoshiyasuOne::getExePath file not found exepath=" + pickPath);
                        return string.Empty;
                    }

                    return pickPath;
                }
                // Reached when the value is missing or its text is empty.
                System.Diagnostics.Debug.WriteLine("!!!Error OkoshiyasuOne::getExePath UninstallString is null or empty.");
            }

            return string.Empty;
        }

        /// <summary>
        /// おこしやすバージョンのiniファイルフルパスを取得する。
        /// 取得できない場合は空文字列を返す
        /// </summary>
        public override string GetIniFilePath(string installedPath)
        {
            string ret = string.Empty;

            // installedPath must name an existing file, since only its folder is used; an empty or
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
                // The fallback is fixed at LocalApplicationData\VirtualStore\Program Files\Okoshi,
                // whatever folder the program is actually installed in.
                localAppPath = Path.Combine(localAppPath, @"VirtualStore\Program Files\Okoshi");

                ret = Path.Combine(localAppPath, INI_FILENAME_OKOSHI);
                if (!File.Exists(ret))
                {
                    //空
                    ret = string.Empty;
                }
            }


            return ret;
        }

        #endregion

        /// <summary>
        /// キーマップに出力
        /// </summary>
        protected override int convKeyAction2KeyMap(CKeyActionManager.KeyAction action)
        {
            // Any action not given a number below, including ones missing from the switch, returns
            // -1, and GetKeyString then returns null.
            int ret = -1;

            switch (action)
            {
                case CKeyActionManager.KeyAction.START_RECORD:
                    ret = 1;
                    break;

                case CKeyActionManager.KeyAction.END_RECORD:
                    // END_RECORD and PAUSE_RECORD are listed but keep -1, so they have no key in
                    // this version.
                    break;

                case CKeyActionManager.KeyAction.PAUSE_RECORD:
                    break;

                case CKeyActionManager.KeyAction.RESTART_RECORD:
                    ret = 3;
                    break;

                case CKeyActionManager.KeyAction.STOP_RECORD:
                    ret = 7;
                    break;

                case CKeyActionManager.KeyAction.CONT_RECORD:
                    ret = 8;
                    break;

                case CKeyActionManager.KeyAction.Rewind:
                    ret = 4;
                    break;

                case CKeyActionManager.KeyAction.REWIND_30:
                    ret = 10;
                    break;

                case CKeyActionManager.KeyAction.FastRewind:
                    ret = 11;
                    break;

            }

            return ret;
        }


        #region リソース後始末

        /// <summary>
        /// 破棄処理中
        /// </summary>
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // There is nothing of its own to release. Both branches pass the same flag to the
            // base, and the finally makes the base run even if code is later added to the try.
            if (disposing)
            {
                try
                {

                }
                finally
                {
                    base.Dispose(disposing);
                }
                return;
            }
            base.Dispose(disposing);
        }

        #endregion

    }

}
