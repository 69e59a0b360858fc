using System.Collections.Generic;
using System.Data;
using TalriRo;

namespace PrineVo
{
    /// <summary>
    /// Một mục Mã/Tên của danh sách chọn (ValueMember "Code", DisplayMember "Name").
    /// </summary>
    public class ComboItem
    {
        public string Code { get; set; }
        public string Name { get; set; }

        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Từ bảng có cột Code, Name.
        /// </summary>
        public static List<ComboItem> FromTable( DataTable codeNameTable )
        {
            var list = new List<ComboItem>();
            if ( codeNameTable == null ) return list;
            foreach ( DataRow r in codeNameTable.Rows )
            {
                list.Add( new ComboItem() { Code = Fields.ToText( r["Code"], "" ), Name = Fields.ToText( r["Name"], "" ) } );
            }
            return list;
        }
    }
}
