/*
 * Shows a level as a bar: a child picture box over the control's background is stretched from the
 * left edge to a width proportional to Value, with Value read as a percentage of the control's
 * width.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CommonControl
{
    public class LevelIndicator : UserControl
    {
        private long _value = 0;

        private PictureBox picOn;
        private System.ComponentModel.Container components = null;

        public long Value
        {
            get
            {
                return _value;
            }
            set
            {
                _value = value;
                refreshIndicator();
            }
        }

        private void refreshIndicator()
        {
            // The width is Width × Value / 100, truncated. At the fixed width of 139, a Value of
            // 50 gives 69 pixels.
            this.picOn.Width = (int)((float)this.Width*((float)_value/100.0));
            this.Refresh();
        }

        public LevelIndicator()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LevelIndicator));
            this.picOn = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picOn)).BeginInit();
            this.SuspendLayout();
            // 
            // picOn
            // 
            this.picOn.BackColor = System.Drawing.Color.FromArgb(50, 39, 28);
            this.picOn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picOn.BackgroundImage")));
            this.picOn.Location = new System.Drawing.Point(0, 0);
            this.picOn.Margin = new System.Windows.Forms.Padding(0);
            this.picOn.MaximumSize = new System.Drawing.Size(139, 4);
            this.picOn.MinimumSize = new System.Drawing.Size(0, 4);
            this.picOn.Name = "picOn";
            this.picOn.Size = new System.Drawing.Size(4, 4);
            this.picOn.TabIndex = 0;
            this.picOn.TabStop = false;
            // 
            // LevelIndicator
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(50, 39, 28);
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Controls.Add(this.picOn);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.MaximumSize = new System.Drawing.Size(139, 4);
            this.MinimumSize = new System.Drawing.Size(139, 4);
            this.Name = "LevelIndicator";
            this.Size = new System.Drawing.Size(139, 4);
            ((System.ComponentModel.ISupportInitialize)(this.picOn)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
