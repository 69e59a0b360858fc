using System;
using System.Windows.Forms;

namespace TalriRo.Home
{
    /// <summary>
    /// One menu entry of a module screen: its caption key and the factory of the form it opens.
    /// </summary>
    public class ActionItem
    {
        public string Key { get; private set; }
        public Func<Form> Factory { get; private set; }

        public string Caption { get { return I18n.Get(Key); } }

        public static ActionItem Of(string captionKey, Func<Form> factory)
        {
            return new ActionItem { Key = captionKey, Factory = factory };
        }
    }
}
