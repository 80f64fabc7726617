/*
 * Lets the user pick one of three FileConvertController.CancelBehavior values and choose whether
 * to stop being asked until the conversion completes. The three radio buttons share one
 * CheckedChanged handler that keeps m_SelectedCancelBehavior matched to the checked button.
 * Afterwards the caller reads SelectedCancelBehavior and IsShownCancelDialog. The constructor
 * builds the controls, loads the button images from AppResources and sets Working as the default.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using VoiceWriting;
using CommonSource;
using CommonControl;

namespace VoiceWriting
{
	/// <summary>
	/// ファイル変換処理の中止方法を選択させるダイアログクラスです。
	/// </summary>
	public class FrmFileConvertCancelDialog : System.Windows.Forms.Form
	{

		private System.ComponentModel.Container components;
		private System.Windows.Forms.Label lblDescription;
		private System.Windows.Forms.GroupBox grpBehavior;
		private System.Windows.Forms.RadioButton optCancelWorking;
		private System.Windows.Forms.CheckBox chkShowMessageOnce;
		private System.Windows.Forms.RadioButton optCancelAllDelete;
		private System.Windows.Forms.RadioButton optCancelAll;
		private FileConvertController.CancelBehavior m_SelectedCancelBehavior;
		private ImageButton btnCancel;
		public bool IsShownCancelDialog
		{
			get
			{
				// Inverted from the checkbox: checked, the default, means do not show again, so
				// this returns false.
				return !chkShowMessageOnce.Checked;
			}
		}
		public FileConvertController.CancelBehavior SelectedCancelBehavior
		{
			get
			{
				// Holds Working until a radio button changes; only Working, All and AllDelete are
				// ever assigned.
				return m_SelectedCancelBehavior;
			}
		}
		public FrmFileConvertCancelDialog()
		{
			bool bRslt = false;
			// If InitializeComponent or setResources throws, bRslt stays false and the finally
			// block disposes the half-built form before the exception propagates.
			try
			{
				// 必須のデザイナ サポート メソッドです。
				this.InitializeComponent();
				this.setResources();
				// The button and the field are both set explicitly, so the field is right even if
				// no CheckedChanged fires, since the designer already checked this button.
				optCancelWorking.Checked = true;
				m_SelectedCancelBehavior = FileConvertController.CancelBehavior.Working;
				chkShowMessageOnce.Checked = true;
				bRslt = true;
			}
			finally
			{
				if (bRslt == false)
				{
					this.Dispose(true);
				}
			}
		}

		private void optCancelWorking_CheckedChanged(object sender, EventArgs e)
		{
			// Shared by all three radio buttons. It ignores sender and reads the current states,
			// so whichever call comes last during a switch sets the final value. With no button
			// checked it falls through to AllDelete.
			if (optCancelWorking.Checked == true)
			{
				m_SelectedCancelBehavior = FileConvertController.CancelBehavior.Working;
			}
			else if (optCancelAll.Checked == true)
			{
				m_SelectedCancelBehavior = FileConvertController.CancelBehavior.All;
			}
			else
			{
				m_SelectedCancelBehavior = FileConvertController.CancelBehavior.AllDelete;
			}
		}
		/// <summary>
		/// The designer leaves the button images null; setResources fills them. btnOK and btnCancel
		/// carry DialogResult OK and Cancel.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblDescription = new System.Windows.Forms.Label();
			this.grpBehavior = new System.Windows.Forms.GroupBox();
			this.optCancelAllDelete = new System.Windows.Forms.RadioButton();
			this.optCancelAll = new System.Windows.Forms.RadioButton();
			this.chkShowMessageOnce = new System.Windows.Forms.CheckBox();
			this.optCancelWorking = new System.Windows.Forms.RadioButton();
			this.btnCancel = new CommonControl.ImageButton();
			this.btnOK = new CommonControl.ImageButton();
			this.grpBehavior.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblDescription
			// 
			this.lblDescription.AutoSize = true;
			this.lblDescription.Location = new System.Drawing.Point(12, 23);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new System.Drawing.Size(168, 12);
			this.lblDescription.TabIndex = 0;
			this.lblDescription.Text = "キャンセル動作を選択してください。";
			// 
			// grpBehavior
			// 
			this.grpBehavior.Controls.Add(this.optCancelAllDelete);
			this.grpBehavior.Controls.Add(this.optCancelAll);
			this.grpBehavior.Controls.Add(this.chkShowMessageOnce);
			this.grpBehavior.Controls.Add(this.optCancelWorking);
			this.grpBehavior.Location = new System.Drawing.Point(12, 49);
			this.grpBehavior.Name = "grpBehavior";
			this.grpBehavior.Size = new System.Drawing.Size(368, 181);
			this.grpBehavior.TabIndex = 1;
			this.grpBehavior.TabStop = false;
			this.grpBehavior.Text = "キャンセル動作";
			// 
			// optCancelAllDelete
			// 
			this.optCancelAllDelete.AutoSize = true;
			this.optCancelAllDelete.Location = new System.Drawing.Point(28, 136);
			this.optCancelAllDelete.Name = "optCancelAllDelete";
			this.optCancelAllDelete.Size = new System.Drawing.Size(229, 28);
			this.optCancelAllDelete.TabIndex = 3;
			this.optCancelAllDelete.TabStop = true;
			this.optCancelAllDelete.Text = "全てのファイルの変換処理をキャンセルする。\r\n（ファイル変換操作前の状態に戻す。）";
			this.optCancelAllDelete.UseVisualStyleBackColor = true;
			this.optCancelAllDelete.CheckedChanged += new System.EventHandler(this.optCancelWorking_CheckedChanged);
			// 
			// optCancelAll
			// 
			this.optCancelAll.AutoSize = true;
			this.optCancelAll.Location = new System.Drawing.Point(28, 90);
			this.optCancelAll.Name = "optCancelAll";
			this.optCancelAll.Size = new System.Drawing.Size(229, 28);
			this.optCancelAll.TabIndex = 2;
			this.optCancelAll.Text = "全てのファイルの変換処理をキャンセルする。\r\n（既に変換されたファイルは残す。）";
			this.optCancelAll.UseVisualStyleBackColor = true;
			this.optCancelAll.CheckedChanged += new System.EventHandler(this.optCancelWorking_CheckedChanged);
			// 
			// chkShowMessageOnce
			// 
			this.chkShowMessageOnce.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
			this.chkShowMessageOnce.Checked = true;
			this.chkShowMessageOnce.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkShowMessageOnce.Location = new System.Drawing.Point(53, 59);
			this.chkShowMessageOnce.Name = "chkShowMessageOnce";
			this.chkShowMessageOnce.Size = new System.Drawing.Size(279, 28);
			this.chkShowMessageOnce.TabIndex = 1;
			this.chkShowMessageOnce.Text = "変換操作完了まで、同一操作を行い、このメッセージを表示しない。";
			this.chkShowMessageOnce.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.chkShowMessageOnce.UseVisualStyleBackColor = true;
			// 
			// optCancelWorking
			// 
			this.optCancelWorking.AutoSize = true;
			this.optCancelWorking.Checked = true;
			this.optCancelWorking.Location = new System.Drawing.Point(28, 33);
			this.optCancelWorking.Name = "optCancelWorking";
			this.optCancelWorking.Size = new System.Drawing.Size(231, 16);
			this.optCancelWorking.TabIndex = 0;
			this.optCancelWorking.TabStop = true;
			this.optCancelWorking.Text = "現在変換中のファイルのみをキャンセルする。";
			this.optCancelWorking.UseVisualStyleBackColor = true;
			this.optCancelWorking.CheckedChanged += new System.EventHandler(this.optCancelWorking_CheckedChanged);
			// 
			// btnCancel
			// 
			this.btnCancel.BackColor = System.Drawing.Color.Transparent;
			this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
			this.btnCancel.FlatAppearance.BorderSize = 0;
			this.btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnCancel.ImageBackGround_Disable = null;
			this.btnCancel.ImageBackGround_Focus = null;
			this.btnCancel.ImageBackGround_Normal = null;
			this.btnCancel.ImageBackGround_Push = null;
			this.btnCancel.Location = new System.Drawing.Point(305, 247);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 25);
			this.btnCancel.TabIndex = 10;
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// btnOK
			// 
			this.btnOK.BackColor = System.Drawing.Color.Transparent;
			this.btnOK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
			this.btnOK.FlatAppearance.BorderSize = 0;
			this.btnOK.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnOK.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnOK.ImageBackGround_Disable = null;
			this.btnOK.ImageBackGround_Focus = null;
			this.btnOK.ImageBackGround_Normal = null;
			this.btnOK.ImageBackGround_Push = null;
			this.btnOK.Location = new System.Drawing.Point(220, 247);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 25);
			this.btnOK.TabIndex = 9;
			this.btnOK.UseVisualStyleBackColor = true;
			// 
			// FrmFileConvertCancelDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(392, 288);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.grpBehavior);
			this.Controls.Add(this.lblDescription);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmFileConvertCancelDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "キャンセル動作の確認";
			this.TopMost = true;
			this.grpBehavior.ResumeLayout(false);
			this.grpBehavior.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// 使用されているすべてのリソースをクリーンアップします。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Components are released only when disposing is true. base.Dispose always runs,
			// inside finally in case components.Dispose throws.
			if (disposing == true)
			{
				try
				{
					if (components != null)
					{
						components.Dispose();
					}
				}
				finally
				{
					base.Dispose( disposing );
				}
			}
			else
			{
				base.Dispose( disposing );
			}
		}
		private ImageButton btnOK;
		/// <summary>
		/// Must run after InitializeComponent so both buttons exist. Each button gets normal,
		/// focus, pushed and disabled images by resource key.
		/// </summary>
		private void setResources()
		{
			AppResources res = AppResources.GetInstance();
			this.btnOK.ImageBackGround_Normal = res.GetResouceImage("btn_m16");
			this.btnOK.ImageBackGround_Focus = res.GetResouceImage("btn_m16_r");
			this.btnOK.ImageBackGround_Push = res.GetResouceImage("btn_m16_d");
			this.btnOK.ImageBackGround_Disable = res.GetResouceImage("btn_m16_g");
			this.btnCancel.ImageBackGround_Normal = res.GetResouceImage("btn_m03");
			this.btnCancel.ImageBackGround_Focus = res.GetResouceImage("btn_m03_r");
			this.btnCancel.ImageBackGround_Push = res.GetResouceImage("btn_m03_d");
			this.btnCancel.ImageBackGround_Disable = res.GetResouceImage("btn_m03_g");
		}
	}
}
