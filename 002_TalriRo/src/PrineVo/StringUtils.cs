using System;

namespace PrineVo
{
    public static class StringUtils
    {
        /// <summary>
        /// So sánh không phân biệt hoa thường; null được coi như chuỗi rỗng.
        /// </summary>
        public static bool IsEqual( string a, string b )
        {
            return string.Equals( a ?? "", b ?? "", StringComparison.OrdinalIgnoreCase );
        }

        /// <summary>
        /// value trùng (không phân biệt hoa thường) với một trong các giá trị cho trước.
        /// </summary>
        public static bool Match( this string value, params string[] candidates )
        {
            if ( candidates == null ) return false;
            foreach ( var c in candidates )
            {
                if ( IsEqual( value, c ) ) return true;
            }
            return false;
        }
    }
}
