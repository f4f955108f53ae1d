/*
 * Shows a sortable, filterable list whose row Border and two row buttons pass clicks to public
 * handlers, each given the clicked element's Tag as sender. The constructor may drop column 6 and
 * hooks Loaded and SizeChanged. On load, the last column gets a fixed width when the second flag
 * is off, and each resize stretches column 4 into the width left over. Search boxes and arrows
 * register themselves on load, header clicks sort and show one arrow, and each refresh re-applies
 * the default view's filter and sort and then fires AfterRefreshHandler. A checkbox sets
 * SkrytPritomne before refreshing, so a filter that reads that field sees the new value.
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
    public partial class PrezenckaList : UserControl
    {
        /// <summary>
        /// These handlers get the Tag of the clicked Border or Button as sender, plus the original
        /// event args. While a handler is null, that click is ignored.
        /// </summary>
        public EventHandler RowClickHandler;
        public EventHandler OdhlasitClickHandler;
        public EventHandler AfterRefreshHandler;
        public EventHandler HlasovatZastupceHandler;
        private GridViewColumnHeader _firstSortColumn;
        private bool _enableZastupitele;
        
        /// <summary>
        /// Returns the ListView property below, which is HlasovaniListView, so both accessors give
        /// the same control.
        /// </summary>
        public ListView ListViewInstance
        {
            get { return ListView; }
        }

        private GridViewColumnHeader listViewSortCol = null;
        private System.ComponentModel.ListSortDirection directionSort = System.ComponentModel.ListSortDirection.Ascending;

        public Dictionary<string, TextBox> SearchTextBoxes = new Dictionary<string, TextBox>();
        public Dictionary<string, System.Windows.Shapes.Path> SortArrows = new Dictionary<string, System.Windows.Shapes.Path>();

        /// <summary>
        /// Changed only in CheckBox_Click, which refreshes right after. The field is public so code
        /// outside the class can read it.
        /// </summary>
        public bool SkrytPritomne = false;

        public PrezenckaList(bool skrytZpusobHlasovani, bool enableZastupitele)
        {
            InitializeComponent();
            this.SizeChanged += new System.Windows.SizeChangedEventHandler(this.PrezenckaList_SizeChanged);
            this.Loaded += new System.Windows.RoutedEventHandler(this.PrezenckaList_Loaded);
            // This runs before Loaded, so Loaded's Count - 1 targets whatever column is last after
            // the removal. SizeChanged's index 4 lies below 6, so that column is unaffected.
            if (skrytZpusobHlasovani)
            {
                var gridView = HlasovaniListView.View as GridView;
                if (gridView != null)
                {
                    gridView.Columns.RemoveAt(6);
                }
            }
            _enableZastupitele = enableZastupitele;
        }

        private void PrezenckaList_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_enableZastupitele)
            {
                var gridView = HlasovaniListView.View as GridView;
                if (gridView != null)
                {
                    var source = System.Windows.PresentationSource.FromVisual(this);
                    // The width scales with the horizontal DPI factor: with M11 = 1.25 the last
                    // column gets 156.25.
                    gridView.Columns[gridView.Columns.Count - 1].Width = 125.0 * source.CompositionTarget.TransformToDevice.M11;
                }
            }
        }

        /// <summary>
        /// Gives the column at index 4 whatever width the others leave, never less than 20. With a
        /// 600-unit-wide control and the other columns summing 400, it gets 600-400-5 = 195.
        /// </summary>
        private void PrezenckaList_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            if (HlasovaniListView != null)
            {
                var gridView = HlasovaniListView.View as GridView;
                if (gridView != null)
                {
                    int lastColumnIndex = 4;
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

        public void SetFilter(Predicate<object> filter)
        {
            CollectionViewSource.GetDefaultView(HlasovaniListView.ItemsSource).Filter = filter;
        }

        public void RefreshItems()
        {
            CollectionViewSource.GetDefaultView(HlasovaniListView.ItemsSource).Refresh();
            // This runs after every refresh, including those from key releases, the checkbox and
            // clearing the search boxes, and always passes a null sender and null args.
            if (AfterRefreshHandler != null)
                AfterRefreshHandler(null, null);
        }

        private void GridViewColumnHeader_Click(object sender, RoutedEventArgs e)
        {
            GridViewColumnHeader column = (sender as GridViewColumnHeader);
            string sortBy = column.Tag.ToString();
            if (listViewSortCol != null)
            {
                HlasovaniListView.Items.SortDescriptions.Clear();
            }
            // Ascending unless this column is already sorted ascending. Trace: the first click
            // gives ascending, the next descending, the next ascending, and another column
            // restarts at ascending.
            ListSortDirection newDir = ListSortDirection.Ascending;
            if ((listViewSortCol == column) && (directionSort == newDir))
                newDir = ListSortDirection.Descending;
            directionSort = newDir;

            listViewSortCol = column;
            HlasovaniListView.Items.SortDescriptions.Add(new SortDescription(sortBy, newDir));

            // The arrow is looked up by Tag plus direction, e.g. Cislo_down after a second click.
            // All arrows are hidden first, so an unregistered name shows none.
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
            // The handler ignores its arguments, so null args only cause one refresh after every
            // box is cleared.
            TextBox_KeyUp(null, null);
        }

        private void SearchTextBox_Loaded(object sender, RoutedEventArgs e)
        {
            TextBox box = (TextBox)sender;
            // Loaded may fire again on reattachment. The check keeps the first box per name and
            // keeps Add from throwing on a repeat.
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

        /// <summary>
        /// Sorts by this header as soon as it loads, so the list starts ascending by this column,
        /// and again ascending when it loads again.
        /// </summary>
        private void GridViewColumnHeaderCislo_Loaded(object sender, RoutedEventArgs e)
        {
            _firstSortColumn = (GridViewColumnHeader)sender;
            // Presetting descending makes the click below pick ascending even when this header is
            // already the sort column.
            directionSort = ListSortDirection.Descending;
            GridViewColumnHeader_Click(_firstSortColumn, e);
        }

        private void RowClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (RowClickHandler != null)
            {
                // This is a direct cast, so the handler must be attached to a Border, or an
                // InvalidCastException is thrown.
                var border = (Border)sender;
                RowClickHandler(border.Tag, e);
            }
        }

        private void ButtonOdchod_Click(object sender, RoutedEventArgs e)
        {
            if (OdhlasitClickHandler != null)
            {
                var button = (Button)sender;
                OdhlasitClickHandler(button.Tag, e);
            }
        }

        private void CheckBox_Click(object sender, RoutedEventArgs e)
        {
            var cb = (CheckBox)sender;
            // IsChecked is a nullable bool; comparing it with true maps the indeterminate null to
            // false.
            SkrytPritomne = cb.IsChecked == true;
            RefreshItems();
            // The click is marked handled so it does not bubble on to parent elements.
            e.Handled = true;
        }

        private void ButtonHlasovaniZastupce_Click(object sender, RoutedEventArgs e)
        {
            var button = (Button)sender;
            // The click is marked handled before the handler runs, so it stops bubbling even when
            // no handler is set.
            e.Handled = true;
            if (HlasovatZastupceHandler != null)
                HlasovatZastupceHandler(button.Tag, e);
        }
    }
}
