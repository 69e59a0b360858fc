using PrineVo;
using System;
using System.IO;
using System.Windows.Forms;
using TalriRo.Home;
using TalriRo.Modules;

namespace TalriRo
{
    public static class SydaraProgram
    {
        /// <summary>
        /// A second launch writes this file; the running copy watches for it and comes forward.
        /// </summary>
        private static readonly string SignalFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "show.signal");

        public static void DoStart(IModuleConfig config)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            if (!DbChosen())
            {
                // FrmFirstTime saves the chosen database and asks for a restart; where the restart
                // cannot start a new copy, this one goes on with the saved choice.
                Application.Run(new FrmFirstTime());
                if (!DbChosen()) return;
            }
            ThamSoHeThong.Load();
            config.Load();
            var main = new FrmMain();
            using (var watcher = new FileSystemWatcher(Path.GetDirectoryName(SignalFile), Path.GetFileName(SignalFile)))
            {
                watcher.SynchronizingObject = main;
                watcher.Changed += (s, e) => main.BringForward();
                watcher.Created += (s, e) => main.BringForward();
                watcher.EnableRaisingEvents = true;
                Application.Run(main);
            }
        }

        public static void DoShowApp()
        {
            File.WriteAllText(SignalFile, DateTime.Now.ToString("o"));
        }

        private static bool DbChosen()
        {
            return !string.IsNullOrEmpty(XmlHelper.GetSettingValue("ConnectionString"));
        }
    }
}
