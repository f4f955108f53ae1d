/*
 * Holds one row of the attendance table: a unit, its owners and its list of arrival and departure
 * records, turned into display texts, sizes, colours and vote-source labels for data binding.
 * Every presence getter reads only the last record in Prezence, so records must be appended in
 * time order. The static pocetJednotekCelkem supplies the denominator for ordinary shares. For a
 * unit held in fractional shares, InitializePrezenckaPodilList reads the main form's attendance
 * table and builds one share row per owner group. Until it has run, the button text reports 0
 * percent present.
 */
using Shromazdeni.Model;
using Shromazdeni.Model.Database;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;

namespace Shromazdeni.Control
{
    public class PrezenckaModelDatatable
    {
        /// <summary>
        /// Building total shared by every row; it must be set before podil is read, because
        /// getPocetJednotekCelkem returns it by default.
        /// </summary>
        public static int pocetJednotekCelkem;

        public BytovaJednotka Bj;
        public List<User> Vlastnici;
        public List<ShromazdeniPrezence> Prezence;
        public string connectionId;

        /// <summary>
        /// When true, share texts come from the first BytovaJednotkaUser entry instead of the
        /// unit's own count, and zpusob_vyuziti gets a prefix.
        /// </summary>
        public bool PodilNaSpolecneJednotce;
        /// <summary>
        /// Share rows built by InitializePrezenckaPodilList; null until then, which makes the
        /// present percentage 0.
        /// </summary>
        public List<PrezenckaModelDatatable> PodilNaSpolecneJednotcePrezenckaDatatable;

        /// <summary>
        /// Sum of all owners' shares expressed in units of the common denominator; the divisor of
        /// the present percentage.
        /// </summary>
        public int PodilPocetJedontekCelkem;

        public List<BytovaJednotkaUser> BytovaJednotkaUser;

        private double Height;

        private bool _showMoreVlastnici;
        private int maxVlastniciShow = 5;


        public bool firstItem;
        private bool selectedValue;

        public PrezenckaModelDatatable(BytovaJednotka bj, List<User> vlastnici, List<ShromazdeniPrezence> prezence, List<BytovaJednotkaUser> bytovaJednotkaUser, bool podilNaSpolecneJednotce = false)
        {
            this.Bj = bj;
            this.Vlastnici = vlastnici;
            this.Prezence = prezence;
            this.PodilNaSpolecneJednotce = podilNaSpolecneJednotce;
            this.BytovaJednotkaUser = bytovaJednotkaUser;

            // Height grows by 15.9 per owner, counting at most 10 owners, plus 10 padding, with a
            // floor of 40: 3 owners give 57.7, one gives 25.9 raised to 40, and 12 give 169.
            int userCount = vlastnici.Count();
            if(userCount > 10)
            {
                userCount = 10;
            }
            double sizeHeight = userCount * 15.9 + 10;
            if(sizeHeight < 40)
            {
                sizeHeight = 40;
            }
            Height = sizeHeight;
            // More than five owners switches on the extra button and SepareteVoting.
            _showMoreVlastnici = vlastnici.Count() > maxVlastniciShow;

        }
        public int RowHeight {
            get {
                // The cast truncates, so 57.7 becomes 57.
                return (int)Height;
            }
        }
        public int ButtonHlasovatPodilHeight {
            get {
                if(!_showMoreVlastnici)
                {
                    return 0;
                }
                return 38;
            }
        }
        public string ButtonHlasovatPodilText {
            get {
                return "Hlasovat o zástupci (Přítomno: " + getPodilPocetPritomnychProcent().ToString() + "%) ";
            }
        }


        public bool showMoreVlastnici {
            get {
                return _showMoreVlastnici;
            }
        }

        public virtual bool active
        {
            get
            {
                // A unit is present when its most recent record is an arrival; with no records it
                // counts as absent.
                if (Prezence.Count == 0)
                {
                    return false;
                }
                return Prezence.Last().prichod == 1;
            }
        }

