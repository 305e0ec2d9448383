/*
 * Gives access to dashboards stored in a MySQL master database. It holds a server address, a
 * database name, an employee id and a table of shops, and passes them to the forms and to an
 * XMLDashboard helper. Each dashboard has stored query templates with markers such as $iddip$,
 * $data_dal$, $mag_utente$ and $idcentro$. setta_filtri_iniziali and dammi_documento_xml fill
 * these markers with checked ids, yyyyMMdd dates and IN lists built from the shop table. The first
 * runs the filled queries to set master filters on a viewer. The second writes them, with
 * connection parameters, into the dashboard XML.
 */
using DevExpress.DashboardCommon;
using DevExpress.DashboardWin;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using LanneVanConnection;
namespace Dashboard_dll
{
    /// <summary>
    /// Every data method builds a new XMLDashboard with the same arguments: the shop table is
    /// passed twice and an empty string is passed in third place.
    /// </summary>
    public  class Dashboard
    {
        //attributi - Start

        private string ip_server="";
        /// <summary>
        /// The employee id is passed to Form_dashboard when a form is opened.
        /// </summary>
        private string id_dipendente="";
        /// <summary>
        /// Each row needs "numcodice" and "nomecentro" columns, which feed the IN lists built for
        /// the query markers.
        /// </summary>
        private DataTable elenco_negozi = null;
        private string nomedb = "";
        /// <summary>
        /// These defaults stay in place when the server string has no colon, and they are written
        /// into the XML connection parameters.
        /// </summary>
        private string ip = "localhost";
        private string porta = "3306";

        //attributi - End
        public Dashboard(String ip_server, string nomedb, String id_dipendente, DataTable elenco_negozi)
        {
            this.ip_server = ip_server;
            // A value of "dbhost:3307" gives ip "dbhost" and porta "3307". Any text after a second
            // colon is ignored.
            if (this.ip_server.Contains(":"))
           {
                ip = this.ip_server.Split(':')[0];
                porta = this.ip_server.Split(':')[1];
           }
            else
                ip = this.ip_server;
                // This line runs whether or not the colon branch was taken, whatever the
                // indentation suggests.
                this.id_dipendente = id_dipendente;
            this.elenco_negozi = elenco_negozi;
            this.nomedb = nomedb;

        }
        /// <summary>
        /// A null id_form throws at Equals. Both branches build the same form, because id_form is
        /// already empty in the first one.
        /// </summary>
        public void apri_form(String id_form)
        {
            Form_dashboard f = null;
            if (id_form.Equals(""))
            {
                f = new Form_dashboard(ip_server, elenco_negozi, elenco_negozi, "",
                    "", "", "", id_dipendente ,"", this);
            }
            else
                f = new Form_dashboard(ip_server, elenco_negozi, elenco_negozi, "",
                            "", "", "", id_dipendente, id_form, this);
            // Blocks until the user closes the dialog.
            f.ShowDialog();
        }

