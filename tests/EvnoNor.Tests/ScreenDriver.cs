using System;
using System.Collections.Generic;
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

        /// <summary>The texts of the message boxes answered.</summary>
        public readonly List<string> Texts = new List<string>();

        /// <param name="dialog">Called for any other modal form (a search box, a picker) to answer it.</param>
        public MsgAnswer(Action<Form> dialog = null)
        {
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (f.GetType().Name.IndexOf("MessageBox", StringComparison.OrdinalIgnoreCase) < 0)
                    {
                        if (dialog != null && f.Modal && f.Visible)
                            dialog(f);
                        continue;
                    }
                    if (f.DialogResult == DialogResult.None)
                        Texts.Add(string.Join(" ", f.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                            .Where(x => x.FieldType == typeof(string)).Select(x => x.GetValue(f) as string)));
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
        /// <summary>
        /// The form a module's menu item creates, shown as the program shows it.
        /// </summary>
        public static Form OpenMenuItem(PrineVo.Controls.Panel.Model.SydaraModType module, string key)
        {
            new EvnoNor.Modules.ModuleConfig().Load();
            var screen = TalriRo.Home.ScreenManager.Get(module);
            Form f = screen.TopItems.Concat(screen.BottomItems).Concat(screen.RightItems).First(i => i.Key == key).Factory();
            f.Show();
            return f;
        }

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

        /// <summary>
        /// Types text into a grid cell through the grid's editor, as a user would; a key (Enter opens
        /// the item search, F12 a price look-up) is pressed in the editor before it closes.
        /// </summary>
        public static void Type(C1.Win.C1FlexGrid.C1FlexGrid g, int row, string col, string text, Keys key = Keys.None)
        {
            g.StartEditing(row, g.Cols[col].Index);
            g.Editor.Text = text;
            if (key != Keys.None)
                g.Editor.GetType().GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(g.Editor, new object[] { new KeyEventArgs(key) });
            if (g.Editor != null)
                g.FinishEditing(false);
            Application.DoEvents();
        }

        /// <summary>Picks the only (or current) row of an item search box.</summary>
        public static void PickSearch(Form f)
        {
            if (f is PrineVo.FormSearch)
                f.GetType().GetMethod("Chon", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, null);
        }
    }
}
