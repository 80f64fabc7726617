/*
 * Paints a SplitContainer's 6-pixel splitter itself. On every paint it tiles the splitter
 * rectangle with the PictureBox's background image and draws a grip image from the ImageList.
 * While the splitter is dragged, the cursor shows a horizontal resize arrow. After a move, focus
 * goes to the parent.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

#nullable disable
namespace CommonControl;

public class SplitView : SplitContainer
{
    private System.Windows.Forms.PictureBox picBar;
    private System.Windows.Forms.ImageList imgList;
    private IContainer components;

    public SplitView()
    {
        this.InitializeComponent();
    }

    private void InitializeComponent()
    {
        this.components = new Container();
        System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(SplitView));
        this.picBar = new System.Windows.Forms.PictureBox();
        this.imgList = new System.Windows.Forms.ImageList(this.components);
        ((ISupportInitialize)this.picBar).BeginInit();
        this.SuspendLayout();
        this.picBar.BackColor = System.Drawing.Color.Transparent;
        this.picBar.BackgroundImage = (System.Drawing.Image)componentResourceManager.GetObject("picBar.BackgroundImage");
        this.picBar.Location = new System.Drawing.Point(0, 0);
        this.picBar.MaximumSize = new System.Drawing.Size(6, 0);
        this.picBar.MinimumSize = new System.Drawing.Size(6, 0);
        this.picBar.Name = "picBar";
        this.picBar.Size = new System.Drawing.Size(6, 100);
        this.picBar.TabIndex = 0;
        this.picBar.TabStop = false;
        this.imgList.ImageStream = (ImageListStreamer)componentResourceManager.GetObject("imgList.ImageStream");
        this.imgList.TransparentColor = System.Drawing.Color.Transparent;
        this.imgList.Images.SetKeyName(0, "split_point.PNG");
        this.BackColor = System.Drawing.Color.Transparent;
        this.Margin = new Padding(0);
        this.SplitterWidth = 6;
        this.SplitterMoving += new SplitterCancelEventHandler(this.SplitView_SplitterMoving);
        this.SplitterMoved += new SplitterEventHandler(this.SplitView_SplitterMoved);
        this.Paint += new PaintEventHandler(this.SplitView_Paint);
        ((ISupportInitialize)this.picBar).EndInit();
        this.ResumeLayout(false);
    }

    private void SplitView_SplitterMoving(object sender, SplitterCancelEventArgs e)
    {
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.SizeWE;
    }

    private void SplitView_SplitterMoved(object sender, SplitterEventArgs e)
    {
        // A move can happen before the control has a parent, so a missing parent is skipped.
        if (this.Parent == null)
            return;
        this.Parent.Focus();
    }

    private void SplitView_Paint(object sender, PaintEventArgs e)
    {
        Rectangle splitterRectangle = this.SplitterRectangle;
        // TextureBrush repeats the bar image across the splitter rectangle, so a splitter of any
        // length is filled.
        e.Graphics.FillRectangle((System.Drawing.Brush) new TextureBrush(this.picBar.BackgroundImage), splitterRectangle);
        // The grip is drawn at SplitterDistance horizontally and at half the height
        // vertically. For example, height 100 gives y 50.
        int height = this.Bounds.Height;
        int gripY = height / 2;
        e.Graphics.DrawImage(this.imgList.Images[0], this.SplitterDistance, gripY);
    }

    /// <summary>
    /// Returning false stops the dotted focus rectangle from being drawn on the splitter.
    /// </summary>
    protected override bool ShowFocusCues => false;

    protected override bool DoubleBuffered => true;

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
