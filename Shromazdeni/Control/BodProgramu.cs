/*
 * Shows and edits one agenda item of a meeting, with its data held in the SQLite tables reached
 * through Program.DatabaseConnection. The constructor builds the layout and the resolution list.
 * Init then binds an item and loads its text, title and attachments, and it must run before the
 * item handlers, which read ProgramPoint. Each resolution change (add, edit, delete, move up or
 * down) writes to the database and then calls UpdateUsneseniList, which reloads the rows,
 * renumbers positions and clears the item's finished mark when needed. Showing a resolution swaps
 * the layout for the shared voting control. When that control closes, OnHlassovaniClose can open
 * the next unfinished resolution or move the form on to the next item.
 */
using MetroFramework;
using MetroFramework.Components;
using MetroFramework.Controls;
using RawPrint;
using Shromazdeni.Control;
using Shromazdeni.Controls.Other;
using Shromazdeni.Model;
using Shromazdeni.Model.Database;
using SQLite;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Shromazdeni.Control
{
    /// <summary>
    /// Panel for one agenda item: a header with the title and edit/delete icons, the read-only
    /// formatted text, the attachments column and the resolution list. Opening a vote hides this
    /// layout and docks a HlasovaniControl in its place.
    /// </summary>
    public class BodProgramu : MetroUserControl
    {
        #region attributes

        /// <summary>
        /// Set by Init. It parents the dialogs, rebuilds the left menu, carries the
        /// continueAfterUsneseni flag and moves on with NextProgramPoint.
        /// </summary>
        private ShromazdeniForm _shromazdeniForm;
        /// <summary>
        /// Null until Init runs. Its id and id_local together select the resolutions that belong to
        /// this item.
        /// </summary>
        public ShromazdeniProgramPoint ProgramPoint;
        /// <summary>
        /// Shared by every BodProgramu instance. openUsneseniForm assigns it and HideUsneseni
        /// clears it.
        /// </summary>
        public static HlasovaniControl Hlasovani;
        /// <summary>
        /// Created in the constructor through initializeDatatable, so it already exists when Init
        /// fills it.
        /// </summary>
        private UsnesenListControl _usnesenListControl;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayout;
        private MetroFramework.Controls.MetroPanel textPanel;
        private System.Windows.Forms.Panel panelDatatable;
        private MetroFramework.Controls.MetroTile metroTile2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private MetroFramework.Controls.MetroTile metroTile1;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutProgramPointHead;
        private System.Windows.Forms.PictureBox addProgramPointPictureBox;
        private System.Windows.Forms.PictureBox deleteProgramPointPictureBox;
        private System.Windows.Forms.PictureBox _editNamePictureBox;
        public MetroFramework.Components.MetroToolTip tooltip;
        private System.Windows.Forms.Label _bodProgramuName;
        private WysiwygControl _text1;
        #endregion

        #region constructors, intializers

        public BodProgramu()
        {
            // Creates every child control. The steps below reach into tableLayout and the header,
            // so this call has to come first.
            InitializeComponent();

            // The text stays read-only here. Clicking it opens the same edit dialog as the pencil
            // icon.
            _text1.Editor.clickDocumentHandler += _editNamePictureBox_Click;
            _text1.Editor.SetAsReadOnly();

            addProgramPointPictureBox.Visible = false;
            TableLayoutPanel parent = addProgramPointPictureBox.Parent as TableLayoutPanel;
            // The add icon sits in the last header column; a zero width gives that space back to
            // the title.
            parent.ColumnStyles[parent.ColumnCount - 1].Width = 0f;

            if (Program.DisiableAttachments)
            {
                // Hides both the 400 px attachments column and the 20 px spacer before it.
                tableLayout.ColumnStyles[tableLayout.ColumnCount - 1].Width = 0f;
                tableLayout.ColumnStyles[tableLayout.ColumnCount - 2].Width = 0f;
            }

            // Builds the resolution list before Init runs, because UpdateUsneseniList writes
            // straight into its ItemsSource.
            this.initializeDatatable();
        }

        /// <summary>
        /// Public entry point called after construction. Calling it again rebinds the control to
        /// another item and rebuilds the text, title, list and attachments.
        /// </summary>
        public void Init(ShromazdeniForm sForm, ShromazdeniProgramPoint point)
        {
            _shromazdeniForm = sForm;
            this.ProgramPoint = point;

            // The socket state is pointed at this item before its text and resolutions are loaded.
            SocketClient.State.SetShromazdeniProgramPoint(point);

            // Loads the stored HTML into the read-only viewer without writing anything back.
            _text1.Html = ProgramPoint.text;

            this.refreshProgramPointName();

            // This reads ProgramPoint, so the assignment above has to happen first. It may also
            // write renumbered positions or a cleared finished mark.
            this.UpdateUsneseniList();
            // Attachments match on the server id of the item only, unlike resolutions, which also
            // match on id_local.
            List<Files> filesList = Program.DatabaseConnection.Table<Files>().Where(t => t.id_program_point == ProgramPoint.id).ToList();

            // Clearing first keeps a second Init from stacking tiles on the previous item's tiles.
            // With no files the panel stays empty.
            panel4.Controls.Clear();
            if (filesList.Count > 0)
            {
                // Attachments are stacked from the top with 5 px gaps. With four or fewer, each
                // one is 15 px wider.
                int top = 5;
                foreach (Files file in filesList)
                {
                    Attachment att = new Attachment(file.name);
                    if (filesList.Count <= 4)
                    {
                        att.Width += 15;
                    }

                    att.Top = top;
                    att.Left = 5;
                    // The next tile starts 5 px below this one. For example, with 40 px tiles the
                    // tops are 5, 50 and 95.
                    top = att.Top + att.Height + 5;
                    panel4.Controls.Add(att);
                }
            }
        }

        private void refreshProgramPointName()
        {
            // After changing bod program name it's needed to:
            // - set control as fill
            // - count width of the control to the parent
            // - set control to None. Now width of the control is fixed to the parent but
            // - change the name of the bod and set the font to 18
            // - decrease the font until the height of the name is less than 55 px. Fixed height - because it needs to find optimized font which is also less than width
            // - set back to Fill

            if (ProgramPoint == null)
            {
                return;
            }

            this._bodProgramuName.Dock = DockStyle.Fill;
            int width = this._bodProgramuName.Width;
            this._bodProgramuName.Dock = DockStyle.None;
            this._bodProgramuName.Width = width;

            // The font is reset to 18 on every call, so a wider layout after a resize can fit a
            // larger title again.
            this._bodProgramuName.Font = new Font(this._bodProgramuName.Font.FontFamily, 18);
            this._bodProgramuName.Text = ProgramPoint.position + ". " + ProgramPoint.name;

            // The label is AutoSize, so its height follows the font. The font shrinks by 0.2 pt
            // per pass starting from 18; for example, ten passes give 16 pt.
            while(this._bodProgramuName.Height >= 55)
            {
                // Each pass swaps in a new Font 0.2 pt smaller, and the loop ends as soon as the
                // label height drops below 55 px.
                this._bodProgramuName.Font = new Font(this._bodProgramuName.Font.FontFamily, this._bodProgramuName.Font.Size - 0.2f);
            }

            this._bodProgramuName.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Init table layout for usneseni
        /// </summary>
        private void initializeDatatable()
        {
            // The list raises its callbacks with the clicked row model as sender, and the handlers
            // below cast it back to UsneseniModelDatatable.
            this._usnesenListControl = new UsnesenListControl();
            this._usnesenListControl.Dock = DockStyle.Fill;
            this._usnesenListControl.AddEntityClickHandler = this.addUsneseni_Click;
            this._usnesenListControl.EditButtonClickHander = this.editUsneseni_Click;
            this._usnesenListControl.DeleteButtonClickHander = this.deleteUsneseni_Click;
            this._usnesenListControl.ShowUsneseniClickHander = this.showUsneseni_Click;
            // The arrow callbacks belong to the inner list, not to the outer list control, so they
            // are wired separately.
            this._usnesenListControl.getUsneseniList().ArrowUpHander = ArrowUp_Click;
            this._usnesenListControl.getUsneseniList().ArrowDownHander = ArrowDown_Click;

            this.panelDatatable.Controls.Add(this._usnesenListControl);
        }
        #endregion

        #region event handlers

        private void ArrowUp_Click(object sender, EventArgs e)
        {
            // The sender is the row model, not a WinForms control.
            UsneseniModelDatatable clickedModel = (UsneseniModelDatatable)sender;

            var us = clickedModel.GetUsneseni();
            // The neighbour is the resolution with the nearest lower position in the same agenda
            // item, and both id and id_local must match. At the top of the list nothing is found
            // and nothing changes.
            var neighbour = Program.DatabaseConnection.Table<Usneseni>().Where(t =>
                t.id_shromazdeni_program_point == this.ProgramPoint.id
                && t.id_local_shromazdeni_program_point == this.ProgramPoint.id_local
                && t.position < us.position
            ).OrderByDescending(t => t.position).FirstOrDefault();

            if (neighbour != null)
            {
                // Swaps the two positions and saves both rows. For example, positions 2 and 3
                // become 3 and 2, and the rebuilt list then shows them in the new order.
                var tempPos = neighbour.position;
                neighbour.position = us.position;
                us.position = tempPos;
                Program.DatabaseConnection.Update(us);
                Program.DatabaseConnection.Update(neighbour);

                UpdateUsneseniList();
            }
        }

        private void ArrowDown_Click(object sender, EventArgs e)
        {
            // The sender is the row model, as in ArrowUp_Click.
            UsneseniModelDatatable clickedModel = (UsneseniModelDatatable)sender;

            var us = clickedModel.GetUsneseni();
            // Mirror of ArrowUp_Click: the neighbour has the nearest higher position. The last
            // item has no neighbour and stays put.
            var neighbour = Program.DatabaseConnection.Table<Usneseni>().Where(
                t =>
                t.id_shromazdeni_program_point == this.ProgramPoint.id
                && t.id_local_shromazdeni_program_point == this.ProgramPoint.id_local
                && t.position > us.position
            ).OrderBy(t => t.position).FirstOrDefault();

            if (neighbour != null)
            {
                // Same swap as in ArrowUp_Click. For example, positions 3 and 4 become 4 and 3.
                var tempPos = neighbour.position;
                neighbour.position = us.position;
                us.position = tempPos;
                Program.DatabaseConnection.Update(us);
                Program.DatabaseConnection.Update(neighbour);

                UpdateUsneseniList();
            }
        }

        private void _text1Save(object sender, EventArgs e)
        {
            // Before Init there is no point to save into.
            if (ProgramPoint == null)
            {
                return;
            }
            // The point is written and the state change broadcast only when the HTML actually
            // differs.
            if (ProgramPoint.text != _text1.Html)
            {
                ProgramPoint.text = _text1.Html;
                Program.DatabaseConnection.Update(ProgramPoint);

                // The broadcast comes after the database write.
                SocketClient.StateChanged();
            }
        }

        private void deleteUsneseni_Click(object sender, EventArgs e)
        {
            // On an expired meeting every editing handler returns at once, before any dialog or
            // database change.
            if (Program.ShromazdeniForm.IsShromazdeniExpired())
            {
                return;
            }
            UsneseniModelDatatable control = (UsneseniModelDatatable)sender;
            // Only an explicit Yes deletes anything. Any other answer leaves the data unchanged.
            if (MetroMessageBox.Show(this, "", "Opravdu chcete smazat usnesení č." + control.cisloUsneseni + "?", MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.Yes)
            {
                int id = control.GetUsneseni().id;
                int id_local = control.GetUsneseni().id_local;

                // Votes are looked up by the server id when it is positive, otherwise by the local
                // id. They are deleted before the resolution itself.
                if (id > 0)
                {
                    Program.DatabaseConnection.Table<Hlasovani>().Delete(t => t.id_usneseni == id);
                }
                else
                {
                    Program.DatabaseConnection.Table<Hlasovani>().Delete(t => t.id_usneseni_local == id_local);
                }

                // The resolution row goes after its votes. The list is then rebuilt, which
                // renumbers the remaining positions, for example 1, 3 becomes 1, 2.
                control.GetUsneseni().Delete();
                this.UpdateUsneseniList();
                this._shromazdeniForm.RegenerateLeftMenu(false);
            }
        }

        private void editUsneseni_Click(object sender, EventArgs e)
        {
            if (Program.ShromazdeniForm.IsShromazdeniExpired())
            {
                return;
            }
            UsneseniModelDatatable control = (UsneseniModelDatatable)sender;
            // The list is rebuilt after createEditUsneseni returns, so it picks up whatever the
            // dialog saved.
            createEditUsneseni(control.GetUsneseni());
            this.UpdateUsneseniList();
        }

        private void showUsneseni_Click(object sender, EventArgs e)
        {
            UsneseniModelDatatable usneseniModelDatatable = (UsneseniModelDatatable)sender;
            // Viewing is allowed even on an expired meeting, because this handler has no expiry
            // check.
            this.openUsneseniForm(usneseniModelDatatable);
        }

        public void openUsneseniForm(UsneseniModelDatatable usneseniModelDatatable)
        {
            // The voting control gets the clicked row, the owning form and this item. The new
            // instance replaces the one held in the static field.
            Hlasovani = new HlasovaniControl(
                            usneseniModelDatatable,
                            this._shromazdeniForm,
                            this.ProgramPoint
                        );
            Hlasovani.Dock = DockStyle.Fill;
            Hlasovani.OnFinishAction += this.OnHlassovaniClose;
            // Cleared here so that a vote closed without the voting control setting it does not
            // advance automatically.
            this._shromazdeniForm.continueAfterUsneseni = false;
            // The whole table is hidden and the voting control fills this control instead.
            // HideUsneseni reverses both steps.
            this.tableLayout.Visible = false;
            this.Controls.Add(Hlasovani);
        }

        public void HideUsneseni()
        {
            // Hlasovani is static, so only one voting control exists at a time. It must be removed
            // and set to null before openUsneseniForm creates the next one.
            this.Controls.Remove(Hlasovani);
            Hlasovani.Dispose();
            Hlasovani = null;
            this.tableLayout.Visible = true;
        }

        private void OnHlassovaniClose()
        {
            // The list is rebuilt before the scan below, so the item states reflect the vote that
            // just closed.
            this.UpdateUsneseniList();
            // The voting control is removed only after the list is rebuilt, so the restored layout
            // already shows the new states.
            this.HideUsneseni();
            this._shromazdeniForm.RegenerateLeftMenu(false);
            // The flag is reset to false each time a vote opens (see openUsneseniForm), so this
            // only continues when the closed voting control set it again.
            if (this._shromazdeniForm.continueAfterUsneseni)
            {
                // try to find next not finished usneseni
                foreach (UsneseniModelDatatable item in this._usnesenListControl.ListView.Items)
                {
                    // Rows are scanned in position order, so the lowest-numbered unfinished one
                    // opens next. For example, with 1 finished and 2 and 3 open, resolution 2
                    // opens.
                    if (item.State != UsneseniModelData.UsneseniModelDataState.Vysledek)
                    {
                        this.openUsneseniForm(item);
                        return;
                    }
                }
                // Every resolution has a result, so the socket state is cleared and the form moves
                // on to the next agenda item.
                SocketClient.State.SetUsneseniDatatable(null, false);
                this._shromazdeniForm.NextProgramPoint();
            }
            else
            {
                // The vote closed without asking to continue, so the socket state is cleared with
                // true and the user stays on this item.
                SocketClient.State.SetUsneseniDatatable(null, true);
            }
        }
        /// <summary>
        /// Public and called after every change to this item's resolutions. It is the only place
        /// that renumbers positions and the only place in this control that clears the finished
        /// mark.
        /// </summary>
        public void UpdateUsneseniList()
        {
            var usneseniDatatableList = new List<UsneseniModelDatatable>();

            // Both the server id and the local id of the item must match, the same filter the
            // arrow handlers and createEditUsneseni use.
            var usneseniList = Program.DatabaseConnection.Table<Usneseni>().Where(
                t =>
                t.id_shromazdeni_program_point == this.ProgramPoint.id
                && t.id_local_shromazdeni_program_point == this.ProgramPoint.id_local
                ).OrderBy(t => t.position).ToList();


            int pos = 1;
            bool anyUnfinished = false;

            foreach (Usneseni u in usneseniList)
            {
                // Positions are renumbered 1, 2, 3… in the current order, and only changed rows
                // are written. For example, stored positions 1, 3, 4 become 1, 2, 3. The arrow
                // swaps and the "last + 1" position for a new resolution both rely on this.
                if (u.position != pos)
                {
                    u.position = pos;
                    Program.DatabaseConnection.Update(u);
                }

                UsneseniModelDatatable usneseniModelDatatable = new UsneseniModelDatatable(u, this.ProgramPoint, this._shromazdeniForm);
                usneseniDatatableList.Add(usneseniModelDatatable);
                pos++;
                if (usneseniModelDatatable.State != UsneseniModelData.UsneseniModelDataState.Vysledek)
                {
                    anyUnfinished = true;
                }
            }

            // Replaces the whole list. With no resolutions the list is empty, anyUnfinished stays
            // false and the finished mark is left as it is.
            this._usnesenListControl.ListView.ItemsSource = usneseniDatatableList;

            // If any resolution is not at Vysledek, a point that was marked finished is
            // reopened by clearing the mark.
            if (anyUnfinished && this.ProgramPoint.finished != null)
            {
                // This only clears the mark. Setting it is not done here.
                ProgramPoint.finished = null;
                Program.DatabaseConnection.Update(ProgramPoint);
            }

        }

        private void addUsneseni_Click(object sender, EventArgs e)
        {
            // createEditUsneseni repeats this check.
            if (Program.ShromazdeniForm.IsShromazdeniExpired())
            {
                return;
            }
            this.createEditUsneseni();
            this.UpdateUsneseniList();
            // The left menu is rebuilt after the list, as in the delete handler.
            this._shromazdeniForm.RegenerateLeftMenu(false);
        }

        private void BodProgramu_Resize(object sender, EventArgs e)
        {
            if (Program.DisiableAttachments)
            {
                // With attachments hidden the header spans the full width plus one pixel. For
                // example, at 1077 px it is fixed at 1078.
                this.panel1.MinimumSize = new Size(this.Width + 1, this.panel1.Height);
            }
            else
            {
                // The attachments column (400) plus the spacer (20) leaves 1077 - 420 = 657 px.
                // Width - 419 makes the header one pixel wider than that, just as Width + 1 does
                // when attachments are hidden.
                this.panel1.MinimumSize = new Size(this.Width - 419, this.panel1.Height);
            }
            // Equal minimum and maximum sizes pin the header to exactly this width.
            this.panel1.MaximumSize = this.panel1.MinimumSize;

            MainForm.RoundedBorders(
                 tableLayoutProgramPointHead,
                 4,
                 true
             );

            // One pixel wider than the 400 px attachments column, matching the one-pixel overhang
            // of panel1.
            this.metroTile1.MinimumSize = new Size(401, this.metroTile1.Height);
            this.metroTile1.MaximumSize = metroTile1.MinimumSize;
            MainForm.RoundedBorders(
               metroTile1,
               4,
               true
           );

            this.ResizeBodHeadline();
            // Fits the title to the new width. Before Init it returns without doing anything.
            this.refreshProgramPointName();
        }

        /// <summary>
        /// Creates/edit usneseni to ShromazdeniProgramPoint
        /// </summary>
        /// <param name="usneseni"></param>
        private void createEditUsneseni(Usneseni usneseni = null)
        {
            if (Program.ShromazdeniForm.IsShromazdeniExpired())
            {
                return;
            }

            // A null argument means a new resolution. Otherwise the given row is passed to the
            // dialog to be edited.
            if (usneseni == null)
            {
                int position = 1;
                if (this._usnesenListControl.ListView.Items.Count > 0)
                {
                    // The list is ordered by position, so the last item holds the highest one. An
                    // empty list gives position 1.
                    position = ((UsneseniModelDatatable)this._usnesenListControl.ListView.Items[this._usnesenListControl.ListView.Items.Count - 1]).GetUsneseni().position + 1;
                }
                // Both item ids are copied from the point, so the new row matches the filter in
                // UpdateUsneseniList.
                usneseni = new Usneseni
                {
                    id_shromazdeni_program_point = this.ProgramPoint.id,
                    id_local_shromazdeni_program_point = this.ProgramPoint.id_local,
                    position = position
                };
            }

            // The using block disposes the dialog once ShowForm returns.
            using (UsneseniForm usneseniForm = new UsneseniForm(
                        usneseni
                        ))
            {
                Program.ShowForm(this._shromazdeniForm, usneseniForm, false);
            }
        }

        public void Print()
        {
            Pdf pdf = new Pdf();
            // The document is built from the item's name and its stored HTML text, not from what
            // the viewer currently shows.
            pdf.AddPagesFromHtml(this.ProgramPoint.name, this.ProgramPoint.text, false);

            MemoryStream stream = new MemoryStream();
            // The PDF is rendered into memory and sent to the chosen printer as raw data.
            pdf.Document.Save(stream);

            PrintDialog printDialog = new PrintDialog
            {
                AllowPrintToFile = true,
                AllowSomePages = false
            };
            // The page range is always the whole generated document; AllowSomePages is off.
            printDialog.PrinterSettings.MinimumPage = 1;
            printDialog.PrinterSettings.MaximumPage = pdf.Document.PageCount;
            printDialog.PrinterSettings.FromPage = 1;
            printDialog.PrinterSettings.ToPage = pdf.Document.PageCount;
            // Preselects the configured printer. The user can still pick another one in the
            // dialog.
            printDialog.PrinterSettings.PrinterName = ShromazdeniForm.PrinterEnabledName;

            if (printDialog.ShowDialog() == DialogResult.OK)
            {
                // Runs only when the dialog returns OK, and sends the data to the printer chosen
                // there. Cancelling prints nothing.
                new RawPrint.Printer().PrintRawStream(printDialog.PrinterSettings.PrinterName, stream, "BodProgramu.pdf", false);
            }
        }

        private void ResizeBodHeadline()
        {
        }

        private void bodHeadline_TextChanged(object sender, EventArgs e)
        {
            this.ResizeBodHeadline();
        }

        #endregion

        private void bodHeadline_Leave(object sender, EventArgs e)
        {
        }

        private void addProgramPointPictureBox_Click(object sender, EventArgs e)
        {

        }

        private void deleteProgramPointPictureBox_Click(object sender, EventArgs e)
        {
            if (Program.ShromazdeniForm.IsShromazdeniExpired())
            {
                return;
            }

            // Only Yes deletes anything. The item's name is shown in the question.
            if (MetroMessageBox.Show(this, "", "Opravdu chcete smazat bod programu '" + ProgramPoint.name + "'?", MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.Yes)
            {

                // Selects this item's resolutions by both its server id and its local id.
                var usneseniList = Program.DatabaseConnection.Table<Usneseni>().Where(u =>
                    u.id_local_shromazdeni_program_point == this.ProgramPoint.id_local
                    && u.id_shromazdeni_program_point == this.ProgramPoint.id
                );
                // The query is materialised into a list before the loop deletes any votes.
                foreach (Usneseni u in usneseniList.ToList())
                {
                    // Removes the votes whose local and server ids both equal those of each
                    // resolution. This runs before the resolutions and then the agenda item are
                    // deleted.
                    Program.DatabaseConnection.Table<Hlasovani>().Delete(h =>
                        u.id_local == h.id_usneseni_local
                        && u.id == h.id_usneseni
                    );
                }
                // Resolutions go before the item itself, and their votes have already been removed
                // above.
                usneseniList.Delete();

                this.ProgramPoint.Delete();

                this._shromazdeniForm.RegenerateLeftMenu(false);

                // The item no longer exists, so the form switches away to ShowPrezencka.
                this._shromazdeniForm.ShowPrezencka();
            }
        }

        private void _editNamePictureBox_Click(object sender, EventArgs e)
        {
            if (Program.ShromazdeniForm.IsShromazdeniExpired())
            {
                return;
            }

            // The prompt is prefilled with the current name and HTML, and it returns both edited
            // values together.
            PromptResponse result = Prompt.ShowDialog("Zadejte název bodu programu:", "Upravit bod programu", "Text bodu programu:", ProgramPoint.name, ProgramPoint.text);

            // A cancelled prompt leaves the point, the database and the view unchanged.
            if (result.Ok)
            {
                ProgramPoint.name = result.Text;
                ProgramPoint.text = result.Html;

                // The text pane is updated directly, because it is not reloaded from ProgramPoint
                // after the save.
                _text1.Html = result.Html;
                
                Program.DatabaseConnection.Update(ProgramPoint);
                // The title is refitted because the new name may need a smaller font.
                this.refreshProgramPointName();

                // This handler passes true, whereas the resolution handlers pass false.
                this._shromazdeniForm.RegenerateLeftMenu(true);

                // Announced only after the database write, as in _text1Save.
                SocketClient.StateChanged();
            }
        }

        private void _bodProgramuName_Click(object sender, EventArgs e)
        {
            // Clicking the title behaves the same as clicking the pencil icon.
            this._editNamePictureBox_Click(sender, e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out three columns (fill, 20 px spacer, 400 px attachments). The header sits at the
        /// top left, the text below it, the resolution list further down, and the attachment tiles
        /// in panel4 on the right. The constructor's column hiding and the widths used in
        /// BodProgramu_Resize depend on this column order.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayout = new System.Windows.Forms.TableLayoutPanel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.metroTile2 = new MetroFramework.Controls.MetroTile();
            this.panelDatatable = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tableLayoutProgramPointHead = new System.Windows.Forms.TableLayoutPanel();
            this.addProgramPointPictureBox = new System.Windows.Forms.PictureBox();
            this.deleteProgramPointPictureBox = new System.Windows.Forms.PictureBox();
            this._editNamePictureBox = new System.Windows.Forms.PictureBox();
            this._bodProgramuName = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.metroTile1 = new MetroFramework.Controls.MetroTile();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.textPanel = new MetroFramework.Controls.MetroPanel();
            this._text1 = new WysiwygControl();
            this.tooltip = new MetroFramework.Components.MetroToolTip();
            this.tableLayout.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tableLayoutProgramPointHead.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.addProgramPointPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deleteProgramPointPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._editNamePictureBox)).BeginInit();
            this.panel2.SuspendLayout();
            this.textPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayout
            // 
            this.tableLayout.ColumnCount = 3;
            this.tableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 400F));
            this.tableLayout.Controls.Add(this.panel4, 2, 1);
            this.tableLayout.Controls.Add(this.metroTile2, 1, 0);
            this.tableLayout.Controls.Add(this.panelDatatable, 0, 3);
            this.tableLayout.Controls.Add(this.panel1, 0, 0);
            this.tableLayout.Controls.Add(this.panel2, 2, 0);
            this.tableLayout.Controls.Add(this.tableLayoutPanel2, 2, 3);
            this.tableLayout.Controls.Add(this.textPanel, 0, 1);
            this.tableLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayout.Location = new System.Drawing.Point(0, 0);
            this.tableLayout.Name = "tableLayout";
            this.tableLayout.RowCount = 4;
            this.tableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayout.Size = new System.Drawing.Size(1077, 615);
            this.tableLayout.TabIndex = 0;
            // 
            // panel4
            // 
            this.panel4.AutoScroll = true;
            this.panel4.AutoSize = true;
            this.panel4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel4.BackColor = System.Drawing.Color.White;
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(677, 65);
            this.panel4.Margin = new System.Windows.Forms.Padding(0);
            this.panel4.Name = "panel4";
            this.tableLayout.SetRowSpan(this.panel4, 4);
            this.panel4.Size = new System.Drawing.Size(400, 550);
            this.panel4.TabIndex = 16;
            // 
            // metroTile2
            // 
            this.metroTile2.ActiveControl = null;
            this.metroTile2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroTile2.Location = new System.Drawing.Point(657, 0);
            this.metroTile2.Margin = new System.Windows.Forms.Padding(0);
            this.metroTile2.MaximumSize = new System.Drawing.Size(0, 97);
            this.metroTile2.Name = "metroTile2";
            this.tableLayout.SetRowSpan(this.metroTile2, 2);
            this.metroTile2.Size = new System.Drawing.Size(20, 97);
            this.metroTile2.TabIndex = 12;
            this.metroTile2.UseSelectable = true;
            // 
            // panelDatatable
            // 
            this.panelDatatable.BackColor = System.Drawing.Color.Transparent;
            this.panelDatatable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDatatable.Location = new System.Drawing.Point(0, 337);
            this.panelDatatable.Margin = new System.Windows.Forms.Padding(0);
            this.panelDatatable.Name = "panelDatatable";
            this.tableLayout.SetRowSpan(this.panelDatatable, 2);
            this.panelDatatable.Size = new System.Drawing.Size(657, 278);
            this.panelDatatable.TabIndex = 9;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(92, 119, 255);
            this.panel1.Controls.Add(this.tableLayoutProgramPointHead);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(657, 65);
            this.panel1.TabIndex = 13;
            // 
            // tableLayoutProgramPointHead
            // 
            this.tableLayoutProgramPointHead.BackColor = System.Drawing.Color.FromArgb(235, 235, 238);
            this.tableLayoutProgramPointHead.ColumnCount = 4;
            this.tableLayoutProgramPointHead.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutProgramPointHead.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tableLayoutProgramPointHead.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tableLayoutProgramPointHead.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tableLayoutProgramPointHead.Controls.Add(this.addProgramPointPictureBox, 3, 0);
            this.tableLayoutProgramPointHead.Controls.Add(this.deleteProgramPointPictureBox, 2, 0);
            this.tableLayoutProgramPointHead.Controls.Add(this._editNamePictureBox, 1, 0);
            this.tableLayoutProgramPointHead.Controls.Add(this._bodProgramuName, 0, 0);
            this.tableLayoutProgramPointHead.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutProgramPointHead.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutProgramPointHead.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutProgramPointHead.Name = "tableLayoutProgramPointHead";
            this.tableLayoutProgramPointHead.RowCount = 1;
            this.tableLayoutProgramPointHead.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutProgramPointHead.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tableLayoutProgramPointHead.Size = new System.Drawing.Size(657, 65);
            this.tableLayoutProgramPointHead.TabIndex = 12;
            // 
            // addProgramPointPictureBox
            // 
            this.addProgramPointPictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.addProgramPointPictureBox.Image = global::Shromazdeni.Properties.Resources.plus_circle;
            this.addProgramPointPictureBox.Location = new System.Drawing.Point(602, 10);
            this.addProgramPointPictureBox.Margin = new System.Windows.Forms.Padding(10);
            this.addProgramPointPictureBox.Name = "addProgramPointPictureBox";
            this.addProgramPointPictureBox.Size = new System.Drawing.Size(45, 45);
            this.addProgramPointPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.addProgramPointPictureBox.TabIndex = 12;
            this.addProgramPointPictureBox.TabStop = false;
            this.addProgramPointPictureBox.Click += new System.EventHandler(this.addProgramPointPictureBox_Click);
            // 
            // deleteProgramPointPictureBox
            // 
            this.deleteProgramPointPictureBox.BackColor = System.Drawing.Color.Transparent;
            this.deleteProgramPointPictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.deleteProgramPointPictureBox.Image = global::Shromazdeni.Properties.Resources.bin;
            this.deleteProgramPointPictureBox.Location = new System.Drawing.Point(537, 10);
            this.deleteProgramPointPictureBox.Margin = new System.Windows.Forms.Padding(10);
            this.deleteProgramPointPictureBox.Name = "deleteProgramPointPictureBox";
            this.deleteProgramPointPictureBox.Size = new System.Drawing.Size(45, 45);
            this.deleteProgramPointPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.deleteProgramPointPictureBox.TabIndex = 13;
            this.deleteProgramPointPictureBox.TabStop = false;
            this.deleteProgramPointPictureBox.Click += new System.EventHandler(this.deleteProgramPointPictureBox_Click);
            // 
            // _editNamePictureBox
            // 
            this._editNamePictureBox.BackColor = System.Drawing.Color.Transparent;
            this._editNamePictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this._editNamePictureBox.Image = global::Shromazdeni.Properties.Resources.pencil;
            this._editNamePictureBox.Location = new System.Drawing.Point(472, 10);
            this._editNamePictureBox.Margin = new System.Windows.Forms.Padding(10);
            this._editNamePictureBox.Name = "_editNamePictureBox";
            this._editNamePictureBox.Size = new System.Drawing.Size(45, 45);
            this._editNamePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this._editNamePictureBox.TabIndex = 18;
            this._editNamePictureBox.TabStop = false;
            this._editNamePictureBox.Click += new System.EventHandler(this._editNamePictureBox_Click);
            // 
            // _bodProgramuName
            // 
            this._bodProgramuName.AutoSize = true;
            this._bodProgramuName.BackColor = System.Drawing.Color.Transparent;
            this._bodProgramuName.Cursor = System.Windows.Forms.Cursors.Hand;
            this._bodProgramuName.Dock = System.Windows.Forms.DockStyle.Fill;
            this._bodProgramuName.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this._bodProgramuName.Location = new System.Drawing.Point(5, 5);
            this._bodProgramuName.Margin = new System.Windows.Forms.Padding(5);
            this._bodProgramuName.Name = "_bodProgramuName";
            this._bodProgramuName.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this._bodProgramuName.Size = new System.Drawing.Size(452, 55);
            this._bodProgramuName.TabIndex = 19;
            this._bodProgramuName.Text = "Bod Programu";
            this._bodProgramuName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._bodProgramuName.Click += new System.EventHandler(this._bodProgramuName_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(92, 119, 255);
            this.panel2.Controls.Add(this.metroTile1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(677, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(400, 65);
            this.panel2.TabIndex = 15;
            // 
            // metroTile1
            // 
            this.metroTile1.ActiveControl = null;
            this.metroTile1.BackColor = System.Drawing.Color.FromArgb(235, 235, 238);
            this.metroTile1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroTile1.Enabled = false;
            this.metroTile1.Location = new System.Drawing.Point(0, 0);
            this.metroTile1.Margin = new System.Windows.Forms.Padding(0);
            this.metroTile1.Name = "metroTile1";
            this.metroTile1.Size = new System.Drawing.Size(400, 65);
            this.metroTile1.TabIndex = 15;
            this.metroTile1.Text = " Přílohy";
            this.metroTile1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroTile1.TileTextFontSize = (MetroFramework.MetroTileTextSize)3;
            this.metroTile1.UseCustomBackColor = true;
            this.metroTile1.UseCustomForeColor = true;
            this.metroTile1.UseSelectable = true;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(657, 594);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(20, 21);
            this.tableLayoutPanel2.TabIndex = 18;
            // 
            // textPanel
            // 
            this.textPanel.BackColor = System.Drawing.Color.White;
            this.textPanel.Controls.Add(this._text1);
            this.textPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textPanel.HorizontalScrollbarBarColor = true;
            this.textPanel.HorizontalScrollbarHighlightOnWheel = false;
            this.textPanel.HorizontalScrollbarSize = 10;
            this.textPanel.Location = new System.Drawing.Point(0, 65);
            this.textPanel.Margin = new System.Windows.Forms.Padding(0);
            this.textPanel.Name = "textPanel";
            this.textPanel.Size = new System.Drawing.Size(657, 257);
            this.textPanel.TabIndex = 7;
            this.textPanel.UseCustomBackColor = true;
            this.textPanel.VerticalScrollbarBarColor = true;
            this.textPanel.VerticalScrollbarHighlightOnWheel = false;
            this.textPanel.VerticalScrollbarSize = 10;
            // 
            // _text1
            // 
            this._text1.Dock = System.Windows.Forms.DockStyle.Fill;
            this._text1.Html = "\n";
            this._text1.Location = new System.Drawing.Point(0, 0);
            this._text1.Name = "_text1";
            this._text1.SaveHandler = null;
            this._text1.Size = new System.Drawing.Size(657, 257);
            this._text1.TabIndex = 2;
            // 
            // tooltip
            // 
            this.tooltip.BackColor = System.Drawing.Color.Silver;
            this.tooltip.ForeColor = System.Drawing.Color.Black;
            this.tooltip.Style = MetroFramework.MetroColorStyle.Blue;
            this.tooltip.StyleManager = null;
            this.tooltip.Theme = MetroFramework.MetroThemeStyle.Light;
            // 
            // BodProgramu
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.tableLayout);
            this.Name = "BodProgramu";
            this.Size = new System.Drawing.Size(1077, 615);
            this.UseCustomBackColor = true;
            this.Resize += new System.EventHandler(this.BodProgramu_Resize);
            this.tableLayout.ResumeLayout(false);
            this.tableLayout.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.tableLayoutProgramPointHead.ResumeLayout(false);
            this.tableLayoutProgramPointHead.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.addProgramPointPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deleteProgramPointPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._editNamePictureBox)).EndInit();
            this.panel2.ResumeLayout(false);
            this.textPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