        public string cp
        {
            get
            {
                return this.Bj.cp;
            }
        }
        public string cislo
        {
            get
            {
                return this.Bj.cislo;
            }
        }
        /// <summary>
        /// Both sort keys zero-pad cislo to 10 characters so a text sort orders numbers
        /// numerically: "7" becomes "0000000007" and precedes "0000000012". Longer values stay as
        /// they are.
        /// </summary>
        public string cpSort
        {
            get
            {
                return this.Bj.cislo.PadLeft(10, '0');
            }
        }
        public string cisloSort
        {
            get
            {
                return this.Bj.cislo.PadLeft(10, '0');
            }
        }
        public string cpcb
        {
            get
            {
                return this.Bj.cp + " / " + this.Bj.cislo;
            }
        }
        /// <summary>
        /// Same test as active, but not virtual, so the getters below keep this rule even where
        /// active is overridden.
        /// </summary>
        public bool jePritomen
        {
            get
            {
                if (Prezence.Count == 0)
                {
                    return false;
                }
                return Prezence.Last().prichod == 1;
            }
        }

        public int phoneVoteNumber
        {
            get
            {
                // While the unit is absent, these last-record reads return 0 or an empty text, so
                // a departed unit shows no vote source or proxy.
                if (this.jePritomen == false)
                {
                    return 0;
                }
                return this.Prezence.Last().phone_vote_number;
            }
        }
        public int buttonVoteId
        {
            get
            {
                if (this.jePritomen == false)
                {
                    return 0;
                }
                return this.Prezence.Last().button_vote_id;
            }
        }

        public virtual bool selected
        {
            get
            {
                return selectedValue;
            }
            set
            {
                selectedValue = value;
            }
        }
        public string zastupitel
        {
            get
            {
                if (this.jePritomen == false)
                {
                    return "";
                }
                return GetZastupitel(this.Prezence.Last());
            }
        }
        public int id_user
        {
            get
            {
                if (this.jePritomen == false)
                {
                    return 0;
                }
                return this.Prezence.Last().id_user;
            }
        }
        public int group_id
        {
            get
            {
                if (this.jePritomen == false)
                {
                    return 0;
                }
                return this.Prezence.Last().group_id;
            }
        }

        public PrezenckaModelDatatable PrezenckaModel
        {
            get
            {
                return this;
            }
        }

        public string zpusob_vyuziti {
            get {
                string text = this.Bj.zpusob_vyuziti;
                if(this.PodilNaSpolecneJednotce)
                {
                    text = "podíl:" + Environment.NewLine + text;

                }
                return text;
            }
        }

        /// <summary>
        /// With proxies enabled, a record without a user id shows its free-text proxy name.
        /// Otherwise it shows the matching user from the form's list, followed by the group id in
        /// parentheses, e.g. " (3)". First throws if no user has that id. With proxies disabled,
        /// only the group id is returned.
        /// </summary>
        public string GetZastupitel(ShromazdeniPrezence p, bool addGroupId = true)
        {
            string str = String.Empty;
            if (Program.EnableZastupitele)
            {
                if (p.id_user == 0)
                {
                    str += p.zastupitel;
                }
                else
                {
                    str += ShromazdeniForm.Users.First(t => t.id == p.id_user).ToString();
                }
                if (addGroupId)
                {
                    str += " " + "(" + p.group_id + ")";
                }
            }
            else
            {
                str += p.group_id;
            }

            return str;
        }
        public string pritomen
        {
            get
            {
                if (Prezence.Count == 0)
                {
                    return null;
                }
                ShromazdeniPrezence lastActionPrezence = Prezence.Last();
                // A departure shows "do" with its time and an arrival shows "od", in 24-hour
                // format without a leading zero on the hour.
                if (lastActionPrezence.prichod != 1)
                {
                    return "do " + lastActionPrezence.created.ToString("H:mm:ss");
                }
                return "od " + lastActionPrezence.created.ToString("H:mm:ss");
            }
        }
        public string vote
        {
            get
            {
                if (this.active == false)
                {
                    return " ";
                }
                // A phone vote takes precedence over a button, and a present unit with neither is
                // voted by hand.
                if (this.phoneVoteNumber > 0)
                {
                    return "Telefon (" + this.phoneVoteNumber + ")";
                }
                if (this.buttonVoteId > 0)
                {
                    return "Tlačítko (" + this.buttonVoteId + ")";
                }
                return "Manuální hlasování";
            }
        }
        public string prezence
        {
            get
            {
                if (Prezence.Count == 0)
                {
                    return "Zaznamenat příchod";
                }

                ShromazdeniPrezence lastActionPrezence = Prezence.Last();


                if (lastActionPrezence.prichod != 1)
                {
                    return "Odešel v " + lastActionPrezence.created.ToString("H:mm:ss");
                }

                return "Přišel v " + lastActionPrezence.created.ToString("H:mm:ss");
            }
        }

