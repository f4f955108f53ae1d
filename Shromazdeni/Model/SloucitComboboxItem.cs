/*
 * Combobox entry showing a row's group_id and the count of present rows in the shown presence
 * table sharing that group_id.
 */
using Shromazdeni.Control;
using System.Linq;

namespace Shromazdeni.Model
{
    class SloucitComboboxItem
    {
        public PrezenckaModelDatatable prezenckaModel;
        public override string ToString()
        {
            int pocet = Program.ShromazdeniForm.Prezencka.tableRows.Count(t => t.jePritomen && t.group_id == prezenckaModel.group_id);
            return $"hlasovací číslo: {prezenckaModel.group_id} (počet bytových jednotek: {pocet})";
        }
    }
}
