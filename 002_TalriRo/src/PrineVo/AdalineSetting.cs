using System;
using System.Collections;
using System.Drawing.Printing;

namespace PrineVo
{
    public static class AdalineSetting
    {
        /// <summary>
        /// Danh sách tên máy in đã cài (khi hệ thống không có máy in: một tên in ra khung xem trước).
        /// </summary>
        public static ArrayList LayDSMayIn()
        {
            var list = new ArrayList();
            try
            {
                foreach ( string name in PrinterSettings.InstalledPrinters ) list.Add( name );
            }
            catch ( Exception ex )
            {
                Views.Msg.LogError( ex );
            }
            // No printer installed (Mono without CUPS): one name whose print goes to the FastReport stand-in's preview.
            if ( list.Count == 0 ) list.Add( "Máy in xem trước" );
            return list;
        }
    }
}
