using System;
using System.Windows.Forms;

namespace PrineVo
{
    public static class FormSlide
    {
        /// <summary>
        /// Slides the form off the screen towards direction over milliseconds; unless show is
        /// true it is closed when the slide ends.
        /// </summary>
        public static void SlideTo(this Form form, SlideDirection direction, bool show, int milliseconds, bool keepFocus)
        {
            var start = form.Left;
            var end = Screen.FromControl(form).WorkingArea.Right;
            var began = DateTime.Now;
            var timer = new Timer { Interval = 15 };
            timer.Tick += (s, e) =>
            {
                var done = Math.Min(1.0, (DateTime.Now - began).TotalMilliseconds / Math.Max(1, milliseconds));
                form.Left = start + (int)((end - start) * done);
                if (done < 1.0) return;
                timer.Dispose();
                if (!show) form.Close();
                else if (keepFocus) form.Activate();
            };
            timer.Start();
        }
    }
}
