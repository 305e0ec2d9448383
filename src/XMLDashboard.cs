/*
 * Loads, lists and saves dashboard definitions kept as XML blobs in a MySQL dashboards table, and
 * rebuilds an operator's list of stores for dashboards. Listing and loading methods use a shop
 * connection built from ipserver and nomedb. Saving, the title check and the store rebuild use a
 * master connection built from ipserver alone. Each method gets its own connection instead of
 * sharing one. carica_dashboard caches a blob as file_path\<id>.xml and rewrites it only when the
 * database copy is newer, while carica_raw_dashboard returns the same bytes without touching the
 * disk.
 */
#region Using Directives
using System;
using System.IO;
using MySql.Data.MySqlClient;
using System.Data;
using LanneVanConnection;
#endregion

namespace Dashboard_dll {

    class XMLDashboard
    {
        /// <summary>
        /// ipserver and nomedb are handed to Connessione on every call; file_path is the folder
        /// where carica_dashboard writes cached XML files.
        /// </summary>
        String ipserver = "";
        String nomedb = "";
        /// <summary>
        /// elenco_negozi is searched by numcodice to find a centre's nomedb. The initial empty
        /// tables are replaced by the constructor arguments.
        /// </summary>
        DataTable elenco_negozi = new DataTable();
        DataTable elenco_negozi_tutti = new DataTable();
        String file_path = "";

        public XMLDashboard(String ipserver, String nomedb, String path, DataTable elenco_negozi, DataTable elenco_negozi_tutti)
        {
            this.ipserver = ipserver;
            this.nomedb = nomedb;
            this.file_path = path;
            this.elenco_negozi = elenco_negozi;
            this.elenco_negozi_tutti = elenco_negozi_tutti;
        }

        /// <summary>
        /// Dammi dashboard per pdv web
        /// </summary>
        /// <returns>DataTable</returns>
        public DataTable dammi_dashboard_pdv_web()
        {
            DataTable dati = new DataTable();
            // Any exception during connect or fill is caught. dati is still returned, holding no
            // rows or only those filled before the failure. The three listing methods below behave
            // the same way.
            try
            {
                MySqlConnection conn;
                conn = new Connessione().connect_shop(ipserver, nomedb);
                // Only enabled web dashboards are returned, with no explicit ordering.
                String query = "select * from dashboards where classificazione='W' and abilitata=1 ";
                MySqlDataAdapter adattatore = new MySqlDataAdapter(query, conn);
                adattatore.Fill(dati);
                conn.Close();


            }
            catch (Exception err)
            {

            }
            return dati;
        }

        /// <summary>
        /// Dammi dashboard per il crm
        /// </summary>
        /// <returns>DataTable</returns>
        public DataTable dammi_dashboard_crm()
        {
            DataTable dati = new DataTable();
            try
            {
                MySqlConnection conn;
                conn = new Connessione().connect_shop(ipserver, nomedb);
                // Unlike the web list, CRM rows come back with the highest id first.
                String query = "select * from dashboards where classificazione='C' and abilitata=1 order by id desc ";
                MySqlDataAdapter adattatore = new MySqlDataAdapter(query, conn);
                adattatore.Fill(dati);
                conn.Close();


            }
            catch (Exception err)
            {

            }
            return dati;
        }


        /// <summary>
        /// Dammi dashboards per la homepage
        /// </summary>
        /// <returns>DataTable</returns>
        public DataTable dammi_dashboard_homepage()
        {
            DataTable dati = new DataTable();
            try
            {
                MySqlConnection conn;
                conn = new Connessione().connect_shop(ipserver, nomedb);
                String query = "select * from dashboards where classificazione='H' and abilitata=1 order by id desc ";
                MySqlDataAdapter adattatore = new MySqlDataAdapter(query, conn);
                adattatore.Fill(dati);
                conn.Close();


            }
            catch (Exception err)
            {

            }
            return dati;
        }


