/*
 * Wraps one presence-list row and its vote record for one resolution, and exposes text, colours,
 * button labels and visibility for data binding. State reads the vote value (0 against, 1 for, 2
 * abstain, 3 when no record exists), and every derived property follows from it. Votes are written
 * in one of two ways. SetState writes to the database at once and announces the change.
 * OnlySetState only changes the record in memory and puts the row in a static queue, which
 * SaveChangedHlasovani later writes out in one transaction.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Media;
using Shromazdeni.Control;
using Shromazdeni.Controls.Other;
using Shromazdeni.Model;
using Shromazdeni.Model.Database;

namespace Shromazdeni.Control
{
    public class HlasovaniModelDatatable : INotifyPropertyChanged
    {
        public PrezenckaModelDatatable PrezenckaModel;
        public Hlasovani Hlasovani;
        private ShromazdeniTable _shromazdeni;
        private Usneseni _usneseni;
        private UsneseniModelDatatable _usneseniModelDatatable;
        private HlasovaniControl _hlasovaniControl;
        /// <summary>
        /// Static total shared by every row and used as the denominator in podil. Until it is set,
        /// the denominator is 0.
        /// </summary>
        public static int PocetJednotekCelkem;
        /// <summary>
        /// Rows waiting for SaveChangedHlasovani. The queue is static, so pending changes from all
        /// rows and resolutions collect here together.
        /// </summary>
        private static ConcurrentQueue<HlasovaniModelDatatable> ChangedHlasovani = new ConcurrentQueue<HlasovaniModelDatatable>();
        
        public HlasovaniModelDatatable(PrezenckaModelDatatable prezenckaModel, Hlasovani hlasovani, ShromazdeniTable shromazdeni, UsneseniModelDatatable usneseniModelDatatable, HlasovaniControl hlasovaniControl)
        {
            this.PrezenckaModel = prezenckaModel;
            this.Hlasovani = hlasovani;
            this._shromazdeni = shromazdeni;
            this._usneseni = usneseniModelDatatable.GetUsneseni();
            this._usneseniModelDatatable = usneseniModelDatatable;
            this._hlasovaniControl = hlasovaniControl;
        }

        public string vote
        {
            get
            {
                if (State == 0) return "Proti";
                if (State == 1) return "Pro";
                if (State == 2) return "Zdržel se";
                return "";
            }
        }

        public string zpusob_hlasovani => PrezenckaModel.vote;

        public string vlastnici => PrezenckaModel.vlastnici.Replace("\n", ", ");

        public string zastupitel => PrezenckaModel.zastupitel;

        public bool active
        {
            get
            {
                // An existing vote keeps the row active even if the owner has left the presence
                // list. Without a vote, a resolution in the Vysledek state makes the row inactive;
                // otherwise the presence list decides.
                if (Hlasovani != null) return true;
                if (this._usneseniModelDatatable.State == UsneseniModelData.UsneseniModelDataState.Vysledek) return false;
                return this.PrezenckaModel.active;
            }
        }

        public bool activeInPrezencka => PrezenckaModel.active;

        public System.Drawing.Color GetStateColor()
        {
            if (State == 1) return System.Drawing.Color.FromArgb(255, 92, 184, 92);
            if (State == 0) return System.Drawing.Color.FromArgb(255, 255, 110, 64);
            if (State == 2) return System.Drawing.Color.FromArgb(255, 254, 192, 7);
            return System.Drawing.Color.White;
        }
        
        public Brush ProButtonColor => State == 1 ? new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 92, 184, 92)) : new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 195, 195, 195));
        public Brush ProtiButtonColor => State == 0 ? new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 255, 110, 64)) : new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 195, 195, 195));
        public Brush ZdrzelSeButtonColor => State == 2 ? new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 254, 192, 7)) : new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 195, 195, 195));

        /// <summary>
        /// Converts the System.Drawing colour from GetStateColor into a WPF brush, building a new
        /// brush on every read.
        /// </summary>
        public Brush stateColor => new SolidColorBrush(System.Windows.Media.Color.FromArgb(GetStateColor().A, GetStateColor().R, GetStateColor().G, GetStateColor().B));

        public string cp => PrezenckaModel.cp;
        public string cpSort => PrezenckaModel.cpSort;
        public string cislo => PrezenckaModel.cislo;
        public string cisloSort => PrezenckaModel.cisloSort;
        public float pocetJednotek => PrezenckaModel.pocetJednotek;
        /// <summary>
        /// Shows this unit's count over the shared total; for example, 3 units of 120 gives
        /// "3/120".
        /// </summary>
        public string podil => $"{PrezenckaModel.Bj.pocet_jednotek}/{PocetJednotekCelkem}";

        /// <summary>
        /// Null hides the "for" label when the owner is inactive, the vote is already "for", or the
        /// resolution's hlasovani_state is Usneseni. proti and nic apply the same rule to their own
        /// values.
        /// </summary>
        public string pro => (PrezenckaModel.active == false || State == 1 || _usneseni.hlasovani_state == UsneseniModelData.UsneseniModelDataState.Usneseni) ? null : "Pro";
        public string proti => (PrezenckaModel.active == false || State == 0 || _usneseni.hlasovani_state == UsneseniModelData.UsneseniModelDataState.Usneseni) ? null : "Proti";
        public string nic => (PrezenckaModel.active == false || State == 2 || _usneseni.hlasovani_state == UsneseniModelData.UsneseniModelDataState.Usneseni) ? null : "Zdržel se";
        
        public HlasovaniModelDatatable model => this;

        /// <summary>
        /// The first vote for this unit creates and inserts a record linked to the unit,
        /// association, resolution and user. Later votes update that same record.
        /// </summary>
        public void SetState(int value)
        {
            if (Hlasovani == null) {
                Hlasovani = new Hlasovani() {
                    id_bytova_jednotka = PrezenckaModel.Bj.id,
                    id_svj = _shromazdeni.id_svj,
                    id_usneseni = _usneseni.id,
                    id_usneseni_local = _usneseni.id_local,
                    id_user = PrezenckaModel.id_user,
                    pro = value,
                    created = DateTime.Now
                };
                Program.DatabaseConnection.Insert(Hlasovani);
            }
            else {
                Hlasovani.pro = value;
                Program.DatabaseConnection.Update(Hlasovani);
            }

            // Vote text, colours and buttons all follow State, so every property is announced.
            NotifyPropertyChanged(string.Empty);
        }
        
        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged([CallerMemberName] String propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        
        /// <summary>
        /// Creates or updates the record in the same way as SetState, but writes nothing and
        /// announces no change. Instead, the row is queued for SaveChangedHlasovani.
        /// </summary>
        public void OnlySetState(int value)
        {
            if (Hlasovani == null) {
                Hlasovani = new Hlasovani() {
                    id_bytova_jednotka = PrezenckaModel.Bj.id,
                    id_svj = _shromazdeni.id_svj,
                    id_usneseni = _usneseni.id,
                    id_usneseni_local = _usneseni.id_local,
                    id_user = PrezenckaModel.id_user,
                    pro = value,
                    created = DateTime.Now
                };
            }
            else {
                Hlasovani.pro = value;
            }
            // Each unit id is queued at most once per resolution, so repeated changes before saving
            // produce one write.
            if (ChangedHlasovani.Count(t => t.Hlasovani.id_bytova_jednotka == PrezenckaModel.Bj.id && t.Hlasovani.id_usneseni_local == Hlasovani.id_usneseni_local) == 0)
            {
                ChangedHlasovani.Enqueue(this);
            }
        }
        /// <summary>
        /// Empties the queue and writes each row's record: it is inserted when id_local is 0 and
        /// updated otherwise. All writes share one transaction begun before the loop and committed
        /// after it. Returns the written rows in queue order, or an empty list with no transaction
        /// when nothing was queued.
        /// </summary>
        public static List<HlasovaniModelDatatable> SaveChangedHlasovani() {
            List<HlasovaniModelDatatable> saved = new List<HlasovaniModelDatatable>();
            if (ChangedHlasovani.Count > 0) {
                Program.DatabaseConnection.BeginTransaction();
                while (ChangedHlasovani.TryDequeue(out var row)) {
                    if (row.Hlasovani.id_local == 0) {
                        Program.DatabaseConnection.Insert(row.Hlasovani);
                    } else {
                        Program.DatabaseConnection.Update(row.Hlasovani);
                    }

                    saved.Add(row);
                }

                Program.DatabaseConnection.Commit();
            }
            return saved;
        }

        public int State
        {
            // With no record this yields 3, which every text, colour and visibility property
            // treats as no vote.
            get => Hlasovani?.pro ?? 3;
            set
            {
                // While the owner is inactive in the presence list, setting State does nothing.
                if (PrezenckaModel.active == false) return;
                SetState(value);
            }
        }

        /// <summary>
        /// The button for the current vote is hidden. With no vote (3), all three buttons stay
        /// visible.
        /// </summary>
        public Visibility ButtonProVisibility => State == 1 ? Visibility.Hidden : Visibility.Visible;
        public Visibility ButtonProtiVisibility => State == 0 ? Visibility.Hidden : Visibility.Visible;
        public Visibility ButtonZdrzelSeVisibility => State == 2 ? Visibility.Hidden : Visibility.Visible;
    }
}
