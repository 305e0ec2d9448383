// Stand-in for the dashboard document model of DevExpress Dashboard (DevExpress.DashboardCommon),
// which no package registry here serves. It keeps the dashboard XML it was loaded from, so it can
// be saved again, and reads the items listed under <Items>; it computes no data and draws nothing.
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml.Linq;
using DevExpress.DataAccess.ConnectionParameters;

namespace DevExpress.DashboardCommon
{
    public class Dashboard
    {
        internal readonly XDocument Xml;

        public List<DashboardItem> Items { get; } = new List<DashboardItem>();

        public Dashboard() : this(new XDocument(new XElement("Dashboard")))
        {
        }

        internal Dashboard(XDocument xml)
        {
            Xml = xml;
            foreach (XElement element in xml.Root.Elements("Items").Elements())
            {
                DashboardItem item = element.Attribute("DataSource") == null ? new DashboardItem()
                    : new DataDashboardItem { DataMember = (string)element.Attribute("DataMember") };
                item.Name = (string)element.Attribute("Name");
                item.ComponentName = (string)element.Attribute("ComponentName");
                Items.Add(item);
            }
        }

        internal static Dashboard Load(Stream stream)
        {
            return new Dashboard(XDocument.Load(stream));
        }

        /// <summary>The title, then one line per item, each followed by what <paramref name="state"/> tells of it.</summary>
        internal string Describe(System.Func<DashboardItem, string> state)
        {
            StringBuilder text = new StringBuilder((string)Xml.Root.Element("Title")?.Attribute("Text") ?? "");
            foreach (DashboardItem item in Items)
                text.Append("\r\n" + item.Name + " (" + item.ComponentName + "): " + state(item));
            return text.ToString();
        }
    }

    public class DashboardItem
    {
        public string Name { get; set; }
        public string ComponentName { get; set; }
    }

    public class DataDashboardItem : DashboardItem
    {
        public string DataMember { get; set; }
    }

    public class DashboardConfigureDataConnectionEventArgs : System.EventArgs
    {
        public DashboardConfigureDataConnectionEventArgs(MySqlConnectionParameters connectionParameters)
        {
            ConnectionParameters = connectionParameters;
        }

        public object ConnectionParameters { get; set; }
    }
}
