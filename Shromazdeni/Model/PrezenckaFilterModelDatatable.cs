/*
 * A placeholder presence row over empty unit, owner and presence data, marked firstItem, reporting
 * an empty share and zero units.
 */
using Shromazdeni.Control;
using Shromazdeni.Model.Database;
using System.Collections.Generic;

namespace Shromazdeni.Model
{
    class PrezenckaFilterModelDatatable : PrezenckaModelDatatable
    {
        public PrezenckaFilterModelDatatable() 
            : base(new BytovaJednotka(), new List<User>(), new List<ShromazdeniPrezence>(), new List<BytovaJednotkaUser>(), false)
        {
            firstItem = true;
        }
        /// <summary>
        /// Always reads false; the setter leaves base.selected as it was.
        /// </summary>
        public override bool selected { get => false; set => base.selected = base.selected; }
        public override string podil { get => ""; }
        public override float pocetJednotek { get => 0; }
    }
}
