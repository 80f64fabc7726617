/*
 * Application-wide key watcher registered as a message filter. It sees key-down and key-up
 * messages from the message loop, including the system variants sent with Alt, and raises
 * KeyboardHooked with the key code and the modifiers in effect. Modifier state combines
 * Control.ModifierKeys with its own record of modifier keys seen going down, and the modifiers
 * recorded at each key-down are reused for that key's key-up. Messages are never consumed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace KeyHook
{
	/// <summary>
	/// キーの押し下げ・離し
	/// </summary>
	public enum KeyboardUpDown
	{
		Up,
		Down
	}

	/// <summary>
	/// キーボードフックのイベントハンドラ
	/// </summary>
	public delegate void KeyboardHookedEventHandler(object sender, KeyboardHookedEventArgs e);

	/// <summary>
	/// フックしたキーの情報
	/// </summary>
	public class KeyboardHookedEventArgs : EventArgs
	{
		private KeyboardUpDown m_UpDown;
		private Keys m_KeyCode;
		private Keys m_Modifiers;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public KeyboardHookedEventArgs(KeyboardUpDown upDown, Keys keyCode, Keys modifiers)
		{
			m_UpDown = upDown;
			m_KeyCode = keyCode;
			m_Modifiers = modifiers;
		}

		/// <summary>押し下げか離しか</summary>
		public KeyboardUpDown UpDown { get { return m_UpDown; } }
		/// <summary>仮想キーコード（LShiftKey, RMenu なども区別したまま）</summary>
		public Keys KeyCode { get { return m_KeyCode; } }
		/// <summary>Alt が押されていたか</summary>
		public bool AltDown { get { return (m_Modifiers & Keys.Alt) == Keys.Alt; } }
		/// <summary>Ctrl が押されていたか</summary>
		public bool ControlDown { get { return (m_Modifiers & Keys.Control) == Keys.Control; } }
		/// <summary>Shift が押されていたか</summary>
		public bool ShiftDown { get { return (m_Modifiers & Keys.Shift) == Keys.Shift; } }
	}

	/// <summary>
	/// アプリケーション全体のキーボードフック
	/// （メッセージフィルタで WM_KEYDOWN/UP, WM_SYSKEYDOWN/UP を受け取り、KeyboardHooked を発行する）
	/// </summary>
	public class KeyboardHooker : IMessageFilter
	{
		private const int WM_KEYDOWN = 0x0100;
		private const int WM_KEYUP = 0x0101;
		private const int WM_SYSKEYDOWN = 0x0104;
		private const int WM_SYSKEYUP = 0x0105;

		/// <summary>受け取ったメッセージで押されたままの修飾キー</summary>
		private Keys m_HeldModifiers;
		/// <summary>押し下げ時の修飾キー（離す時には修飾キーが先に離されていることがある）</summary>
		private Dictionary<Keys, Keys> m_DownModifiers;

		/// <summary>キーの押し下げ・離しごとに発行する</summary>
		public event KeyboardHookedEventHandler KeyboardHooked;

		/// <summary>
		/// コンストラクタ（アプリケーションのメッセージフィルタに登録する）
		/// </summary>
		public KeyboardHooker()
		{
			m_HeldModifiers = Keys.None;
			m_DownModifiers = new Dictionary<Keys, Keys>();
			// AddMessageFilter hooks the message loop of the thread that creates the instance, so
			// create it on the thread whose key messages should be seen.
			Application.AddMessageFilter(this);
		}

		/// <summary>
		/// キーメッセージを見てイベントを発行する（メッセージは止めない）
		/// </summary>
		public bool PreFilterMessage(ref Message m)
		{
			bool down = (m.Msg == WM_KEYDOWN || m.Msg == WM_SYSKEYDOWN);
			if (!down && m.Msg != WM_KEYUP && m.Msg != WM_SYSKEYUP)
			{
				return false;
			}

			// WParam holds the virtual key code; masking with Keys.KeyCode keeps a plain key value
			// such as LShiftKey and drops any modifier bits.
			Keys keyCode = (Keys)(int)m.WParam.ToInt64() & Keys.KeyCode;
			Keys modifiers;
			if (down)
			{
				// A modifier key going down joins the held set before the modifiers are built, so
				// the Ctrl key's own down event already reports Control.
				m_HeldModifiers |= getModifier(keyCode);
				modifiers = Control.ModifierKeys | m_HeldModifiers;
				m_DownModifiers[keyCode] = modifiers;
			}
			else
			{
				// This reuses the modifiers stored at key-down: for Ctrl down, C down, Ctrl up, C
				// up, the C key-up still reports Control. A key-up with no recorded down falls
				// back to the current state.
				if (!m_DownModifiers.TryGetValue(keyCode, out modifiers))
				{
					modifiers = Control.ModifierKeys | m_HeldModifiers;
				}
				m_DownModifiers.Remove(keyCode);
				// Clearing after the lookup means a modifier's own key-up still reports that
				// modifier as held.
				m_HeldModifiers &= ~getModifier(keyCode);
			}

			KeyboardHookedEventHandler handler = KeyboardHooked;
			if (handler != null)
			{
				handler(this, new KeyboardHookedEventArgs(down ? KeyboardUpDown.Down : KeyboardUpDown.Up, keyCode, modifiers));
			}
			// Returning false lets the message continue to the focused control.
			return false;
		}

		/// <summary>
		/// 修飾キー自身のキーコードから修飾キーの値を得る
		/// </summary>
		private static Keys getModifier(Keys keyCode)
		{
			switch (keyCode)
			{
				case Keys.ShiftKey:
				case Keys.LShiftKey:
				case Keys.RShiftKey:
					return Keys.Shift;
				case Keys.ControlKey:
				case Keys.LControlKey:
				case Keys.RControlKey:
					return Keys.Control;
				case Keys.Menu:
				case Keys.LMenu:
				case Keys.RMenu:
					return Keys.Alt;
			}
			// Keys that are not modifiers add nothing to the held set.
			return Keys.None;
		}
	}
}
