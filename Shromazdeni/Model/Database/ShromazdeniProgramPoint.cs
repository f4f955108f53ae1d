/*
 * SQLite row for one positioned program point of a meeting, with a nullable finished time; Delete
 * removes the point's Usneseni rows first and then the point itself.
 */
using System;
using System.Linq;
using SQLite;

namespace Shromazdeni.Model.Database
{
    public class ShromazdeniProgramPoint
    {
        [SQLite.PrimaryKey]
        [SQLite.AutoIncrement]
        public int id_local { get; set; }
        
        public int id { get; set; }
        public int id_svj { get; set; }
        public int id_shromazdeni { get; set; }
        public int position { get; set; }
        public string name { get; set; }
        public string text { get; set; }
        public string text2 { get; set; }
        public DateTime? finished { get; set; }

        public void Delete()
        {
            // A child Usneseni must match both this point's id and id_local; each child goes
            // through its own Delete before this row is removed, so no matched child is left
            // pointing at a deleted point.
            Program.DatabaseConnection.Table<Usneseni>().Where(t => t.id_shromazdeni_program_point == id && t.id_local_shromazdeni_program_point == id_local).ToList().ForEach(h => h.Delete());
            Program.DatabaseConnection.Delete(this);
        }
    }
}
