/*
 * Hosts a WPF voting-list control, built in the designer part with Program.LightVersion and
 * Program.EnableZastupitele, inside a Windows Forms UserControl through an ElementHost. Its list
 * view, button handler, search text, filter and refresh pass straight through to that WPF control.
 */
using System;
using System.Windows.Controls;
using System.Windows.Forms;

namespace Shromazdeni.Control
{
    public partial class HlasovaniListControl : System.Windows.Forms.UserControl
    {
        public HlasovaniListControl()
        {
            InitializeComponent();

            // The host is created after InitializeComponent, so the public ControlHost field stays
            // null until the constructor reaches this line.
            ControlHost = new System.Windows.Forms.Integration.ElementHost();
            // Zarovna ElementHost do celého controlu
            ControlHost.Dock = System.Windows.Forms.DockStyle.Fill;
            // Přiřadí WPF control do ElementHost
            ControlHost.Child = hlasovaniList;
            // Přidá ElementHost do UserControl
            Controls.Add(ControlHost);
        }
        public System.Windows.Controls.ListView ListView => hlasovaniList.ListView;
        public EventHandler ButtonClickHander
        {
            get => hlasovaniList.ButtonClickHander;
            set => hlasovaniList.ButtonClickHander = value;
        }

        /// <summary>
        /// A key with no registered search box gives an empty string rather than a
        /// KeyNotFoundException, so callers can ask for any column without checking first.
        /// </summary>
        public string GetSearchText(string key) => !hlasovaniList.SearchTextBoxes.ContainsKey(key) ? string.Empty : hlasovaniList.SearchTextBoxes[key].Text;

        public void SetFilter(Predicate<object> filter) => hlasovaniList.SetFilter(filter);

        public void RefreshItems() => hlasovaniList.RefreshItems();
    }
}
