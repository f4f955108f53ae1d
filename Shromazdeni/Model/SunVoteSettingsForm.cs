/*
 * Edits SunVoteClient's static connection settings: TCP/IP or USB, base IDs and, for TCP/IP, base
 * IPs. Load copies the statics into the fields; submit writes them back, enables SunVoteClient,
 * asks the owning ShromazdeniForm to connect, then closes.
 */
using Shromazdeni.Control;
using Shromazdeni.Model;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Shromazdeni.Model
{
    public partial class SunVoteSettingsForm : MetroFramework.Forms.MetroForm
    {
        private ShromazdeniForm _shromazdeniForm;
        public bool Changed = false;

        public SunVoteSettingsForm(ShromazdeniForm shromazdeniForm)
        {
            _shromazdeniForm = shromazdeniForm;
            InitializeComponent();
            // Item order defines the indices stored in ZPUSOB_PRIPOJENI: 0 is TCP/IP, 1 is USB.
            zpusobPripojeni.Items.Clear();
            zpusobPripojeni.Items.AddRange(new string[]{ "TCP/IP", "USB" });

            // Hooked up in the constructor, before Load assigns SelectedIndex, so that assignment
            // can toggle the IP fields.
            zpusobPripojeni.SelectedIndexChanged += ZpusobPripojeni_SelectedIndexChanged;
            MainForm.RoundedBorders(submitButton, 4, false);
        }

        private void ZpusobPripojeni_SelectedIndexChanged(object sender, EventArgs e)
        {
            // IP fields apply only to TCP/IP at index 0; USB or no selection hides them.
            bool visible = zpusobPripojeni.SelectedIndex == 0;
            baseIpsTextBox.Visible = visible;
            baseIpsLabel.Visible = visible;
        }

        private void SunVoteSettingsForm_Load(object sender, EventArgs e)
        {
            zpusobPripojeni.SelectedIndex = SunVoteClient.ZPUSOB_PRIPOJENI;
            baseIdsTextBox.Text = SunVoteClient.BASE_IDS;
            baseIpsTextBox.Text = SunVoteClient.BASE_IPS;
        }

        private void submitButton_Click(object sender, EventArgs e)
        {
            SunVoteClient.ZPUSOB_PRIPOJENI = zpusobPripojeni.SelectedIndex;
            SunVoteClient.BASE_IDS = baseIdsTextBox.Text;
            SunVoteClient.BASE_IPS = baseIpsTextBox.Text;
            SunVoteClient.Enabled = true;
            _shromazdeniForm.ConnectToSunVote();
            this.Close();
        }
    }
}
