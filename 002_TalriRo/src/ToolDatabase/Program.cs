/*
 * Opens a tabbed window with a script-running form and a database manager form. With any
 * command-line argument it first tries a silent attach from the configured attach folder, exiting
 * without a window on success and showing the window on failure or exception.
 */
using System;
using System.Windows.Forms;
using TalriRo;
using PrineVo;

namespace ToolDatabase
{
    static class Program
    {
        /// <summary>
        /// Điểm vào chính cho ứng dụng.
        /// </summary>
        [STAThread]
        static void Main( string[] args )
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault( false );
            // The tabs are built before the argument check so every fallback path runs the same
            // window.
            FrmMdiTabs frm_tab = new FrmMdiTabs( true );
            frm_tab.AddTab( new TalriRo.Setting.FrmRunScript() );
            frm_tab.AddTab( new FrmDbManager() );

            if ( args.Length > 0 )
            {
                try
                {
                    var connectCfg = new ConnectConfig( TalriRoData.DbConfig.ConnectionBuilder() );
                    // The empty callback discards the manager's messages during the silent attach.
                    var dbType = new DbManager( connectCfg, msg => { } );

                    var res = dbType.Attach( Config.AttachFolder );
                    if ( res ) //attach successfully
                    {
                        Application.ExitThread();
                        Application.Exit();
                    }
                    else
                    {
                        Application.Run( frm_tab );
                    }
                }
                catch
                {
                    // The bare catch swallows any error from connecting or attaching.
                    Application.Run( frm_tab );
                }
            }
            else
            {
                Application.Run( frm_tab );
            }
        }
    }
}
