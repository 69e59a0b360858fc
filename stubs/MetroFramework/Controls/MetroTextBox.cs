// Stand-in for MetroFramework.Controls.MetroTextBox: a bordered box holding a single-line TextBox,
// a grey prompt (WaterMark/PromptText) shown while it is empty and unfocused, and CustomButton at
// the right end (ShowButton). Text, TextChanged and the key events are those of the inner TextBox.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MetroFramework.Controls
{
    public class MetroTextBox : UserControl
    {
        private readonly TextBox textBox;
        private readonly Label waterMarkLabel;
        private readonly MetroTextButton customButton;
        private string promptText = "";
        private string waterMark = "";
        private Color waterMarkColor = Color.FromArgb(109, 109, 109);
        private Font waterMarkFont;

        public MetroTextBox()
        {
            SetStyle(ControlStyles.ResizeRedraw, true);

            textBox = new TextBox();
            textBox.BorderStyle = BorderStyle.None;
            textBox.BackColor = Color.White;
            textBox.TextChanged += (s, e) =>
            {
                UpdateWaterMark();
                OnTextChanged(e);
            };
            textBox.KeyDown += (s, e) => OnKeyDown(e);
            textBox.KeyPress += (s, e) => OnKeyPress(e);
            textBox.KeyUp += (s, e) => OnKeyUp(e);
            textBox.GotFocus += (s, e) => UpdateWaterMark();
            textBox.LostFocus += (s, e) => UpdateWaterMark();

            waterMarkLabel = new Label();
            waterMarkLabel.AutoSize = false;
            waterMarkLabel.TextAlign = ContentAlignment.MiddleLeft;
            waterMarkLabel.BackColor = Color.White;
            waterMarkLabel.ForeColor = waterMarkColor;
            waterMarkLabel.Cursor = Cursors.IBeam;
            waterMarkLabel.Click += (s, e) => textBox.Focus();

            customButton = new MetroTextButton();
            customButton.Visible = false;
            customButton.Click += (s, e) => OnButtonClick(e);

            Controls.Add(waterMarkLabel);
            Controls.Add(textBox);
            Controls.Add(customButton);
            BackColor = Color.White;
            Size = new Size(125, 23);
        }

        public event EventHandler ButtonClick;

        public MetroTextButton CustomButton
        {
            get { return customButton; }
        }

        public bool ShowButton
        {
            get { return customButton.Visible; }
            set
            {
                customButton.Visible = value;
                PerformLayout();
            }
        }

        /// <summary>
        /// Used here only for the border colour while the box holds focus; the rest of Metro's
        /// styling is not applied to the box, the prompt or the button.
        /// </summary>
        public MetroColorStyle Style { get; set; }

        /// <summary>
        /// Only stored here, unlike MetroFramework, where this flag decides whether the control can
        /// be selected.
        /// </summary>
        public bool UseSelectable { get; set; }

        public override string Text
        {
            get { return textBox == null ? "" : textBox.Text; }
            set
            {
                if (textBox != null)
                {
                    textBox.Text = value;
                }
            }
        }

        public string[] Lines
        {
            get { return textBox.Lines; }
            set { textBox.Lines = value; }
        }

        public int MaxLength
        {
            get { return textBox.MaxLength; }
            set { textBox.MaxLength = value; }
        }

        public char PasswordChar
        {
            get { return textBox.PasswordChar; }
            set { textBox.PasswordChar = value; }
        }

        /// <summary>
        /// The inner TextBox is never made multiline, and WinForms draws these scroll bars only on
        /// a multiline TextBox, so setting them shows nothing here.
        /// </summary>
        public ScrollBars ScrollBars
        {
            get { return textBox.ScrollBars; }
            set { textBox.ScrollBars = value; }
        }

        public string SelectedText
        {
            get { return textBox.SelectedText; }
            set { textBox.SelectedText = value; }
        }

        public int SelectionLength
        {
            get { return textBox.SelectionLength; }
            set { textBox.SelectionLength = value; }
        }

        public int SelectionStart
        {
            get { return textBox.SelectionStart; }
            set { textBox.SelectionStart = value; }
        }

        public bool ShortcutsEnabled
        {
            get { return textBox.ShortcutsEnabled; }
            set { textBox.ShortcutsEnabled = value; }
        }

        public string PromptText
        {
            get { return promptText; }
            set
            {
                promptText = value ?? "";
                UpdateWaterMark();
            }
        }

        public string WaterMark
        {
            get { return waterMark; }
            set
            {
                waterMark = value ?? "";
                UpdateWaterMark();
            }
        }

        public Color WaterMarkColor
        {
            get { return waterMarkColor; }
            set
            {
                waterMarkColor = value;
                waterMarkLabel.ForeColor = value;
            }
        }

        public Font WaterMarkFont
        {
            get { return waterMarkFont ?? Font; }
            set
            {
                waterMarkFont = value;
                waterMarkLabel.Font = value;
            }
        }

        public void SelectAll()
        {
            textBox.SelectAll();
        }

        public void Clear()
        {
            textBox.Clear();
        }

        protected virtual void OnButtonClick(EventArgs e)
        {
            ButtonClick?.Invoke(this, e);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            textBox.Focus();
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            if (textBox == null)
            {
                return;
            }
            textBox.BackColor = BackColor;
            waterMarkLabel.BackColor = BackColor;
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            if (textBox == null)
            {
                return;
            }
            int side = Math.Max(0, Height - 4);
            int right = Width - 3;
            if (customButton.Visible)
            {
                customButton.SetBounds(Width - side - 2, 2, side, side);
                right = customButton.Left - 2;
            }
            textBox.SetBounds(4, Math.Max(2, (Height - textBox.Height) / 2), Math.Max(0, right - 4), textBox.Height);
            waterMarkLabel.SetBounds(textBox.Left, 2, textBox.Width, Math.Max(0, Height - 4));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Color border = ContainsFocus ? MetroColors.Of(Style) : Color.FromArgb(153, 153, 153);
            using (Pen pen = new Pen(border))
            {
                e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
            }
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            Invalidate();
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            Invalidate();
        }

        private void UpdateWaterMark()
        {
            string hint = waterMark.Length > 0 ? waterMark : promptText;
            waterMarkLabel.Text = hint;
            bool show = hint.Length > 0 && textBox.TextLength == 0 && !textBox.Focused;
            waterMarkLabel.Visible = show;
            if (show)
            {
                waterMarkLabel.BringToFront();
            }
        }

        public class MetroTextButton : Button
        {
            public MetroTextButton()
            {
                FlatStyle = FlatStyle.Flat;
                FlatAppearance.BorderSize = 0;
                TabStop = false;
                Cursor = Cursors.Hand;
            }

            /// <summary>
            /// Style and Theme are only stored here, and the button draws as a flat WinForms Button
            /// rather than in Metro's colours.
            /// </summary>
            public MetroColorStyle Style { get; set; }

            public MetroThemeStyle Theme { get; set; }

            public bool UseSelectable { get; set; }
        }
    }
}