        public virtual string podil
        {
            get
            {
                // Shared units show the fraction of their first ownership entry only; other units
                // show their count over the building total.
                if (PodilNaSpolecneJednotce)
                {
                    return  BytovaJednotkaUser.First().podil_citatel.ToString() + " / " +
                                    BytovaJednotkaUser.First().podil_jmenovatel.ToString();

                }
                // podíl je stejný pro všechny
                return  Bj.pocet_jednotek.ToString() + " / " +
                                getPocetJednotekCelkem().ToString();

            }
        }
        public virtual float pocetJednotek
        {
            get
            {
                if (PodilNaSpolecneJednotce)
                {
                    // Casting the numerator first keeps the division fractional: 1 / 4 gives 0.25
                    // rather than 0.
                    return (float)BytovaJednotkaUser.First().podil_citatel / BytovaJednotkaUser.First().podil_jmenovatel;
                }
                return Bj.pocet_jednotek;
            }
        }

        /// <summary>
        /// Overridable source of the building total; the base version returns the static field.
        /// </summary>
        protected virtual int getPocetJednotekCelkem()
        {
            return pocetJednotekCelkem;
        }

        public string vlastnici
        {
            get
            {
                // Owners are joined with newlines for a multi-line cell; no owners gives an empty
                // string.
                string list = string.Empty;
                foreach (User user in Vlastnici)
                {
                    if (list != string.Empty)
                    {
                        list += "\n";
                    }

                    list += user.ToString();
                }
                return list;
            }
        }
        public string vlastniciOneRow
        {
            get
            {
                return vlastnici.Replace("\n", ", ");
            }
        }


        private double getPodilPocetPritomnychProcent()
        {
            
            if(PodilNaSpolecneJednotcePrezenckaDatatable == null)
            {
                return 0;
            }
            // Adds pocet_jednotek of the active share rows, divides by the total and rounds to two
            // decimals through ×100. For example, 1 present of 3 gives 33.333…, which becomes
            // 3333.33, rounds to 3333 and returns 33.33.
            return Math.Round(((double)PodilNaSpolecneJednotcePrezenckaDatatable.Where(b => b.active == true).Sum(t => t.Bj.pocet_jednotek)) / PodilPocetJedontekCelkem * 100 * 100) / 100;
        }

