/*
 * Lets the user set how far a selected playback range is widened or narrowed, as percentages, and
 * whether the selection repeats. These settings are loaded from and saved to the registry through
 * RegistryManager. Each percentage lives in two linked controls: a scroll bar holding the stored
 * integer, which is the percent times ten, and a numeric text box showing it with one decimal.
 * Scrolling rewrites the text, while Enter or leaving a text box runs submitRangeValue to check
 * the typed text and move the scroll bar. Apply saves, raises OnChangeSetting and closes; Cancel
 * closes without writing.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using CommonSource;


namespace VoiceWriting
{
	/// <summary>
	/// 再生範囲設定画面です。
	/// </summary>
	public class FrmPlayRangeSettings : System.Windows.Forms.Form
	{
		/// <summary>
		/// 選択範囲拡大時レジストリキー
		/// </summary>
		private static string REG_KEY_EXPANSION = "Expansion";
		/// <summary>
		/// 選択範囲縮小時レジストリキー
		/// </summary>
		private static string REG_KEY_REDUCTION = "Reduction";
		/// <summary>
		/// リピート再生時レジストリキー
		/// </summary>
		private static string REG_KEY_REPEAT = "Repeat";

		// コントロール類
		#region コントロール類
		private CommonControl.ImageButton btnApply;
		private CommonControl.ImageButton btnCancel;
		private CommonControl.ImageButton btnDefault;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.CheckBox chkPlayRepeat;
		private System.Windows.Forms.HScrollBar srlReduction;
		private System.Windows.Forms.HScrollBar srlExpansion;
		private CommonControl.NumericTextBox txtExpansion;	// 選択拡大時％
		private CommonControl.NumericTextBox txtReduction;	// 選択縮小時％
		#endregion

		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// レジストリマネージャ
		/// </summary>
		private RegistryManager m_RegMgr;

		/// <summary>
		/// 設定変更時のデリゲートです。
		/// </summary>
		/// <param name="e"></param>
		public delegate void ChangeSettingDelegate( ChangeSettingEventArgs e );
		/// <summary>
		/// 設定変更時のイベントです。
		/// </summary>
		public event ChangeSettingDelegate OnChangeSetting;

		/// <summary>
		/// 左右範囲値
		/// </summary>
		float m_ExpansionValue;
		/// <summary>
		/// 左右範囲値
		/// </summary>
		float m_ReductionValue;

		/// <summary>
		/// 複数音声ファイル編集時か？
		/// </summary>
		public bool IsMultiFiles
		{
			// Only true has an effect: repeat playback is unchecked and locked, while false leaves
			// the check box as it is and does not re-enable it.
			set
			{
				if( value )
				{
					this.chkPlayRepeat.Checked = false;
					this.chkPlayRepeat.Enabled = false;
				}
			}
		}
		/// <summary>
		/// 複数音声ファイル編集時か？
		/// </summary>
		bool m_IsMultiFiles;

		/// <summary>
		/// Order matters: the registry manager must exist before setCurrentSetting reads from it,
		/// and the last accepted values are parsed only after that method fills the text boxes, so
		/// later bad input falls back to the loaded values rather than the designer text.
		/// </summary>
		public FrmPlayRangeSettings()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
			setResources();
			m_RegMgr = RegistryManager.GetInstance();
			setCurrentSetting();
			this.m_ExpansionValue = float.Parse( txtExpansion.Text );
			this.m_ReductionValue = float.Parse( txtReduction.Text );
			IsMultiFiles = false;
		}

		/// <summary>
		/// 使用されているリソースに対してクリーンアップを実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// 指定したフォントを利用する。
		/// </summary>
		/// <param name="strFontName">フォント名</param>
		public void SetFontName( string strFontName )
		{
			// Each control gets its own 9-point Font instance of the named family.
			groupBox1.Font = new Font( strFontName, 9 );
			label1.Font = new Font( strFontName, 9 );
			label2.Font = new Font( strFontName, 9 );
			label3.Font = new Font( strFontName, 9 );
			label4.Font = new Font( strFontName, 9 );
			chkPlayRepeat.Font = new Font( strFontName, 9 );
		}


		/// <summary>
		/// リソースを設定する。
		/// </summary>
		void setResources()
		{
			// Each image button gets four background images, one per state (normal, focused,
			// pressed, disabled), named by a shared stem plus a suffix.
			AppResources resources = AppResources.GetInstance();
			btnApply.ImageBackGround_Normal = resources.GetResouceImage( "btn_m20" );
			btnApply.ImageBackGround_Focus = resources.GetResouceImage( "btn_m20_r" );
			btnApply.ImageBackGround_Push = resources.GetResouceImage( "btn_m20_d" );
			btnApply.ImageBackGround_Disable = resources.GetResouceImage( "btn_m20_g" );
			btnCancel.ImageBackGround_Normal = resources.GetResouceImage( "btn_m03" );
			btnCancel.ImageBackGround_Focus = resources.GetResouceImage( "btn_m03_r" );
			btnCancel.ImageBackGround_Push = resources.GetResouceImage( "btn_m03_d" );
			btnCancel.ImageBackGround_Disable = resources.GetResouceImage( "btn_m03_g" );
			btnDefault.ImageBackGround_Normal = resources.GetResouceImage( "btn_m09" );
			btnDefault.ImageBackGround_Focus = resources.GetResouceImage( "btn_m09_r" );
			btnDefault.ImageBackGround_Push = resources.GetResouceImage( "btn_m09_d" );
			btnDefault.ImageBackGround_Disable = resources.GetResouceImage( "btn_m09_g" );
		}

		/// <summary>
		/// 現在設定を読み込み、画面に設定する
		/// </summary>
		private void setCurrentSetting()
		{
			int iExpansion;
			int iReduction;
			// A missing value falls back to the built-in default; a present one must parse as an
			// integer, otherwise int.Parse throws out of the constructor.
			object objReduction = m_RegMgr.RegistryRead( RegistryManager.Category.PlayRangeSettings, RegistryManager.Kind.Setting, FrmPlayRangeSettings.REG_KEY_REDUCTION );
			if( objReduction == null )
			{
				//既定値
				iReduction = RegistryManager.DEFAULT_PLAYRANGE_REDUCTION;
			}
			else
			{
				iReduction = int.Parse( objReduction.ToString());
			}
			// The stored integer is the percent times ten: 500 becomes 50.0 and is shown as
			// "50.0".
			this.txtReduction.Text = string.Format( "{0:###.0}", (float)( iReduction / 10.0 ));
			// Assigning Value outside 200 to 999 throws ArgumentOutOfRangeException, so the stored
			// or default value must lie within the scroll bar's range.
			this.srlReduction.Value = iReduction;

			object objExpansion = m_RegMgr.RegistryRead( RegistryManager.Category.PlayRangeSettings, RegistryManager.Kind.Setting, FrmPlayRangeSettings.REG_KEY_EXPANSION );
			if( objExpansion == null )
			{
				//既定値
				iExpansion = RegistryManager.DEFAULT_PLAYRANGE_EXPANSION;
			}
			else
			{
				iExpansion = int.Parse( objExpansion.ToString());
			}
			// Expansion uses the same scaling, e.g. 2000 shows as "200.0"; its scroll bar accepts
			// 1001 to 5000, that is 100.1% to 500.0%.
			this.txtExpansion.Text = string.Format( "{0:###.0}", (float)( iExpansion / 10.0));
			this.srlExpansion.Value = iExpansion;

			bool bRepeat;
			object objRepeat = m_RegMgr.RegistryRead( RegistryManager.Category.PlayRangeSettings, RegistryManager.Kind.Setting, REG_KEY_REPEAT );
			if( objRepeat == null )
			{
				bRepeat = RegistryManager.DEFAULT_REPEAT;
			}
			else
			{
				// saveSettings writes this with bool.ToString(), so "True" or "False" is expected
				// here.
				bRepeat =  bool.Parse( objRepeat.ToString());
			}
			this.chkPlayRepeat.Checked = bRepeat;
		}

		/// <summary>
		/// 既定の設定値を読み込み、画面に設定する。
		/// </summary>
		private void setDefaultSetting()
		{
			// Mirrors setCurrentSetting but reads the Default kind; it only updates the controls,
			// and nothing is written to the registry until Apply.
			int iExpansion;
			int iReduction;
			object objReduction = m_RegMgr.RegistryRead( RegistryManager.Category.PlayRangeSettings, RegistryManager.Kind.Default, FrmPlayRangeSettings.REG_KEY_REDUCTION );
			if( objReduction == null )
			{
				//既定値
				iReduction = RegistryManager.DEFAULT_PLAYRANGE_REDUCTION;
			}
			else
			{
				iReduction = int.Parse( objReduction.ToString());
			}
			this.txtReduction.Text = string.Format( "{0:###.0}", (float)( iReduction / 10.0 ));
			this.srlReduction.Value = iReduction;

			object objExpansion = m_RegMgr.RegistryRead( RegistryManager.Category.PlayRangeSettings, RegistryManager.Kind.Default, FrmPlayRangeSettings.REG_KEY_EXPANSION );
			if( objExpansion == null )
			{
				//既定値
				iExpansion = RegistryManager.DEFAULT_PLAYRANGE_EXPANSION;
			}
			else
			{
				iExpansion = int.Parse( objExpansion.ToString());
			}
			this.txtExpansion.Text = string.Format( "{0:###.0}", (float)( iExpansion / 10.0));
			this.srlExpansion.Value = iExpansion;

			bool bRepeat;
			object objRepeat = m_RegMgr.RegistryRead( RegistryManager.Category.PlayRangeSettings, RegistryManager.Kind.Default, REG_KEY_REPEAT );
			if( objRepeat == null )
			{
				bRepeat = RegistryManager.DEFAULT_REPEAT;
			}
			else
			{
				bRepeat =  bool.Parse( objRepeat.ToString());
			}
			this.chkPlayRepeat.Checked = bRepeat;
		}

		#region コンポーネント デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPlayRangeSettings));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.txtReduction = new CommonControl.NumericTextBox();
			this.txtExpansion = new CommonControl.NumericTextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.srlReduction = new System.Windows.Forms.HScrollBar();
			this.label4 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.srlExpansion = new System.Windows.Forms.HScrollBar();
			this.label1 = new System.Windows.Forms.Label();
			this.chkPlayRepeat = new System.Windows.Forms.CheckBox();
			this.btnDefault = new CommonControl.ImageButton();
			this.btnCancel = new CommonControl.ImageButton();
			this.btnApply = new CommonControl.ImageButton();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.txtReduction);
			this.groupBox1.Controls.Add(this.txtExpansion);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.srlReduction);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.srlExpansion);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Location = new System.Drawing.Point(18, 26);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(326, 94);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "選択範囲の拡大／縮小率";
			// 
			// txtReduction
			// 
			this.txtReduction.DecimalPlace = 1;
			this.txtReduction.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.txtReduction.IsAllowDecimalPoint = true;
			this.txtReduction.IsAllowLeadingSign = false;
			this.txtReduction.Location = new System.Drawing.Point(239, 56);
			this.txtReduction.MaxLength = 4;
			this.txtReduction.Name = "txtReduction";
			this.txtReduction.Size = new System.Drawing.Size(48, 19);
			this.txtReduction.TabIndex = 1;
			this.txtReduction.Text = "50";
			this.txtReduction.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtReduction.Leave += new System.EventHandler(this.txtReduction_Leave);
			this.txtReduction.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtReduction_KeyPress);
			// 
			// txtExpansion
			// 
			this.txtExpansion.DecimalPlace = 1;
			this.txtExpansion.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.txtExpansion.IsAllowDecimalPoint = true;
			this.txtExpansion.IsAllowLeadingSign = false;
			this.txtExpansion.Location = new System.Drawing.Point(239, 26);
			this.txtExpansion.MaxLength = 5;
			this.txtExpansion.Name = "txtExpansion";
			this.txtExpansion.Size = new System.Drawing.Size(48, 19);
			this.txtExpansion.TabIndex = 0;
			this.txtExpansion.Text = "200";
			this.txtExpansion.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtExpansion.Leave += new System.EventHandler(this.txtExpansion_Leave);
			this.txtExpansion.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtExpansion_KeyPress);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(293, 59);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(19, 14);
			this.label3.TabIndex = 0;
			this.label3.Text = "%";
			// 
			// srlReduction
			// 
			this.srlReduction.LargeChange = 1;
			this.srlReduction.Location = new System.Drawing.Point(124, 58);
			this.srlReduction.Maximum = 999;
			this.srlReduction.Minimum = 200;
			this.srlReduction.Name = "srlReduction";
			this.srlReduction.Size = new System.Drawing.Size(99, 15);
			this.srlReduction.TabIndex = 0;
			this.srlReduction.Value = 500;
			this.srlReduction.Scroll += new System.Windows.Forms.ScrollEventHandler(this.srlReduction_Scroll);
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(21, 59);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(100, 14);
			this.label4.TabIndex = 0;
			this.label4.Text = "選択範囲縮小時";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(293, 29);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(19, 14);
			this.label2.TabIndex = 0;
			this.label2.Text = "%";
			// 
			// srlExpansion
			// 
			this.srlExpansion.LargeChange = 1;
			this.srlExpansion.Location = new System.Drawing.Point(124, 28);
			this.srlExpansion.Maximum = 5000;
			this.srlExpansion.Minimum = 1001;
			this.srlExpansion.Name = "srlExpansion";
			this.srlExpansion.Size = new System.Drawing.Size(99, 15);
			this.srlExpansion.TabIndex = 0;
			this.srlExpansion.Value = 2000;
			this.srlExpansion.Scroll += new System.Windows.Forms.ScrollEventHandler(this.srlExpansion_Scroll);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(21, 29);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(100, 14);
			this.label1.TabIndex = 0;
			this.label1.Text = "選択範囲拡大時";
			// 
			// chkPlayRepeat
			// 
			this.chkPlayRepeat.AutoSize = true;
			this.chkPlayRepeat.Location = new System.Drawing.Point(59, 141);
			this.chkPlayRepeat.Name = "chkPlayRepeat";
			this.chkPlayRepeat.Size = new System.Drawing.Size(158, 16);
			this.chkPlayRepeat.TabIndex = 2;
			this.chkPlayRepeat.Text = "選択範囲をリピート再生する";
			this.chkPlayRepeat.UseVisualStyleBackColor = true;
			// 
			// btnDefault
			// 
			this.btnDefault.BackColor = System.Drawing.Color.Transparent;
			this.btnDefault.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btnDefault.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
			this.btnDefault.FlatAppearance.BorderSize = 0;
			this.btnDefault.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnDefault.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnDefault.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnDefault.ImageBackGround_Disable = null;
			this.btnDefault.ImageBackGround_Focus = null;
			this.btnDefault.ImageBackGround_Normal = null;
			this.btnDefault.ImageBackGround_Push = null;
			this.btnDefault.Location = new System.Drawing.Point(259, 173);
			this.btnDefault.Name = "btnDefault";
			this.btnDefault.Size = new System.Drawing.Size(74, 25);
			this.btnDefault.TabIndex = 5;
			this.btnDefault.UseVisualStyleBackColor = true;
			this.btnDefault.Click += new System.EventHandler(this.btnDefault_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.BackColor = System.Drawing.Color.Transparent;
			this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btnCancel.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
			this.btnCancel.FlatAppearance.BorderSize = 0;
			this.btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnCancel.ImageBackGround_Disable = null;
			this.btnCancel.ImageBackGround_Focus = null;
			this.btnCancel.ImageBackGround_Normal = null;
			this.btnCancel.ImageBackGround_Push = null;
			this.btnCancel.Location = new System.Drawing.Point(174, 173);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(74, 25);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnApply
			// 
			this.btnApply.BackColor = System.Drawing.Color.Transparent;
			this.btnApply.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btnApply.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
			this.btnApply.FlatAppearance.BorderSize = 0;
			this.btnApply.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnApply.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnApply.ImageBackGround_Disable = null;
			this.btnApply.ImageBackGround_Focus = null;
			this.btnApply.ImageBackGround_Normal = null;
			this.btnApply.ImageBackGround_Push = null;
			this.btnApply.Location = new System.Drawing.Point(89, 173);
			this.btnApply.Name = "btnApply";
			this.btnApply.Size = new System.Drawing.Size(74, 25);
			this.btnApply.TabIndex = 3;
			this.btnApply.UseVisualStyleBackColor = true;
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// FrmPlayRangeSettings
			// 
			this.ClientSize = new System.Drawing.Size(362, 216);
			this.Controls.Add(this.chkPlayRepeat);
			this.Controls.Add(this.btnDefault);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnApply);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmPlayRangeSettings";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "再生範囲の設定";
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#region Event処理
		/// <summary>
		/// 適用ボタンが押下されたときの処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnApply_Click(object sender, System.EventArgs e)
		{
			// Saving comes before raising the event, so handlers that read the registry see the
			// new values.
			this.saveSettings();

			ChangeSettingEventArgs cse = new ChangeSettingEventArgs();
			cse.SettingWindow = ChangeSettingEventArgs.SettingWindowID.PlayRangeSetting;
			// With no subscribers the settings are still saved and the form still closes.
			if( this.OnChangeSetting != null )
			{
				this.OnChangeSetting( cse );
			}
			Close();
		}


		/// <summary>
		/// キャンセルボタン押下
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// Closing without saveSettings discards any slider, text or check box changes; the
			// registry keeps its previous values.
			Close();
		}

		/// <summary>
		/// 既定値ボタン押下
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnDefault_Click(object sender, System.EventArgs e)
		{
			this.setDefaultSetting();
		}

		/// <summary>
		/// スクロールバー 選択範囲拡大時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void srlExpansion_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			// The scroll value is divided by ten for display, e.g. 1234 shows as "123.4"; only the
			// text changes here.
			this.txtExpansion.Text = string.Format( "{0:###.0}", ( e.NewValue / 10f ) );
			return;
		}

		/// <summary>
		/// スクロールバー 選択範囲縮小時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void srlReduction_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			this.txtReduction.Text = string.Format( "{0:###.0}", ( e.NewValue / 10f ) );
			return;
		}

		/// <summary>
		/// TextBox 選択範囲拡大時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void txtExpansion_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Enter commits the typed value at once instead of waiting for focus to leave the box.
			if (e.KeyChar == '\r')
			{
				this.submitRangeValue( true );
			}
		}

		/// <summary>
		/// TextBox 選択範囲縮小時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void txtReduction_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				this.submitRangeValue( false );
			}
		}

		/// <summary>
		/// テキストボックス 選択範囲拡大時 LostFocus
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void txtExpansion_Leave(object sender, System.EventArgs e)
		{
			// Leaving the box also commits, so a value typed without Enter is still checked before
			// Apply reads the scroll bar.
			this.submitRangeValue( true );
		}

		/// <summary>
		/// テキストボックス 選択範囲縮小時 LostFocus
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void txtReduction_Leave(object sender, System.EventArgs e)
		{
			this.submitRangeValue( false );
		}
		#endregion

		// その他メソッド
		#region その他メソッド
		/// <summary>
		/// 範囲値を決定する
		/// </summary>
		/// <param name="isExpansion">[ ture : 拡大時値｜ false 縮小時値 ]</param>
		private void submitRangeValue( bool isExpansion )
		{
			// The text is parsed, scaled to the scroll bar's integer and accepted only inside its
			// range. The text box is then rewritten from the last accepted value, so it always
			// shows a committed value.
			if( isExpansion )
			{
				try
				{
					float fValue = Single.Parse( this.txtExpansion.Text );
					// Going through decimal keeps the float's 7 significant digits, so "100.1"
					// scales to exactly 1001 before the cast truncates; "123.45" would give 1234.
					int temp = (int)( (decimal)fValue * 10 );
					// Out-of-range input, e.g. "600" giving 6000, is rejected without a message,
					// and neither the field nor the scroll bar changes.
					if( srlExpansion.Minimum <= temp && temp <= srlExpansion.Maximum )
					{
						m_ExpansionValue = fValue;
						this.srlExpansion.Value = temp;
					}
				}
				catch( System.Exception exp )
				{
					// Unparsable text, such as an empty box, lands here and is only logged to the
					// debug output.
					System.Diagnostics.Debug.WriteLine( "FrmPlayRangeSettings::submitRangeValue e->Message=" + exp.Message );
				}
				// This runs in every case: accepted input is normalised to one decimal, and
				// rejected input reverts to the previous accepted value.
				this.txtExpansion.Text = string.Format( "{0:###.0}", m_ExpansionValue );
			}
			else
			{
				try
				{
					float fValue = Single.Parse( this.txtReduction.Text );
					// Reduction uses the same rule with a range of 200 to 999: "45.5" becomes 455
					// and is accepted, while "10" becomes 100 and is rejected.
					int temp = (int)( (decimal)fValue * 10 );
					if( this.srlReduction.Minimum <= temp && temp <= this.srlReduction.Maximum )
					{
						m_ReductionValue = fValue;
						this.srlReduction.Value = temp;
					}
				}
				catch( System.Exception exp )
				{
					System.Diagnostics.Debug.WriteLine( "FrmPlayRangeSettings::submitRangeValue e->Message=" + exp.Message );
				}
				this.txtReduction.Text = string.Format( "{0:###.0}", this.m_ReductionValue );
			}
		}

		/// <summary>
		/// 設定を保存する。
		/// </summary>
		private  void saveSettings()
		{
			// The scroll bar values, not the text, are stored, so a typed value counts only after
			// submitRangeValue has moved the scroll bar.
			int iReduction = this.srlReduction.Value;
			int iExpansion = this.srlExpansion.Value;
			bool bRepeat = chkPlayRepeat.Checked;

			m_RegMgr.RegistryWrite( RegistryManager.Category.PlayRangeSettings,
				RegistryManager.Kind.Setting,
				REG_KEY_REDUCTION,
				iReduction.ToString() );

			m_RegMgr.RegistryWrite( RegistryManager.Category.PlayRangeSettings,
				RegistryManager.Kind.Setting,
				REG_KEY_EXPANSION,
				iExpansion.ToString() );

			// bool.ToString() writes "True" or "False", which both readers parse back with
			// bool.Parse.
			m_RegMgr.RegistryWrite( RegistryManager.Category.PlayRangeSettings,
				RegistryManager.Kind.Setting,
				REG_KEY_REPEAT,
				bRepeat.ToString() );
		}

		#endregion

	}
}
