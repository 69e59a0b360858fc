using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace EvnoNor.Tests
{
    /// <summary>
    /// Answers the message boxes a screen shows (Yes to questions, OK otherwise) while a test
    /// drives it, so the screen's modal loop returns.
    /// </summary>
    internal sealed class MsgAnswer : IDisposable
    {
        private readonly Timer timer = new Timer { Interval = 100 };

        public MsgAnswer()
        {
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (f.GetType().Name.IndexOf("MessageBox", StringComparison.OrdinalIgnoreCase) < 0)
                        continue;
                    bool yes = f.Controls.Cast<Control>().Any(c => c.Text.Contains("Yes") || c.Text.Contains("Có"));
                    f.DialogResult = yes ? DialogResult.Yes : DialogResult.OK;
                }
            };
            timer.Start();
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }

    /// <summary>
    /// Reaches a screen's controls and handlers the way a user's click would.
    /// </summary>
    internal static class ScreenDriver
    {
        public static T Field<T>(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo fi = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (fi != null)
                    return (T)fi.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, name);
        }

        public static void Click(object form, string handler)
        {
            form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
        }
    }
}
