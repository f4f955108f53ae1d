/*
 * Shows a list whose rows each offer three buttons, and turns a click on one of them into a call
 * to ButtonClickHander carrying the row's Tag and the chosen EnumHlasovani. The constructor may
 * drop one column and hooks Loaded and SizeChanged. On load, column 3 gets a fixed width when the
 * second flag is off, and each resize stretches column 2 into the width left over. Search boxes
 * and sort arrows add themselves to the two dictionaries as they load. Header clicks and key
 * releases then use those dictionaries to sort, show one arrow and refresh the collection's
 * default view.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.ComponentModel;

namespace WPF_WYSIWYG_HTML_Editor.XAML
{
    public partial class HlasovaniList : UserControl
    {
        /// <summary>
        /// Receives every vote button click. The sender is the clicked button's Tag and the args'
        /// Source holds the EnumHlasovani value, so a subscriber reads the choice from e.Source.
        /// While the field is null, clicks do nothing.
        /// </summary>
        public EventHandler ButtonClickHander = null;
        private GridViewColumnHeader _firstSortColumn;
        private bool _enableZastupitele;

        public HlasovaniList(bool skrytZpusobHlasovani, bool enableZastupitele)
        {
            InitializeComponent();
            // The column is removed before Loaded and SizeChanged run, so their fixed indexes 3
            // and 2, both below 5, still point at the same columns.
            if (skrytZpusobHlasovani)
            {
                var gridView = ListView.View as GridView;
                if (gridView != null)
                    gridView.Columns.RemoveAt(5);
            }
            _enableZastupitele = enableZastupitele;
            this.SizeChanged += new System.Windows.SizeChangedEventHandler(this.HlasovaniList_SizeChanged);
            this.Loaded += new System.Windows.RoutedEventHandler(this.HlasovaniList_Loaded);
        }

        private void HlasovaniList_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_enableZastupitele)
            {
                var gridView = HlasovaniListView.View as GridView;
                if (gridView != null)
                {
                    var source = System.Windows.PresentationSource.FromVisual(this);
                    // Multiplies by the horizontal device scale from TransformToDevice, so the
                    // width grows with DPI: at 144 DPI M11 is 1.5 and the column gets 157.5.
                    gridView.Columns[3].Width = 105.0 * source.CompositionTarget.TransformToDevice.M11;
                }
            }
        }

        /// <summary>
        /// Fills the space the other columns leave, using column index 2, with a floor of 20 units.
        /// For a 500-unit control with the other columns summing 300, it gets 500-300-5 = 195.
        /// </summary>
        private void HlasovaniList_SizeChanged(object sender, System.Windows.SizeChangedEventArgs e)
        {
            if (HlasovaniListView != null)
            {
                var gridView = HlasovaniListView.View as GridView;
                if (gridView != null)
                {
                    int lastColumnIndex = 2;
                    double width = 0;
                    for (int i = 0; i < gridView.Columns.Count; i++)
                        if (i != lastColumnIndex)
                            width += gridView.Columns[i].ActualWidth;
                    width = this.ActualWidth - width - 5;
                    if (width < 20)
                        width = 20;
                    gridView.Columns[lastColumnIndex].Width = width;
                }
            }
        }

        public ListView ListView
        {
            get { return HlasovaniListView; }
        }

        /// <summary>
        /// The filter goes on the collection's default view, which WPF shares with every control
        /// bound to the same collection; RefreshItems re-runs it.
        /// </summary>
        public void SetFilter(Predicate<object> filter)
        {
            CollectionViewSource.GetDefaultView(HlasovaniListView.ItemsSource).Filter = filter;
        }

        public void RefreshItems()
        {
            CollectionViewSource.GetDefaultView(HlasovaniListView.ItemsSource).Refresh();
        }


        private void zdrzet_se_Click(object sender, RoutedEventArgs e)
        {
            Button button = sender as Button;
            // Overwrites the routed Source with the vote value; the Pro and Proti handlers below
            // do the same with their own values.
            e.Source = EnumHlasovani.Zdrzet;
            if(ButtonClickHander != null)
                ButtonClickHander(button.Tag, e);
        }

        private void pro_Click(object sender, RoutedEventArgs e)
        {
            Button button = sender as Button;
            e.Source = EnumHlasovani.Pro;
            if (ButtonClickHander != null)
                ButtonClickHander(button.Tag, e);
        }

        private void proti_Click(object sender, RoutedEventArgs e)
        {
            Button button = sender as Button;
            e.Source = EnumHlasovani.Proti;
            if (ButtonClickHander != null)
                ButtonClickHander(button.Tag, e);
        }

        private GridViewColumnHeader listViewSortCol = null;
        private System.ComponentModel.ListSortDirection directionSort = System.ComponentModel.ListSortDirection.Ascending;

        public Dictionary<string, TextBox> SearchTextBoxes = new Dictionary<string, TextBox>();
        public Dictionary<string, System.Windows.Shapes.Path> SortArrows = new Dictionary<string, System.Windows.Shapes.Path>();

        /// <summary>
        /// Clicking the current sort column while it is ascending makes it descending; every other
        /// case sorts ascending. Trace: the first click on a column gives ascending, a second
        /// descending, a third ascending again, and a click on another column starts ascending.
        /// </summary>
        private void GridViewColumnHeader_Click(object sender, RoutedEventArgs e)
        {
            GridViewColumnHeader column = (sender as GridViewColumnHeader);
            string sortBy = column.Tag.ToString();
            if (listViewSortCol != null)
            {
                HlasovaniListView.Items.SortDescriptions.Clear();
            }
            ListSortDirection newDir = ListSortDirection.Ascending;
            if ((listViewSortCol == column) && (directionSort == newDir))
                newDir = ListSortDirection.Descending;
            directionSort = newDir;

            listViewSortCol = column;
            HlasovaniListView.Items.SortDescriptions.Add(new SortDescription(sortBy, newDir));

            // Arrow names are the Tag plus a direction, e.g. Tag Cislo sorted ascending looks up
            // Cislo_up. All arrows are hidden first, so a missing name leaves none shown.
            string arrowFieldName = sortBy + "_" + ((directionSort == ListSortDirection.Ascending) ? "up" : "down");
            foreach (var item in SortArrows.Values)
                item.Visibility = Visibility.Hidden;
            if (SortArrows.ContainsKey(arrowFieldName))
                SortArrows[arrowFieldName].Visibility = Visibility.Visible;

        }

        private void TextBox_KeyUp(object sender, KeyEventArgs e)
        {
            RefreshItems();
        }

        public void ClearSearchTextBox()
        {
            foreach (var item in SearchTextBoxes)
                item.Value.Text = "";
            // The handler ignores its arguments, so the nulls just trigger one refresh after all
            // boxes are emptied.
            TextBox_KeyUp(null, null);
        }

        private void SearchTextBox_Loaded(object sender, RoutedEventArgs e)
        {
            TextBox box = (TextBox)sender;
            // Loaded can fire again when the control is reattached. The check keeps the first box
            // for each name and stops Add from throwing on a duplicate key.
            if (!SearchTextBoxes.ContainsKey(box.Name))
                SearchTextBoxes.Add(box.Name, box);
        }

        private void HeaderArrow_Loaded(object sender, RoutedEventArgs e)
        {
            var path = (System.Windows.Shapes.Path)sender;
            if (!SortArrows.ContainsKey(path.Name))
                SortArrows.Add(path.Name, path);
        }

        private void ButtonRemoveFilters_Click(object sender, RoutedEventArgs e)
        {
            this.ClearSearchTextBox();
            e.Handled = true;
        }

        private void GridViewColumnHeaderCislo_Loaded(object sender, RoutedEventArgs e)
        {
            _firstSortColumn = (GridViewColumnHeader)sender;
            // Loading again (the list reattached) sorts ascending again, not as a second click.
            directionSort = ListSortDirection.Descending;
            GridViewColumnHeader_Click(_firstSortColumn, e);
        }
    }

    /// <summary>
    /// The three vote handlers put one of these in e.Source, and the int backing lets a subscriber
    /// cast it to a number.
    /// </summary>
    public enum EnumHlasovani : int
    {
        Proti = 0,
        Pro = 1,
        Zdrzet = 2
    }
}
