/*
 * Exercises key assignment through the key manager singleton, the key settings dialog, and its
 * import from another program's settings. The fixture counts play actions raised by the manager.
 * Dispose removes that handler and deletes the registry keys the tests write under HKLM. Keys
 * reach the dialog's input box through press, which mirrors message-loop handling, and dialogs are
 * answered by TestUi timers armed before each blocking call.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace VoiceWriting.Tests
{
	/// <summary>
	/// キーフック、キーの設定ダイアログ、おこしやすからのキーのインポート
	/// </summary>
	public class KeyTests : IDisposable
	{
		internal const string KEY_SETTINGS = @"SOFTWARE\NordaVo\Voice Writing\Light\Setting\KeySettings";
		const string UNINSTALL = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\";

		readonly CKeyActionManager keyMan = CKeyActionManager.GetInstance();
		int played;

		public KeyTests()
		{
			keyMan.m_KeySetStatus = true;
			keyMan.AddOnKeyActionPlay(onPlay);
		}

		public void Dispose()
		{
			keyMan.RemoveOnKeyActionPlay(onPlay);
			keyMan.m_KeySetStatus = true;
			foreach (string key in new[] { KEY_SETTINGS, UNINSTALL + "おこしやす", UNINSTALL + "Okoshiyasu2" })
			{
				// Passing false means a missing key raises no error, so cleanup works whichever
				// keys a test created.
				Registry.LocalMachine.DeleteSubKeyTree(key, false);
			}
		}

		void onPlay(object sender, EventArgs e)
		{
			// Counts only events whose sender is exactly the key manager type.
			if (sender.GetType() == typeof(CKeyActionManager)) played++;
		}

		static T find<T>(Form form, string name) where T : Control
		{
			return (T)form.Controls.Find(name, true)[0];
		}

		/// <summary>
		/// キー入力欄でキーを押す（メッセージループと同じく前処理、済まなければ KeyDown）
		/// </summary>
		static void press(TextBox box, Keys key)
		{
			box.Focus();
			Message m = Message.Create(box.Handle, 0x100, (IntPtr)(int)key, IntPtr.Zero);
			// PreProcessMessage returns true when the control consumed the key. Otherwise the
			// protected OnKeyDown is invoked by reflection, as normal dispatch would do.
			if (!box.PreProcessMessage(ref m))
			{
				typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(box, new object[] { new KeyEventArgs(key) });
			}
		}

		[Fact]
		public void KeySettingsRefuseADuplicateKeyAndSaveANewKeyThatTheKeyManagerUses()
		{
			string refused = null;
			string[] rowAfterRefusal = null;
			string assigned = null;
			FrmKeySettings dlg = new FrmKeySettings();
			TestUi.OnNextDialog(f =>
			{
				ListView list = find<ListView>(f, "listView1");
				TextBox box = find<TextBox>(f, "userTextBox1");
				list.Items[1].Selected = true;

				// Shift+PageUp は範囲拡大に割り当て済み（既定表の名前は PageUp、Mono の Keys 名は Prior）
				press(box, Keys.Shift | Keys.PageUp);
				TestUi.OnNextDialog(box2 => { refused = box2.Text; box2.Close(); }, f);
				// OK with a duplicate key opens the refusal message. That handler was armed with f
				// as owner, so the key dialog itself is skipped.
				find<Button>(f, "btnKeySettingOK").PerformClick();
				rowAfterRefusal = new[] { list.Items[1].SubItems[1].Text, list.Items[1].Tag.ToString() };

				press(box, Keys.F9);
				find<Button>(f, "btnKeySettingOK").PerformClick();
				assigned = list.Items[1].SubItems[1].Text;
				find<Button>(f, "btnSave").PerformClick();
			});
			using (dlg) dlg.ShowDialog();

			Assert.Equal("キーの重複", refused);
			// After the refusal the row keeps its previous key, spelled one way as display text
			// and another way in Tag.
			Assert.Equal(new[] { "Ctrl+Space", "Control+Space" }, rowAfterRefusal);
			Assert.Equal("F9", assigned);

			// MainWindow と同じく、ダイアログの後で読み直させる
			keyMan.m_KeySetStatus = true;
			keyMan.KeyActionManager_KeyUp(new KeyEventArgs(Keys.Control | Keys.Space));
			// The replaced key no longer plays, and the newly saved F9 plays exactly once.
			Assert.Equal(0, played);
			keyMan.KeyActionManager_KeyUp(new KeyEventArgs(Keys.F9));
			Assert.Equal(1, played);
		}

		[Fact]
		public void KeyImportSaysNotInstalledThenReadsTheIniOfTheChosenVersion()
		{
			string dir = TestWave.NewFolder();
			string notInstalled = null;
			string[][] rows = new string[2][];
			string shown = null;
			FrmKeySettings dlg = new FrmKeySettings();
			TestUi.OnNextDialog(f =>
			{
				Button import = find<Button>(f, "btnOkoshiyasu");
				// With no install record the import shows a message. If the import dialog opened
				// instead, notInstalled stays null and the assertion fails.
				TestUi.OnNextDialog(box => { notInstalled = box is FrmOkoshiyasuImport ? null : box.Text; box.Close(); }, f);
				import.PerformClick();

				// 両方のバージョンをインストールした状態にする（1 はアンインストール文字列、2 はインストール先）
				File.WriteAllText(Path.Combine(dir, "Okoshi.exe"), "");
				File.WriteAllText(Path.Combine(dir, "Okoshi.ini"), "[Other]\r\n4=1,1,0\r\n[KeyMap]\r\n4=8,65,0\r\n11=16,112,0\r\n1=0,32,0\r\n");
				File.WriteAllText(Path.Combine(dir, "Okoshiyasu2.exe"), "");
				File.WriteAllText(Path.Combine(dir, "Oko2.ini"), "[KeyMap]\r\n15=0,32,0\r\n16=4,39,0\r\n3=8,8,0\r\n");
				// Slashes are turned into backslashes, so the quoted uninstall command holds a
				// Windows-style path to uninst.exe inside dir.
				using (RegistryKey k = Registry.LocalMachine.CreateSubKey(UNINSTALL + "おこしやす"))
					k.SetValue("UninstallString", "\"" + dir.Replace('/', '\\') + "\\uninst.exe\" /S");
				using (RegistryKey k = Registry.LocalMachine.CreateSubKey(UNINSTALL + "Okoshiyasu2"))
					k.SetValue("InstallLocation", dir);

				ListView list = find<ListView>(f, "listView1");
				for (int v = 0; v < 2; v++)
				{
					// The handler runs while import.PerformClick below is blocked in this
					// iteration, so the shared loop variable v still holds this iteration's value.
					TestUi.OnNextDialog(imp =>
					{
						find<RadioButton>(imp, v == 0 ? "radOkoshiyasu1" : "radOkoshiyasu2").Checked = true;
						find<Button>(imp, "btnOK").PerformClick();
					}, f);
					import.PerformClick();
					rows[v] = new string[20];
					// The Tag of each of the first 20 rows is copied after each import, so the two
					// versions can be compared separately.
					for (int i = 0; i < 20; i++) rows[v][i] = list.Items[i].Tag.ToString();
				}
				shown = list.Items[7].SubItems[1].Text;
				find<Button>(f, "btnCancel").PerformClick();
			});
			using (dlg) dlg.ShowDialog();

			Assert.Equal("おこしやすの設定キーのインポート", notInstalled);
			// 1: 巻き戻し=4, 早戻し=11（録音の 1 は対応するものがない）
			Assert.Equal("Control+A", rows[0][7]);
			Assert.Equal("Alt+F1", rows[0][3]);
			// 20 rows minus 18 empty ones leaves two assigned rows after the first import; the
			// second import leaves three.
			Assert.Equal(18, Array.FindAll(rows[0], t => t == "").Length);
			// 2: 再生=15, 早送り=16, 巻き戻し=3
			Assert.Equal("Space", rows[1][1]);
			Assert.Equal("Ctrl+Back space", shown);
			Assert.Equal("Shift+Right", rows[1][4]);
			Assert.Equal("Control+Back", rows[1][7]);
			Assert.Equal(17, Array.FindAll(rows[1], t => t == "").Length);
		}
	}
}
