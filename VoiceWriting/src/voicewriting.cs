using System;
using System.Windows.Forms;

namespace VoiceWriting { 	
	/// <summary>
	/// Plain data holder passed to MessageBox.Show; every field may be left at its default, and
	/// Owner may be null.
	/// </summary>
	public class MessageBoxInfo{		
		/// <summary>
		/// Dialog与MainForm的关系
		/// </summary>
		public IWin32Window Owner;	
		/// <summary>
		/// 消息信息
		/// </summary>
		public string Text;		
		/// <summary>
		/// Dialog标题
		/// </summary>
		public string Caption;		
		/// <summary>
		/// Dialog按钮
		/// </summary>
		public MessageBoxButtons Button;		
		/// <summary>
		/// Dialog按钮图标
		/// </summary>
		public MessageBoxIcon Icon;	
	}
	
	/// <summary>
	/// Generic event payload; args is untyped, so each handler must know which type goes with each
	/// control and event pair.
	/// </summary>
	public class VoiceWritingEventArgs : EventArgs {
		
		/// <summary>
		/// 引发事件的ControlID
		/// </summary>
		public enumControlID control_id;
		/// <summary>
		/// 发生的ControEventID
		/// </summary>
		public enumEventID event_id;
		/// <summary>
		/// 与引发事件关联的参数
		/// </summary>
		public object args;
		
		/// <summary>
		/// Create new instance
		/// </summary>
		public VoiceWritingEventArgs(){
			// Zero is cast to the enums implicitly, so a fresh instance reports the first member
			// of each enum, or no named member if none is zero.
			control_id = 0;
			event_id = 0;
			args = null;
		}
	}
}
