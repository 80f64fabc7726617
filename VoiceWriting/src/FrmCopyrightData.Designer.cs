namespace VoiceWriting
{
    partial class FrmCopyrightData
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は True を指定し、その他の場合は False を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCopyrightData));
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.pnlCopyright = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblSoundArchery = new System.Windows.Forms.Label();
            this.lblVoiceWriting = new System.Windows.Forms.Label();
            this.lblRyusys = new System.Windows.Forms.Label();
            this.lblLibsox = new System.Windows.Forms.Label();
            this.CloseImageButton1 = new CommonControl.ImageButton();
            this.pnlCopyright.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(0, 0);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(100, 19);
            this.textBox1.TabIndex = 0;
            // 
            // pnlCopyright
            // 
            this.pnlCopyright.AutoSize = true;
            this.pnlCopyright.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlCopyright.BackColor = System.Drawing.Color.White;
            this.pnlCopyright.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlCopyright.Controls.Add(this.tableLayoutPanel1);
            this.pnlCopyright.Location = new System.Drawing.Point(18, 26);
            this.pnlCopyright.Name = "pnlCopyright";
            this.pnlCopyright.Size = new System.Drawing.Size(432, 279);
            this.pnlCopyright.TabIndex = 2;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.lblSoundArchery, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblVoiceWriting, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblRyusys, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblLibsox, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(430, 277);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lblSoundArchery
            // 
            this.lblSoundArchery.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSoundArchery.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblSoundArchery.Location = new System.Drawing.Point(0, 45);
            this.lblSoundArchery.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.lblSoundArchery.Name = "lblSoundArchery";
            this.lblSoundArchery.Size = new System.Drawing.Size(430, 35);
            this.lblSoundArchery.TabIndex = 1;
            this.lblSoundArchery.Text = "Sound Archery (話者検索ライブラリー)\r\nCopyright (C) 2009 NordaVo Co. Ltd.";
            this.lblSoundArchery.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblVoiceWriting
            // 
            this.lblVoiceWriting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblVoiceWriting.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblVoiceWriting.Location = new System.Drawing.Point(0, 0);
            this.lblVoiceWriting.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.lblVoiceWriting.Name = "lblVoiceWriting";
            this.lblVoiceWriting.Size = new System.Drawing.Size(430, 35);
            this.lblVoiceWriting.TabIndex = 0;
            this.lblVoiceWriting.Text = "Voice Writing Professional Edition Ver.1.00\r\nCopyright (C) 2009 NordaVo Co. " +
                "Ltd.";
            this.lblVoiceWriting.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRyusys
            // 
            this.lblRyusys.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblRyusys.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblRyusys.Location = new System.Drawing.Point(0, 232);
            this.lblRyusys.Margin = new System.Windows.Forms.Padding(0);
            this.lblRyusys.Name = "lblRyusys";
            this.lblRyusys.Size = new System.Drawing.Size(430, 45);
            this.lblRyusys.TabIndex = 3;
            this.lblRyusys.Text = "超驚録(R)ライブラリー\r\nCopyright (C) 2009 Ryusys Inc";
            this.lblRyusys.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLibsox
            // 
            this.lblLibsox.AutoSize = true;
            this.lblLibsox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLibsox.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblLibsox.Location = new System.Drawing.Point(0, 90);
            this.lblLibsox.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.lblLibsox.Name = "lblLibsox";
            this.lblLibsox.Size = new System.Drawing.Size(430, 132);
            this.lblLibsox.TabIndex = 2;
            this.lblLibsox.Text = resources.GetString("lblLibsox.Text");
            this.lblLibsox.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // CloseImageButton1
            // 
            this.CloseImageButton1.BackColor = System.Drawing.Color.Transparent;
            this.CloseImageButton1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.CloseImageButton1.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.CloseImageButton1.FlatAppearance.BorderSize = 0;
            this.CloseImageButton1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.CloseImageButton1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.CloseImageButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CloseImageButton1.ImageBackGround_Disable = null;
            this.CloseImageButton1.ImageBackGround_Focus = null;
            this.CloseImageButton1.ImageBackGround_Normal = null;
            this.CloseImageButton1.ImageBackGround_Push = null;
            this.CloseImageButton1.Location = new System.Drawing.Point(374, 323);
            this.CloseImageButton1.Name = "CloseImageButton1";
            this.CloseImageButton1.Size = new System.Drawing.Size(75, 25);
            this.CloseImageButton1.TabIndex = 1;
            this.CloseImageButton1.UseVisualStyleBackColor = true;
            this.CloseImageButton1.Click += new System.EventHandler(this.CloseImageButton1_Click);
            // 
            // FrmCopyrightData
            // 
            this.ClientSize = new System.Drawing.Size(470, 363);
            this.Controls.Add(this.pnlCopyright);
            this.Controls.Add(this.CloseImageButton1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCopyrightData";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "著作権情報";
            this.Load += new System.EventHandler(this.FrmCopyrightData_Load);
            this.pnlCopyright.ResumeLayout(false);
            this.pnlCopyright.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox textBox1;
        private CommonControl.ImageButton CloseImageButton1;
        private System.Windows.Forms.Panel pnlCopyright;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblSoundArchery;
        private System.Windows.Forms.Label lblVoiceWriting;
        private System.Windows.Forms.Label lblRyusys;
        private System.Windows.Forms.Label lblLibsox;
    }
}
