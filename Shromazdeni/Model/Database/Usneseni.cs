using System;
using SQLite;

namespace Shromazdeni.Model.Database
{
    /// <summary>
    /// Resolution of an agenda point (or of a unit when both program point ids are 0). It passes
    /// when the result is above the threshold: percents, or citatel / jmenovatel when percents is null.
    /// </summary>
    public class Usneseni
    {
        [SQLite.PrimaryKey]
        [SQLite.AutoIncrement]
        public int id_local { get; set; }

        public int id { get; set; }
        public int id_svj { get; set; }
        public int id_shromazdeni_program_point { get; set; }
        public int id_local_shromazdeni_program_point { get; set; }
        public int id_bytova_jednotka { get; set; }
        public int position { get; set; }
        public string text { get; set; }
        /// <summary>
        /// 0 counts from the present units, 1 from all units.
        /// </summary>
        public int typ_hlasovani { get; set; }
        /// <summary>
        /// 0 not started, 1 voting, 2 finished.
        /// </summary>
        public int hlasovani_state { get; set; }
        public int? percents { get; set; }
        public int? citatel { get; set; }
        public int? jmenovatel { get; set; }
        public DateTime created { get; set; }
        public DateTime? started { get; set; }

        /// <summary>
        /// Removes only this resolution row; its votes are deleted by the callers.
        /// </summary>
        public void Delete()
        {
            Program.DatabaseConnection.Delete(this);
        }

        public string GetHodnoceniText()
        {
            string prah = percents != null ? percents + " %" : citatel + "/" + jmenovatel;
            return "více než " + prah + (typ_hlasovani == 0 ? " z přítomných" : " ze všech");
        }

        public float GetPercents()
        {
            if (percents != null)
            {
                return (float)percents;
            }
            return (float)citatel * 100 / (float)jmenovatel;
        }
    }
}