        /// <summary>
        /// Builds an unquoted numeric list for SQL IN. Rows with numcodice 3 and 7 give "(3,7)".
        /// </summary>
        private String dammi_id_negozi()
        {
            String nomi = "(";
            foreach (DataRow riga in elenco_negozi.Rows)
            {
                nomi += riga["numcodice"] + ",";
            }
            // Removes the trailing comma. With no rows, "(" becomes "" and the result is just ")".
            nomi = nomi.Substring(0, nomi.Length - 1);
            nomi += ")";
            return nomi;
        }
        /// <summary>
        /// For each viewer item that has a row in dashboard_filter, this runs the stored query
        /// whose name matches the item's DataMember. It then uses that query's first result value
        /// as the item's master filter.
        /// </summary>
        public void setta_filtri_iniziali(string id,DashboardViewer dash_viewer, string dal , string al, string iddip,string idcentro) //id nome della dashboard id_dashboard 
         {
            // Dates containing "/" are read with the current culture and turned into yyyyMMdd, so
            // normalizza_data later finds them already in exact form.
            if (dal.Contains("/"))
                dal = Convert.ToDateTime(dal).ToString("yyyyMMdd");
            if(al.Contains("/"))
                al = Convert.ToDateTime(al).ToString("yyyyMMdd");
            // The master connection is closed in the finally block even if a query or a cast
            // throws.
            MySqlConnection conn = new Connessione().connect_master(ip_server);
            try
            {
                string query = "select * from dashboard_filter where id_dashboard=@id";
                MySqlDataAdapter adap = new MySqlDataAdapter(query, conn);
                adap.SelectCommand.Parameters.AddWithValue("@id", id);
                DataTable dt_filtro = new DataTable();
                adap.Fill(dt_filtro);
                // The query table is loaded only when this dashboard has at least one filter row.
                if(dt_filtro.Rows.Count>0)
                {
                    DataTable dt_dashboard_query = new DataTable();
                    query =  "select * from dashboards_query where id_dashboard=@id";
                    adap = new MySqlDataAdapter(query,conn);
                    adap.SelectCommand.Parameters.AddWithValue("@id", id);
                    adap.Fill(dt_dashboard_query);
                    for (int i = 0; i < dash_viewer.Dashboard.Items.Count; i++)
                    {
                        String iditem = dash_viewer.Dashboard.Items[i].Name;//nome della voce di menu
                        // Single quotes are doubled because DataTable.Select parses a filter
                        // expression, so a name containing a quote still matches literally.
                        DataRow[] riga_this_dashboard = dt_filtro.Select("filter_element='"+iditem.Replace("'","''")+"'");
                        if (riga_this_dashboard.Length>0)
                        {
                            // The cast throws if a filtered item is not a DataDashboardItem.
                            DataDashboardItem dashitem = (DataDashboardItem)dash_viewer.Dashboard.Items[i];
                            string datamember = dashitem.DataMember;
                            DataRow[] riga_query = dt_dashboard_query.Select("query_name='" + (datamember ?? "").Replace("'", "''") + "'");
                            if (riga_query.Length > 0)
                            {
                                query = riga_query[0]["query"] + "";
                                // An empty employee id becomes "0". Any other value must parse as
                                // a long, or valida_id throws.
                                query = query.Replace("$iddip$", iddip.Equals("") ? "0" : valida_id(iddip));
                                DateTime oggi = DateTime.Now;
                                DateTime primo_giorno_mese = new DateTime(oggi.Year, oggi.Month, 1);
                                DateTime ultimo_giorno_mese = new DateTime(oggi.Year, oggi.Month, DateTime.DaysInMonth(oggi.Year, oggi.Month));
                                // Empty dates default to the first and last day of the current
                                // month. Because dal and al are reassigned, later items reuse the
                                // same values.
                                if (dal.Equals("")) dal = primo_giorno_mese.ToString("yyyyMMdd");
                                if (al.Equals("")) al = ultimo_giorno_mese.ToString("yyyyMMdd");

                                query = query.Replace("$data_dal$", normalizza_data(dal));
                                query = query.Replace("$data_al$", normalizza_data(al));
                                query = query.Replace("$mag_utente$", dammi_nome_negozi());
                                query = query.Replace("$idcentro_utente$", dammi_id_negozi());
                                // An empty idcentro is returned unchanged, so the marker is
                                // replaced with nothing.
                                query = query.Replace("$idcentro$", valida_id(idcentro));
                                // The query runs with no parameters, since all markers have been
                                // inlined as text.
                                adap = new MySqlDataAdapter(query, conn);
                                DataTable dt = new DataTable();
                                adap.Fill(dt);
                                String filed = riga_this_dashboard[0]["filter_field"] + "";
                                // Only the first row's value in the configured filter_field column
                                // is used, and only if that column exists.
                                if (dt.Rows.Count > 0&&dt.Columns.Contains(filed) )
                                {
                                    dash_viewer.UseNeutralFilterMode = true;
                                    // The filter is first set to an empty value, then set to the
                                    // looked-up value.
                                    dash_viewer.SetMasterFilter(dash_viewer.Dashboard.Items[i].ComponentName, new List<Object>() { "" });
                                    dash_viewer.SetMasterFilter(dash_viewer.Dashboard.Items[i].ComponentName, new List<Object>() { dt.Rows[0][filed] });
                                }
                            }
                        }      
                    }
                }
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// NumberStyles.Integer allows surrounding white space and a leading sign, so " 42" gives
        /// "42" and "+7" gives "7". "4a" throws ArgumentException. Null and empty values are
        /// returned unchanged.
        /// </summary>
        private static string valida_id(string valore)
        {
            if (string.IsNullOrEmpty(valore)) return valore;
            long numero;
            if (!long.TryParse(valore, NumberStyles.Integer, CultureInfo.InvariantCulture, out numero))
                throw new ArgumentException("Identificativo non valido: " + valore);
            return numero.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Values already in exact yyyyMMdd form are kept. Anything else is parsed with the current
        /// culture and throws FormatException if it cannot be read.
        /// </summary>
        private static string normalizza_data(string data)
        {
            if (string.IsNullOrEmpty(data)) return data;
            DateTime d;
            if (DateTime.TryParseExact(data, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out d))
                return d.ToString("yyyyMMdd", CultureInfo.InvariantCulture);
            return Convert.ToDateTime(data).ToString("yyyyMMdd");
        }

        /// <summary>
        /// Each name is escaped and quoted. Rows "A" and "B" give "('A','B')". With no rows the
        /// result is ")".
        /// </summary>
        private String dammi_nome_negozi()//stringa per mettere dentro la query, nella IN
        {
            String nomi = "(";
            foreach(DataRow riga in elenco_negozi.Rows)
            {
                nomi += "'" + MySqlHelper.EscapeString(riga["nomecentro"] + "") + "',";
            }
            nomi = nomi.Substring(0,nomi.Length-1);
            nomi += ")";
            return nomi;
        }
        //metodi - Start
        public void apri_designer()
        {
            // The designer receives only the server string and the shop table.
            Form_designer f = null;
            f = new Form_designer(ip_server, elenco_negozi);
            f.ShowDialog();
        }
        /// <summary>
        /// Returns whatever string scrivi_dashboard_db produces. The extra false and "" arguments
        /// are fixed here.
        /// </summary>
        public String salva_dashboard(String nomefile, String titolo, String tipo, Boolean custom)
        {
            XMLDashboard x = new XMLDashboard(ip_server,nomedb,"",elenco_negozi,elenco_negozi);
           return x.scrivi_dashboard_db(nomefile, titolo, tipo, custom,false,"");
        }
        /// <summary>
        /// This and the following methods each forward one call to a new XMLDashboard and return
        /// its table unchanged.
        /// </summary>
        public DataTable dammi_tuttedashboard(String tipo)
        {
            XMLDashboard x = new XMLDashboard(ip_server, nomedb, "", elenco_negozi, elenco_negozi);
            return x.dammi_dashboard(tipo, "");
        }
        public DataTable dammi_query_dashboard(String id)
        {
            XMLDashboard x = new XMLDashboard(ip_server, nomedb, "", elenco_negozi, elenco_negozi);
            return x.dammi_dashboard_query(id);
        }
        public DataTable dammi_dashboard_pdv_web()
        {
            XMLDashboard c = new XMLDashboard(ip_server,nomedb,"",elenco_negozi,elenco_negozi);
            return c.dammi_dashboard_pdv_web();
        }
        public DataTable dammi_dashboard_crm()
        {
            XMLDashboard c = new XMLDashboard(ip_server, nomedb, "", elenco_negozi, elenco_negozi);
            return c.dammi_dashboard_crm();
            
        }
        public DataTable dammi_dashboard_homepage()
        {
            XMLDashboard c = new XMLDashboard(ip_server, nomedb, "", elenco_negozi, elenco_negozi);
            return c.dammi_dashboard_homepage();

        }
        public DataTable dammi_dashboard_pdv_app()
        {
            XMLDashboard c = new XMLDashboard(ip_server, nomedb, "", elenco_negozi, elenco_negozi);
            return c.dammi_dashboard_pdv_app();
        }
        /// <summary>
        /// Returns the helper's success flag for linking the operator to the shop.
        /// </summary>
        public Boolean aggiorna_utente_dashboard_negozi(string id_operatore,string idcentro)
        {
            XMLDashboard c = new XMLDashboard(ip_server, nomedb, "", elenco_negozi, elenco_negozi);
            return c.aggiorna_utente_dashboard_negozi(id_operatore, idcentro);
        }
        /// <summary>
        /// Fills the stored queries of entry_point, loads the raw dashboard XML, and replaces each
        /// matching Query element's text and the connection parameters. It returns null when there
        /// is no stored dashboard or when loading or rewriting throws.
        /// </summary>
        public XDocument dammi_documento_xml(String entry_point,String dal,String al,string iddip,string idcentro)
        {
            // Unlike setta_filtri_iniziali, this method accepts null dates and leaves them for the
            // defaults below.
            if(dal != null && dal.Contains("/"))
                dal = Convert.ToDateTime(dal).ToString("yyyyMMdd");
            if(al != null && al.Contains("/"))
                al = Convert.ToDateTime(al).ToString("yyyyMMdd");
            //prelevo le query
            DataTable dt = dammi_query_dashboard(entry_point);
            //preparo i parametri della query
            iddip = iddip==null?"":iddip;
            // A null date becomes today in dd/MM/yyyy form. normalizza_data later converts it with
            // the current culture.
            dal = dal==null?DateTime.Now.ToString("dd/MM/yyyy"):dal;
            al=al==null?DateTime.Now.ToString("dd/MM/yyyy"):al;
            idcentro = idcentro==null?"":idcentro;
            // Each row's "query" field is overwritten in place, so the XML step below can find the
            // filled text by query_name.
            for (int i= 0;i<dt.Rows.Count;i++)
            {
                DataRow riga = dt.Rows[i];
                String query = riga["query"] + "";
                query=query.Replace("$iddip$",iddip.Equals("") ? "0" : valida_id(iddip));
                DateTime oggi = DateTime.Now;
                DateTime primo_giorno_mese = new DateTime(oggi.Year, oggi.Month, 1);
                DateTime ultimo_giorno_mese = new DateTime(oggi.Year, oggi.Month, DateTime.DaysInMonth(oggi.Year, oggi.Month));
                if (dal.Equals("")) dal = primo_giorno_mese.ToString("yyyyMMdd");
                if (al.Equals("")) al = ultimo_giorno_mese.ToString("yyyyMMdd");
                
                query = query.Replace("$data_dal$",normalizza_data(dal));
                query = query.Replace("$data_al$",normalizza_data(al));
                query = query.Replace("$mag_utente$",dammi_nome_negozi());
                query = query.Replace("$idcentro_utente$",dammi_id_negozi());
                query = query.Replace("$idcentro$", valida_id(idcentro));
                // $target_negozio$ is replaced only when a shop id is given. Otherwise the marker
                // stays in the query text.
                if(query.Contains("$target_negozio$")&&!idcentro.Equals(""))
                {
                    MySqlConnection conn = new Connessione().connect_master(ip_server);
                    MySqlCommand cmd = conn.CreateCommand();
                    // Looks up the shop's database name. If several rows match, the last one read
                    // wins. If none match, the name stays empty.
                    string query_target_negozio = "select nomedb from daticentri where numcodice=@idcentro";
                    cmd.CommandText = query_target_negozio;
                    cmd.Parameters.AddWithValue("@idcentro", idcentro);
                    MySqlDataReader reader = cmd.ExecuteReader();
                    String nomenegozio = "";
                    while (reader.Read())
                    {
                        nomenegozio = reader["nomedb"] + "";
                    }
                    reader.Close();
                    conn.Close();
                    // Inserts a subquery that reads, from that shop's database, the ids of prizes
                    // with target=1 and visibile='SI'.
                    query = query.Replace("$target_negozio$", "(select id from " + nomenegozio+".premi where target=1 and visibile='SI')");
                }
                riga["query"] = query;
            }
            //preparo xml----start
            byte[] bytes = new XMLDashboard(ip_server, nomedb, "", elenco_negozi, elenco_negozi).carica_raw_dashboard("", entry_point);
            // There is no stored dashboard to rewrite, so no document is returned.
            if (bytes == null) return null;
            using (var stream = new MemoryStream(bytes))
            {

                try
                {
                    // Any exception while loading or rewriting, such as a missing Name or Value
                    // attribute, is caught below and turns into a null result.
                    var doc = XDocument.Load(stream);
                    //scrivo query
                    IEnumerable<XElement> xel_sqldatasources =
                        from c in doc.Elements("Dashboard").Elements("DataSources").Elements("SqlDataSource")

                        select c;
                    foreach (XElement el in xel_sqldatasources)
                    {

                        IEnumerable<XElement> queries =
                        from c in el.Elements("Query")
                        select c;
                        foreach (XElement q in queries)
                        {
                            
                                
                            string name_query = q.Attribute("Name").Value;
                            // Every child element of the Query gets the filled text, not just one
                            // of them.
                            foreach (XElement query_range in q.Elements())
                            {
                                // Queries with no matching stored row keep their original text.
                                DataRow[] righe_query = dt.Select("query_name='"+name_query.Replace("'", "''")+"'");
                                if(righe_query.Length>0)
                                {
                                    query_range.Value = righe_query[0]["query"] + "";
                                }
                            }
                        }
                        
                        IEnumerable<XElement> connspaVariant =
                        from c in el.Elements("Connection").Elements("Parameters")
                        select c;
                        foreach(XElement connspa in connspaVariant)
                        {
                            // Copies the elements into an array before setting their attribute
                            // values.
                            XElement[] elenco_xelement = connspa.Elements().ToArray();
                            for(int m=0; m<elenco_xelement.Length;m++)
                            {
                                XElement xel = elenco_xelement[m];
                                // Parameter names are matched case-sensitively: "server", "Port",
                                // "Database", "userid" and "password". Any other parameter is left
                                // as it was.
                                if (xel.Attribute("Name").Value.Equals("server"))
                                    xel.Attribute("Value").Value = ip;
                                else
                                  if (xel.Attribute("Name").Value.Equals("Port"))
                                    xel.Attribute("Value").Value = porta;
                                else
                                if (xel.Attribute("Name").Value.Equals("Database"))
                                    xel.Attribute("Value").Value = nomedb;
                                else
                                if (xel.Attribute("Name").Value.Equals("userid"))
                                    xel.Attribute("Value").Value = "<db-user>";
                                else
                                if (xel.Attribute("Name").Value.Equals("password"))
                                    xel.Attribute("Value").Value = "<db-password>";
                            }
                        }
                        
                    }
                    // The rewritten document is returned in memory only. Nothing is saved back to
                    // the database.
                    return doc;
                }
                catch (Exception)
                {
                    return null;
                }


            }
           



            //preparo xml----stop

        }
        //metodi - End
    }
}
