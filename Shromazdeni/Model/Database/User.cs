using SQLite;

namespace Shromazdeni.Model.Database
{
    /// <summary>
    /// Owner of a unit or a proxy; ToString gives the full name with titles.
    /// </summary>
    public class User
    {
        [SQLite.PrimaryKey]
        [SQLite.AutoIncrement]
        public int id_local { get; set; }

        public int id { get; set; }
        public string title_before { get; set; }
        public string firstname { get; set; }
        public string surname { get; set; }
        public string title_after { get; set; }

        public override string ToString()
        {
            // The Trim removes the spaces that are left when titles are empty.
            return (title_before + ' ' + firstname + ' ' + surname + ' ' + title_after).Trim();
        }
    }
}
