using System;
using System.Configuration;
using System.Data;
using System.IO;
using MySql.Data.MySqlClient;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Dati di prova nel MariaDB locale: il master degli appSettings e un database di centro,
/// negozio_prova, caricati dallo schema della libreria.
/// </summary>
static class Db
{
    public static readonly string server = ConfigurationManager.AppSettings["db_server"];
    public static readonly string master = ConfigurationManager.AppSettings["db_master"];

    static MySqlConnection apri(string db)
    {
        MySqlConnection conn = new MySqlConnection("server=" + server + ";database=" + db + ";user id=" + ConfigurationManager.AppSettings["db_user"] + ";password=" + ConfigurationManager.AppSettings["db_password"]);
        conn.Open();
        return conn;
    }

    static MySqlCommand comando(MySqlConnection conn, string sql, object[] valori)
    {
        MySqlCommand cmd = new MySqlCommand(sql, conn);
        for (int i = 0; i < valori.Length; i++)
            cmd.Parameters.AddWithValue("@p" + i, valori[i]);
        return cmd;
    }

    public static long esegui(string sql, params object[] valori)
    {
        using (MySqlConnection conn = apri(master))
        {
            MySqlCommand cmd = comando(conn, sql, valori);
            cmd.ExecuteNonQuery();
            return cmd.LastInsertedId;
        }
    }

    public static DataTable tabella(string sql, params object[] valori)
    {
        using (MySqlConnection conn = apri(master))
        {
            DataTable dati = new DataTable();
            new MySqlDataAdapter(comando(conn, sql, valori)).Fill(dati);
            return dati;
        }
    }

    /// <summary>
    /// Le connessioni dell'utente di prova aperte sul server. Dopo MySqlConnection.ClearAllPools()
    /// una connessione che la libreria non chiude ne fa aprire un'altra e il conto cresce.
    /// </summary>
    public static int connessioni()
    {
        return Convert.ToInt32(tabella("select count(*) from information_schema.processlist where user=@p0", ConfigurationManager.AppSettings["db_user"]).Rows[0][0]);
    }

    /// <summary>Svuota il master e ricrea negozio_prova, con due centri che vi puntano.</summary>
    public static void svuota()
    {
        string schema = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "schema.sql"));
        int centro = schema.IndexOf("-- Database di ogni centro");
        using (MySqlConnection conn = apri(master))
        {
            new MySqlCommand("drop database if exists negozio_prova; create database negozio_prova;" + schema.Substring(0, centro)
                + "truncate dashboards; truncate dashboards_query; truncate dashboard_filter; truncate dashboard_utenti_negozi; truncate daticentri;"
                + "insert into daticentri values (7,'Centro Roma','negozio_prova'),(8,'Centro Milano','negozio_prova');", conn).ExecuteNonQuery();
            conn.ChangeDatabase("negozio_prova");
            new MySqlCommand(schema.Substring(centro), conn).ExecuteNonQuery();
        }
    }

    /// <summary>La tabella dei negozi che il programma ospite passa alla libreria.</summary>
    public static DataTable negozi()
    {
        return tabella("select numcodice, NomeCentro as nomecentro, nomedb from daticentri");
    }

    public static Dashboard_dll.Dashboard dashboard(string iddip)
    {
        return new Dashboard_dll.Dashboard(server, master, iddip, negozi());
    }

    public static string xml(string titolo, params string[] elementi)
    {
        return "<Dashboard><Title Text=\"" + titolo + "\" /><DataSources><SqlDataSource Name=\"Origine\" ComponentName=\"sqlDataSource1\">"
            + "<Connection Name=\"c\" ProviderKey=\"MySql\"><Parameters><Parameter Name=\"server\" Value=\"altrove\" /><Parameter Name=\"Port\" Value=\"1\" />"
            + "<Parameter Name=\"Database\" Value=\"altro\" /><Parameter Name=\"userid\" Value=\"u\" /><Parameter Name=\"password\" Value=\"p\" /></Parameters></Connection>"
            + "<Query Type=\"CustomSqlQuery\" Name=\"negozi\"><Sql>vecchia</Sql></Query><Query Type=\"CustomSqlQuery\" Name=\"vuota\"><Sql>vecchia</Sql></Query>"
            + "</SqlDataSource></DataSources><Items>" + string.Concat(elementi) + "</Items></Dashboard>";
    }

    public static string item(string nome, string membro)
    {
        return "<Grid ComponentName=\"" + nome + "1\" Name=\"" + nome + "\" DataSource=\"sqlDataSource1\" DataMember=\"" + membro + "\" />";
    }

    public static string file(string testo)
    {
        string percorso = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
        File.WriteAllText(percorso, testo);
        return percorso;
    }

    public static int salva(string titolo, string tipo, string xml)
    {
        byte[] dati = System.Text.Encoding.UTF8.GetBytes(xml);
        return (int)esegui("insert into dashboards(titolo,classificazione,filesize,data_file,filexml) values (@p0,@p1,@p2,now(),@p3)", titolo, tipo, dati.Length, dati);
    }

    /// <summary>
    /// La dashboard "Vendite" con le sue query e i filtri iniziali: Negozi filtra sul primo centro
    /// dell'utente, Vuoto ha una query senza righe, SenzaCampo un campo che la query non ha, Libero
    /// nessun filtro.
    /// </summary>
    public static int vendite()
    {
        int id = salva("Vendite", "W", xml("Vendite", item("Negozi", "negozi"), item("Vuoto", "vuota"), item("SenzaCampo", "negozi"), item("Libero", "negozi")));
        esegui("insert into dashboards_query values (@p0,'negozi','select NomeCentro as nomecentro from daticentri where numcodice in $idcentro_utente$ and $iddip$>0 order by numcodice desc','Origine'),"
            + "(@p0,'vuota','select NomeCentro as nomecentro from daticentri where 1=0','Origine')", id);
        esegui("insert into dashboard_filter values (@p0,'Negozi','nomecentro'),(@p0,'Vuoto','nomecentro'),(@p0,'SenzaCampo','manca')", id);
        return id;
    }
}
