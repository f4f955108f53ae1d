/*
 * SQLite vote row linking a resolution, by both id_usneseni and id_usneseni_local, to a unit and a
 * user, with pro as an integer column; Delete removes this row through the shared
 * Program.DatabaseConnection.
 */
using System;
using SQLite;

namespace Shromazdeni.Model.Database
{
    public class Hlasovani
    {
        [SQLite.PrimaryKey]
        [SQLite.AutoIncrement]
        public int id_local { get; set; }
        
        public int id { get; set; }
        public int id_svj { get; set; }
        public int id_usneseni { get; set; }
        public int id_usneseni_local { get; set; }
        public DateTime created { get; set; }
        public int id_bytova_jednotka { get; set; }
        public int pro { get; set; }
        public int id_user { get; set; }

        public void Delete()
        {
            Program.DatabaseConnection.Delete(this);
        }
    }
}
