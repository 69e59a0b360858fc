// Stand-in for FastReport.Data.DataSourceBase: a table registered with a Report under its name.
// Registered sources start disabled, as in FastReport.
using System.Data;

namespace FastReport.Data
{
    public class DataSourceBase
    {
        internal DataSourceBase(string alias, DataTable table)
        {
            Alias = alias;
            Table = table;
        }

        public bool Enabled { get; set; }

        internal string Alias { get; private set; }

        internal DataTable Table { get; private set; }
    }
}
