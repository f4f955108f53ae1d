using Newtonsoft.Json;
using Shromazdeni.Model.Database;
using System.Collections.Generic;

namespace Shromazdeni.Control
{
    /// <summary>
    /// Data of the stored meeting sent back to the server as JSON.
    /// </summary>
    class SendShromazdeniDataRequestMessage
    {
        public ShromazdeniTable shromazdeni { get; set; }
        public List<ShromazdeniProgramPoint> shromazdeniProgramPoint { get; set; }
        public List<ShromazdeniPrezence> shromazdeniPrezence { get; set; }
        public List<Usneseni> usneseni { get; set; }
        public List<Hlasovani> hlasovani { get; set; }

        public string GetJSON()
        {
            return JsonConvert.SerializeObject(this);
        }
    }
}