        /// <summary>
        /// Dammi dashboard per APP negozi
        /// </summary>
        /// <returns>DataTable</returns>
        public DataTable dammi_dashboard_pdv_app()
        {
            DataTable dati = new DataTable();
            try
            {
                MySqlConnection conn;
                conn = new Connessione().connect_shop(ipserver, nomedb);
                // id>2 drops the rows with the lowest ids. scrivi_dashboard_db gives manual
                // inserts an id below the current minimum, so with minimum 1 a manual insert gets
                // id 0 and never appears here.
                String query = "select * from dashboards where classificazione='A' and abilitata=1 and id>2";
                MySqlDataAdapter adattatore = new MySqlDataAdapter(query, conn);
                adattatore.Fill(dati);
                conn.Close();


            }
            catch (Exception err)
            {

            }
            return dati;
        }

        public Boolean aggiorna_utente_dashboard_negozi(String id_operatore, String idcentro) 
        {
            Boolean flag = false;
            MySqlConnection conn = null;
            // This local nomedb hides the field of the same name and is filled only from the
            // elenco_negozi lookup.
            String nomedb = "";
            DataRow[] righe;

            try
            { 
                // DataTable.Select takes a filter expression, so single quotes are doubled: centre
                // A'B becomes numcodice='A''B'. Only the first match is used, and with no match
                // nomedb stays empty.
                righe = elenco_negozi.Select("numcodice='" + idcentro.Replace("'", "''") + "'");
                if (righe.Length > 0)
                {
                    nomedb = righe[0]["nomedb"]?.ToString() ?? "";
                }

                // The delete, insert and update all run on the master connection and share one
                // transaction through cmd.
                conn = new Connessione().connect_master(this.ipserver);
                MySqlCommand cmd = conn.CreateCommand();
                cmd.Transaction = conn.BeginTransaction();
                // The parameter is added once and reused by all three statements, because only
                // CommandText changes between executions.
                cmd.Parameters.AddWithValue("?id_operatore", id_operatore);
                // The operator's store list is fully rebuilt in one transaction: old rows are
                // deleted first, then reinserted from the centre's enabled points of sale.
                String query = "delete from dashboard_utenti_negozi where id_operatore=?id_operatore;";
                cmd.CommandText = query;
                cmd.ExecuteNonQuery();

                // A failure in the insert or update below rolls the delete back and returns false,
                // so the operator keeps the old rows.
                flag = true;
                try
                {
                    // One row is added for this operator per point of sale with abilitato='SI',
                    // taking carScarKey from the puntivendita table of the database named by
                    // nomedb.
                    query = "insert into dashboard_utenti_negozi(id_operatore,numcodice) select ?id_operatore,carScarKey from "+nomedb+".puntivendita where abilitato='SI'";
                    cmd.CommandText = query;
                    cmd.ExecuteNonQuery();

                    // magazzino is filled by joining numcodice with daticentri. With an inner-join
                    // update, rows that have no matching centre keep their current magazzino.
                    query = "update dashboard_utenti_negozi as d join daticentri as d2 on d.numcodice=d2.numcodice set d.magazzino=d2.NomeCentro where d.id_operatore=?id_operatore";
                    cmd.CommandText = query;
                    cmd.ExecuteNonQuery();
                    cmd.Transaction.Commit();

                }
                catch (Exception err)
                {
                    flag = false;
                    cmd.Transaction.Rollback();
                }

            }
            catch (Exception err)
            {

            }
            finally
            {
                // The connection is closed whatever happened, including when the delete itself
                // failed.
                if (conn != null)
                    conn.Close();
            }
            // true only when the delete, insert and update all ran and the commit succeeded.
            return flag;

        }

