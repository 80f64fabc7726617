/*
 * Turns a CheckBox into a picture-only push button whose background follows the mouse, the checked
 * state and the enabled state. Two public lists each hold four pictures: one set for unchecked and
 * one for checked. ImageChange copies the set that matches Checked into four picture fields, then
 * asks loadImage to show the picture for the last recorded mouse state. Mouse, focus-leave,
 * Enabled and Checked events all lead into loadImage or ImageChange, and m_Style carries the last
 * mouse state between those calls. The width and height setters pin the control to one fixed size.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CommonControl
{
    /// <summary>
    /// 画像ボタンクラス
    /// <![CDATA[
    /// 【仕様】
    /// * : プッシュボタンとして使用可能なCheckboxクラス
    /// * : 各状態の画像をImageListにそれぞれ設定することが可能
    /// * : ImageList[0]に各状態の画像(Normal)
    /// * : ImageList[1]に各状態の画像(Push)
    /// * : ImageList[2]に各状態の画像(Focus)
    /// * : ImageList[3]に各状態の画像(Disable)
    /// ]]>
    /// </summary>
    public class ImagePushButton : CheckBox
    {
        /// <summary>
        /// Last mouse state passed to loadImage; ImageChange reuses it, so a Checked change keeps
        /// the hover or pressed look.
        /// </summary>
        private MouseStyle m_Style;
        private int m_ImageHeight;
        private int m_ImageWidth;
        /// <summary>
        /// Pictures used while Checked is true, in the order Normal, Push, Focus, Disable;
        /// ImageChange ignores both lists until each holds at least four items.
        /// </summary>
        public List<Image> ImgListOn;
        /// <summary>
        /// Pictures used while Checked is false, in the same order and with the same four-item
        /// minimum as ImgListOn.
        /// </summary>
        public List<Image> ImgListOff;

        #region enum

        /// <summary>
        /// ImagePushButtonの状態
        /// </summary>
        enum MouseStyle
        {
            /// <summary>
            /// 離れている
            /// </summary>
            Leave = 3,

            /// <summary>
            /// 遷移している
            /// </summary>
            Enter = 2,

            /// <summary>
            /// 使用不可
            /// </summary>
            Disable = 4,

            /// <summary>
            /// 左クリック押下中
            /// </summary>
            Down = 1,

            /// <summary>
            /// 左クリック離す
            /// </summary>
            Up = 0
        }

        #endregion

        #region Feild...

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Current picture for each state; ImageChange overwrites all four from a list, and the
        /// ImageBackGround_ properties set them one at a time.
        /// </summary>
        private System.Drawing.Image m_ImageBackGround_Normal;
        private System.Drawing.Image m_ImageBackGround_Focus;
        private System.Drawing.Image m_ImageBackGround_Push;
        private System.Drawing.Image m_ImageBackGround_Disable;

        #endregion

        #region constractor...

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ImagePushButton()
        {
            InitializeComponent();
            ImgListOn = new List<Image>();
            ImgListOff = new List<Image>();
            // These are placeholder dimensions only; the control keeps the 32x32 size from
            // InitializeComponent until ImageWidth or ImageHeight is set.
            m_ImageHeight = 1;
            m_ImageWidth = 1;
            m_Style = MouseStyle.Up;
            // Both lists are still empty here, so this call changes nothing; it takes effect once
            // callers fill the lists and call ImageChange again.
            ImageChange(); //初期画像の状態に合わせる
            this.Text = string.Empty;
            // AutoSize is off so the size comes only from Size and the ImageWidth and ImageHeight
            // setters.
            this.AutoSize = false;
        }

        #endregion

        #region Dispose

        /// <summary>
        /// リソース解放時に呼ばれる
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Both branches end in base.Dispose; only the explicit path also releases components
            // when it exists.
            if (disposing)
            {
                if (components != null)
                    components.Dispose();

                base.Dispose(disposing);
            }
            else
            {
                base.Dispose(disposing);
            }
        }

        #endregion

        /// <summary>
        /// Image変更メソッド
        /// </summary>
        public void ImageChange()
        {
            // Both lists must hold at least four pictures; if either is null or shorter, the
            // current pictures and the background stay as they were.
            if ((this.ImgListOff != null) && (4 <= this.ImgListOff.Count))
            {
                if ((this.ImgListOn != null) && (4 <= this.ImgListOn.Count))
                {
                    // Example: when Checked is false, ImgListOff[0..3] go into Normal, Push, Focus
                    // and Disable in that order.
                    if (false == this.Checked)
                    {
                        m_ImageBackGround_Normal = ImgListOff[0];
                        m_ImageBackGround_Push = ImgListOff[1];
                        m_ImageBackGround_Focus = ImgListOff[2];
                        m_ImageBackGround_Disable = ImgListOff[3];
                    }
                    else
                    {
                        m_ImageBackGround_Normal = ImgListOn[0];
                        m_ImageBackGround_Push = ImgListOn[1];
                        m_ImageBackGround_Focus = ImgListOn[2];
                        m_ImageBackGround_Disable = ImgListOn[3];
                    }
                    // Re-shows the picture for the stored mouse state, so toggling while hovered
                    // shows the new set's Focus picture at once.
                    loadImage(this.m_Style);
                }
            }
        }

        /// <summary>
        /// 画像を変更する
        /// </summary>
        /// <param name="style"></param>
        private void loadImage(MouseStyle style)
        {
            // The state is recorded even when no picture ends up being shown, so a later
            // ImageChange uses it.
            m_Style = style;
            Image _backgroundImage;

            // A disabled control always shows the Disable picture, whatever state was passed.
            if (!this.Enabled)
            {
                _backgroundImage = m_ImageBackGround_Disable;
            }
            else
            {
                switch (style)
                {
                    // After a release the Focus picture is shown, the same one used for hover.
                    case MouseStyle.Up:
                        _backgroundImage = m_ImageBackGround_Focus;
                        break;
                    case MouseStyle.Down:
                        _backgroundImage = m_ImageBackGround_Push;
                        break;
                    case MouseStyle.Enter:
                        _backgroundImage = m_ImageBackGround_Focus;
                        break;
                    case MouseStyle.Leave:
                        _backgroundImage = m_ImageBackGround_Normal;
                        break;
                    // Disable lands here when the control is enabled; EnabledChanged passes
                    // Disable, so re-enabling shows the Normal picture.
                    default:
                        _backgroundImage = m_ImageBackGround_Normal;
                        break;
                }
            }

            // A null picture leaves the previous background in place instead of blanking it.
            if (_backgroundImage != null)
            {
                this.BackgroundImage = _backgroundImage;
                this.Invalidate();
            }
        }

        /// <summary>
        /// シフトキーで移動しないように制御
        /// </summary>
        /// <param name="e"></param>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Base OnKeyDown is not called, so the KeyDown event is not raised and the base
            // key-down handling for the button is skipped.
            e.Handled = true; // Stop event from firing.
        }

        #region InitializeComponent...

        /// <summary>
        /// Button appearance, flat style, no border and transparent hover, press and checked colors
        /// leave only the background picture visible, and every state change is wired to a handler
        /// here.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ImagePushButton
            // 
            this.Appearance = System.Windows.Forms.Appearance.Button;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.FlatAppearance.BorderSize = 0;
            this.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Size = new System.Drawing.Size(32, 32);
            this.MouseLeave += new System.EventHandler(this.ImagePushButton_MouseLeave);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ImagePushButton_MouseDown);
            this.Leave += new System.EventHandler(this.ImagePushButton_Leave);
            this.MouseEnter += new System.EventHandler(this.ImagePushButton_MouseEnter);
            this.CheckedChanged += new System.EventHandler(this.ImagePushButton_CheckedChanged);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ImagePushButton_MouseUp);
            this.EnabledChanged += new System.EventHandler(this.ImagePushButton_EnabledChanged);           
            this.ResumeLayout(false);

        }

        #endregion

        #region Property...

        /// <summary>
        /// フォーカス時の点線枠を表示するかどうかのフラグ
        /// </summary>
        protected override bool ShowFocusCues
        {
            get
            {
                // No dotted focus rectangle is drawn over the picture.
                return false;
            }
        }

        #region ImageHeight...

        /// <summary>
        /// 画像の高さ取得/設定
        /// </summary>
        [Browsable(true)]
        [Category("Custom")]
        public int ImageHeight
        {
            get
            {
                return this.m_ImageHeight;
            }
            set
            {
                this.m_ImageHeight = value;
                // Size, MaximumSize and MinimumSize all get the same width and height, so layout
                // cannot resize the control; for example, with width 40 already set, ImageHeight =
                // 24 fixes it at 40x24.
                this.Size = new System.Drawing.Size(this.m_ImageWidth, value);
                this.MaximumSize = new System.Drawing.Size(this.m_ImageWidth, this.m_ImageHeight);
                this.MinimumSize = new System.Drawing.Size(this.m_ImageWidth, this.m_ImageHeight);
            }
        }

        #endregion

        #region ImageWidth...

        /// <summary>
        /// 画像の幅取得/設定
        /// </summary>
        [Browsable(true)]
        [Category("Custom")]
        public int ImageWidth
        {
            get
            {
                return this.m_ImageWidth;
            }
            set
            {
                this.m_ImageWidth = value;
                // Until ImageHeight is also set, the height is the constructor's 1, so setting
                // only ImageWidth = 40 gives a 40x1 control.
                this.Size = new System.Drawing.Size(value, this.m_ImageHeight);
                this.MaximumSize = new System.Drawing.Size(this.m_ImageWidth, this.m_ImageHeight);
                this.MinimumSize = new System.Drawing.Size(this.m_ImageWidth, this.m_ImageHeight);
            }
        }

        #endregion

        #region ImageBackGroud...

        [Browsable(false)]
        [Category("Custom")]
        public Image ImageBackGround_Normal
        {
            get
            {
                return m_ImageBackGround_Normal;
            }
            set
            {
                m_ImageBackGround_Normal = value;
                // Only the Normal setter also replaces the visible background right away; the
                // other three take effect on the next loadImage.
                this.BackgroundImage = value;
            }
        }

        [Browsable(false)]
        [Category("Custom")]
        public Image ImageBackGround_Focus
        {
            get
            {
                return m_ImageBackGround_Focus;
            }
            set
            {
                m_ImageBackGround_Focus = value;
            }
        }

        [Browsable(false)]
        [Category("Custom")]
        public Image ImageBackGround_Push
        {
            get
            {
                return m_ImageBackGround_Push;
            }
            set
            {
                m_ImageBackGround_Push = value;
            }
        }

        [Browsable(false)]
        [Category("Custom")]
        public Image ImageBackGround_Disable
        {
            get
            {
                return m_ImageBackGround_Disable;
            }
            set
            {
                m_ImageBackGround_Disable = value;
            }
        }
        #endregion

        #endregion

        #region MouseEvent...

        /// <summary>
        /// マウスが離されたら画像を変更します。
        /// </summary>
        private void ImagePushButton_MouseUp(object sender, MouseEventArgs e)
        {
            // Compares the release position carried by the event with the live cursor position in
            // client coordinates to choose between the Up picture and the Leave picture.
            Cursor cursor = this.Cursor;
            Point posCursor = Cursor.Position;
            Point mPoint = PointToClient(posCursor);
            //カーソルが画像エリア内にあるかどうか取得
            if ((e.X >= mPoint.X) && (e.Y >= mPoint.Y))
            {
                loadImage(MouseStyle.Up);
            }
            else
            {
                loadImage(MouseStyle.Leave);
            }
        }

        /// <summary>
        /// マウスが押されたら画像を変更します。
        /// </summary>
        private void ImagePushButton_MouseDown(object sender, MouseEventArgs e)
        {
            // Left and middle presses show the Push picture; a right press leaves the picture
            // unchanged.
            if (MouseButtons.Right != e.Button)
            {
                loadImage(MouseStyle.Down);
            }
        }

        /// <summary>
        /// マウスカーソルがコントロール上に来たとき
        /// </summary>
        private void ImagePushButton_MouseEnter(object sender, EventArgs e)
        {
            loadImage(MouseStyle.Enter);
        }

        /// <summary>
        /// マウスカーソルがコントロール外に来たとき
        /// </summary>
        private void ImagePushButton_MouseLeave(object sender, EventArgs e)
        {
            loadImage(MouseStyle.Leave);
        }

        /// <summary>
        /// Checkの状態で画像を変える
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ImagePushButton_CheckedChanged(object sender, EventArgs e)
        {
            // A Checked change swaps the whole picture set, not just the current picture.
            ImageChange();
        }

        /// <summary>
        /// Enabledの状態で画像を変える
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ImagePushButton_EnabledChanged(object sender, EventArgs e)
        {
            // Passing Disable makes loadImage show the Disable picture while disabled and the
            // Normal picture once enabled again; it also sets the stored mouse state to Disable.
            loadImage(MouseStyle.Disable);
        }

        /// <summary>
        /// Losing focus shows the Normal picture even if the mouse is still over the control.
        /// </summary>
        private void ImagePushButton_Leave(object sender, EventArgs e)
        {
            loadImage(MouseStyle.Leave);
        }
        
        #endregion
    }
}
