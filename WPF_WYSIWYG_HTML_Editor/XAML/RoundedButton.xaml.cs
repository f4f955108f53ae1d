/*
 * A rounded button whose bindings read from the model given to the constructor; clicks are passed
 * on unchanged to ButtonClickHander when one is assigned.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;

namespace WPF_WYSIWYG_HTML_Editor.XAML
{
    public partial class RoundedButton : UserControl
    {
        public EventHandler ButtonClickHander = null;

        public RoundedButton(INotifyPropertyChanged model)
        {
            this.InitializeComponent();
            this.DataContext = model;
        }

        private void button_Click(object sender, RoutedEventArgs e)
        {
            if (this.ButtonClickHander != null)
                this.ButtonClickHander(sender, e);
        }
    }
}
