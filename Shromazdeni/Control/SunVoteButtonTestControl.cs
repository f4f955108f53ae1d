/*
 * A tile that shows a keypad number and the key last reported for it, coloured by state. The
 * constructor builds a text listing the given unit models and shows it in a message box when the
 * tile is clicked. SetButtonStatus can be called from another thread: it moves onto the UI thread
 * and passes the key to SetState, which picks the colours from _backColors.
 */
using Shromazdeni.Model;
using Shromazdeni.Model.Database;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Shromazdeni.Control
{
    public class SunVoteButtonTestControl : UserControl
    {
        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private MetroFramework.Controls.MetroLabel buttonPressedLabel;
        private Label buttonIdLabel;
        private Panel mainPanel;

        /// <summary>
        /// Maps a state name or key letter to a colour. SetState colours the key label only for
        /// names found here, and SetLastClicked reads the "Disable" entry.
        /// </summary>
        private Dictionary<string, Color> _backColors = new Dictionary<string, Color>
        {
            { "Disable", Color.Gray },
            { "Waiting", Color.SkyBlue},
            { "A", Color.FromArgb(0,166,90) },
            { "B", Color.FromArgb(255,110,64) },
            { "C", Color.FromArgb(254,192,7) },
            { "D", Color.Brown },
            { "E", Color.Blue }
        };

        public SunVoteButtonTestControl(int buttonId, List<PrezenckaModelDatatable> prezenckaModels)
        {
            InitializeComponent();

            buttonIdLabel.Text = buttonId.ToString();

            // The text is built once and captured by the click handler, so later changes to the
            // list or its models are not shown. An empty list gives an empty text.
            string message = string.Empty;
            foreach (PrezenckaModelDatatable model in prezenckaModels)
            {
                if (message != string.Empty)
                {
                    message += Environment.NewLine;
                }

                message += (model.cp + " / " + model.cislo + " | " + model.zastupitel);
                foreach (ShromazdeniPrezence prezence in model.Prezence)
                {
                    // For a model with two presence records whose prichod values are 1 and 0, the
                    // line reads "cp / cislo | zastupitel | first created - second created".
                    message += (prezence.prichod == 1 ? " | " + prezence.created.ToString() : " - " + prezence.created.ToString());
                }
            }

            EventHandler eventHandler = (object sender, EventArgs data) =>
            {
                MetroFramework.MetroMessageBox.Show(this, message, "Bytové jednotky",
                    MessageBoxButtons.OK, MessageBoxIcon.Question);
            };

            // The same handler goes on the panel and on both labels, because the labels fill the
            // panel and would otherwise take most of the clicks.
            mainPanel.Click += eventHandler;
            buttonPressedLabel.Click += eventHandler;
            buttonIdLabel.Click += eventHandler;

            SetState("Disable");
        }

        /// <summary>
        /// "Disable" clears the key text and turns the outer panel gray, and "Waiting" clears the
        /// text and turns the panel sky blue. A key letter found in the map changes only the key
        /// label's colour. An unknown value changes no colour.
        /// </summary>
        public void SetState(string state = "Disable")
        {
            if (state == "Disable")
            {
                buttonPressedLabel.Text = "";
                SetLastClicked(false);
            }
            else if (state == "Waiting")
            {
                buttonPressedLabel.Text = "";
                mainPanel.BackColor = _backColors[state];
            }

            if (_backColors.ContainsKey(state))
            {
                buttonPressedLabel.BackColor = _backColors[state];
            }
        }

        public void SetLastClicked(bool clicked)
        {
            // The black frame marks the tile that was clicked last. Otherwise the frame uses the
            // "Disable" gray.
            mainPanel.BackColor = (clicked) ? Color.Black : _backColors["Disable"];
        }

        public void SetButtonStatus(SunVoteChoiceKeyStatus status)
        {
            // Invoke blocks until the UI thread has run the update. The control's window handle
            // must already exist.
            Invoke(new MethodInvoker(() =>
            {
                buttonPressedLabel.Text = status.KeyValue;
                // The text is set before SetState, so a key letter stays visible, but "Disable"
                // and "Waiting" clear it again.
                SetState(status.KeyValue);
            }));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            tableLayoutPanel1 = new TableLayoutPanel();
            buttonPressedLabel = new MetroFramework.Controls.MetroLabel();
            buttonIdLabel = new Label();
            mainPanel = new Panel();
            tableLayoutPanel1.SuspendLayout();
            mainPanel.SuspendLayout();
            SuspendLayout();

            tableLayoutPanel1.BackColor = Color.Transparent;
            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 70F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            tableLayoutPanel1.Controls.Add(buttonPressedLabel, 1, 0);
            tableLayoutPanel1.Controls.Add(buttonIdLabel, 0, 0);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(5, 5);
            tableLayoutPanel1.Margin = new Padding(0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 1;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 110F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 110F));
            tableLayoutPanel1.Size = new Size(140, 110);
            tableLayoutPanel1.TabIndex = 0;

            buttonPressedLabel.AutoSize = true;
            buttonPressedLabel.BackColor = Color.Transparent;
            buttonPressedLabel.Dock = DockStyle.Fill;
            buttonPressedLabel.FontSize = MetroFramework.MetroLabelSize.Tall;
            buttonPressedLabel.ForeColor = Color.White;
            buttonPressedLabel.Location = new Point(98, 0);
            buttonPressedLabel.Margin = new Padding(0);
            buttonPressedLabel.Name = "buttonPressedLabel";
            buttonPressedLabel.Size = new Size(42, 110);
            buttonPressedLabel.TabIndex = 1;
            buttonPressedLabel.Text = "A";
            buttonPressedLabel.TextAlign = ContentAlignment.MiddleCenter;
            buttonPressedLabel.UseCustomBackColor = true;
            buttonPressedLabel.UseCustomForeColor = true;

            buttonIdLabel.AutoSize = true;
            buttonIdLabel.BackColor = Color.White;
            buttonIdLabel.Dock = DockStyle.Fill;
            buttonIdLabel.Font = new Font("Microsoft Sans Serif", 15F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            buttonIdLabel.ForeColor = Color.Black;
            buttonIdLabel.Location = new Point(0, 0);
            buttonIdLabel.Margin = new Padding(0);
            buttonIdLabel.Name = "buttonIdLabel";
            buttonIdLabel.Size = new Size(98, 110);
            buttonIdLabel.TabIndex = 4;
            buttonIdLabel.Text = "999";
            buttonIdLabel.TextAlign = ContentAlignment.MiddleCenter;

            mainPanel.BackColor = SystemColors.ActiveCaption;
            mainPanel.Controls.Add(tableLayoutPanel1);
            mainPanel.Dock = DockStyle.Fill;
            mainPanel.Location = new Point(0, 0);
            mainPanel.Name = "mainPanel";
            mainPanel.Padding = new Padding(5);
            mainPanel.Size = new Size(150, 120);
            mainPanel.TabIndex = 1;

            AutoScaleMode = AutoScaleMode.None;
            BackColor = SystemColors.ActiveCaption;
            Controls.Add(mainPanel);
            Name = "SunVoteButtonTestControl";
            Size = new Size(150, 120);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            mainPanel.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
