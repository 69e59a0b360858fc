// Stand-in for MetroFramework.Controls.MetroLink: a flat Button that shows Image when focused or
// hovered and NoFocusImage otherwise, both drawn at ImageSize pixels; text in the Style colour.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MetroFramework.Controls
{
    public class MetroLink : Button
    {
        private Image image;
        private Image noFocusImage;
        private Image shownImage;
        private Image shownNoFocusImage;
        private int imageSize = 16;
        private bool hot;
        private MetroColorStyle style;
        private bool useStyleColors;

        public MetroLink()
        {
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
            Cursor = Cursors.Hand;
        }

        /// <summary>
        /// Only stored here: no focus rectangle is drawn whatever it holds, unlike MetroFramework,
        /// which draws one when it is true.
        /// </summary>
        public bool DisplayFocus { get; set; }

        public bool UseSelectable { get; set; }

        public MetroColorStyle Style
        {
            get { return style; }
            set
            {
                style = value;
                ApplyColors();
            }
        }

        public bool UseStyleColors
        {
            get { return useStyleColors; }
            set
            {
                useStyleColors = value;
                ApplyColors();
            }
        }

        public new Image Image
        {
            get { return image; }
            set
            {
                image = value;
                shownImage = Scale(value);
                ShowImage();
            }
        }

        public Image NoFocusImage
        {
            get { return noFocusImage; }
            set
            {
                noFocusImage = value;
                shownNoFocusImage = Scale(value);
                ShowImage();
            }
        }

        public int ImageSize
        {
            get { return imageSize; }
            set
            {
                imageSize = value;
                shownImage = Scale(image);
                shownNoFocusImage = Scale(noFocusImage);
                ShowImage();
            }
        }

        private Image Scale(Image source)
        {
            if (source == null || imageSize <= 0 || (source.Width == imageSize && source.Height == imageSize))
            {
                return source;
            }
            return new Bitmap(source, new Size(imageSize, imageSize));
        }

        private void ShowImage()
        {
            base.Image = (hot || Focused || shownNoFocusImage == null) ? shownImage : shownNoFocusImage;
        }

        private void ApplyColors()
        {
            if (useStyleColors)
            {
                ForeColor = MetroColors.Of(style);
            }
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            ShowImage();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            ShowImage();
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            hot = true;
            ShowImage();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            hot = false;
            ShowImage();
            base.OnMouseLeave(e);
        }
    }
}
