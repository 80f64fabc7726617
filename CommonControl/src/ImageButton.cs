/*
 * Button that shows one of four stored background images by state: normal, focus (hovered or
 * released over the button), pushed, and disabled. The constructor sends mouse enter, leave, down
 * and up, focus loss and enabled changes to loadImage. loadImage picks the image for the requested
 * state and repaints, and while the button is disabled the disabled image wins over every mouse
 * state. Only setting the normal image changes the display at once; the other three show on the
 * next state change.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CommonControl
{
    /// <summary>
    /// 画像ボタンクラス
    /// <![CDATA[
    /// 【仕様】
    /// * : 状態ごとの背景画像(Normal, Focus, Push, Disable)を表示するButtonクラス
    /// ]]>
    /// </summary>
    public class ImageButton : Button
    {
        #region enum

        /// <summary>
        /// ImageButtonの状態
        /// </summary>
        enum MouseStyle
        {
            Leave,
            Enter,
            Down,
            Up
        }

        #endregion

        #region Feild...

        private MouseStyle m_Style;
        private System.Drawing.Image m_ImageBackGround_Normal;
        private System.Drawing.Image m_ImageBackGround_Focus;
        private System.Drawing.Image m_ImageBackGround_Push;
        private System.Drawing.Image m_ImageBackGround_Disable;

        #endregion

        #region constractor...

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ImageButton()
        {
            m_Style = MouseStyle.Leave;
            // None draws the background image at the top-left corner without scaling, so an image
            // of another size is not stretched to fit.
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            // With Flat style, a zero border and transparent hover and press colours, the
            // framework draws nothing over the image on hover or press.
            this.FlatAppearance.BorderSize = 0;
            this.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.MouseEnter += new System.EventHandler(this.ImageButton_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.ImageButton_MouseLeave);
            // Losing focus goes to the mouse-leave handler, so the button returns to the normal
            // image when focus moves away.
            this.Leave += new System.EventHandler(this.ImageButton_MouseLeave);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ImageButton_MouseDown);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ImageButton_MouseUp);
            // Enabled changes reload with the Leave style: disabling shows the disabled image, and
            // enabling again shows the normal one.
            this.EnabledChanged += new System.EventHandler(this.ImageButton_EnabledChanged);
        }

        #endregion

        /// <summary>
        /// 画像を変更する
        /// </summary>
        private void loadImage(MouseStyle style)
        {
            m_Style = style;
            Image _backgroundImage;

            // A disabled button takes the disabled image whatever style was asked for.
            if (!this.Enabled)
            {
                _backgroundImage = m_ImageBackGround_Disable;
            }
            else
            {
                switch (style)
                {
                    case MouseStyle.Enter:
                    case MouseStyle.Up:
                        _backgroundImage = m_ImageBackGround_Focus;
                        break;
                    case MouseStyle.Down:
                        _backgroundImage = m_ImageBackGround_Push;
                        break;
                    default:
                        _backgroundImage = m_ImageBackGround_Normal;
                        break;
                }
            }

            // 画像が無い場合は現在の背景のまま
            if (_backgroundImage != null)
            {
                // With no push image set, for example, pressing keeps showing the focus image left
                // from the hover before it.
                this.BackgroundImage = _backgroundImage;
                this.Invalidate();
            }
        }

        #region Property...

        /// <summary>
        /// フォーカス時の点線枠を表示するかどうかのフラグ
        /// </summary>
        protected override bool ShowFocusCues
        {
            get
            {
                // Returning false suppresses the dotted focus rectangle that would otherwise be
                // drawn over the image.
                return false;
            }
        }

        #region ImageBackGroud...

        /// <summary>
        /// Browsable(false) hides these image properties from the designer's property grid, so the
        /// images are assigned in code.
        /// </summary>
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
                // Unlike the other three image setters, this one also shows the image at once, so
                // a new button displays its normal image before any mouse event.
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
        private void ImageButton_MouseUp(object sender, MouseEventArgs e)
        {
            // Releasing inside the client area shows the focus image because the cursor is still
            // over the button; releasing after dragging outside returns to the normal image.
            loadImage(this.ClientRectangle.Contains(e.Location) ? MouseStyle.Up : MouseStyle.Leave);
        }

        /// <summary>
        /// マウスが押されたら画像を変更します。
        /// </summary>
        private void ImageButton_MouseDown(object sender, MouseEventArgs e)
        {
            // Right-button presses leave the image unchanged; a press with any other button shows
            // the pushed image.
            if (MouseButtons.Right != e.Button)
            {
                loadImage(MouseStyle.Down);
            }
        }

        /// <summary>
        /// マウスカーソルがコントロール上に来たとき
        /// </summary>
        private void ImageButton_MouseEnter(object sender, EventArgs e)
        {
            loadImage(MouseStyle.Enter);
        }

        /// <summary>
        /// マウスカーソルがコントロール外に来たとき、フォーカスを失ったとき
        /// </summary>
        private void ImageButton_MouseLeave(object sender, EventArgs e)
        {
            loadImage(MouseStyle.Leave);
        }

        /// <summary>
        /// 使用可否が変わったとき
        /// </summary>
        private void ImageButton_EnabledChanged(object sender, EventArgs e)
        {
            loadImage(MouseStyle.Leave);
        }

        #endregion
    }
}