        /// <summary>
        /// Carica dashboard , se trova il file aggiornato non lo scarica 
        /// </summary>
        /// <returns>ritorna il nome del file scritto</returns>
        public String carica_dashboard(String nomedashboard, String id_dashboard)
        {
            MySqlConnection conn;
            // There is no catch here, so database or file errors reach the caller; the finally
            // block still closes the connection.
            conn = new Connessione().connect_shop(this.ipserver, this.nomedb);
            try
            {
                // The title takes precedence over the id. When both are empty there is no where
                // clause, every dashboard is read, and the last row returned by the reader wins.
                String query = "select * from dashboards ";
                if (!nomedashboard.Equals(""))
                    query = query + " where titolo=?titolo";
                else if (!id_dashboard.Equals(""))
                    query = query + " where id=?id";

                MySqlCommand cmd = conn.CreateCommand();
                cmd.CommandText = query;
                // Both parameters are bound whatever filter was chosen; the query text only
                // references the one it needs.
                cmd.Parameters.AddWithValue("?titolo", nomedashboard);
                cmd.Parameters.AddWithValue("?id", id_dashboard);


                MySqlDataReader odr = cmd.ExecuteReader();
                String nomefile = "";
                String titolo = "";
                DateTime data_file = DateTime.Now;
                int filesize = 0;
                byte[] file_content = null;
                // Each row overwrites the previous values, so only the last row read is kept. The
                // buffer is sized from the filesize column, and GetBytes copies that many bytes of
                // filexml starting at offset 0.
                while (odr.Read())
                {
                    nomefile = Convert.ToString(odr["id"]);
                    filesize = Convert.ToInt32(odr["filesize"]);
                    data_file = Convert.ToDateTime(odr["data_file"]);
                    file_content = new byte[filesize];
                    if (!nomefile.Equals(""))
                        odr.GetBytes(odr.GetOrdinal("filexml"), 0, file_content, 0, filesize);
                }
                odr.Close();
                if (!nomefile.Equals(""))
                {
                    // The cached file is written only if it is missing or its last write time is
                    // earlier than data_file. For example, a file last written at 09:00 against a
                    // data_file of 10:00 is replaced, while one written at 11:00 is kept as is.
                    if (!File.Exists(file_path + "\\" + nomefile + ".xml") ||
                        (File.Exists(file_path + "\\" + nomefile + ".xml") && File.GetLastWriteTime(file_path + "\\" + nomefile + ".xml") < data_file))
                    {
                        MemoryStream stream = new MemoryStream(file_content);
                        // FileMode.Create truncates an existing file before the new bytes are
                        // written.
                        using (var fileStream = new FileStream(file_path + "\\" + nomefile + ".xml", FileMode.Create, FileAccess.Write))
                        {
                            byte[] bytesInStream = new byte[stream.Length];
                            stream.Read(bytesInStream, 0, (int)bytesInStream.Length);
                            fileStream.Write(bytesInStream, 0, bytesInStream.Length);
                            stream.Close();
                        }

                        stream.Close();
                        stream.Dispose();
                    }


                }
                cmd.Dispose();

                // The file name is returned whether or not the file was rewritten just now. An
                // empty string means no dashboard row was read.
                if (!nomefile.Equals(""))
                    return nomefile + ".xml";
                else
                    return "";
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Scrive il file sul db
        /// </summary>
        /// <returns>Ritorna l'id della dashboard inserita , se è una dashboard che gia esiste ritorna l'id della dashboard esistente</returns>
        public String scrivi_dashboard_db(String nomefile, String titolo, String tipo, Boolean custom, Boolean inserimento_manuale_dashboard, String id_vecchia)
        {
            Boolean flag = false;
            MySqlParameter parametro = null;
            // The whole file is read into memory. The length goes through Convert.ToInt32, which
            // throws OverflowException for files larger than int.MaxValue bytes.
            byte[] file_in_bytes = File.ReadAllBytes(nomefile);
            FileInfo finfo = new FileInfo(nomefile);
            int filesize = Convert.ToInt32(finfo.Length);
            int e_custom = (custom) ? 1 : 0;
            MySqlConnection conn;
            conn = new Connessione().connect_master(this.ipserver);
            try
            {
                MySqlCommand cmd = conn.CreateCommand();
                cmd.Parameters.AddWithValue("?titolo", titolo);
                cmd.Parameters.AddWithValue("?tipo", tipo);
                String id = "";
                String query;
                // Without id_vecchia, an existing dashboard is matched by title and
                // classification, and if several match, the last id read is kept. A found or
                // supplied id leads to an update; an empty id leads to an insert.
                if (id_vecchia.Equals(""))
                {
                    query = "select * from dashboards where titolo=?titolo and classificazione=?tipo";
                    cmd.CommandText = query;
                    MySqlDataReader odr = cmd.ExecuteReader();

                    while (odr.Read())
                    {
                        id = odr["id"].ToString();
                    }

                    odr.Close();
                }
                else
                    id = id_vecchia;
                query = "";
                if (id.Equals(""))
                {
                    String max = "";
                    int? numero_inserimento = null;

                    if (inserimento_manuale_dashboard)
                    {
                        // For a manual insert the new id is one below the smallest existing id: a
                        // minimum of 5 gives 4. On an empty table min returns NULL, whose string
                        // form is empty, so the id becomes -1.
                        query = "select min(id) as id from dashboards";
                        cmd.CommandText = query;
                        MySqlDataReader odr = cmd.ExecuteReader();
                        while (odr.Read())
                        {
                            max = odr["id"].ToString();
                            if (!max.Equals(""))
                            {
                                numero_inserimento = Convert.ToInt32(max);
                                numero_inserimento = numero_inserimento - 1;

                            }
                            else
                                numero_inserimento = -1;
                        }
                        odr.Close();
                    }


                    query = "insert into dashboards(custom,classificazione,filesize,data_file,filexml,titolo";
                    if (inserimento_manuale_dashboard)
                    {
                        query = query + ",id";
                    }
                    // custom and filesize are embedded as quoted numeric literals, while tipo, the
                    // XML blob and titolo are passed as parameters.
                    query = query + ") values('" + e_custom.ToString() + "',?tipo,'" + filesize.ToString() + "',now(),?xmlfile,?titolo";
                    if (inserimento_manuale_dashboard)
                    {
                        query = query + ",'" + numero_inserimento.ToString() + "'";
                    }
                    query = query + ");";
                    // Without a manual id, select last_insert_id() is appended to the same batch,
                    // so ExecuteScalar below returns the generated id.
                    if (!inserimento_manuale_dashboard)
                    {
                        query = query + "select last_insert_id();";
                    }

                    // The blob parameter is typed LongBlob and sized to the file length so the
                    // whole content is sent.
                    parametro = new MySqlParameter("?xmlfile", MySqlDbType.LongBlob, file_in_bytes.Length);
                    parametro.Value = file_in_bytes;


                    cmd.CommandText = query;
                    cmd.Parameters.Add(parametro);

                    if (!inserimento_manuale_dashboard)
                    {
                        id = cmd.ExecuteScalar().ToString();
                    }
                    else
                    {

                        // The manual-id batch has no trailing select, so the id is taken from the
                        // command's LastInsertedId instead.
                        cmd.ExecuteScalar();
                        id = cmd.LastInsertedId.ToString();

                    }
                    flag = true;
                }
                else
                {// Update esistente
                    // titolo and classificazione stay unchanged. data_file is set with the
                    // server's now(), and carica_dashboard compares that value against a cached
                    // file's write time.
                    query = "update dashboards set custom=" + e_custom.ToString() + ",filesize=" + filesize.ToString() + ",data_file=now(),filexml=?xmlfile where id=?id";
                    parametro = new MySqlParameter("?xmlfile", MySqlDbType.LongBlob, file_in_bytes.Length);
                    parametro.Value = file_in_bytes;
                    cmd.Parameters.Add(parametro);
                    cmd.Parameters.AddWithValue("?id", id);
                    cmd.CommandText = query;
                    cmd.ExecuteNonQuery();

                    flag = true;
                }

                // The same id string is returned for an update and for an insert; the finally
                // block closes the connection afterward.
                return id;
            }
            finally
            {
                conn.Close();
            }

        }


        /// <summary>
        /// Verifica se esiste un titolo di dashboard
        /// </summary>
        public Boolean verifica_esistenza_titolo_dashboard(String titolo)
        {
            Boolean flag = false;
            MySqlConnection conn = new Connessione().connect_master(ipserver);
            try
            {
                MySqlCommand cmd = conn.CreateCommand();
                // The title is checked across every classification on the master connection, and
                // any matching row makes the result true.
                String query = "select id from dashboards where titolo=?titolo";
                cmd.CommandText = query;
                cmd.Parameters.AddWithValue("?titolo", titolo);
                MySqlDataReader odr = cmd.ExecuteReader();
                String id = "";
                while (odr.Read())
                {
                    id = odr["id"]?.ToString() ?? "";
                }
                odr.Close();
                if (!id.Equals(""))
                {
                    flag = true;
                }
                return flag;
            }
            finally
            {
                conn.Close();
            }
        }

        public DataTable dammi_dashboard(String tipo, String id)
        {
            DataTable dati = new DataTable();
            MySqlConnection conn = new Connessione().connect_shop(ipserver, nomedb);
            try
            {
                // Filters are combined as given. tipo W with id 5 gives "where
                // classificazione=?tipo and id=?id", id alone gives "where id=?id", and both empty
                // returns every dashboard.
                String query = "select * from dashboards";
                if (!tipo.Equals(""))
                    query = query + " where classificazione=?tipo";
                if (!id.Equals(""))
                    query = query + (tipo.Equals("") ? " where" : " and") + " id=?id";
                MySqlDataAdapter adattatore = new MySqlDataAdapter(query, conn);
                // Both parameters are always bound; one not referenced in the text has no effect
                // on the result. Errors are not caught here.
                adattatore.SelectCommand.Parameters.AddWithValue("?tipo", tipo);
                adattatore.SelectCommand.Parameters.AddWithValue("?id", id);
                adattatore.Fill(dati);
            }
            finally
            {
                conn.Close();
            }
            return dati;

        }

        public DataTable dammi_dashboard_query(String id)
        {
            DataTable dati = new DataTable();
            MySqlConnection conn = new Connessione().connect_shop(ipserver, nomedb);
            try
            {
                // An empty id returns every row of dashboards_query; otherwise only the queries of
                // that dashboard are returned.
                String query = "select * from dashboards_query ";
                if (!id.Equals(""))
                    query = query + "where id_dashboard=?id";
                MySqlDataAdapter adattatore = new MySqlDataAdapter(query, conn);
                adattatore.SelectCommand.Parameters.AddWithValue("?id", id);
                adattatore.Fill(dati);
            }
            finally
            {
                conn.Close();
            }
            return dati;
        }

        public byte[] carica_raw_dashboard(String nomedashboard, String id_dashboard)
        {
            MySqlConnection conn;
            conn = new Connessione().connect_shop(this.ipserver, this.nomedb);
            try
            {
                String query = "select * from dashboards ";
                if (!nomedashboard.Equals(""))
                    query = query + " where titolo=?titolo";
                else if (!id_dashboard.Equals(""))
                    query = query + " where id=?id";

                MySqlCommand cmd = conn.CreateCommand();
                cmd.CommandText = query;
                cmd.Parameters.AddWithValue("?titolo", nomedashboard);
                cmd.Parameters.AddWithValue("?id", id_dashboard);


                MySqlDataReader odr = cmd.ExecuteReader();
                String nomefile = "";
                String titolo = "";
                DateTime data_file = DateTime.Now;
                int filesize = 0;
                byte[] file_content = null;
                while (odr.Read())
                {
                    nomefile = Convert.ToString(odr["id"]);
                    filesize = Convert.ToInt32(odr["filesize"]);
                    data_file = Convert.ToDateTime(odr["data_file"]);
                    file_content = new byte[filesize];
                    if (!nomefile.Equals(""))
                        odr.GetBytes(odr.GetOrdinal("filexml"), 0, file_content, 0, filesize);
                }
                odr.Close();
         
                cmd.Dispose();

                if (!nomefile.Equals(""))
                    return file_content;
                else
                    return null;
            }
            finally
            {
                conn.Close();
            }
        }
    }
}
