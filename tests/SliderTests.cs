/*
 * Builds two time sliders set up the way the main window sets them. ex1 spans 0–3600000 with a
 * zoom window, and ex2's range equals ex1's zoom window size. Every slider event is appended to
 * log with a 1 or 2 prefix. The test feeds mouse input through the protected handlers and compares
 * the exact event order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using AxVSTimeSliderExLib;
using Xunit;

namespace VoiceWriting.Tests
{
	/// <summary>
	/// タイムスライダー（AxVSTimeSliderExLib の AxVSTimeSliderEx、MainWindow と同じ設定）
	/// </summary>
	public class SliderTests : IDisposable
	{
		private readonly Form form = new Form { ClientSize = new Size(800, 200) };
		private readonly AxVSTimeSliderEx ex1 = new AxVSTimeSliderEx();
		private readonly AxVSTimeSliderEx ex2 = new AxVSTimeSliderEx();
		private readonly List<string> log = new List<string>();

		public SliderTests()
		{
			// デザイナーと同じ手順で配置し、MainWindow.cs と同じ初期設定をする
			((ISupportInitialize)ex1).BeginInit();
			((ISupportInitialize)ex2).BeginInit();
			ex1.Size = new Size(742, 50);
			ex2.Location = new Point(0, 100);
			ex2.Size = new Size(622, 59);
			form.Controls.Add(ex1);
			form.Controls.Add(ex2);
			((ISupportInitialize)ex1).EndInit();
			((ISupportInitialize)ex2).EndInit();
			ex1.Initialize(620);
			ex1.Style = 0;
			ex1.SetRange(0, 3600000);
			ex1.PageSize = 100;
			ex1.ZoomWindowSize = 3600000;
			ex1.CtlBackColor = Color.FromArgb(240, 240, 240);
			ex2.Initialize(620);
			ex2.Style = 1;
			ex2.PageSize = 100;
			// ex2 spans exactly the part of the timeline that ex1's zoom window covers; here both
			// are 3600000.
			ex2.SetRange(0, ex1.ZoomWindowSize);
			ex2.CtlBackColor = Color.FromArgb(219, 219, 216);
			foreach (AxVSTimeSliderEx s in new[] { ex1, ex2 })
			{
				string n = s == ex1 ? "1 " : "2 ";
				s.PosChanged += (o, e) => log.Add(n + "PosChanged");
				s.ZoomWindowChanged += (o, e) => log.Add(n + "ZoomWindowChanged");
				s.DragStart += (o, e) => log.Add(n + "DragStart " + e.ulObject);
				s.DragEnd += (o, e) => log.Add(n + "DragEnd " + e.ulObject);
				s.ThumbFocused += (o, e) => log.Add(n + "ThumbFocused " + e.lFocused);
				s.SelectIndexChanged += (o, e) => log.Add(n + "SelectIndexChanged");
				s.IndexChanged += (o, e) => log.Add(n + "IndexChanged " + e.lIndex);
			}
			form.Show();
			// Processes pending messages after showing, so the controls are ready before a test
			// sends input.
			TestUi.Pump(100);
		}

		public void Dispose()
		{
			form.Close();
			form.Dispose();
		}

		[Fact]
		public void ClickAndDragRaiseTheEventsThroughTheMulticasterInOrder()
		{
			ex1.ZoomWindowSize = 1000000;
			ex1.ZoomWindowPos = 900000;
			ex1.Pos = 1200000;
			// ex2 is re-ranged after the zoom change so its 0–1000000 matches ex1's new window,
			// which puts index 500000 at its middle.
			ex2.SetRange(0, ex1.ZoomWindowSize);
			ex2.AddIndex(500000, 0);
			// ex1: 734 px に 3600000、左端 4 px
			int x1 = 4 + 1200000 * 734 / 3600000;

			// トラックのクリック: つまみのドラッグとして、引数（つまみ 1、フォーカス 1）付きで渡される
			Mouse(ex1, "Down", 310, 40);
			Mouse(ex1, "Up", 310, 40);
			Assert.Equal(new[] { "1 ThumbFocused 1", "1 DragStart 1", "1 PosChanged", "1 DragEnd 1" }, log);

			// ズーム窓のドラッグ（引数 2）
			log.Clear();
			// In integer arithmetic, 1200000 × 734 / 3600000 = 244, so x1 = 248, the x of the
			// current position.
			Mouse(ex1, "Down", x1, 10);
			Mouse(ex1, "Move", x1 + 100, 10);
			Mouse(ex1, "Up", x1 + 100, 10);
			Assert.Equal(new[] { "1 DragStart 2", "1 ZoomWindowChanged", "1 DragEnd 2", "1 ThumbFocused 0" }, log);

			// 編集スライダーの印のドラッグ（印の番号 0）
			log.Clear();
			// Index 500000 in a 0–1000000 range sits at half of 614 px: 4 + 307 = 311.
			int xm = 4 + 614 / 2;
			Mouse(ex2, "Down", xm, 10);
			Mouse(ex2, "Move", xm + 61, 10);
			Mouse(ex2, "Up", xm + 61, 10);
			// Dragging the mark reports only the selection and index-change events, with no drag
			// start or end.
			Assert.Equal(new[] { "2 SelectIndexChanged", "2 IndexChanged 0" }, log);
		}

		/// <summary>
		/// 実際の入力と同じくコントロールの OnMouseDown/Move/Up に渡す
		/// </summary>
		private static void Mouse(Control c, string what, int x, int y)
		{
			// The protected handler is chosen by name. Move carries no button, while Down and Up
			// carry the left button with one click.
			typeof(Control).GetMethod("OnMouse" + what, BindingFlags.NonPublic | BindingFlags.Instance)
				.Invoke(c, new object[] { new MouseEventArgs(what == "Move" ? MouseButtons.None : MouseButtons.Left, 1, x, y, 0) });
		}
	}
}
