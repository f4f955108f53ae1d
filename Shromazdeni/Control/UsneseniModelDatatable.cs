/*
 * Wraps one resolution of a program point for display and voting. It derives the resolution's
 * running number across the program, its plain text, state text and colour, and its result from
 * stored Hlasovani rows weighted by each unit's pocet_jednotek. The form's attendance rows supply
 * the voters, and HlasovaniForm receives mobile votes while voting runs. State reads the stored
 * voting state and writes it to the database only when it changes.
 */
using Shromazdeni.Controls.Other;
using Shromazdeni.Model;
using Shromazdeni.Model.Database;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Media;

namespace Shromazdeni.Control
{
    public class UsneseniModelDatatable
    {
        protected Usneseni _usneseni;
        protected ShromazdeniProgramPoint _programPoint;
        public ShromazdeniForm ShromazdeniForm;
        public HlasovaniControl HlasovaniForm;

        public UsneseniModelDatatable(Usneseni usneseni, ShromazdeniProgramPoint programPoint, ShromazdeniForm shromazdeniForm)
        {
            this._usneseni = usneseni;
            this._programPoint = programPoint;
            this.ShromazdeniForm = shromazdeniForm;
        }

        /// <summary>
        /// Counts all resolutions of earlier points plus those of this point at a lower position.
        /// Example: a first point with 2 resolutions, then this point with one resolution before
        /// this one gives 1 + 2 + 1 = 4. It reloads all Usneseni on every read, and a point missing
        /// from BodyProgramu makes it count every point.
        /// </summary>
        public virtual string cisloUsneseni
        {
            get
            {
                int cislo = 1;
                var allUsneseni = Program.DatabaseConnection.Table<Usneseni>().ToList();
                foreach (var bod in ShromazdeniForm.BodyProgramu)
                {
                    if (bod.id == _programPoint.id && bod.id_local == _programPoint.id_local)
                    {
                        cislo += allUsneseni.Count(u => u.id_shromazdeni_program_point == bod.id && u.id_local_shromazdeni_program_point == bod.id_local && u.position < _usneseni.position);
                        break;
                    }
                    cislo += allUsneseni.Count(u => u.id_shromazdeni_program_point == bod.id && u.id_local_shromazdeni_program_point == bod.id_local);
                }
                return cislo.ToString();
            }
        }

        public int TypHlasovani => _usneseni.typ_hlasovani;
        public string hodnoceniUsneseni => _usneseni.GetHodnoceniText();

        /// <summary>
        /// One connection can stand for several units, so every matching row is collected; no match
        /// gives an empty list.
        /// </summary>
        public List<int> GetBytovaJednotkaIds(string connection_id)
        {
            List<int> ids = new List<int>();
            var prezenceData = ShromazdeniForm.Prezencka.tableRows;
            foreach (var item in prezenceData)
            {
                if (item.connectionId == connection_id)
                {
                    ids.Add(item.Bj.id);
                }
            }
            return ids;
        }

        /// <summary>
        /// Mobile votes count only while voting runs and are dropped in any other state.
        /// </summary>
        public void SetStateForMobileConnection(string connection_id, int pro)
        {
            if (State == UsneseniModelData.UsneseniModelDataState.Hlasovani)
            {
                var objects = this.HlasovaniForm.listViewObjects.Where(t => t.PrezenckaModel.connectionId == connection_id);
                this.HlasovaniForm.UpdateObjectsAsync(objects, pro);
            }
        }

        public string textUsneseni => StripHTML(_usneseni.text);

        public virtual int State
        {
            get
            {
                return _usneseni.hlasovani_state;
            }
            set
            {
                if (_usneseni.hlasovani_state != value)
                {
                    _usneseni.hlasovani_state = value;
                    Program.DatabaseConnection.Update(_usneseni);
                }
            }
        }

