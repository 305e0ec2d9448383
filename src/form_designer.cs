/*
 * Hosts the dashboard designer so a stored dashboard can be loaded, edited and written back to the
 * database. A load starts from the dashboard id typed in the form. The dashboard XML is built with
 * the form's date range, employee and store, and is loaded into the designer. Up to five of its
 * queries, with their placeholders filled in, are then shown in text boxes. When the designer
 * opens a MySQL source, it takes its server, port and database from the same text boxes, using the
 * same defaults. Saving in the designer records the file path, and that file can then be written
 * back to the database under the current id.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.DataAccess.ConnectionParameters;
using DevExpress.DashboardCommon;
using DevExpress.DashboardWin;
using System.Xml.Linq;
using MySql.Data.MySqlClient;

using LanneVanConnection;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.IO;

namespace Dashboard_dll
{
    public partial class Form_designer : Form
    {
        /// <summary>
        /// Server address given by the caller. The replace button uses it as is, while txt_server
        /// only starts from it and can be edited.
        /// </summary>
        string ip_server = "";
        /// <summary>
        /// Store list from the caller. It goes to Dashboard when the XML is built and, passed
        /// twice, to XMLDashboard when a file is written back.
        /// </summary>
        DataTable elenco_negozi = null;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent must run before popola_data_mese and the txt_server assignment,
        /// because both use controls it creates.
        /// </summary>
        public Form_designer(string ip_server, DataTable elenco_negozi)
        {
            this.ip_server = ip_server;
            this.elenco_negozi = elenco_negozi;
            InitializeComponent();            
            popola_data_mese();
            txt_server.Text = ip_server;
        }

        /// <summary>
        /// Sets the default range to the current month, as compact year-month-day strings. In a
        /// 30-day month, for example, fine_mese falls on day 30, because DaysInMonth returns 30.
        /// </summary>
        private void popola_data_mese()
        {            
            DateTime oggi = DateTime.Now;
            DateTime inizio_mese = new DateTime(oggi.Year, oggi.Month, 1);            
            DateTime fine_mese = new DateTime(oggi.Year, oggi.Month, DateTime.DaysInMonth(oggi.Year, oggi.Month));
            // Both dates are filled only when the start box is empty, so a start date the user
            // typed is kept. The end date is only written together with it.
            if (TXT_DAL.Text.Equals(""))
            {
                TXT_DAL.Text = inizio_mese.ToString("yyyMMdd");
                txt_al.Text = fine_mese.ToString("yyyyMMdd");
            }
        }

        /// <summary>
        /// Fetches the dashboard's query rows a second time, without the store list, and shows them
        /// with placeholders replaced. Nothing is written back to the database: the rows are
        /// changed only in the in-memory table.
        /// </summary>
        private void popola_query()
        {
            string host = txt_server.Text;
            string porta = txt_porta.Text;
            string db = txt_db.Text;            
            // Same defaults as the load button and the connection handler. The port is read and
            // defaulted here but not passed on.
            if (host.Equals("")) host = "localhost";
            if (porta.Equals("")) porta = "3306";
            if (db.Equals("")) db = "npuntocassa";


            string id_dashboard = txt_iddashboard.Text;
            if (!id_dashboard.Equals(""))
            {
                string iddip = txt_iddip.Text;
                string data_dal = TXT_DAL.Text;
                string data_al = txt_al.Text;
                string idcentro = txt_idcentro.Text;
                Dashboard dash = new Dashboard(host, db, iddip,null);
                DataTable dt_query = dash.dammi_query_dashboard(id_dashboard);
                for (int i = 0; i < dt_query.Rows.Count; i++)
                {
                    DataRow dr = dt_query.Rows[i];
                    string query = dr["query"]?.ToString() ?? "";
                    // An empty employee id becomes "0", whereas an empty store id or date replaces
                    // its placeholder with an empty string. For example, with no employee,
                    // "$iddip$" turns into "0".
                    query = query.Replace("$iddip$", iddip.Equals("") ? "0" : iddip);
                    query = query.Replace("$data_dal$", data_dal);
                    query = query.Replace("$idcentro$", idcentro);
                    query = query.Replace("$data_al$", data_al);
                    dr["query"] = query;
                }

                // Only rows 0 to 4 reach the five text box groups, and any further rows are not
                // shown. With fewer rows, the remaining boxes keep whatever they held before, so
                // resetta_tutto is what clears them.
                for (int i = 0; i < dt_query.Rows.Count; i++)
                {
                    DataRow dr = dt_query.Rows[i];
                    if (i == 0)
                    { 
                        txt_nomequery1.Text = dr["query_name"] != null ? dr["query_name"].ToString() : "";
                        txt_query1.Text = dr["query"] != null ? dr["query"].ToString() : "";
                        txt_nome_datasource1.Text = dr["datasource"] != null ? dr["datasource"].ToString() : "";
                    }
                    else if (i == 1)
                    {
                        txt_nomequery2.Text = dr["query_name"] != null ? dr["query_name"].ToString() : "";
                        txt_query2.Text = dr["query"] != null ? dr["query"].ToString() : "";
                        txt_nome_datasource2.Text = dr["datasource"] != null ? dr["datasource"].ToString() : "";
                    }
                    else if (i == 2)
                    {
                        txt_nomequery3.Text = dr["query_name"] != null ? dr["query_name"].ToString() : "";
                        txt_query3.Text = dr["query"] != null ? dr["query"].ToString() : "";
                        txt_nome_datasource3.Text = dr["datasource"] != null ? dr["datasource"].ToString() : "";
                    }
                    else if (i == 3)
                    {
                        txt_nomequery4.Text = dr["query_name"] != null ? dr["query_name"].ToString() : "";
                        txt_query4.Text = dr["query"] != null ? dr["query"].ToString() : "";
                        txt_nome_datasource4.Text = dr["datasource"] != null ? dr["datasource"].ToString() : "";
                    }
                    else if (i == 4)
                    {
                        txt_nomequery5.Text = dr["query_name"] != null ? dr["query_name"].ToString() : "";
                        txt_query5.Text = dr["query"] != null ? dr["query"].ToString() : "";
                        txt_nome_datasource5.Text = dr["datasource"] != null ? dr["datasource"].ToString() : "";
                    }
                }
            }
        }

        /// <summary>
        /// This builds the dashboard XML with the form's dates, employee and store, and loads it
        /// into the designer. An empty id, or one with no stored dashboard, only shows a warning and
        /// moves focus to the id box.
        /// </summary>
        private void bt_scarica_xml_dll_Click(object sender, EventArgs e)
        {
            string id_dashboard = txt_iddashboard.Text;            
            if (!id_dashboard.Equals(""))
            {
                string host = txt_server.Text;
                string porta = txt_porta.Text;
                string db = txt_db.Text;
                string iddip = txt_iddip.Text;
                string idcentro = txt_idcentro.Text;
                string data_dal = TXT_DAL.Text;
                string data_al = txt_al.Text;                
                if (host.Equals("")) host = "localhost";
                if (porta.Equals("")) porta = "3306";
                if (db.Equals("")) db = "npuntocassa";                
                Dashboard dash = new Dashboard(host, db, iddip,elenco_negozi);
                XDocument oDoc = dash.dammi_documento_xml(id_dashboard, data_dal, data_al, iddip, idcentro);
                
                if (oDoc == null)
                {
                    MessageBox.Show("DASHBOARD CON ID " + id_dashboard + " NON TROVATA.", "ATTENZIONE", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txt_iddashboard.Focus();
                    return;
                }
                // Save leaves the stream positioned at its end. Rewinding to 0 lets LoadDashboard
                // read the document from the start.
                Stream outputXmlStream = new MemoryStream();
                oDoc.Save(outputXmlStream);
                outputXmlStream.Position = 0;
                dashboardDesigner1.LoadDashboard(outputXmlStream);
                // Runs only after a successful load, so the query boxes match the dashboard now
                // shown in the designer.
                popola_query();
            }
            else
            {
                MessageBox.Show("E' NECESSARIO INSERIRE UN ID RELATIVO ALLA DASHBOARD DA SCARICARE.", "ATTENZIONE", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txt_iddashboard.Focus();
            }            
        }

        private void bt_reset_Click(object sender, EventArgs e)
        {
            resetta_tutto();
        }

        /// <summary>
        /// Clears every query box and connection field, and replaces the designer content with a
        /// new, empty dashboard.
        /// </summary>
        private void resetta_tutto()
        {
            txt_nomequery1.Text = "";
            txt_query1.Text = "";
            txt_nome_datasource1.Text = "";

            txt_nomequery2.Text = "";
            txt_query2.Text = "";
            txt_nome_datasource2.Text = "";

            txt_nomequery3.Text = "";
            txt_query3.Text = "";
            txt_nome_datasource3.Text = "";

            txt_nomequery4.Text = "";
            txt_query4.Text = "";
            txt_nome_datasource4.Text = "";

            txt_nomequery5.Text = "";
            txt_query5.Text = "";
            txt_nome_datasource5.Text = "";
            txt_server.Text = "";
            txt_porta.Text = "";
            txt_db.Text = "";
            txt_iddip.Text = "";
            txt_idcentro.Text = "";
            TXT_DAL.Text = "";
            txt_al.Text = "";
            TXT_DAL.Text = "";
            txt_al.Text = "";
            txt_iddashboard.Text = "";
            dashboardDesigner1.Dashboard = new DevExpress.DashboardCommon.Dashboard();
            // Must come after TXT_DAL is emptied, because popola_data_mese fills the dates only
            // when that box is empty. This restores the current-month range.
            popola_data_mese();
        }

        /// <summary>
        /// Hides the configuration group box. Its text boxes keep their values and are still read
        /// by the other handlers.
        /// </summary>
        private void bt_nascondi_pannello_Click(object sender, EventArgs e)
        {
            gb_conf.Visible = false;
        }

        private void bt_visualizza_pannello_Click(object sender, EventArgs e)
        {
            gb_conf.Visible = true;
        }

        /// <summary>
        /// Raised by the designer when a data source needs connection details. Only MySQL
        /// parameters are changed, and any other connection type passes through untouched.
        /// </summary>
        private void dashboardDesigner1_ConfigureDataConnection(object sender, DevExpress.DashboardCommon.DashboardConfigureDataConnectionEventArgs e)
        {            
            MySqlConnectionParameters sqlConnectionParameters = e.ConnectionParameters as MySqlConnectionParameters;
            if (sqlConnectionParameters != null)
            {
                // Specify connection parameters here.
                if (txt_server.Text.Equals(""))
                {
                    sqlConnectionParameters.ServerName = "localhost";
                }
                else
                {
                    sqlConnectionParameters.ServerName = txt_server.Text;
                }
                if (txt_porta.Text.Equals(""))
                {
                    sqlConnectionParameters.PortNumber = 3306;
                }
                else
                {
                    // A port box holding non-numeric text makes Convert.ToInt32 throw a
                    // FormatException. An empty box falls back to 3306.
                    sqlConnectionParameters.PortNumber = Convert.ToInt32(txt_porta.Text);
                }
                if (txt_db.Text.Equals(""))
                {
                    sqlConnectionParameters.DatabaseName = "npuntocassa";
                }
                else
                {
                    sqlConnectionParameters.DatabaseName = txt_db.Text;
                }

                // The user name and password are fixed here rather than taken from the form, so
                // they are the same for every server entered.
                sqlConnectionParameters.UserName = "dashboard_user";
                sqlConnectionParameters.Password = "<DB_PASSWORD>";
            }
        }

        /// <summary>
        /// Asks for confirmation, then hands the saved XML file to XMLDashboard together with the
        /// id in txt_iddashboard. Answering No does nothing.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            DialogResult ok = MessageBox.Show("SOSTITUIRE LA DASHBOARD CON ID " + txt_iddashboard.Text+"?", "ATTENZIONE", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (ok == DialogResult.Yes)
            {
                // TXT_PATH is normally set by the DashboardSaved handler, so the dashboard must be
                // saved in the designer first.
                if (!TXT_PATH.Text.Equals(""))
                {
                    // Uses the constructor's ip_server and a fixed database name, not txt_server
                    // or txt_db, so edits to those boxes do not affect where the file is written.
                    XMLDashboard dash = new XMLDashboard(ip_server, "npuntocassa", TXT_PATH.Text, elenco_negozi, elenco_negozi);
                    bool sostituisci_vecchia_dashboard = false;
                    // The returned string is the id shown in the confirmation message.
                    String id_dashboard_out = dash.scrivi_dashboard_db(TXT_PATH.Text, "", "", sostituisci_vecchia_dashboard, false, txt_iddashboard.Text);
                    MessageBox.Show("Dashboard con ID: " + id_dashboard_out + " è stata sostituita correttamente!", "INFO", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("E' necessario selezionare il file XML da sostituire!", "ATTENZIONE", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Keeps the path of the file the designer just saved, which the replace button then reads.
        /// </summary>
        private void dashboardDesigner1_DashboardSaved(object sender, DashboardSavedEventArgs e)
        {
            TXT_PATH.Text = e.NewFileName;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
