using System;
using System.Drawing;
using System.Windows.Forms;

namespace PrineVo
{
    /// <summary>
    /// Common part of the labelled input controls: a caption on the left (or on top) and an input
    /// area that takes the rest of the control.
    /// </summary>
    public abstract class AdaInputBase : UserControl, IAdalineControl
    {
        protected readonly System.Windows.Forms.Label lblCaption;
        private string caption = "";
        private int labelWidth = 100;
        private float labelSize;
        private bool allowNull = true;
        private string charNotNull = "*";
        private bool labelOnTop;

        protected AdaInputBase()
        {
            // Designers give these controls a transparent background.
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            lblCaption = new System.Windows.Forms.Label();
            lblCaption.AutoSize = false;
            lblCaption.TextAlign = ContentAlignment.MiddleLeft;
            lblCaption.BackColor = Color.Transparent;
            Controls.Add(lblCaption);
            aaAcceptNextControl = true;
            aaErrorMessage = "Required input";
            Size = new Size(300, 24);
        }

        /// <summary>Caption shown before the input.</summary>
        public string aaLabel
        {
            get { return caption; }
            set
            {
                caption = value ?? "";
                UpdateCaption();
            }
        }

        /// <summary>Same caption as <see cref="aaLabel"/>.</summary>
        public string Label
        {
            get { return aaLabel; }
            set { aaLabel = value; }
        }

        public int aaLabelWidth
        {
            get { return labelWidth; }
            set
            {
                labelWidth = Math.Max(0, value);
                PerformLayout();
            }
        }

        /// <summary>Font size of the caption; 0 keeps the control's font.</summary>
        public float aaLabelSize
        {
            get { return labelSize; }
            set
            {
                labelSize = value;
                lblCaption.Font = value > 0 ? new Font(Font.FontFamily, value, Font.Style) : null;
            }
        }

        public Color aaForeColorLabel
        {
            get { return lblCaption.ForeColor; }
            set { lblCaption.ForeColor = value; }
        }

        /// <summary>Shows the caption.</summary>
        public bool aaVisibleText
        {
            get { return lblCaption.Visible; }
            set
            {
                lblCaption.Visible = value;
                PerformLayout();
            }
        }

        /// <summary>False marks the input as required: the caption gets <see cref="aaCharNotNull"/>.</summary>
        public bool aaAllowNull
        {
            get { return allowNull; }
            set
            {
                allowNull = value;
                UpdateCaption();
            }
        }

        public string aaCharNotNull
        {
            get { return charNotNull; }
            set
            {
                charNotNull = value ?? "";
                UpdateCaption();
            }
        }

        public string aaErrorMessage { get; set; }

        /// <summary>A plain single-line border around the input.</summary>
        public bool aaBorderLine { get; set; }

        /// <summary>Enter moves the focus to the next control.</summary>
        public bool aaAcceptNextControl { get; set; }

        /// <summary>Puts the caption above the input instead of before it.</summary>
        protected bool LabelOnTop
        {
            get { return labelOnTop; }
            set
            {
                labelOnTop = value;
                PerformLayout();
            }
        }

        /// <summary>The control that takes the focus.</summary>
        protected abstract Control FocusTarget { get; }

        /// <summary>Places the input controls inside <paramref name="area"/>.</summary>
        protected abstract void LayoutInput(Rectangle area);

        private void UpdateCaption()
        {
            lblCaption.Text = allowNull || charNotNull.Length == 0 ? caption : caption + " " + charNotNull;
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            // Layout also runs from this constructor, before the input controls exist.
            if (FocusTarget == null) return;
            var client = ClientRectangle;
            bool showLabel = lblCaption.Visible && labelWidth > 0;
            Rectangle area;
            if (labelOnTop && showLabel)
            {
                int h = Math.Min(client.Height / 2, lblCaption.PreferredHeight + 4);
                lblCaption.SetBounds(0, 0, client.Width, h);
                area = new Rectangle(0, h, client.Width, client.Height - h);
            }
            else
            {
                int w = showLabel ? Math.Min(labelWidth, client.Width) : 0;
                lblCaption.SetBounds(0, 0, w, client.Height);
                area = new Rectangle(w, 0, client.Width - w, client.Height);
            }
            LayoutInput(area);
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            if (labelSize > 0)
                lblCaption.Font = new Font(Font.FontFamily, labelSize, Font.Style);
            PerformLayout();
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            if (FocusTarget.CanFocus)
                FocusTarget.Focus();
        }

        /// <summary>Focuses the input itself.</summary>
        public new bool Focus()
        {
            return FocusTarget.CanFocus ? FocusTarget.Focus() : base.Focus();
        }

        /// <summary>True while the input (or anything inside this control) has the focus.</summary>
        public new bool Focused
        {
            get { return ContainsFocus; }
        }

        /// <summary>
        /// Moves to the next control after this one. It runs on key-up, so the key-up of the same
        /// Enter does not land on the next control.
        /// </summary>
        protected void MoveToNextControl(Control from)
        {
            Control container = (Control)FindForm() ?? Parent;
            if (container != null)
                container.SelectNextControl(from, true, true, true, true);
        }
    }
}
