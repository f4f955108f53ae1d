/*
 * SQLite row describing one unit: id_local is the auto-incremented local primary key, while id is
 * a separate plain column, so the two values need not match.
 */
using SQLite;

namespace Shromazdeni.Model.Database
{
    public class BytovaJednotka
    {
        [SQLite.PrimaryKey]
        [SQLite.AutoIncrement]
        public int id_local { get; set; }
        
        public int id { get; set; }
        public string id_katastr { get; set; }
        public string cislo { get; set; }
        public string cp { get; set; }
        public int pocet_jednotek { get; set; }
        public int separate_voting { get; set; }
        public string zpusob_vyuziti { get; set; }
    }
}
