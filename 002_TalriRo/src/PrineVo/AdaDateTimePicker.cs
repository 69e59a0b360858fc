using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace PrineVo
{
    /// <summary>
    /// Labelled date picker. The date 1900-01-01 stands for "no date": the box is then blank and
    /// <see cref="IsEmpty"/> is true.
    /// </summary>
    public class AdaDateTimePicker : AdaInputBase
    {
        public delegate void aaDateSelectedHandler(object sender, EventArgs e);

        public event aaDateSelectedHandler aaDateSelected;

        /// <summary>The value that means no date.</summary>
        public static readonly DateTime EmptyDate = new DateTime(1900, 1, 1);

        private const string DisplayFormat = "dd/MM/yyyy";
        private readonly DateTimePicker dtp;

        public AdaDateTimePicker()
        {
            dtp = new DateTimePicker();
            dtp.Format = DateTimePickerFormat.Custom;
            dtp.CustomFormat = DisplayFormat;
            dtp.Value = DateTime.Today;
            dtp.ValueChanged += Dtp_ValueChanged;
            dtp.DropDown += Dtp_DropDown;
            dtp.KeyDown += Dtp_KeyDown;
            dtp.KeyUp += Dtp_KeyUp;
            Controls.Add(dtp);
        }

        protected override Control FocusTarget
        {
            get { return dtp; }
        }

        protected override void LayoutInput(Rectangle area)
        {
            dtp.SetBounds(area.X, area.Y + Math.Max(0, (area.Height - dtp.Height) / 2), area.Width, dtp.Height);
        }

        public DateTime Value
        {
            get { return dtp.Value; }
            set
            {
                dtp.Value = value < dtp.MinDate ? EmptyDate : value;
                UpdateFormat();
            }
        }

        /// <summary>Designer's initial value; same as <see cref="Value"/>.</summary>
        public DateTime aaValue
        {
            get { return Value; }
            set { Value = value; }
        }

        /// <summary>
        /// The date as text for procedure parameters and SQL text: yyyy-MM-dd (the date only), or
        /// null when no date is set.
        /// </summary>
        public string SqlValue
        {
            get { return IsEmpty ? null : Value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture); }
        }

        public bool IsEmpty
        {
            get { return dtp.Value.Date <= EmptyDate; }
        }

        /// <summary>Range selected in the calendar (kept for the designer).</summary>
        public SelectionRange aaSeSelectionRange { get; set; }

        public bool ReadOnly
        {
            get { return !dtp.Enabled; }
            set { dtp.Enabled = !value; }
        }

        private void UpdateFormat()
        {
            // A blank custom format hides the 1900-01-01 placeholder.
            dtp.CustomFormat = IsEmpty ? " " : DisplayFormat;
        }

        private void Dtp_ValueChanged(object sender, EventArgs e)
        {
            UpdateFormat();
            aaDateSelected?.Invoke(this, e);
        }

        private void Dtp_DropDown(object sender, EventArgs e)
        {
            if (IsEmpty)
                dtp.Value = DateTime.Today;
        }

        private void Dtp_KeyDown(object sender, KeyEventArgs e)
        {
            if (aaAllowNull && (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back))
            {
                Value = EmptyDate;
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
            }
        }

        private void Dtp_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && aaAcceptNextControl && dtp.Focused)
                MoveToNextControl(dtp);
        }
    }
}
