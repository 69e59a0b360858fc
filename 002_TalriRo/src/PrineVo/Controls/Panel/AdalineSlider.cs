using System;
using System.Drawing;
using System.Windows.Forms;
using MetroFramework;
using MetroFramework.Controls;

namespace PrineVo.Controls.Panel
{
    /// <summary>
    /// Panel with a title bar that slides open and shut with <see cref="Toggle"/>. The designer
    /// places it with its open size; it starts hidden.
    /// </summary>
    public class AdalineSlider : MetroPanel
    {
        private const int TitleHeight = 32;
        private const int Steps = 8;
        private readonly Button btnLeft;
        private readonly Timer timer;
        private string title = "";
        private Rectangle openBounds;
        private int step;
        private bool opening;

        public AdalineSlider()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            btnLeft = new Button();
            btnLeft.Text = "<";
            btnLeft.FlatStyle = FlatStyle.Flat;
            btnLeft.FlatAppearance.BorderSize = 0;
            btnLeft.ForeColor = Color.White;
            btnLeft.TabStop = false;
            btnLeft.SetBounds(4, 4, TitleHeight - 8, TitleHeight - 8);
            btnLeft.Click += (s, e) => Toggle();
            Controls.Add(btnLeft);
            timer = new Timer();
            timer.Interval = 15;
            timer.Tick += Timer_Tick;
            SlideDirection = PrineVo.SlideDirection.LeftRight;
        }

        /// <summary>Caption drawn in the title bar.</summary>
        public string Title
        {
            get { return title; }
            set
            {
                title = value ?? "";
                Invalidate();
            }
        }

        /// <summary>Hides the close button at the left of the title bar.</summary>
        public bool HideButtonLeft
        {
            get { return !btnLeft.Visible; }
            set
            {
                btnLeft.Visible = !value;
                Invalidate();
            }
        }

        /// <summary>LeftRight opens from the left edge; Right opens from the right edge.</summary>
        public SlideDirection SlideDirection { get; set; }

        /// <summary>Opens the panel when it is shut, shuts it when it is open.</summary>
        public void Toggle()
        {
            if (timer.Enabled)
            {
                // A second toggle while sliding turns the slide around.
                opening = !opening;
                return;
            }
            opening = !Visible;
            if (opening)
            {
                openBounds = Bounds;
                step = 0;
                ApplyStep();
                Visible = true;
                BringToFront();
            }
            else
            {
                openBounds = Bounds;
                step = Steps;
            }
            timer.Start();
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            step += opening ? 1 : -1;
            if (step >= Steps || step <= 0)
            {
                timer.Stop();
                Bounds = openBounds;
                Visible = opening;
                return;
            }
            ApplyStep();
        }

        private void ApplyStep()
        {
            int w = Math.Max(1, openBounds.Width * step / Steps);
            int x = SlideDirection == PrineVo.SlideDirection.Right ? openBounds.Right - w : openBounds.X;
            SetBounds(x, openBounds.Y, w, openBounds.Height);
        }

        private Color StyleColor
        {
            get
            {
                switch (Style)
                {
                    case MetroColorStyle.Green: return Color.FromArgb(0, 177, 89);
                    case MetroColorStyle.Teal: return Color.FromArgb(0, 170, 173);
                    case MetroColorStyle.Silver: return Color.FromArgb(85, 85, 85);
                    default: return Color.FromArgb(0, 174, 219);
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Color color = StyleColor;
            btnLeft.BackColor = color;
            using (var b = new SolidBrush(color))
                e.Graphics.FillRectangle(b, 0, 0, Width, TitleHeight);
            using (var p = new Pen(color))
                e.Graphics.DrawRectangle(p, 0, 0, Width - 1, Height - 1);
            int left = btnLeft.Visible ? btnLeft.Right + 4 : 8;
            var rect = new Rectangle(left, 0, Math.Max(0, Width - left - 4), TitleHeight);
            using (var f = new Font(Font.FontFamily, 10f, FontStyle.Bold))
                TextRenderer.DrawText(e.Graphics, title, f, rect, Color.White, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) timer.Dispose();
            base.Dispose(disposing);
        }
    }
}
