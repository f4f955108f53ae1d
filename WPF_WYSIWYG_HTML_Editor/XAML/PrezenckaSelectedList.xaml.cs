/*
 * Code-behind for a list control that shows rows in a GridView and keeps its name columns filling
 * the free width. The constructor can drop the fourth column, and it fixes whether spare width is
 * split across columns 1 and 2 or given to column 1 alone; every resize recomputes those widths.
 * Filtering and refresh act on the default collection view of the list's items, and a row click is
 * passed to RowClickHandler with the clicked row's Tag.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;

namespace WPF_WYSIWYG_HTML_Editor.XAML
{
    public partial class PrezenckaSelectedList : UserControl
    {
        /// <summary>
        /// Called with the clicked Border's Tag as sender instead of the Border itself, so
        /// subscribers get whatever object the row stores in Tag.
        /// </summary>
        public EventHandler RowClickHandler = null;
        /// <summary>
        /// Set once in the constructor; true splits the spare width between columns 1 and 2, false
        /// gives it to column 1 only.
        /// </summary>
        private bool _enableZastupitele = false;

        public PrezenckaSelectedList(bool skrytZpusobHlasovani, bool enableZastupitele)
        {
            this.InitializeComponent();
            if (skrytZpusobHlasovani)
            {
                // Removing index 3 shifts later columns down, but columns 1 and 2, which the
                // resize code writes, stay where they are.
                GridView grid = this.ListView.View as GridView;
                if (grid != null)
                    grid.Columns.RemoveAt(3);
            }
            this._enableZastupitele = enableZastupitele;
            this.SizeChanged += this.PrezenckaSelectedList_SizeChanged;
        }

        private void PrezenckaSelectedList_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            GridView grid = this.ListView.View as GridView;
            if (grid != null)
            {
                double nameWidth = 0;
                for (int i = 0; i < grid.Columns.Count; i++)
                {
                    // Columns 1 and 2 are left out of the sum because their widths are what this
                    // method sets.
                    if (i != 1 && i != 2)
                        nameWidth += grid.Columns[i].ActualWidth;
                }

                // Five units are held back and the result is floored at 20. For example, 800 wide
                // with 300 in other columns gives 495.
                nameWidth = this.ActualWidth - nameWidth - 5;
                if (nameWidth < 20)
                    nameWidth = 20;

                if (this._enableZastupitele)
                {
                    grid.Columns[1].Width = nameWidth / 2;
                    grid.Columns[2].Width = nameWidth / 2;
                }
                else
                {
                    // Column 2 keeps its set Width and column 1 takes the rest, floored at 10: 495
                    // spare with column 2 at 100 gives 395.
                    nameWidth = nameWidth - grid.Columns[2].Width;
                    if (nameWidth < 10)
                        nameWidth = 10;

                    grid.Columns[1].Width = nameWidth;
                }
            }
        }

        public ListView ListViewInstance
        {
            get { return this.ListView; }
        }

        public void SetFilter(Predicate<object> filter)
        {
            // The default view is shared by every control bound to the same collection, so the
            // filter applies there too; ItemsSource must be set before calling.
            System.ComponentModel.ICollectionView dataView = System.Windows.Data.CollectionViewSource.GetDefaultView(this.ListView.ItemsSource);
            dataView.Filter = filter;
        }

        public void RefreshItems()
        {
            System.ComponentModel.ICollectionView dataView = System.Windows.Data.CollectionViewSource.GetDefaultView(this.ListView.ItemsSource);
            // Re-runs the current filter, for example after item fields that the filter reads have
            // changed.
            dataView.Refresh();
        }

        private void RowClick(object sender, MouseButtonEventArgs e)
        {
            if (this.RowClickHandler != null)
            {
                Border border = (Border)sender;
                this.RowClickHandler(border.Tag, e);
            }
        }
    }
}
