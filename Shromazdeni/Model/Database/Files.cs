/*
 * SQLite row describing a stored file by name, type, integer size and creation time, tied to a
 * program point through id_program_point and keyed locally by id_local.
 */
using System;
using SQLite;

namespace Shromazdeni.Model.Database
{
    public class Files
    {
        [SQLite.PrimaryKey]
        [SQLite.AutoIncrement]
        public int id_local { get; set; }
        
        public int id { get; set; }
        public DateTime created { get; set; }
        public string name { get; set; }
        public int size { get; set; }
        public string type { get; set; }
        public int id_program_point { get; set; }
    }
}
