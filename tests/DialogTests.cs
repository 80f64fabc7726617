using System.IO;
using System.Linq;
using System.Windows.Forms;
using CommonSource;
using Xunit;

namespace VoiceWriting.Tests
{
	/// <summary>
	/// 設定メニュー・ヘルプメニューのダイアログ（MainWindow と同じく SetFontName → ShowDialog で開く）
	/// </summary>
	public class DialogTests
	{
		static RegistryManager Reg => RegistryManager.GetInstance();

		static T Find<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true)[0];

		static void Click(Form form, string name) => Find<Button>(form, name).PerformClick();

		[Fact]
		public void DisplayColumnsAreSavedInOrderAndReadBackWithTheFileNameAlwaysShown()
		{
			string[] order = null;
			bool nameChecked = false;
			FrmDisplaySettings dlg = new FrmDisplaySettings();
			dlg.SetFontName("IPAGothic");
			TestUi.OnNextDialog(f =>
			{
				CheckedListBox list = Find<CheckedListBox>(f, "lstDisplayItems");
				Click(f, "btnDefault");
				// ファイル名を 2 番目へ下げ、隠そうとしても外れない
				Click(f, "btnDown");
				list.SetItemChecked(1, false);
				Click(f, "btnHide");
				nameChecked = list.GetItemChecked(1);
				// 既定で表示の「サイズ」（先頭へ上がった）を隠し、末尾の「作成日時」を表示する
				list.SelectedIndex = 0;
				Click(f, "btnHide");
				list.SelectedIndex = list.Items.Count - 1;
				Click(f, "btnShow");
				order = list.Items.Cast<object>().Select(o => o.ToString()).ToArray();
				Click(f, "btnApply");
			});
			Assert.Equal(DialogResult.OK, dlg.ShowDialog());
			Assert.True(nameChecked);
			Assert.Equal("サイズ", order[0]);
			Assert.Equal("ファイル名", order[1]);
			Assert.Equal("201,200,202,203,204,205,206,207,208,209,210,211,212", Reg.RegistryRead(RegistryManager.Category.DisplaySettings, RegistryManager.Kind.Setting, "OrderDisplay"));
			Assert.Equal("200,202,203,204,205,206,212", Reg.RegistryRead(RegistryManager.Category.DisplaySettings, RegistryManager.Kind.Setting, "CheckDisplay"));

			// 開き直すと保存した順と表示で並ぶ
			string[] reread = null;
			int[] checkedIdx = null;
			dlg = new FrmDisplaySettings();
			TestUi.OnNextDialog(f =>
			{
				CheckedListBox list = Find<CheckedListBox>(f, "lstDisplayItems");
				reread = list.Items.Cast<object>().Select(o => o.ToString()).ToArray();
				checkedIdx = list.CheckedIndices.Cast<int>().ToArray();
				Click(f, "btnCancel");
			});
			Assert.Equal(DialogResult.Cancel, dlg.ShowDialog());
			Assert.Equal(order, reread);
			Assert.Equal(new[] { 1, 2, 3, 4, 5, 6, 12 }, checkedIdx);
		}

		[Fact]
		public void PlayRangeValuesAreSavedAndAnOutOfRangeValueReverts()
		{
			string reduction = null, minimum = null;
			FrmPlayRangeSettings dlg = new FrmPlayRangeSettings();
			dlg.SetFontName("IPAGothic");
			TestUi.OnNextDialog(f =>
			{
				Click(f, "btnDefault");
				TextBox exp = Find<TextBox>(f, "txtExpansion");
				TextBox red = Find<TextBox>(f, "txtReduction");
				// 拡大率の下限 100.1% は受け付ける
				exp.Focus();
				exp.Text = "100.1";
				red.Focus();
				minimum = exp.Text;
				exp.Focus();
				exp.Text = "300";
				red.Focus();
				// 縮小率 10% は範囲外（20.0～99.9）で元に戻る
				red.Text = "10";
				exp.Focus();
				reduction = red.Text;
				Find<CheckBox>(f, "chkPlayRepeat").Checked = true;
				Click(f, "btnApply");
			});
			dlg.ShowDialog();
			Assert.Equal("100.1", minimum);
			Assert.Equal("50.0", reduction);
			Assert.Equal("3000", Reg.RegistryRead(RegistryManager.Category.PlayRangeSettings, RegistryManager.Kind.Setting, "Expansion"));
			Assert.Equal("500", Reg.RegistryRead(RegistryManager.Category.PlayRangeSettings, RegistryManager.Kind.Setting, "Reduction"));
			Assert.Equal("True", Reg.RegistryRead(RegistryManager.Category.PlayRangeSettings, RegistryManager.Kind.Setting, "Repeat"));
		}

		[Fact]
		public void TemporaryFolderIsSavedAndAMissingFolderIsRefused()
		{
			string dir = TestWave.NewFolder();
			string defaultPath = null, refused = null;
			bool openAfterRefusal = false;
			FrmTemporarySettings dlg = new FrmTemporarySettings();
			dlg.SetFontName("IPAGothic");
			TestUi.OnNextDialog(f =>
			{
				TextBox path = Find<TextBox>(f, "txtTempPath");
				Click(f, "btnDefault");
				defaultPath = path.Text;
				path.Text = Path.Combine(dir, "none");
				TestUi.OnNextDialog(msg => { refused = msg.Text; msg.Close(); }, f);
				Click(f, "btnOK");
				openAfterRefusal = f.Visible;
				// 参照で開いたフォルダー（入力欄のフォルダー）をそのまま選ぶ
				path.Text = dir;
				TestUi.OnNextDialog(browser => ((Button)browser.AcceptButton).PerformClick(), f);
				Click(f, "btnBrowse");
				Click(f, "btnOK");
			});
			dlg.ShowDialog();
			Assert.Equal(Path.GetTempPath(), defaultPath);
			Assert.Equal("確認メッセージ", refused);
			Assert.True(openAfterRefusal);
			Assert.Equal(dir, Reg.RegistryRead(RegistryManager.Category.TemporarySettings, RegistryManager.Kind.Setting, "TempPath"));
			// 起動時の空き容量確認は保存したフォルダを読む
			Assert.True(FrmTemporarySettings.HasEnoughFreeSpace());
		}

		[Fact]
		public void VersionDialogShowsTheEditionAndItsCopyrightButtonOpensTheCopyrightData()
		{
			string edition = null, copyright = null;
			FrmVersion dlg = new FrmVersion();
			dlg.SetFontName("IPAGothic");
			TestUi.OnNextDialog(f =>
			{
				edition = Find<Label>(f, "lblEdition").Text;
				TestUi.OnNextDialog(c =>
				{
					copyright = c.GetType().Name;
					Click(c, "CloseImageButton1");
				}, f);
				Click(f, "btnCopyright");
				Click(f, "btnOK");
			});
			dlg.ShowDialog();
			Assert.Equal("Light Edition", edition);
			Assert.Equal("FrmCopyrightData", copyright);
		}
	}
}
