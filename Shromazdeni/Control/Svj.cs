/*
 * Pairs an SVJ id with its name, and ToString returns the name so the object displays as it.
 */
using Shromazdeni.Model;
using Shromazdeni.Model.Database;
using Shromazdeni.Model.Export;
using System.Windows.Forms;


namespace Shromazdeni.Control
{
    internal class Svj
    {
        public int id;
        public string name;
        public override string ToString()
        {
            return name;
        }
    }
}
