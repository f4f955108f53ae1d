/*
 * SQLite row tying id_bytova_jednotka to id_user, with podil_citatel and podil_jmenovatel kept as
 * two separate integer columns and id_local as the auto-incremented local key.
 */
using SQLite;

namespace Shromazdeni.Model.Database
{
    public class BytovaJednotkaUser
    {
        [SQLite.PrimaryKey]
        [SQLite.AutoIncrement]
        public int id_local { get; set; }
        
        public int id { get; set; }
        public int id_bytova_jednotka { get; set; }
        public int id_user { get; set; }
        public int podil_citatel { get; set; }
        public int podil_jmenovatel { get; set; }
        public int povereny_zastupce { get; set; }
        public string id_katastr { get; set; }
    }
}
