/*
 * Resolution model for voting about a single unit rather than about a program point. GetInstance
 * finds the Usneseni row bound to the unit, creating and inserting a default one if none exists,
 * and wraps it. The voter list is taken from the PrezenckaModelDatatable passed in, and the
 * overrides fix the label, number and voting permission for this kind of resolution.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using MetroFramework.Controls;
using Shromazdeni.Control;
using Shromazdeni.Model.Database;

namespace Shromazdeni.Model
{
    public class UsneseniBytovaJednotkaModelDatatable : UsneseniModelDatatable
    {
        protected List<PrezenckaModelDatatable> objectsHlasovani;
        public BytovaJednotka BytovaJednotka;

        public static UsneseniBytovaJednotkaModelDatatable GetInstance(PrezenckaModelDatatable prezenckaModelDatatable, ShromazdeniForm shromazdeniForm)
        {
            // Program-point ids of 0 on both fields mark a resolution tied to a unit instead of a
            // program point; the unit is matched by Bj.id.
            var items = Program.DatabaseConnection.Table<Usneseni>().Where(u => u.id_local_shromazdeni_program_point == 0 && u.id_shromazdeni_program_point == 0 && u.id_bytova_jednotka == prezenckaModelDatatable.Bj.id).ToList();
            // With no match, a default row with percents 50, typ_hlasovani 1 and empty text is
            // created; with several matches the first is used.
            if (items.Count == 0)
            {
                items.Add(new Usneseni
                {
                    id_bytova_jednotka = prezenckaModelDatatable.Bj.id,
                    id_local_shromazdeni_program_point = 0,
                    id_shromazdeni_program_point = 0,
                    percents = 50,
                    typ_hlasovani = 1,
                    text = ""
                });

                // Inserting before wrapping fills id_local, so later lookups for this unit find
                // this same row instead of creating another.
                Program.DatabaseConnection.Insert(items[0]);
            }

            return new UsneseniBytovaJednotkaModelDatatable(items[0], shromazdeniForm, prezenckaModelDatatable);
        }

        /// <summary>
        /// The base constructor receives null as its second argument; objectsHlasovani refers to
        /// the same list object held by prezenckaModelDatatable, so changes to that list are seen
        /// here.
        /// </summary>
        public UsneseniBytovaJednotkaModelDatatable(Usneseni usneseni, ShromazdeniForm shromazdeniForm, PrezenckaModelDatatable prezenckaModelDatatable) : base(usneseni, null, shromazdeniForm)
        {
            BytovaJednotka = prezenckaModelDatatable.Bj;
            objectsHlasovani = prezenckaModelDatatable.PodilNaSpolecneJednotcePrezenckaDatatable;
        }

        /// <summary>
        /// Unit resolutions carry no resolution number.
        /// </summary>
        public override string cisloUsneseni => "";

        public override List<PrezenckaModelDatatable> GetHlasovaniObjects()
        {
            return objectsHlasovani;
        }

        /// <summary>
        /// Voting is always allowed for this kind of resolution.
        /// </summary>
        public override bool IsAllowHlasovani() => true;

        public override string GetUsneseniPositionName()
        {
            // For example, cp "12" and cislo "3" produce "Hlasování o b.j.: 12 / 3".
            return "Hlasování o b.j.: " + BytovaJednotka.cp + " / " + BytovaJednotka.cislo;
        }
    }
}
