/*
 * SQLite attendance row tying a meeting (id_shromazdeni) and its id_svj to a unit and a user, with
 * a free-text zastupitel and integer columns prichod, phone_vote_number, button_vote_id and
 * group_id.
 */
using System;
using SQLite;

namespace Shromazdeni.Model.Database
{
    public class ShromazdeniPrezence
    {
        [SQLite.PrimaryKey]
        [SQLite.AutoIncrement]
        public int id_local { get; set; }
        
        public int id { get; set; }
        public int id_svj { get; set; }
        public int id_shromazdeni { get; set; }
        public DateTime created { get; set; }
        public int id_bytova_jednotka { get; set; }
        public int id_user { get; set; }
        public string zastupitel { get; set; }
        public int prichod { get; set; }
        public int phone_vote_number { get; set; }
        public int button_vote_id { get; set; }
        public int group_id { get; set; }
    }
}
