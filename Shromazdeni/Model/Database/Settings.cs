/*
 * Name/value settings stored as SQLite rows and looked up by name. SetValue inserts a row when
 * none exists, or updates the existing row only when its value differs; GetValue and GetIntValue
 * read the value back with fallbacks for a missing row.
 */
using System;
using System.Linq;
using SQLite;

namespace Shromazdeni.Model.Database
{
    class Settings
    {
        [SQLite.PrimaryKey]
        [SQLite.AutoIncrement]
        public int id_local { get; set; }
        
        public string name { get; set; }
        public string value { get; set; }

        public static void SetValue(string name, string value)
        {
            var item = GetByName(name);
            if (item == null)
            {
                item = new Settings { name = name, value = value };
                Program.DatabaseConnection.Insert(item);
            }
            else
            {
                // The write is skipped when the stored value already matches, so repeated calls
                // with the same value issue no UPDATE.
                if (item.value != value)
                {
                    item.value = value;
                    Program.DatabaseConnection.Update(item);
                }
            }
        }

        public static Settings GetByName(string name)
        {
            // Returns null when no row has this name; if several rows share a name, the first one
            // returned wins.
            return Program.DatabaseConnection.Table<Settings>().Where(t => t.name == name).FirstOrDefault();
        }

        public static string GetValue(string name)
        {
            var item = GetByName(name);
            if (item == null)
            {
                return String.Empty;
            }

            return item.value;
        }

        public static int GetIntValue(string name)
        {
            var result = 0;
            // A missing setting yields an empty string, which fails TryParse and leaves 0; "42"
            // gives 42, "abc" gives 0.
            int.TryParse(GetValue(name), out result);
            return result;
        }
    }
}
