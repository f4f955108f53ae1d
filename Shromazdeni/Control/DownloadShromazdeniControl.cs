/*
 * Lets the user pick an association and one of its meetings, both listed from the web API, and
 * then downloads that meeting into the local database and attachment folder. Init fills the
 * association list. Choosing an association stores its id on the shared login response and reloads
 * the meeting list, which then selects the first meeting. A click on the tile asks for
 * confirmation if a meeting is already stored, locks both lists, shows the spinner and starts a
 * worker thread. The worker fetches the data, clears and refills the database, and uses Invoke to
 * return to the UI thread, where it either reports success or re-enables the controls through
 * EnableDownload.
 */
using MetroFramework;
using Shromazdeni.Control.WebApiResponse;
using Shromazdeni.Model;
using Shromazdeni.Model.Database;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace Shromazdeni.Control
{
    public partial class DownloadShromazdeniControl : MetroFramework.Controls.MetroUserControl
    {
        /// <summary>
        /// Invoked on the UI thread after a successful download only; if left null, success just
        /// hides the spinner.
        /// </summary>
        public Action OnDownloadAction = null;

        /// <summary>
        /// Sits inside the download tile and is shown only while a download runs.
        /// </summary>
        private MetroFramework.Controls.MetroProgressSpinner _spinner;

        [SuppressMessage("Style", "IDE0069:Disposable fields should be disposed", Justification = "<Pending>")]
        private Thread _downloadShromazdeniDataThread;

        public DownloadShromazdeniControl()
        {
            InitializeComponent();

            // The handlers go on each MyComboBox's inner Input, so they can only be attached after
            // InitializeComponent has created the controls.
            comboBoxSvj.Input.SelectedIndexChanged += new System.EventHandler(this.comboBoxSvj_SelectedIndexChanged);
            shromazdeniComboBox.Input.SelectedIndexChanged += new System.EventHandler(this.shromazdeniComboBox_SelectedIndexChanged);

            _spinner = new MetroFramework.Controls.MetroProgressSpinner();
            metroTileDownload.Controls.Add(_spinner);
            // Makes the spinner a square inset 10 pixels into the tile; with the designer height
            // of 57 that gives 37×37 at (10, 10).
            _spinner.SetBounds(10, 10, metroTileDownload.Height - 20, metroTileDownload.Height - 20);
            _spinner.Hide();
        }

        /// <summary>
        /// Reads LoginResponse, so it must run after a successful login; it can be called again to
        /// rebuild both lists.
        /// </summary>
        public void Init()
        {
            // As at login, an association id not in the list falls back to the first association.
            Svj selectedItem = Program.WebApi.LoginResponse.svjs.FirstOrDefault();

            comboBoxSvj.Visible = true;
            comboBoxSvj.BeginUpdate();
            comboBoxSvj.Items.Clear();
            // Re-enables both lists, which a finished download leaves disabled.
            comboBoxSvj.Enabled = shromazdeniComboBox.Enabled = true;
            foreach (Svj svj in Program.WebApi.LoginResponse.svjs)
            {
                comboBoxSvj.Items.Add(svj);

                if (svj.id == Program.WebApi.LoginResponse.id_svj)
                    selectedItem = svj;
            }
            comboBoxSvj.EndUpdate();

            // A change of selection runs comboBoxSvj_SelectedIndexChanged, which reloads the
            // meetings; the else branch handles an empty association list.
            if (selectedItem != null)
                comboBoxSvj.SelectedItem = selectedItem;
            else
                ReloadShromazdeniList();
        }

        private void ReloadShromazdeniList()
        {
            // Passes no association; comboBoxSvj_SelectedIndexChanged stores the chosen id in
            // LoginResponse.id_svj before calling this.
            WebApiResponse.Response response = Program.WebApi.ListShromazdeni();

            if (!response.IsValid())
            {
                // On failure the old meeting list stays as it was.
                MetroMessageBox.Show(this, response.message, response.headline, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            WebApiResponse.ListShromazdeniResponse shromazdeniList = response.GetResponse<WebApiResponse.ListShromazdeniResponse>();

            // Clearing the selection first lets the loop select the first meeting added; for
            // example, with three meetings the first one ends up selected.
            shromazdeniComboBox.SelectedItem = null;
            shromazdeniComboBox.Items.Clear();
            foreach (Model.Database.ShromazdeniTable shromazdeni in shromazdeniList.data)
            {
                DownloadShromazdeniModelDatatable model = new DownloadShromazdeniModelDatatable()
                {
                    shromazdeni = shromazdeni
                };

                shromazdeniComboBox.Items.Add(model);

                if (shromazdeniComboBox.SelectedItem == null)
                    shromazdeniComboBox.SelectedItem = model;
            }
        }

        private void shromazdeniComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The tile stays clickable either way; the Silver style with the No cursor marks it
            // unusable, and DownloadButton_Click ignores clicks while the style is Silver.
            metroTileDownload.Enabled = true;
            if (shromazdeniComboBox.SelectedItem != null)
            {
                metroTileDownload.Style = MetroFramework.MetroColorStyle.Blue;
                metroTileDownload.Cursor = Cursors.Hand;
            }
            else
            {
                metroTileDownload.Style = MetroFramework.MetroColorStyle.Silver;
                metroTileDownload.Cursor = Cursors.No;
            }

            metroTileDownload.Refresh();
        }

        /// <summary>
        /// Runs on the worker thread and touches controls only through Invoke; a null sh does
        /// nothing at all.
        /// </summary>
        private void DownloadShromazdeniDataFromServer(DownloadShromazdeniModelDatatable sh, Model.Database.SvjTable svj)
        {
            if (sh != null)
            {
                WebApiResponse.Response response = Program.WebApi.ShromazdeniProgramPointList(sh.shromazdeni.id);
                if (!response.IsValid())
                {
                    // The return inside the lambda leaves only the lambda, so the outer return is
                    // what stops the method.
                    this.Invoke(new MethodInvoker(() => {
                        MetroMessageBox.Show(this, response.message, response.headline, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        EnableDownload();
                        return;
                    }));
                    return;
                }

                // The stored meeting is cleared only once the new one has arrived.
                Program.ClearDatabase();
                WebApiResponse.ShromazdeniProgramPointListResponse data = response.GetResponse<WebApiResponse.ShromazdeniProgramPointListResponse>();
                DownloadShromazdeniData(sh, svj, data);

                // Invoke blocks the worker until the UI thread has run this. The lists stay
                // disabled after success.
                this.Invoke(new MethodInvoker(() => {
                    _spinner.Hide();
                    OnDownloadAction?.Invoke();
                    return;
                }));
            }
        }

        /// <summary>
        /// Writes the association, the meeting marked with send_data_app = 1, the related tables,
        /// the user's email and hashed password, and the attachments; after that it links the rows
        /// by their local ids.
        /// </summary>
        public static void DownloadShromazdeniData(DownloadShromazdeniModelDatatable sh, Model.Database.SvjTable svj, WebApiResponse.ShromazdeniProgramPointListResponse data)
        {
            Program.DatabaseConnection.Insert(svj);

            sh.shromazdeni.send_data_app = 1;
            Program.DatabaseConnection.Insert(sh.shromazdeni);

            Program.DatabaseConnection.InsertAll(data.program_points, true);
            Program.DatabaseConnection.InsertAll(data.bytove_jednotky, true);
            Program.DatabaseConnection.InsertAll(data.vlastnici, true);
            Program.DatabaseConnection.InsertAll(data.bytova_jednotka_user, true);
            Program.DatabaseConnection.InsertAll(data.usneseni, true);
            Program.DatabaseConnection.InsertAll(data.hlasovani, true);
            Program.DatabaseConnection.InsertAll(data.shromazdeni_prezence, true);
            Program.DatabaseConnection.Insert(new Shromazdeni.Model.Database.Credentionals()
            {
                email = Program.WebApi.Username,
                password = Program.WebApi.getHashedPassword(Program.WebApi.Password)
            });

            // att is keyed by program point id. Each file is tied to that point, stripped of any
            // directory part, downloaded one at a time and written to disk before its row is
            // inserted.
            foreach (KeyValuePair<int, List<Files>> att in data.att)
            {
                foreach (Files file in att.Value)
                {
                    file.id_program_point = att.Key;
                    file.name = Path.GetFileName(file.name);
                    byte[] fileData = Program.WebApi.DownloadFile(file.id);
                    // GetUnigueFileName can rename file.name, so the inserted row keeps the name
                    // actually written to disk.
                    File.WriteAllBytes(GetUnigueFileName(Program.GetAttachmentPath(), file, file.name), fileData);
                    Program.DatabaseConnection.Insert(file);
                }
            }

            // Copies local ids downward. For example, a point with id 7 and id_local 3 gives its
            // resolutions id_local_shromazdeni_program_point 3, and each vote on a resolution
            // receives that resolution's id_local.
            List<ShromazdeniProgramPoint> ppoints = Program.DatabaseConnection.Table<ShromazdeniProgramPoint>().Where(t => t.id_local > 0).ToList();
            foreach (ShromazdeniProgramPoint ppoint in ppoints)
            {
                List<Model.Database.Usneseni> usneseni = Program.DatabaseConnection.Table<Model.Database.Usneseni>().Where(t => t.id_shromazdeni_program_point == ppoint.id).ToList();
                foreach (Model.Database.Usneseni us in usneseni)
                {
                    us.id_local_shromazdeni_program_point = ppoint.id_local;

                    List<Model.Database.Hlasovani> hlasovaniList = Program.DatabaseConnection.Table<Model.Database.Hlasovani>().Where(t => t.id_usneseni == us.id).ToList();
                    foreach (Model.Database.Hlasovani hlasovani in hlasovaniList)
                    {
                        hlasovani.id_usneseni_local = us.id_local;
                    }

                    // Votes are saved per resolution; the resolutions of a point are saved after
                    // the inner loop.
                    Program.DatabaseConnection.UpdateAll(hlasovaniList, true);
                }

                Program.DatabaseConnection.UpdateAll(usneseni, true);
            }
        }

        private void DownloadButton_Click(object sender, EventArgs e)
        {
            // A Silver tile means there is no meeting to download or a download is already
            // running.
            if (metroTileDownload.Style == MetroFramework.MetroColorStyle.Silver)
                return;

            // An empty meeting table means nothing can be overwritten, so no question is asked.
            bool shouldDownload = Program.DatabaseConnection.Table<Model.Database.ShromazdeniTable>().Count() == 0;
            if (!shouldDownload)
                shouldDownload = MetroFramework.MetroMessageBox.Show(this, "Již máte stažené shromáždění, můžete přijít o neuložená data.", "Opravdu chcete pokračovat?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;

            if (shouldDownload)
            {
                // Both selections are read here on the UI thread, because the worker must not
                // touch controls; GetSelectedSvj needs an association to be selected.
                DownloadShromazdeniModelDatatable sh = (DownloadShromazdeniModelDatatable)shromazdeniComboBox.SelectedItem;
                Model.Database.SvjTable svj = this.GetSelectedSvj();

                comboBoxSvj.Enabled = false;
                shromazdeniComboBox.Enabled = false;

                metroTileDownload.Style = _spinner.Style = MetroFramework.MetroColorStyle.Silver;
                metroTileDownload.Refresh();
                _spinner.Refresh();
                _spinner.Show();

                // Any exception that escapes the download is shown on the UI thread, and the
                // controls are re-enabled for another try.
                _downloadShromazdeniDataThread = new Thread(() => {
                    try
                    {
                        DownloadShromazdeniDataFromServer(sh, svj);
                    }
                    catch (Exception ex)
                    {
                        this.Invoke(new MethodInvoker(() => {
                            MetroMessageBox.Show(this, ex.Message, "Došlo k neočekávané chybě", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            EnableDownload();
                        }));
                    }
                })
                {
                    Name = "DownloadShromazdeniDataThread"
                };
                _downloadShromazdeniDataThread.Start();
            }
        }

        #region Helpers

        /// <summary>
        /// After a failed download: hides the spinner and lets the user choose and download again.
        /// </summary>
        private void EnableDownload()
        {
            _spinner.Hide();
            comboBoxSvj.Enabled = shromazdeniComboBox.Enabled = true;
            shromazdeniComboBox_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Calls itself until it finds a free name, always adding the suffix to originalName. For
        /// example, if "zapis.pdf" exists it tries "zapis-1.pdf", then "zapis-2.pdf"; "readme"
        /// becomes "readme-1", and "a.b.pdf" becomes "a.b-1.pdf".
        /// </summary>
        private static string GetUnigueFileName(string path, Model.Database.Files file, string originalName, int count = 0)
        {
            if (!File.Exists(Path.Combine(path, file.name)))
                return Path.Combine(path, file.name);

            count++;
            int index = originalName.LastIndexOf(".");
            if (index < 0)
                file.name = originalName + "-" + count.ToString();
            else
                file.name = originalName.Substring(0, index) + "-" + count.ToString() + originalName.Substring(index);

            return GetUnigueFileName(path, file, originalName, count);
        }
               
        /// <summary>
        /// Copies only the id and name of the selected association into a new table row.
        /// </summary>
        private Model.Database.SvjTable GetSelectedSvj()
        {
            Svj s = (Svj)comboBoxSvj.SelectedItem;
            return new Model.Database.SvjTable() {
                id = s.id,
                name = s.name,
            };
        }

        private void comboBoxSvj_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Storing the id on the shared login response is what makes ListShromazdeni and a
            // later Init use this association.
            Program.WebApi.LoginResponse.id_svj = ((Svj)comboBoxSvj.SelectedItem).id;
            this.ReloadShromazdeniList();
        }
        #endregion

        private void DownloadShromazdeniControl_Resize(object sender, EventArgs e)
        {
            // Applies MainForm.RoundedBorders to the tile again on every resize of the control.
            MainForm.RoundedBorders(metroTileDownload, 4, false);
        }
    }
}
