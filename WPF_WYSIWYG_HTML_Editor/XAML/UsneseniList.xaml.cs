/*
 * Code-behind for a list of items shown in a GridView, where column 5 stretches on every resize to
 * fill the width the other columns leave. Per-row edit, delete, show, move-up and move-down
 * actions are forwarded to public handler fields. Each handler is called with the clicked
 * control's Tag as sender, so subscribers receive the row's object rather than the control. Sort
 * arrow paths register themselves by name in SortArrows as they load, and RefreshItems re-applies
 * the default collection view of the items.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Data;
using System.Windows.Shapes;
using System.Windows.Input;

namespace WPF_WYSIWYG_HTML_Editor.XAML
{
    public partial class UsneseniList : UserControl
    {
        private GridViewColumnHeader _firstSortColumn;

        /// <summary>
        /// Each handler below is optional; while it is null, the matching click does nothing.
        /// </summary>
        public EventHandler EditButtonClickHander = null;
        public EventHandler DeleteButtonClickHander = null;
        public EventHandler ShowUsneseniClickHander = null;
        public EventHandler ArrowUpHander = null;
        public EventHandler ArrowDownHander = null;

        private GridViewColumnHeader listViewSortCol = null;
        private ListSortDirection directionSort = ListSortDirection.Ascending;

        public Dictionary<string, TextBox> SearchTextBoxes = new Dictionary<string, TextBox>();
        /// <summary>
        /// Filled by HeaderArrow_Loaded and keyed by each Path's Name.
        /// </summary>
        public Dictionary<string, Path> SortArrows = new Dictionary<string, Path>();

        public UsneseniList()
        {
            this.InitializeComponent();
            this.SizeChanged += this.UsneseniList_SizeChanged;
        }

        private void UsneseniList_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            if (this.UsneseniListView != null)
            {
                GridView grid = this.UsneseniListView.View as GridView;
                if (grid != null)
                {
                    // Column 5 absorbs the leftover width, so the grid must have at least six
                    // columns.
                    var stretchColumnIndex = 5;
                    double nameWidth = 0;
                    for (int i = 0; i < grid.Columns.Count; i++)
                    {
                        if (i != stretchColumnIndex)
                            nameWidth += grid.Columns[i].ActualWidth;
                    }
                    // Five units are held back and the result is floored at 20: 900 wide with 400
                    // in the other columns gives 495.
                    nameWidth = this.ActualWidth - nameWidth - 5;
                    if (nameWidth < 20)
                        nameWidth = 20;

                    grid.Columns[stretchColumnIndex].Width = nameWidth;
                }
            }
        }

        private void GridViewColumnHeader_Click(object sender, RoutedEventArgs e)
        {
            
        }

        /// <summary>
        /// Exposes the named inner list, so callers can set ItemsSource and reach its view through
        /// this property.
        /// </summary>
        public ListView ListView
        {
            get { return this.UsneseniListView; }
        }

        public void RefreshItems()
        {
            // Refresh re-runs filtering and sorting on the shared default view; ItemsSource must
            // be set before calling.
            System.ComponentModel.ICollectionView dataView = System.Windows.Data.CollectionViewSource.GetDefaultView(this.UsneseniListView.ItemsSource);
            dataView.Refresh();
        }

        private void GridViewColumnHeaderCislo_Loaded(object sender, RoutedEventArgs e)
        {
            this._firstSortColumn = (GridViewColumnHeader)sender;
            this.GridViewColumnHeader_Click(this._firstSortColumn, e);
        }

        private void HeaderArrow_Loaded(object sender, RoutedEventArgs e)
        {
            Path path = (Path)sender;
            // The ContainsKey check keeps Add from throwing when the same Path's Loaded event
            // fires again, for example after the control is reloaded.
            if (!this.SortArrows.ContainsKey(path.Name))
                this.SortArrows.Add(path.Name, path);
        }

        private void ButtonEdit_Click(object sender, RoutedEventArgs e)
        {
            if (this.EditButtonClickHander != null)
            {
                Button button = (Button)sender;
                // The Button's Tag is sent instead of the Button, so the handler gets the row's
                // object.
                this.EditButtonClickHander(button.Tag, e);
            }
        }

        private void ButtonDelete_Click(object sender, RoutedEventArgs e)
        {
            if (this.DeleteButtonClickHander != null)
            {
                Button button = (Button)sender;
                this.DeleteButtonClickHander(button.Tag, e);
            }
        }

        private void ShowUsneseni_Click(object sender, MouseButtonEventArgs e)
        {
            if (this.ShowUsneseniClickHander != null)
            {
                // The show action comes from a mouse event on a Border rather than a Button click,
                // so the sender is cast to Border.
                Border border = (Border)sender;
                this.ShowUsneseniClickHander(border.Tag, e);
            }
        }

        private void ArrowUp_click(object sender, RoutedEventArgs e)
        {
            if (this.ArrowUpHander != null)
            {
                Button button = (Button)sender;
                // Up and down only report which row's Tag was clicked; any reordering is done by
                // the subscriber.
                this.ArrowUpHander(button.Tag, e);
            }
        }

        private void ArrowDown_click(object sender, RoutedEventArgs e)
        {
            if (this.ArrowDownHander != null)
            {
                Button button = (Button)sender;
                this.ArrowDownHander(button.Tag, e);
            }
        }
    }
}
