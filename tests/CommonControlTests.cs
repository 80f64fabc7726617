/*
 * Tests the editor control and the numeric and time input controls inside forms that are really
 * shown. Modal file dialogs are answered by AnswerFileDialog, which arms a TestUi timer before the
 * call that blocks. Keys go through OnKeyPress, so each control's own filter decides every
 * character. Moving focus and then pumping messages runs the leave-time checks that the assertions
 * read back.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CommonControl;
using CommonSource;
using Xunit;

namespace VoiceWriting.Tests
{
	/// <summary>
	/// 書き起こしエディタ（CommonControl の ScribeView）の新規作成・保存・読込
	/// </summary>
	public class ScribeViewTests
	{
		/// <summary>
		/// Mono のファイルダイアログにパスと形式（拡張子 ext）を入れて確定し、続くメッセージを閉じる
		/// </summary>
		internal static void AnswerFileDialog(string path, string caption, string ext = "vmt")
		{
			TestUi.OnNextDialog(dlg =>
			{
				// A combo box that lists file types gets the entry containing "*.ext" selected.
				// The editable name box gets the path. Any other combo box is left alone.
				foreach (ComboBox cb in dlg.Controls.OfType<ComboBox>())
				{
					int type = cb.Items.Cast<object>().ToList().FindIndex(i => i.ToString().Contains("*." + ext));
					if (type >= 0) cb.SelectedIndex = type;
					else if (cb.DropDownStyle == ComboBoxStyle.DropDown) cb.Text = path;
				}
				((Button)dlg.AcceptButton).PerformClick();
				// Passing dlg as owner makes the follow-up handler skip the file dialog and catch
				// the message shown after the accept click. A null caption expects no message.
				if (caption != null) TestUi.OnNextDialog(msg => { Assert.Equal(caption, msg.Text); msg.Close(); }, dlg);
			});
		}

		[Fact]
		public void BrokenVmtIsRejectedAtStartAndOnOpen()
		{
			string dir = TestWave.NewFolder();
			string broken = Path.Combine(dir, "broken.vmt");
			File.WriteAllText(broken, "<VoiceWriting><Memo>memo</Memo></VoiceWriting>");
			string notXml = Path.Combine(dir, "notxml.VMT");
			// Unterminated XML, given an upper-case extension.
			File.WriteAllText(notXml, "<VoiceWriting><Memo>");
			using (Form form = new Form())
			{
				ScribeView view = new ScribeView();
				form.Controls.Add(view);
				form.Show();
				// MainWindow の起動時の読込（InitWith）: Text 要素がない・XML でない・拡張子違いは false
				Assert.False(view.InitWith(broken));
				Assert.False(view.InitWith(notXml));
				// broken.txt was never written, so this path is both missing and of another
				// extension.
				Assert.False(view.InitWith(Path.ChangeExtension(broken, ".txt")));
				Assert.Equal(0, view.MemoAreaTextLength);

				// 開くでは読込失敗のメッセージ
				AnswerFileDialog(broken, "エラーメッセージ");
				// The dialog handler was armed before this call, because OpenFile blocks in the
				// modal dialog and the timer ticks inside that loop.
				view.OpenFile();
				Assert.Equal(0, view.MemoAreaTextLength);
			}
		}
	}

	/// <summary>
	/// 数値入力欄と時間入力欄の入力規則
	/// </summary>
	public class NumericInputTests
	{
		/// <summary>
		/// 実際のキー入力と同じく OnKeyPress を通して 1 文字ずつ入れる
		/// </summary>
		class TypedNumericTextBox : NumericTextBox
		{
			public string Type(string keys)
			{
				foreach (char c in keys)
				{
					KeyPressEventArgs e = new KeyPressEventArgs(c);
					OnKeyPress(e);
					// A handled key was rejected by the filter. An unhandled one is inserted at
					// the caret, replacing any selection, as typing would.
					if (!e.Handled)
					{
						SelectedText = c.ToString();
					}
				}
				return Text;
			}
		}

		[Fact]
		public void NumericTextBoxAcceptsOnlyTheAllowedSignDecimalAndDigits()
		{
			using (Form form = new Form())
			{
				TypedNumericTextBox plain = new TypedNumericTextBox();
				TypedNumericTextBox signed = new TypedNumericTextBox { IsAllowLeadingSign = true, IsAllowDecimalPoint = true, DecimalPlace = 2 };
				Button other = new Button();
				form.Controls.AddRange(new Control[] { plain, signed, other });
				form.Show();

				Assert.Equal("12", plain.Type("1a-.2 "));
				// 先頭の - のみ、先頭の小数点と 2 つ目の小数点は不可
				Assert.Equal("-1.5", signed.Type(".-1-.5."));
				// Focus moving to the button makes the box lose focus, which pads the value to
				// DecimalPlace 2 and gives -1.50 after the pump.
				signed.Focus();
				other.Focus();
				TestUi.Pump(100);
				Assert.Equal("-1.50", signed.Text);
			}
		}

		[Fact]
		public void TimeUpDownKeepsTheCounterInsideItsRange()
		{
			using (Form form = new Form())
			{
				TimeUpDown time = new TimeUpDown();
				form.Controls.Add(time);
				form.Show();
				// 61 is outside the minute field, and 02:00:00 lies above the 01:00:00 maximum, so
				// both values are refused.
				Assert.Throws<ArgumentException>(() => time.SetCounterText("00:61:00", "00:00:00", "01:00:00"));
				Assert.Throws<ArgumentException>(() => time.SetCounterText("02:00:00", "00:00:00", "01:00:00"));
				time.SetCounterText("00:10:05", "00:00:00", "01:00:00");
				Assert.Equal("00:10:05", time.CounterText);

				TextBox hh = (TextBox)time.Controls.Find("txtHH", false)[0];
				TextBox mm = (TextBox)time.Controls.Find("txtMM", false)[0];
				TextBox ss = (TextBox)time.Controls.Find("txtSS", false)[0];
				Action<TextBox, string> enter = (box, value) =>
				{
					box.Focus();
					box.Text = value;
					// Moving focus away from the edited field is what commits and checks it. It is
					// only called with mm and hh, so focus really moves.
					ss.Focus();
					TestUi.Pump(50);
				};
				// 分は 0-59 の外なら戻る、範囲内なら受け付ける
				enter(mm, "75");
				Assert.Equal("00:10:05", time.CounterText);
				enter(mm, "30");
				Assert.Equal("00:30:05", time.CounterText);
				// 上限（1 時間）を超える時は全体が直前の値に戻る
				enter(hh, "2");
				Assert.Equal("00:30:05", time.CounterText);
				// 数字を消した欄をもう一度クリックしても落ちず、離れると直前の値に戻る
				ss.Text = "";
				// OnClick is protected, so reflection raises the click as the control itself
				// would.
				typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(ss, new object[] { EventArgs.Empty });
				mm.Focus();
				TestUi.Pump(50);
				Assert.Equal("00:30:05", time.CounterText);
			}
		}
	}
}
