/*
 * Wraps a ShromazdeniTable record so lists can show it as its Program.DateTimeFormat date, a dash,
 * then its place.
 */
using System.Windows.Forms;
using System.Management;
using Shromazdeni.Model.Database;
using Shromazdeni.Control;
using System.Net.Http;
using Microsoft.AspNetCore.SignalR.Client;
using Newtonsoft.Json.Linq;

namespace Shromazdeni.Model
{
    public class DownloadShromazdeniModelDatatable
    {
        /// <summary>
        /// Must be assigned first: both getters read it directly.
        /// </summary>
        public ShromazdeniTable shromazdeni;
        public string date { get => shromazdeni.date.ToString(Program.DateTimeFormat); }
        public string place { get => shromazdeni.place; }

        public override string ToString()
        {
            return date + " - " + place;
        }
    }
}
