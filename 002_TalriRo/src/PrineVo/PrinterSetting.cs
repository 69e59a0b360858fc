using System;
using System.Drawing.Printing;

namespace PrineVo
{
    public static class PrinterSetting
    {
        /// <summary>
        /// Máy in có tên này đang được cài trên máy.
        /// </summary>
        public static bool IsPrinterValid( string printerName )
        {
            if ( string.IsNullOrEmpty( printerName ) ) return false;
            foreach ( string name in AdalineSetting.LayDSMayIn() )
            {
                if ( StringUtils.IsEqual( name, printerName ) ) return true;
            }
            return false;
        }
    }
}