        public void InitializePrezenckaPodilList()
        {
            // Rebuilt from scratch on each call, so repeated calls don't accumulate rows.
            PodilNaSpolecneJednotcePrezenckaDatatable = new List<PrezenckaModelDatatable>();
            // načtení všech bj do listu
            List<PrezenckaModelDatatable> allBj = new List<PrezenckaModelDatatable>();
            // Reads every row of the main form's attendance table, so that table must be filled
            // before this runs.
            foreach (PrezenckaModelDatatable row in Program.ShromazdeniForm.Prezencka.tableRows)
            {
                allBj.Add(row);
            }

            // načtení bj všech vlastníků v domě
            PrezenckaModelDatatable mainBj = allBj.First(t => t.Bj.id == this.Bj.id);

            // The table's row for this same unit, possibly another instance, supplies the
            // ownership entries. They are grouped by id_katastr, and each group becomes one share
            // row.
            var groupedBj = mainBj.BytovaJednotkaUser.GroupBy(t => t.id_katastr);

            // výpočet společného jmenovatele
            int jmenovatelSpolecny = 1;
            // Finds the least common multiple of all denominators by counting up from the larger
            // value: for 2, 3 and 4 it reaches 2, then 6, then 12.
            foreach (var bju in mainBj.BytovaJednotkaUser)
            {
                int nasobek = Math.Max(jmenovatelSpolecny, bju.podil_jmenovatel);
                while(true)
                {
                    if (nasobek % jmenovatelSpolecny == 0 && nasobek % bju.podil_jmenovatel == 0)
                    {
                        break;
                    }
                    nasobek++;
                }
                jmenovatelSpolecny = nasobek;
            }
            // výpočet celkového počtu jednotek 
            PodilPocetJedontekCelkem = 0;
            // Each share is converted to common-denominator units and added: with 1/2 and 1/4 the
            // multiple is 4, giving 2 + 1 = 3.
            foreach (var podilovaBj in groupedBj)
            {
                foreach (var podilovaBjVlastnik in podilovaBj)
                {
                    PodilPocetJedontekCelkem += podilovaBjVlastnik.podil_citatel * (jmenovatelSpolecny / podilovaBjVlastnik.podil_jmenovatel);
                }
            }

            foreach (var podilovaBj in groupedBj)
            {
                int podilPocetJednotek = 0;
                List<BytovaJednotkaUser> podilovaBjVlastnici = podilovaBj.ToList();

                IEnumerable<int> vlastniciIds = podilovaBj.Select(t => t.id_user);
                foreach(var v in podilovaBjVlastnici)
                {
                    podilPocetJednotek += v.podil_citatel * (jmenovatelSpolecny / v.podil_jmenovatel);
                }

                // Looks for a row without separate voting whose owners are exactly this group's
                // owners, with the same count and every id found. Failing that, it takes the first
                // such row that merely contains them, and First throws when even that is missing.
                IEnumerable<PrezenckaModelDatatable> addedBJprezenckaRows = allBj.Where(t => t.Bj.separate_voting == 0 && t.Vlastnici.Count() == vlastniciIds.Count() && t.Vlastnici.Where(b => vlastniciIds.Contains(b.id)).Count() == vlastniciIds.Count());


                PrezenckaModelDatatable existingBj = addedBJprezenckaRows.Count() > 0
                    ? addedBJprezenckaRows.First()
                    : allBj.Where(t => t.Bj.separate_voting == 0 && t.Vlastnici.Where(b => vlastniciIds.Contains(b.id)).Count() == vlastniciIds.Count()).First();
                // The share row takes the found row's id and presence list, carries the group's
                // share in common units as its count, and keeps this unit's number, address and
                // use for display.
                var podilRow = new PodilBytovaJednotkaModelDatatable(
                    new BytovaJednotka()
                    {
                        id = existingBj.Bj.id,
                        id_katastr = "0",
                        id_local = 0,
                        pocet_jednotek = podilPocetJednotek,
                        cislo = Bj.cislo,
                        cp = Bj.cp,
                        zpusob_vyuziti = Bj.zpusob_vyuziti
                    },
                    mainBj.Vlastnici.Where(t => vlastniciIds.Contains(t.id)).ToList(),
                    existingBj.Prezence,
                    podilovaBjVlastnici,
                    PodilPocetJedontekCelkem
                );
                PodilNaSpolecneJednotcePrezenckaDatatable.Add(podilRow);
            }      



        }

        /// <summary>
        /// Appends only, so callers must add records in time order.
        /// </summary>
        public void AddPrezence(ShromazdeniPrezence prezence)
        {
            Prezence.Add(prezence);
        }

        public bool SepareteVoting()
        {
            return showMoreVlastnici;
        }

        public override string ToString()
        {
            // Renders as "cp / cislo | proxy | vote source".
            return this.cpcb + " | " + this.zastupitel + " | " + this.vote;
        }


        public Brush RowBgColor
        {
            get
            {
                // Background tints use alpha 50: blue for present and selected, grey for present
                // only, green for absent and selected, and fully transparent otherwise. A new
                // brush is created on each read.
                if (active)
                {
                    if (selected)
                    {
                        return new SolidColorBrush(
                            System.Windows.Media.Color.FromArgb(50, 6, 118, 255)
                            );
                    }
                    else
                    {
                        return new SolidColorBrush(System.Windows.Media.Color.FromArgb(50, 125, 125, 125));
                    }
                }
                else
                {
                    if (selected)
                    {
                        return new SolidColorBrush(System.Windows.Media.Color.FromArgb(50, 23, 200, 23));
                    }
                    else
                    {
                        return new SolidColorBrush(System.Windows.Media.Color.FromArgb(0, 255, 255, 255));
                    }
                }
            }
        }
        public Brush RowTextColor
        {
            get
            {
                // Present rows are greyed out unless selected; all others are black.
                if (active && !selected)
                {
                    return new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 128, 128, 128));
                }
                else
                {
                    return new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 0, 0, 0));
                }
            }
        }
    }
}
