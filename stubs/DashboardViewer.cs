// Stand-in for the dashboard viewer control of DevExpress Dashboard (DevExpress.DashboardWin),
// which no package registry here serves. It shows the loaded dashboard's title and each item with
// the master filter it holds, as plain text; it runs no queries and draws no charts.
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace DevExpress.DashboardWin
{
    public class DashboardViewer : Control
    {
        readonly TextBox text = new TextBox { Multiline = true, ReadOnly = true, Dock = DockStyle.Fill, ScrollBars = ScrollBars.Both };
        readonly Dictionary<string, List<object>> masterFilters = new Dictionary<string, List<object>>();

        public DashboardViewer()
        {
            Controls.Add(text);
        }

        public DashboardCommon.Dashboard Dashboard { get; private set; }

        public bool UseNeutralFilterMode { get; set; }

        public void LoadDashboard(Stream stream)
        {
            Dashboard = DashboardCommon.Dashboard.Load(stream);
            masterFilters.Clear();
            Display();
        }

        public void SetMasterFilter(string componentName, IEnumerable<object> values)
        {
            masterFilters[componentName] = new List<object>(values);
            Display();
        }

        void Display()
        {
            text.Text = Dashboard.Describe(item => masterFilters.ContainsKey(item.ComponentName)
                ? "master filter " + string.Join(", ", masterFilters[item.ComponentName]) : "no master filter");
        }
    }
}
