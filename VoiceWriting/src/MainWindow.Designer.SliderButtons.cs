/*
 * Sets up the slider, image buttons, convert panel and window, wires their event handlers, then
 * resumes and performs layout.
 */
namespace VoiceWriting
{
    public partial class MainWindow
    {
        private void InitializeComponentPart5()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainWindow));
            //
            // disabledMiddleSlider
            //
            this.disabledMiddleSlider.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.disabledMiddleSlider.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(240)), ((System.Byte)(240)), ((System.Byte)(240)));
            this.disabledMiddleSlider.Location = new System.Drawing.Point(152, 26);
            this.disabledMiddleSlider.MaximumSize = new System.Drawing.Size(0, 24);
            this.disabledMiddleSlider.MinimumSize = new System.Drawing.Size(726, 24);
            this.disabledMiddleSlider.Name = "disabledMiddleSlider";
            this.disabledMiddleSlider.Size = new System.Drawing.Size(726, 24);
            this.disabledMiddleSlider.TabIndex = 17;

            //
            // TotteimageButton
            //
            this.TotteimageButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TotteimageButton.BackColor = System.Drawing.Color.Transparent;
            this.TotteimageButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.TotteimageButton.Cursor = System.Windows.Forms.Cursors.HSplit;
            this.TotteimageButton.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.TotteimageButton.FlatAppearance.BorderSize = 0;
            this.TotteimageButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.TotteimageButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.TotteimageButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;

            this.TotteimageButton.ImageBackGround_Disable = null;
            this.TotteimageButton.ImageBackGround_Focus = null;
            this.TotteimageButton.ImageBackGround_Normal = null;
            this.TotteimageButton.ImageBackGround_Push = null;

            this.TotteimageButton.Location = new System.Drawing.Point(10, 6);
            this.TotteimageButton.Name = "TotteimageButton";
            this.TotteimageButton.Size = new System.Drawing.Size(870, 5);
            this.TotteimageButton.TabIndex = 7;
            this.TotteimageButton.UseVisualStyleBackColor = false;
            this.TotteimageButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TotteimageButton_MouseDown);
            this.TotteimageButton.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TotteimageButton_MouseMove);
            this.TotteimageButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TotteimageButton_MouseUp);


            //
            // AllSelectimageButton
            //

            this.AllSelectimageButton.BackColor = System.Drawing.Color.Transparent;
            this.AllSelectimageButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.AllSelectimageButton.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.AllSelectimageButton.FlatAppearance.BorderSize = 0;
            this.AllSelectimageButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.AllSelectimageButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.AllSelectimageButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;

            this.AllSelectimageButton.ImageBackGround_Disable = null;
            this.AllSelectimageButton.ImageBackGround_Focus = null;
            this.AllSelectimageButton.ImageBackGround_Normal = null;
            this.AllSelectimageButton.ImageBackGround_Push = null;
            this.AllSelectimageButton.Location = new System.Drawing.Point(94, 24);
            this.AllSelectimageButton.Name = "AllSelectimageButton";
            this.AllSelectimageButton.Size = new System.Drawing.Size(39, 25);
            this.AllSelectimageButton.TabIndex = 15;
            this.AllSelectimageButton.TabStop = false;
            this.AllSelectimageButton.UseVisualStyleBackColor = true;
            this.AllSelectimageButton.Click += new System.EventHandler(this.AllSelectimageButton_Click);

            //
            // ReductionimageButton
            //

            this.ReductionimageButton.BackColor = System.Drawing.Color.Transparent;
            this.ReductionimageButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ReductionimageButton.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.ReductionimageButton.FlatAppearance.BorderSize = 0;
            this.ReductionimageButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.ReductionimageButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.ReductionimageButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;

            this.ReductionimageButton.ImageBackGround_Disable = null;
            this.ReductionimageButton.ImageBackGround_Focus = null;
            this.ReductionimageButton.ImageBackGround_Normal = null;
            this.ReductionimageButton.ImageBackGround_Push = null;

            this.ReductionimageButton.Location = new System.Drawing.Point(52, 24);
            this.ReductionimageButton.Name = "ReductionimageButton";
            this.ReductionimageButton.Size = new System.Drawing.Size(39, 25);
            this.ReductionimageButton.TabIndex = 14;
            this.ReductionimageButton.TabStop = false;
            this.ReductionimageButton.UseVisualStyleBackColor = true;
            this.ReductionimageButton.Click += new System.EventHandler(this.ReductionimageButton_Click);

            //
            // ExpansimageButton
            //

            this.ExpansimageButton.BackColor = System.Drawing.Color.Transparent;
            this.ExpansimageButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ExpansimageButton.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.ExpansimageButton.FlatAppearance.BorderSize = 0;
            this.ExpansimageButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.ExpansimageButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.ExpansimageButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;

            this.ExpansimageButton.ImageBackGround_Disable = null;
            this.ExpansimageButton.ImageBackGround_Focus = null;
            this.ExpansimageButton.ImageBackGround_Normal = null;
            this.ExpansimageButton.ImageBackGround_Push = null;

            this.ExpansimageButton.Location = new System.Drawing.Point(10, 24);
            this.ExpansimageButton.Name = "ExpansimageButton";
            this.ExpansimageButton.Size = new System.Drawing.Size(39, 25);
            this.ExpansimageButton.TabIndex = 13;
            this.ExpansimageButton.TabStop = false;
            this.ExpansimageButton.UseVisualStyleBackColor = true;
            this.ExpansimageButton.Click += new System.EventHandler(this.ExpansimageButton_Click);


            this.fileConvertPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
 | System.Windows.Forms.AnchorStyles.Right)));
            this.fileConvertPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(219)))), ((int)(((byte)(216)))));
            this.fileConvertPanel.Location = new System.Drawing.Point(0, 0);
            this.fileConvertPanel.Margin = new System.Windows.Forms.Padding(0);
            this.fileConvertPanel.MaximumSize = new System.Drawing.Size(0, 63);
            this.fileConvertPanel.MinimumSize = new System.Drawing.Size(896, 63);
            this.fileConvertPanel.Name = "fileConvertPanel";
            this.fileConvertPanel.Size = new System.Drawing.Size(896, 63);
            this.fileConvertPanel.TabIndex = 2;
            // fileConvertPanel のイベント追加
            this.fileConvertPanel.OnFinishConvert += new System.EventHandler(this.fileConvertPanel_OnFinishConvert);
            this.fileConvertPanel.OnSetConvertObject += new System.EventHandler(this.fileConvertPanel_OnSetConvertObject);

            //
            // MainWindow
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(892, 694);
            this.Controls.Add(this.Kakiokosipanel);
            this.Controls.Add(this.WaveEditPanel);
            this.Controls.Add(this.DriveNameLabel);
            this.Controls.Add(this.FileHenkanPanel);
            this.Controls.Add(this.Tabbasepanel);
            this.Controls.Add(this.MainStatusStrip);
            this.Controls.Add(this.FileSelectpanel);
            this.Controls.Add(this.TopPanel);
            this.Controls.Add(this.FileMenuStrip);
            this.Controls.Add(this.SelectAreapanel);
            this.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MainMenuStrip = this.FileMenuStrip;
            this.Name = "MainWindow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Voice Writing";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainWindow_FormClosing);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MainWindow_MouseMove);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainWindow_KeyDown);
            this.Load += new System.EventHandler(this.MainWindow_Load);
            this.Resize += new System.EventHandler(this.MainWindow_Resize);
            this.FileMenuStrip.ResumeLayout(false);
            this.FileMenuStrip.PerformLayout();
            this.FileSelectpanel.ResumeLayout(false);
            this.SelectAreapanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.FileAreaDownpictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.axVSTimeSliderEx1)).EndInit();
            this.TopPanel.ResumeLayout(false);
            this.TopPanel.PerformLayout();
            this.tblPanelCounterInfo.ResumeLayout(false);
            this.tblPanelCounterInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FileAreaUppictureBox)).EndInit();
            this.MainStatusStrip.ResumeLayout(false);
            this.MainStatusStrip.PerformLayout();
            this.Tabbasepanel.ResumeLayout(false);
            this.Kakiokosipanel.ResumeLayout(false);
            this.KakiokosiMemoContextMenuStrip.ResumeLayout(false);
            this.KakiokoshiTextMenuStrip.ResumeLayout(false);
            this.Toolpanel.ResumeLayout(false);
            this.Timepanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.axVSTimeSliderEx2)).EndInit();
            this.FileHenkanPanel.ResumeLayout(false);
            this.WaveEditPanel.ResumeLayout(false);
            this.WaveEditSetPanel.ResumeLayout(false);
            this.FolderTreeContextMenuStrip.ResumeLayout(false);
            this.FileListContextMenuStrip.ResumeLayout(false);
            this.FileHenkanSplitView.Panel1.ResumeLayout(false);
            this.FileHenkanSplitView.Panel2.ResumeLayout(false);
            this.FileHenkanSplitView.ResumeLayout(false);
            this.FileHenkanTreePnel.ResumeLayout(false);
            this.FileHenkanTreePnel.PerformLayout();
            this.FileSplitView.Panel1.ResumeLayout(false);
            this.FileSplitView.Panel2.ResumeLayout(false);
            this.FileSplitView.ResumeLayout(false);

            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
