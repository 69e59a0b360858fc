/*
 * Wraps a TextBox in the labelled layout of the base control, passes the focus to it and re-raises
 * its key and text events with this control as sender. In numeric mode, key presses are limited to
 * digits, the culture's separators and a leading minus sign. The text is put into the display
 * format when the focus leaves, or when Text or NumValue is set while the box is unfocused.
 * Reading goes through TryParse with the current culture, so grouped text such as the formatted
 * output parses back as a number.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace PrineVo
{
    /// <summary>
    /// Labelled text box. With <see cref="aaOnlyNumber"/> it takes numbers only and shows them in
    /// <see cref="aaCustomFormat"/> (thousands separated by default).
    /// </summary>
    public class AdaTextBox : AdaInputBase
    {
        public delegate void aaKeyDownHandler(object sender, KeyEventArgs e);
        public delegate void aaKeyUpHandler(object sender, KeyEventArgs e);
        public delegate void aaTextChangedEventHandler(object sender, EventArgs e);

        public event aaKeyDownHandler aaKeyDown;
        public event aaKeyUpHandler aaKeyUp;
        public event aaTextChangedEventHandler aaTextChanged;

        /// <summary>
        /// Groups thousands and keeps up to eight decimals without trailing zeros: with comma
        /// grouping and a dot decimal, 1234.5 shows as "1,234.5".
        /// </summary>
        private const string DefaultNumberFormat = "#,##0.########";
        private readonly TextBox txt;
        private bool onlyNumber;
        private bool selectAllFocus;
        private string customFormat;

        public AdaTextBox()
        {
            txt = new TextBox();
            txt.KeyDown += Txt_KeyDown;
            txt.KeyUp += Txt_KeyUp;
            txt.KeyPress += Txt_KeyPress;
            txt.TextChanged += Txt_TextChanged;
            txt.Enter += Txt_Enter;
            txt.Leave += Txt_Leave;
            Controls.Add(txt);
            // Minus signs are accepted unless a user of the control turns this off.
            aaNegative = true;
        }

        protected override Control FocusTarget
        {
            get { return txt; }
        }

        protected override void LayoutInput(Rectangle area)
        {
            // The border style is applied only here, so a change of aaBorderLine shows at the next
            // layout pass.
            txt.BorderStyle = aaBorderLine ? BorderStyle.FixedSingle : BorderStyle.Fixed3D;
            // A single-line box keeps its own height and is centred: a 30-pixel area and a
            // 20-pixel box give a 5-pixel top offset; Max keeps it at the top when the area is
            // shorter than the box.
            if (txt.Multiline)
                txt.SetBounds(area.X, area.Y, area.Width, area.Height);
            else
                txt.SetBounds(area.X, area.Y + Math.Max(0, (area.Height - txt.Height) / 2), area.Width, txt.Height);
        }

        public override string Text
        {
            get { return txt.Text; }
            set
            {
                // A number set in numeric mode is shown in the display format.
                double number;
                // While the user is typing in the box, the value is left as given, and Txt_Leave
                // formats it later; in numeric mode, text that does not parse is shown unchanged.
                if (onlyNumber && !txt.Focused && TryParse(value, out number))
                    txt.Text = FormatNumber(number);
                else
                    txt.Text = value ?? "";
            }
        }

        /// <summary>The text read as a number; 0 when it is not one. In text mode a value set here is not shown.</summary>
        public double NumValue
        {
            get { return GetDouble(); }
            set
            {
                // Setting a number has no effect in text mode.
                if (onlyNumber)
                    txt.Text = FormatNumber(value);
            }
        }

        public int IntValue
        {
            // Math.Round rounds halves to even, so 2.5 reads as 2 and 3.5 reads as 4.
            get { return (int)Math.Round(GetDouble()); }
            set { NumValue = value; }
        }

        /// <summary>The text read as a number; 0 when empty or not a number.</summary>
        public double GetDouble()
        {
            double number;
            // Empty text, "0" and text that is not a number all read as 0; IsEmpty tells them
            // apart.
            return TryParse(txt.Text, out number) ? number : 0;
        }

        public bool IsEmpty
        {
            // Whitespace-only text counts as empty.
            get { return txt.Text.Trim().Length == 0; }
        }

        /// <summary>
        /// Checks the text against the rules for codes: unaccented letters, digits and - _ . /
        /// only. An empty box passes (callers check emptiness themselves). On failure
        /// <paramref name="message"/> receives the reason, written to follow the field's name.
        /// </summary>
        public bool IsValidNhapMa(ref string message)
        {
            foreach (char c in txt.Text)
            {
                // Only ASCII letters and digits pass, so accented letters and spaces fail; the
                // first bad character ends the check.
                bool ok = (c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z') || (c >= '0' && c <= '9') || "-_./".IndexOf(c) >= 0;
                if (!ok)
                {
                    message = "chỉ được gồm chữ không dấu, số và các ký tự - _ . / (không có khoảng trắng).";
                    return false;
                }
            }
            return true;
        }

        public bool aaOnlyNumber
        {
            get { return onlyNumber; }
            set { onlyNumber = value; }
        }

        /// <summary>Allows a minus sign in numeric mode.</summary>
        public bool aaNegative { get; set; }

        /// <summary>Display format of numbers, e.g. "##,##0"; left unset: thousands separated; set empty: plain (a year).</summary>
        public string aaCustomFormat
        {
            // Both unset and empty read as "", but FormatNumber reads the field itself to tell the
            // grouped default (null) from the plain format ("").
            get { return customFormat ?? ""; }
            // Setting null stores "", which gives the plain format, not the grouped default.
            set { customFormat = value ?? ""; }
        }

        public bool aaReadOnly
        {
            get { return txt.ReadOnly; }
            set { txt.ReadOnly = value; }
        }

        public bool ReadOnly
        {
            get { return txt.ReadOnly; }
            set { txt.ReadOnly = value; }
        }

        public CharacterCasing aaCharacterCasing
        {
            get { return txt.CharacterCasing; }
            set { txt.CharacterCasing = value; }
        }

        public Font aaFontText
        {
            get { return txt.Font; }
            set
            {
                txt.Font = value;
                PerformLayout();
            }
        }

        public Color aaForeColor
        {
            get { return txt.ForeColor; }
            set { txt.ForeColor = value; }
        }

        public int aaMaxLength
        {
            get { return txt.MaxLength; }
            set { txt.MaxLength = value; }
        }

        public bool aaMultiline
        {
            get { return txt.Multiline; }
            set
            {
                txt.Multiline = value;
                // A multiline box gets a vertical scroll bar, and a single-line box gets none.
                txt.ScrollBars = value ? ScrollBars.Vertical : ScrollBars.None;
                PerformLayout();
            }
        }

        public bool aaSelectAllFocus
        {
            get { return selectAllFocus; }
            set { selectAllFocus = value; }
        }

        public HorizontalAlignment aaTextAlign
        {
            get { return txt.TextAlign; }
            set { txt.TextAlign = value; }
        }

        private string FormatNumber(double value)
        {
            // For 2024, an empty format gives "0.########" and shows "2024", while the default
            // shows "2,024".
            return value.ToString(customFormat == null ? DefaultNumberFormat : (customFormat.Length > 0 ? customFormat : "0.########"), CultureInfo.CurrentCulture);
        }

        private static bool TryParse(string text, out double number)
        {
            // NumberStyles.Number accepts surrounding whitespace, a leading sign, the decimal
            // point and group separators, so "1,234.5" parses; currency symbols and exponents do
            // not.
            return double.TryParse((text ?? "").Trim(), NumberStyles.Number, CultureInfo.CurrentCulture, out number);
        }

        private void Txt_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Control keys such as backspace and digits always pass, as does every key in text
            // mode.
            if (!onlyNumber || char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar))
                return;
            var nf = CultureInfo.CurrentCulture.NumberFormat;
            string key = e.KeyChar.ToString();
            // Separators are accepted anywhere and in any number; whether the result is a number
            // is left to TryParse.
            if (key == nf.NumberDecimalSeparator || key == nf.NumberGroupSeparator)
                return;
            // A minus sign is accepted only with the caret at the start and only when the text has
            // none yet.
            if (aaNegative && key == nf.NegativeSign && txt.SelectionStart == 0 && !txt.Text.Contains(nf.NegativeSign))
                return;
            // Handled drops the character before it reaches the box.
            e.Handled = true;
        }

        private void Txt_KeyDown(object sender, KeyEventArgs e)
        {
            // SuppressKeyPress keeps the Enter key from reaching a single-line box as a keystroke.
            if (e.KeyCode == Keys.Enter && !txt.Multiline)
                e.SuppressKeyPress = true;
            aaKeyDown?.Invoke(this, e);
        }

        private void Txt_KeyUp(object sender, KeyEventArgs e)
        {
            // Subscribers see the key-up before the focus moves; the Focused check skips the move
            // when a handler has already moved the focus.
            aaKeyUp?.Invoke(this, e);
            if (e.KeyCode == Keys.Enter && !txt.Multiline && aaAcceptNextControl && txt.Focused)
                MoveToNextControl(txt);
        }

        private void Txt_TextChanged(object sender, EventArgs e)
        {
            aaTextChanged?.Invoke(this, e);
            // OnTextChanged raises the TextChanged event of this control, whose Text reads the
            // inner box.
            OnTextChanged(e);
        }

        private void Txt_Enter(object sender, EventArgs e)
        {
            if (selectAllFocus)
                BeginInvokeIfCreated(txt.SelectAll);
        }

        private void Txt_Leave(object sender, EventArgs e)
        {
            double number;
            // Typed "1234.50" becomes "1,234.5" under the default format when the box loses the
            // focus.
            if (onlyNumber && TryParse(txt.Text, out number))
                txt.Text = FormatNumber(number);
        }

        private void BeginInvokeIfCreated(Action action)
        {
            // Selecting inside Enter is undone by the click that gave the focus; run it afterwards.
            if (IsHandleCreated)
                BeginInvoke(action);
            else
                action();
        }
    }
}
