/*
 * Exercises the public calls of Dashboard_dll.Dashboard against the local MariaDB and checks what
 * each returns or stores. xUnit builds a new instance for each test, so the constructor's
 * Db.svuota() runs first every time: it empties the master tables and rebuilds negozio_prova, with
 * centres 7 (Centro Roma) and 8 (Centro Milano) in daticentri. Each test seeds rows through the Db
 * helpers, calls the library, then compares returned tables, compiled XML documents or viewer
 * text, reading stored rows back with Db.tabella. One test changes the thread culture and two
 * count server connections, so they rely on Db's assembly-wide switch that turns off parallel test
 * runs.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using DevExpress.DashboardWin;
using Xunit;

/// <summary>Le chiamate della classe pubblica Dashboard contro il MariaDB locale.</summary>
public class DashboardTest
{
    public DashboardTest()
    {
        Db.svuota();
    }

    /// <summary>
    /// Converts the id column to int so the result compares with an int array whatever numeric type
    /// the driver returns; row order is kept, which is what the ordering assertions check.
    /// </summary>
    static int[] id(DataTable dati)
    {
        return dati.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["id"])).ToArray();
    }

    [Fact]
    public void salva_dashboard_inserisce_poi_aggiorna_la_stessa_riga()
    {
        Dashboard_dll.Dashboard d = Db.dashboard("");
        string file = Db.file("<Dashboard />");
        // The first save inserts a row with custom false, and its returned id is kept to compare
        // with the later saves.
        string nuova = d.salva_dashboard(file, "Vendite", "W", false);
        // The file is rewritten before the second save, so the byte and size checks below prove
        // the update stored the new contents, not those of the first insert.
        File.WriteAllText(file, "<Dashboard><Title Text=\"Vendite\" /></Dashboard>");

        // The same title with type W is expected to update the row the insert created, while the
        // same title with type C gives another id; that row ends with custom 1 from the second
        // call.
        Assert.Equal(nuova, d.salva_dashboard(file, "Vendite", "W", true));
        Assert.NotEqual(nuova, d.salva_dashboard(file, "Vendite", "C", false));
        DataRow riga = Db.tabella("select * from dashboards where id=@p0", nuova).Rows[0];
        Assert.Equal(new object[] { "Vendite", "W", 1, 1 }, new object[] { riga["titolo"], riga["classificazione"], Convert.ToInt32(riga["custom"]), Convert.ToInt32(riga["abilitata"]) });
        Assert.Equal(File.ReadAllBytes(file), (byte[])riga["filexml"]);
        Assert.Equal((int)new FileInfo(file).Length, riga["filesize"]);
    }

    [Fact]
    public void dammi_tuttedashboard_e_dammi_query_dashboard_filtrano_per_tipo_e_id()
    {
        int w = Db.salva("Uno", "W", "<Dashboard />");
        int c = Db.salva("Due", "C", "<Dashboard />");
        // The rows give four values and no column list, matching dashboards_query's own order:
        // dashboard id, query_name, query text and data-source name.
        Db.esegui("insert into dashboards_query values (@p0,'q1','select 1','ds'),(@p0,'q2','select 2','ds'),(@p1,'q3','select 3','ds')", w, c);
        Dashboard_dll.Dashboard d = Db.dashboard("");

        // An empty type means no filter, so both ids come back in insert order; an empty id for
        // the queries likewise gives all three rows.
        Assert.Equal(new[] { c }, id(d.dammi_tuttedashboard("C")));
        Assert.Equal(new[] { w, c }, id(d.dammi_tuttedashboard("")));
        Assert.Equal(new[] { "q1", "q2" }, d.dammi_query_dashboard(w.ToString()).Rows.Cast<DataRow>().Select(r => r["query_name"]));
        Assert.Equal(3, d.dammi_query_dashboard("").Rows.Count);
    }

    [Fact]
    public void liste_dei_canali_danno_solo_le_abilitate_del_proprio_tipo()
    {
        // The seed mixes enabled and disabled rows of types A, W, C and H; the expected arrays
        // show the CRM and homepage lists in descending id order and the app list holding only 3
        // of the enabled A rows 1 and 3.
        Db.esegui("insert into dashboards(id,titolo,classificazione,abilitata) values (1,'a','A',1),(3,'b','A',1),(4,'c','A',0),(5,'d','W',1),(6,'e','W',0),"
            + "(7,'f','C',1),(8,'g','C',1),(9,'h','H',1),(10,'i','H',1),(11,'l','H',0)");
        Dashboard_dll.Dashboard d = Db.dashboard("");

        Assert.Equal(new[] { 5 }, id(d.dammi_dashboard_pdv_web()));
        Assert.Equal(new[] { 8, 7 }, id(d.dammi_dashboard_crm()));
        Assert.Equal(new[] { 10, 9 }, id(d.dammi_dashboard_homepage()));
        Assert.Equal(new[] { 3 }, id(d.dammi_dashboard_pdv_app()));
    }

    [Fact]
    public void liste_dei_canali_con_errore_del_database_danno_tabella_vuota()
    {
        // A database name that does not exist makes every query fail, and each list is expected to
        // come back as an empty table instead of throwing.
        Dashboard_dll.Dashboard d = new Dashboard_dll.Dashboard(Db.server, "database_assente", "", Db.negozi());

        Assert.Empty(d.dammi_dashboard_pdv_web().Rows);
        Assert.Empty(d.dammi_dashboard_crm().Rows);
        Assert.Empty(d.dammi_dashboard_homepage().Rows);
        Assert.Empty(d.dammi_dashboard_pdv_app().Rows);
    }

    [Fact]
    public void aggiorna_utente_dashboard_negozi_ricostruisce_le_righe_dell_operatore()
    {
        Db.esegui("insert into negozio_prova.puntivendita values (7,'SI'),(8,'SI'),(9,'NO')");
        // Operator 5 starts with shop 99 and operator 6 with shop 7; afterwards operator 5 should
        // hold exactly shops 7 and 8, the ones marked SI in puntivendita, named from daticentri,
        // and operator 6's row must stay.
        Db.esegui("insert into dashboard_utenti_negozi values (5,99,'vecchio'),(6,7,'altro operatore')");
        Dashboard_dll.Dashboard d = Db.dashboard("");

        // Each row becomes "operator shop magazzino", sorted by operator then shop, so the whole
        // table compares as one array.
        Func<object[]> righe = () => Db.tabella("select concat(id_operatore,' ',numcodice,' ',magazzino) as r from dashboard_utenti_negozi order by id_operatore, numcodice").Rows.Cast<DataRow>().Select(r => r["r"]).ToArray();

        Assert.True(d.aggiorna_utente_dashboard_negozi("5", "7"));
        Assert.Equal(new[] { "5 7 Centro Roma", "5 8 Centro Milano", "6 7 altro operatore" }, righe());

        // Un centro che non è nella tabella dei negozi: l'inserimento fallisce e la cancellazione si annulla.
        Assert.False(d.aggiorna_utente_dashboard_negozi("5", "42"));
        Assert.Equal(new[] { "5 7 Centro Roma", "5 8 Centro Milano", "6 7 altro operatore" }, righe());
    }

    static XElement parametro(XDocument doc, string nome)
    {
        // First throws if no Parameter has that Name, so a missing parameter fails the test
        // instead of yielding null.
        return doc.Descendants("Parameter").First(p => (string)p.Attribute("Name") == nome);
    }

    [Fact]
    public void dammi_documento_xml_compila_le_query_e_la_connessione()
    {
        int id = Db.salva("Vendite", "W", Db.xml("Vendite"));
        Db.esegui("insert into dashboards_query values (@p0,'negozi','select $iddip$,$data_dal$,$data_al$,$mag_utente$,$idcentro_utente$,$idcentro$ from premi where id in $target_negozio$','Origine')", id);
        // The server is given as host:3306, and the connection parameters are expected to split it
        // into server and Port, replacing "altrove" and 1 from Db.xml.
        Dashboard_dll.Dashboard d = new Dashboard_dll.Dashboard(Db.server + ":3306", Db.master, "12", Db.negozi());
        CultureInfo cultura = Thread.CurrentThread.CurrentCulture;
        // it-IT reads the strings below day-first, as 1 and 29 February 2024, giving 20240201 and
        // 20240229; the finally block puts the old culture back.
        Thread.CurrentThread.CurrentCulture = new CultureInfo("it-IT");
        XDocument doc, senza_date;
        try
        {
            // The fourth argument fills $iddip$: with "12" it gives 12, while the null call gives
            // 0 although the constructor also received "12".
            doc = d.dammi_documento_xml(id.ToString(), "01/02/2024", "29/02/2024", "12", "7");
            senza_date = d.dammi_documento_xml(id.ToString(), null, null, null, null);
        }
        finally { Thread.CurrentThread.CurrentCulture = cultura; }

        // Every placeholder of the stored "negozi" query is replaced, with $idcentro$ taking the
        // "7" argument; "vuota" has no row in dashboards_query and keeps the XML's own "vecchia".
        Assert.Equal(new[] { "select 12,20240201,20240229,('Centro Roma','Centro Milano'),(7,8),7 from premi where id in (select id from negozio_prova.premi where target=1 and visibile='SI')", "vecchia" },
            doc.Descendants("Sql").Select(s => s.Value));
        Assert.Equal(new[] { Db.server, "3306", Db.master }, new[] { "server", "Port", "Database" }.Select(n => (string)parametro(doc, n).Attribute("Value")));
        // Date nulle: oggi.
        string oggi = DateTime.Now.ToString("yyyyMMdd");
        Assert.StartsWith("select 0," + oggi + "," + oggi + ",", senza_date.Descendants("Sql").First().Value);
    }

    [Fact]
    public void dammi_documento_xml_senza_date_usa_il_mese_corrente()
    {
        int id = Db.salva("Vendite", "W", Db.xml("Vendite"));
        Db.esegui("insert into dashboards_query values (@p0,'negozi','$iddip$ $data_dal$ $data_al$ $target_negozio$','Origine')", id);
        DateTime oggi = DateTime.Now;
        DateTime primo = new DateTime(oggi.Year, oggi.Month, 1);

        // Empty strings, unlike the nulls above, give the first and last day of the current month
        // (in February 2024, 20240201 and 20240229); with an empty centre argument,
        // $target_negozio$ is left as it is.
        XDocument doc = Db.dashboard("").dammi_documento_xml(id.ToString(), "", "", "", "");

        Assert.Equal("0 " + primo.ToString("yyyyMMdd") + " " + primo.AddMonths(1).AddDays(-1).ToString("yyyyMMdd") + " $target_negozio$", doc.Descendants("Sql").First().Value);
        // The server has no port here, and the Port value is expected to become 3306.
        Assert.Equal("3306", (string)parametro(doc, "Port").Attribute("Value"));
    }

    [Fact]
    public void dammi_documento_xml_rifiuta_id_non_numerici_e_non_trova_dashboard_assenti()
    {
        int id = Db.salva("Vendite", "W", Db.xml("Vendite"));
        Db.esegui("insert into dashboards_query values (@p0,'negozi','$iddip$','Origine')", id);
        Dashboard_dll.Dashboard d = Db.dashboard("");

        // An id with no dashboard row gives null, while non-numeric text in the id arguments
        // throws ArgumentException, and the first message quotes the rejected value.
        Assert.Null(d.dammi_documento_xml("999", "", "", "", ""));
        Assert.Contains("1 or 1=1", Assert.Throws<ArgumentException>(() => d.dammi_documento_xml(id.ToString(), "", "", "1 or 1=1", "")).Message);
        Assert.Throws<ArgumentException>(() => d.dammi_documento_xml(id.ToString(), "", "", "", "7;drop"));
    }

    [Fact]
    public void setta_filtri_iniziali_filtra_solo_le_voci_con_filtro_e_valore()
    {
        int id = Db.vendite();
        // Un negozio con l'apostrofo nel nome, nella lista dei negozi dell'utente.
        Db.esegui("update daticentri set NomeCentro='Centro d''Oro' where numcodice=8");
        Db.esegui("update dashboards_query set query=replace(query,'order by','and NomeCentro in $mag_utente$ order by')");
        Dashboard_dll.Dashboard d = Db.dashboard("12");
        DashboardViewer viewer = new DashboardViewer();
        MemoryStream stream = new MemoryStream();
        d.dammi_documento_xml(id.ToString(), "", "", "12", "").Save(stream);
        // The stream is rewound after the save, because otherwise the viewer would start reading
        // from its end.
        stream.Position = 0;
        viewer.LoadDashboard(stream);

        // Pools are emptied so the count starts from connections that are really open; two calls
        // that each left one open would push it higher.
        MySql.Data.MySqlClient.MySqlConnection.ClearAllPools();
        int connessioni = Db.connessioni();

        d.setta_filtri_iniziali(id.ToString(), viewer, "", "", "12", "");
        d.setta_filtri_iniziali(id.ToString(), viewer, "", "", "12", "");

        Assert.InRange(Db.connessioni(), 0, connessioni);
        // Negozi takes the first row of its descending query, centre 8; Vuoto returns no rows,
        // SenzaCampo names a field "manca" the query lacks, and Libero has no dashboard_filter
        // row, so none of those three gets a filter.
        Assert.Equal("Vendite\r\nNegozi (Negozi1): master filter Centro d'Oro\r\nVuoto (Vuoto1): no master filter\r\n"
            + "SenzaCampo (SenzaCampo1): no master filter\r\nLibero (Libero1): no master filter", viewer.Controls[0].Text);
    }
}
