/*
 * A PrezenckaModelDatatable row built with the base's final flag false, whose
 * getPocetJednotekCelkem override returns the total unit count given at construction.
 */
using Shromazdeni.Control;
using System.Collections.Generic;

namespace Shromazdeni.Model
{
    public class PodilBytovaJednotkaModelDatatable : PrezenckaModelDatatable
    {
        /// <summary>
        /// Fixed for the object's life; set only in the constructor.
        /// </summary>
        int _pocetJednotekCelkem;
        public PodilBytovaJednotkaModelDatatable(Database.BytovaJednotka bj, List<Database.User> vlastnici,
            List<Database.ShromazdeniPrezence> prezence, List<Database.BytovaJednotkaUser> bytovaJednotkaUser, int pocetJednotekCelkem)
            : base(bj, vlastnici, prezence, bytovaJednotkaUser, false)
        {
            _pocetJednotekCelkem = pocetJednotekCelkem;
        }
        override protected int getPocetJednotekCelkem(){
            return _pocetJednotekCelkem;
        }
    }
}
