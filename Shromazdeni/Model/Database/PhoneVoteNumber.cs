/*
 * SQLite row pairing a number with a cookie and a connectionId string, keyed by an
 * auto-incremented id.
 */
using SQLite;

namespace Shromazdeni.Model.Database
{
    class PhoneVoteNumber
    {
        [SQLite.PrimaryKey]
        [SQLite.AutoIncrement]
        public int id { get; set; }
        
        public int number { get; set; }
        public string cookie { get; set; }
        public string connectionId { get; set; }
    }
}
