// Stand-in for the dashboard designer control of DevExpress Dashboard (DevExpress.DashboardWin),
// which no package registry here serves. It loads a dashboard XML, raises ConfigureDataConnection
// for each SqlDataSource and shows the connections the handler set, and saves the XML to a file
// the user names; it edits nothing, runs no queries and draws no charts.
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.DashboardCommon;
using DevExpress.DataAccess.ConnectionParameters;

namespace DevExpress.DashboardWin
{
    public class DashboardDesigner : Control
    {
        readonly TextBox text = new TextBox { Multiline = true, ReadOnly = true, Dock = DockStyle.Fill, ScrollBars = ScrollBars.Both };
        readonly Button save = new Button { Text = "Save", Dock = DockStyle.Top };
        readonly List<object> connections = new List<object>();
        DashboardCommon.Dashboard dashboard = new DashboardCommon.Dashboard();

        public event EventHandler<DashboardConfigureDataConnectionEventArgs> ConfigureDataConnection;
        public event EventHandler<DashboardSavedEventArgs> DashboardSaved;

        public DashboardDesigner()
        {
            Controls.Add(text);
            Controls.Add(save);
            save.Click += Save_Click;
        }

        public DashboardCommon.Dashboard Dashboard
        {
            get { return dashboard; }
            set
            {
                dashboard = value;
                connections.Clear();
                Display();
            }
        }

        public void LoadDashboard(Stream stream)
        {
            dashboard = DashboardCommon.Dashboard.Load(stream);
            connections.Clear();
            foreach (XElement source in dashboard.Xml.Root.Elements("DataSources").Elements("SqlDataSource"))
            {
                MySqlConnectionParameters parameters = new MySqlConnectionParameters();
                foreach (XElement parameter in source.Elements("Connection").Elements("Parameters").Elements())
                {
                    string value = (string)parameter.Attribute("Value");
                    switch ((string)parameter.Attribute("Name"))
                    {
                        case "server": parameters.ServerName = value; break;
                        case "Port": parameters.PortNumber = int.Parse(value); break;
                        case "Database": parameters.DatabaseName = value; break;
                        case "userid": parameters.UserName = value; break;
                        case "password": parameters.Password = value; break;
                    }
                }
                DashboardConfigureDataConnectionEventArgs e = new DashboardConfigureDataConnectionEventArgs(parameters);
                // This stub raises the event during LoadDashboard for every SqlDataSource and
                // always passes MySqlConnectionParameters, whatever the ProviderKey; DevExpress
                // raises it when the designer connects a data source, with parameters for that
                // source's provider.
                ConfigureDataConnection?.Invoke(this, e);
                connections.Add(e.ConnectionParameters);
            }
            Display();
        }

        void Display()
        {
            List<string> lines = connections.ConvertAll(c => "connection " + c);
            lines.Insert(0, dashboard.Describe(item => (item as DataDashboardItem)?.DataMember ?? ""));
            text.Text = string.Join("\r\n", lines).Trim();
        }

        void Save_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dialog = new SaveFileDialog { Filter = "XML files (*.xml)|*.xml" })
            {
                if (dialog.ShowDialog(FindForm()) != DialogResult.OK)
                    return;
                dashboard.Xml.Save(dialog.FileName);
                DashboardSaved?.Invoke(this, new DashboardSavedEventArgs(dialog.FileName));
            }
        }
    }

    public class DashboardSavedEventArgs : EventArgs
    {
        public DashboardSavedEventArgs(string newFileName)
        {
            NewFileName = newFileName;
        }

        public string NewFileName { get; }
    }
}