        /// <summary>
        /// Builds a new list of all attendance rows; overrides can narrow the voter set.
        /// </summary>
        public virtual List<PrezenckaModelDatatable> GetHlasovaniObjects()
        {
            var hlasovaniAll = new List<PrezenckaModelDatatable>();
            var prezenceData = ShromazdeniForm.Prezencka.tableRows;
            foreach (var item in prezenceData)
            {
                hlasovaniAll.Add(item);
            }

            return hlasovaniAll;
        }
        /// <summary>
        /// Only the first vote row per unit counts. With type 1, units that did not vote count as
        /// against. Example: weights 10 yes, 5 no, 5 silent give rpro 10 and rcelkem 20. Type 1
        /// sets rproti to 10, giving 50%, while other types keep 5, giving 10 / 0.15 ≈ 66.67%.
        /// </summary>
        public float GetHlasovaniResultPercent()
        {
            float rproti = 0;
            float rpro = 0;
            float rcelkem = 0;
            List<Hlasovani> hlasovani = Program.DatabaseConnection.Table<Hlasovani>().Where(t => t.id_usneseni == _usneseni.id && t.id_usneseni_local == _usneseni.id_local).ToList();

            foreach (var row in GetHlasovaniObjects())
            {
                Hlasovani hlas = hlasovani.Where(t => t.id_bytova_jednotka == row.Bj.id).FirstOrDefault();
                //jestli jich nebylo odhlasováno / odebráno
                if (hlas != null)
                {
                    if (hlas.pro == 1)
                        rpro += row.Bj.pocet_jednotek;
                    else
                        rproti += row.Bj.pocet_jednotek;
                }
                // The weight of all listed units, voted or not.
                rcelkem += row.Bj.pocet_jednotek;
            }
            if (TypHlasovani == 1)
                rproti = rcelkem - rpro;

            // With zero yes and no weight there is no share: 0%.
            if (rpro + rproti == 0)
                return 0;
            return rpro / ((rpro + rproti) / 100);
        }

        /// <summary>
        /// The non-greedy pattern removes each tag separately, and text between tags stays.
        /// </summary>
        private string StripHTML(string input)
        {
            if (input == null)
                return string.Empty;
            return Regex.Replace(input, "<.*?>", String.Empty).Trim();
        }

        public Usneseni GetUsneseni()
        {
            return _usneseni;
        }

        public UsneseniModelDatatable UsneseniModel { get { return this; } }

        /// <summary>
        /// Acceptance needs strictly more than GetPercents, so exactly 50% against a 50% threshold
        /// reads as not accepted.
        /// </summary>
        public string stavUsneseni
        {
            get
            {
                if (State == UsneseniModelData.UsneseniModelDataState.Hlasovani)
                {
                    return "Probíhá hlasování";
                }
                else if (State == UsneseniModelData.UsneseniModelDataState.Vysledek)
                {
                    var ziskanaProcenta = GetHlasovaniResultPercent();
                    if (ziskanaProcenta > GetUsneseni().GetPercents())
                    {
                        return "Bylo přijato (" + ziskanaProcenta.ToString("0.##") + "%)";
                    }
                    else
                    {
                        return "Nebylo přijato (" + ziskanaProcenta.ToString("0.##") + "%)";
                    }
                }
                return "Ještě se nehlasovalo";
            }
        }

        /// <summary>
        /// Also relies on states after Hlasovani having higher values. Example: 51 and 100 gives
        /// 102 &gt; 100, allowed, while 50 and 100 is not.
        /// </summary>
        public virtual bool IsAllowHlasovani()
        {
            return this.State > UsneseniModelData.UsneseniModelDataState.Hlasovani ||
                (HlasovaniModelDatatable.PocetJednotekCelkem * 2) > PrezenckaModelDatatable.pocetJednotekCelkem;
        }

        /// <summary>
        /// Uses the same strict comparison as stavUsneseni, recomputing the result on each read.
        /// </summary>
        public Brush stavUsneseniColor
        {
            get
            {
                if (State == UsneseniModelData.UsneseniModelDataState.Hlasovani)
                    return new SolidColorBrush(Color.FromArgb(255, 254, 192, 7));
                else if (State == UsneseniModelData.UsneseniModelDataState.Vysledek)
                {
                    if (GetHlasovaniResultPercent() > GetUsneseni().GetPercents())
                        return new SolidColorBrush(Color.FromArgb(255, 92, 184, 92));
                    else
                        return new SolidColorBrush(Color.FromArgb(255, 255, 110, 64));
                }
                return new SolidColorBrush(Color.FromArgb(255, 128, 128, 128));
            }
        }

        public virtual string GetUsneseniPositionName()
        {
            return "Usnesení číslo: " + cisloUsneseni;
        }
    }
}
