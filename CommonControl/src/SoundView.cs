/*
 * Builds a strip 41 pixels high from three transparent panels that show background images. The
 * 19x41 left and right caps are docked to the sides, and the centre panel fills whatever width
 * lies between them, from 40 pixels upward.
 */
using System.ComponentModel;
using System.Windows.Forms;

#nullable disable
namespace CommonControl;

public class SoundView : UserControl
{
    private System.Windows.Forms.Panel pnlLeft;
    private System.Windows.Forms.Panel pnlCenter;
    private System.Windows.Forms.Panel pnlRight;
    private Container components;

    public SoundView()
    {
        this.InitializeComponent();
    }

    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(SoundView));
        this.pnlLeft = new System.Windows.Forms.Panel();
        this.pnlCenter = new System.Windows.Forms.Panel();
        this.pnlRight = new System.Windows.Forms.Panel();
        this.SuspendLayout();
        this.pnlLeft.BackColor = System.Drawing.Color.Transparent;
        this.pnlLeft.BackgroundImage = (System.Drawing.Image)componentResourceManager.GetObject("pnlLeft.BackgroundImage");
        this.pnlLeft.BackgroundImageLayout = ImageLayout.None;
        this.pnlLeft.Dock = DockStyle.Left;
        this.pnlLeft.Location = new System.Drawing.Point(0, 0);
        this.pnlLeft.Margin = new Padding(0);
        this.pnlLeft.MaximumSize = new System.Drawing.Size(19, 41);
        this.pnlLeft.MinimumSize = new System.Drawing.Size(19, 41);
        this.pnlLeft.Name = "pnlLeft";
        this.pnlLeft.Size = new System.Drawing.Size(19, 41);
        this.pnlLeft.TabIndex = 0;
        this.pnlCenter.BackColor = System.Drawing.Color.Transparent;
        this.pnlCenter.BackgroundImage = (System.Drawing.Image)componentResourceManager.GetObject("pnlCenter.BackgroundImage");
        this.pnlCenter.Dock = DockStyle.Fill;
        this.pnlCenter.Location = new System.Drawing.Point(19, 0);
        this.pnlCenter.Margin = new Padding(0);
        this.pnlCenter.MaximumSize = new System.Drawing.Size(0, 41);
        this.pnlCenter.MinimumSize = new System.Drawing.Size(1, 41);
        this.pnlCenter.Name = "pnlCenter";
        this.pnlCenter.Size = new System.Drawing.Size(21, 41);
        this.pnlCenter.TabIndex = 1;
        this.pnlRight.BackColor = System.Drawing.Color.Transparent;
        this.pnlRight.BackgroundImage = (System.Drawing.Image)componentResourceManager.GetObject("pnlRight.BackgroundImage");
        this.pnlRight.BackgroundImageLayout = ImageLayout.None;
        this.pnlRight.Dock = DockStyle.Right;
        this.pnlRight.Location = new System.Drawing.Point(21, 0);
        this.pnlRight.Margin = new Padding(0);
        this.pnlRight.MaximumSize = new System.Drawing.Size(19, 41);
        this.pnlRight.MinimumSize = new System.Drawing.Size(19, 41);
        this.pnlRight.Name = "pnlRight";
        this.pnlRight.Size = new System.Drawing.Size(19, 41);
        this.pnlRight.TabIndex = 1;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.Transparent;
        this.Controls.Add(this.pnlRight);
        this.Controls.Add(this.pnlCenter);
        this.Controls.Add(this.pnlLeft);
        this.MaximumSize = new System.Drawing.Size(0, 41);
        this.MinimumSize = new System.Drawing.Size(40, 41);
        this.Name = "SoundView";
        this.Size = new System.Drawing.Size(40, 41);
        this.ResumeLayout(false);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            try
            {
                if (this.components != null)
                    this.components.Dispose();
            }
            finally
            {
                base.Dispose(true);
            }
        }
        else
            base.Dispose(false);
    }
}
