/*
 * Shows a speaker gauge by turning a numeric Value into one of eleven fill levels and picking the
 * matching picture from three image lists for the normal, focused and pressed looks. The Value
 * setter stores the number, maps it by tens through convertValueToSpeakerGage, and hands the level
 * to setSpeakerGage. That method copies the picture at the level's index into the inherited
 * ImageBackGround_ properties. The image lists are public and start empty, so callers must fill
 * them before Value has any visible effect.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CommonControl
{
    /// <summary>
    /// スピーカーボタンクラス
    /// <![CDATA[
    /// 【仕様】
    /// * : Valueで指定した値に応じた画像を画面に表示する
    /// ]]>
    /// </summary>
    public class SpeakerButton : ImageButton
    {

        private SpeakerGage _speakerGage;
        private uint _value;
        /// <summary>
        /// Pictures for the focused, pressed and normal looks, each indexed by gauge level 0 to 10;
        /// a non-empty list needs at least eleven images, or setSpeakerGage throws when indexing
        /// past its end.
        /// </summary>
        public ImageList imgList_F;
        public ImageList imgList_P;
        public ImageList imgList_N;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// スピーカーボタンクラス
        /// </summary>
        public SpeakerButton()
        {
            InitializeComponent();
        }

        /// <summary>
        /// リソース解放時に呼ばれる
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }

                base.Dispose(disposing);
            }
            else
            {
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// コンポーネントの初期化
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.imgList_F = new System.Windows.Forms.ImageList(this.components);
            this.imgList_P = new System.Windows.Forms.ImageList(this.components);
            this.imgList_N = new System.Windows.Forms.ImageList(this.components);
            SuspendLayout();
            // 
            // imgList_F
            // 
            this.imgList_F.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imgList_F.ImageSize = new System.Drawing.Size(32, 33);
            this.imgList_F.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // imgList_P
            // 
            this.imgList_P.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imgList_P.ImageSize = new System.Drawing.Size(32, 33);
            this.imgList_P.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // imgList_N
            // 
            this.imgList_N.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imgList_N.ImageSize = new System.Drawing.Size(32, 33);
            this.imgList_N.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // SpeakerButton
            // 
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.FlatAppearance.BorderSize = 0;
            this.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Margin = new Padding(0);
            this.MaximumSize = new Size(32, 33);
            this.MinimumSize = new Size(32, 33);
            this.Size = new Size(32, 33);
            this.UseVisualStyleBackColor = false;
            this.ResumeLayout(false);
        }

        #region enum

        /// <summary>
        /// スピーカーのゲージレベル
        /// </summary>
        enum SpeakerGage : uint
        {
            /// <summary>
            /// Values 0 to 10 double as indexes into the image lists; Disabled, which is 11, is
            /// never used as an index.
            /// </summary>
            Empty = 0,
            Lv1,
            Lv2,
            Lv3,
            Lv4,
            Lv5,
            Lv6,
            Lv7,
            Lv8,
            Lv9,
            Full,
            Disabled
        }

        #endregion

        #region Property...

        /// <summary>
        /// ボタンの値
        /// </summary>
        public uint Value
        {
            get { return _value; }
            set
            {
                _value = value;
                // The uint is cast to int, so values above int.MaxValue turn negative and map to
                // Disabled; for example, 4294967295 becomes -1.
                SpeakerGage gage = convertValueToSpeakerGage((int)value);
                _speakerGage = gage;
                // Valueを指定することで_speakerGageに指定した値の画像を表示
                setSpeakerGage(gage);
            }
        }

        #endregion

        private SpeakerGage convertValueToSpeakerGage(int value)
        {
            SpeakerGage gage;
            if (value < 0)
            {
                gage = SpeakerGage.Disabled;
            }
            else
            {
                // Integer division by ten picks the level: 0 to 9 give Empty, 57 gives Lv5 and 100
                // to 109 give Full.
                switch (value / 10)
                {
                    case 0:
                        gage = SpeakerGage.Empty;
                        break;
                    case 1:
                        gage = SpeakerGage.Lv1;
                        break;
                    case 2:
                        gage = SpeakerGage.Lv2;
                        break;
                    case 3:
                        gage = SpeakerGage.Lv3;
                        break;
                    case 4:
                        gage = SpeakerGage.Lv4;
                        break;
                    case 5:
                        gage = SpeakerGage.Lv5;
                        break;
                    case 6:
                        gage = SpeakerGage.Lv6;
                        break;
                    case 7:
                        gage = SpeakerGage.Lv7;
                        break;
                    case 8:
                        gage = SpeakerGage.Lv8;
                        break;
                    case 9:
                        gage = SpeakerGage.Lv9;
                        break;
                    case 10:
                        gage = SpeakerGage.Full;
                        break;
                    default:
                        // Values of 110 and above fall back to Empty rather than Full.
                        gage = SpeakerGage.Empty;
                        break;
                }
            }

            return gage;
        }

        private void setSpeakerGage(SpeakerGage level)
        {
            // Disabled leaves all three pictures as they were.
            if (level != SpeakerGage.Disabled)
            {
                // A null or empty list is skipped, so that look keeps its previous picture.
                if (imgList_N != null && 0 < imgList_N.Images.Count)
                {
                    ImageBackGround_Normal = imgList_N.Images[(int)level];
                }
                if (imgList_F != null && 0 < imgList_F.Images.Count)
                {
                    ImageBackGround_Focus = imgList_F.Images[(int)level];
                }
                if (imgList_P != null && 0 < imgList_P.Images.Count)
                {
                    ImageBackGround_Push = imgList_P.Images[(int)level];
                }
            }
        }
    }
}
