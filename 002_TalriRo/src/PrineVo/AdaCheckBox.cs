using MetroFramework.Controls;

namespace PrineVo
{
    /// <summary>Metro check box with the caption also settable as <see cref="aaLabel"/>.</summary>
    public class AdaCheckBox : MetroCheckBox, IAdalineControl
    {
        public string aaLabel
        {
            get { return Text; }
            set { Text = value; }
        }
    }
}
