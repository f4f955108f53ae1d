using SQLite;

namespace Shromazdeni.Model.Database
{
    /// <summary>
    /// Stored login row with email and password hash.
    /// </summary>
    public class Credentionals
    {
        [SQLite.PrimaryKey]
        [SQLite.AutoIncrement]
        public int id { get; set; }
        
        public string email { get; set; }
        public string password { get; set; }
    }
}
