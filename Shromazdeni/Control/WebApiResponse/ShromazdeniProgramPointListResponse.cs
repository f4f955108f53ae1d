using Shromazdeni.Model.Database;
using System.Collections.Generic;

namespace Shromazdeni.Control.WebApiResponse
{
    /// <summary>
    /// Data of one meeting; att maps an agenda point id to its attached files.
    /// </summary>
    public class ShromazdeniProgramPointListResponse
    {
        public List<ShromazdeniProgramPoint> program_points;
        public List<BytovaJednotka> bytove_jednotky;
        public List<User> vlastnici;
        public List<BytovaJednotkaUser> bytova_jednotka_user;
        public List<Usneseni> usneseni;
        public List<Hlasovani> hlasovani;
        public List<ShromazdeniPrezence> shromazdeni_prezence;
        public Dictionary<int, List<Files>> att;
    }
}
