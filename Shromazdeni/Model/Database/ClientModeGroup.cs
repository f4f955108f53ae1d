/*
 * SQLite row with an auto-incremented local key, holding id_bj, a number, id_user and a free-text
 * text_user column.
 */
using SQLite;

namespace Shromazdeni.Model.Database
{
    class ClientModeGroup
    {
        [SQLite.PrimaryKey]
        [SQLite.AutoIncrement]
        public int id_local { get; set; }
        
        public int id_bj { get; set; }
        public int number { get; set; }
        public int id_user { get; set; }
        public string text_user { get; set; }
    }
}
