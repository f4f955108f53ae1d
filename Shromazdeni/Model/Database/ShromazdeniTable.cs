/*
 * SQLite row for one meeting of an id_svj, holding its date, place, optional start time and named
 * people; isDemo classifies the row purely by its id value.
 */
using System;
using SQLite;

namespace Shromazdeni.Model.Database
{
    public class ShromazdeniTable
    {
        [SQLite.PrimaryKey]
        [SQLite.AutoIncrement]
        public int id_local { get; set; }
        
        public int id { get; set; }
        public int id_svj { get; set; }
        public DateTime date { get; set; }
        public string place { get; set; }
        public DateTime? started { get; set; }
        public string predseda { get; set; }
        public string mistopredseda { get; set; }
        public DateTime created { get; set; }
        public DateTime zverejneno { get; set; }
        public int send_data_app { get; set; }

        public bool isDemo()
        {
            // Only ids below -1 count as demo: -2 is demo, while -1, 0 and any positive id are
            // not.
            return id < -1;
        }
    }
}
