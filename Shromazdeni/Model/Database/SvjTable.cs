/*
 * SQLite row with a local auto-incremented key, a separate id and a name.
 */
using SQLite;

namespace Shromazdeni.Model.Database
{
    public class SvjTable
    {
        [SQLite.PrimaryKey]
        [SQLite.AutoIncrement]
        public int id_local { get; set; }
        
        public int id { get; set; }
        public string name { get; set; }
    }
}
