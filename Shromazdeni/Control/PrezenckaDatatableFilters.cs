/*
 * Turns a row of six filter text boxes, a checkbox and a clear-filters button into notifications
 * for the host. The host sets the two public delegate fields. Every key release in a box and every
 * checkbox change is forwarded to KeyUpHandler with the original sender and arguments. Clicking
 * the clear icon, label or their panel goes through ResetFilters, which empties the boxes and then
 * raises both delegates.
 */
using System;
using System.Windows.Forms;

namespace Shromazdeni.Control
{
    public partial class PrezenckaDatatableFilters : UserControl
    {
        /// <summary>
        /// Left null, changes are ignored. Handlers get KeyEventArgs only for key releases, and
        /// plain EventArgs for checkbox changes and resets.
        /// </summary>
        public EventHandler KeyUpHandler;
        public EventHandler ResetFiltersHandler;

        public PrezenckaDatatableFilters()
        {
            InitializeComponent();

            zpusobVyuzitiBytuTextBox.KeyUp += FilterTextBox_KeyUp;
            filterCisloBytuTextBox.KeyUp += FilterTextBox_KeyUp;
            filterVlastniciTextBox.KeyUp += FilterTextBox_KeyUp;
            filterZastupitelTextBox.KeyUp += FilterTextBox_KeyUp;
            filterZpusobHlasovaniTextBox.KeyUp += FilterTextBox_KeyUp;
            filterCisloPopisneTextBox.KeyUp += FilterTextBox_KeyUp;
            this.OnlyNepritomniCheckbox.CheckedChanged += OnlyNepritomniCheckbox_CheckedChanged;
        }

        public MyTextBox FilterCisloBytuTextBox => filterCisloBytuTextBox;

        public MyTextBox FilterVlastniciTextBox => filterVlastniciTextBox;

        public MyTextBox FilterZpusobVyuzitiBytuTextBox => zpusobVyuzitiBytuTextBox;

        public MyTextBox FilterZastupitelTextBox => filterZastupitelTextBox;

        public MyTextBox FilterZpusobHlasovaniTextBox => filterZpusobHlasovaniTextBox;

        public MyTextBox FilterCisloPopisneTextBox => filterCisloPopisneTextBox;

        public MetroFramework.Controls.MetroCheckBox OnlyNepritomniCheckbox => onlyNepritomniCheckbox;

        private void FilterTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            if (KeyUpHandler != null)
            {
                KeyUpHandler(sender, e);
            }
        }

        private void OnlyNepritomniCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            if (KeyUpHandler != null)
            {
                KeyUpHandler(sender, e);
            }
        }

        /// <summary>
        /// Column i of the filter row takes the exact pixel width of list column i. For example, a
        /// 120 px list column fixes filter column i at 120 px instead of 12.5 % of the row. Styles
        /// past columns.Count stay percentage-based and share the leftover width.
        /// </summary>
        internal void SetColumnsWidth(ListView.ColumnHeaderCollection columns)
        {
			for (int i = 0; i < columns.Count; i++)
			{
			    this.tablePanel.ColumnStyles[i].Width = columns[i].Width;
			    this.tablePanel.ColumnStyles[i].SizeType = SizeType.Absolute;
			}
		}

		/// <summary>
		/// The rounded corners of both grey panels are reapplied with radius 4 on every repaint of
		/// the row.
		/// </summary>
		private void tablePanel_Paint(object sender, PaintEventArgs e)
		{
		    MainForm.RoundedBorders(this.onlyNepritomniPanel, 4, true);
		    MainForm.RoundedBorders(this.resetFiltestableLayout, 4, true);
		}

		/// <summary>
		/// Only the six text boxes are cleared; the checkbox keeps its state. The texts are emptied
		/// before either handler runs, so both see empty filters.
		/// </summary>
		public void ResetFilters(object sender, EventArgs e)
		{
			this.filterCisloBytuTextBox.Text = this.filterCisloPopisneTextBox.Text = this.filterVlastniciTextBox.Text = this.filterZastupitelTextBox.Text = this.filterZpusobHlasovaniTextBox.Text = this.zpusobVyuzitiBytuTextBox.Text = string.Empty;

			if (ResetFiltersHandler != null)
			{
				ResetFiltersHandler(sender, e);
			}

			if (KeyUpHandler != null)
			{
				KeyUpHandler(sender, e);
			}
		}

		private void clearFiltersLabel_Click(object sender, EventArgs e)
		{
			ResetFilters(sender, e);
		}

		private void pictureBox1_Click(object sender, EventArgs e)
		{
			ResetFilters(sender, e);
		}

		private void resetFiltestableLayout_Click(object sender, EventArgs e)
		{
			ResetFilters(sender, e);
		}
	}
}
