using System;
using System.Collections;
using System.Drawing.Printing;

namespace PrineVo
{
    public static class AdalineSetting
    {
        /// <summary>
        /// Danh sách tên máy in đã cài (rỗng khi hệ thống không có dịch vụ in).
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
            return list;
        }
    }
}
