/*
 * Uses the library's windows the way a user would and checks what they show and store. Each test
 * resets the database through Db.svuota(), seeds rows, then either opens a form with Show and sets
 * its controls, found by name, or runs an action inside Finestre.rispondi. Finestre.rispondi
 * answers each modal window in turn and returns the title and text of every MessageBox. Assertions
 * read control text, that message list, the text of the designer and viewer controls, files in the
 * temp folder and rows of the dashboards table. The Form_designer tests cover loading by id,
 * reset, connection settings and saving; the Form_config tests cover listing, inserting, replacing
 * and downloading.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Dashboard_dll;
using Xunit;

/// <summary>Le finestre della libreria, usate come le usa l'utente, sotto Xvfb.</summary>
public class FinestreTest
{
    public FinestreTest()
    {
        // xUnit builds one instance per test, so the reset runs before every test.
        Db.svuota();
    }

    static string mese(int giorno)
    {
        // Gives the first day of the current month for 1 and the last day for any other value, as
        // yyyyMMdd; in February 2024, mese(1) is 20240201 and mese(31) is 20240229.
        DateTime primo = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
        return (giorno == 1 ? primo : primo.AddMonths(1).AddDays(-1)).ToString("yyyyMMdd");
    }

    [Fact]
    public void apri_form_mostra_la_dashboard_con_i_filtri_iniziali()
    {
        int id = Db.vendite();
        string testo = null;

        // apri_form shows a modal form, so this answer runs inside it: the form's first control is
        // expected to be the viewer, whose first child is its text box, and rispondi closes the
        // form afterwards so apri_form can return.
        Finestre.rispondi(() => Db.dashboard("12").apri_form(id.ToString()), (Action<Form>)(f => testo = f.Controls[0].Controls[0].Text));

        // Centro Milano is centre 8, the first row of the descending query in Db.vendite, and
        // iddip 12 passes its $iddip$>0 condition.
        Assert.StartsWith("Vendite\r\nNegozi (Negozi1): master filter Centro Milano\r\n", testo);
    }

    [Fact]
    public void apri_form_di_una_dashboard_assente_avvisa_e_chiude()
    {
        // Only one answer is given, so if a dashboard form opened after the warning, rispondi
        // would close it and add an "inattesa" entry, which fails the equality.
        Assert.Equal(new[] { "ATTENZIONE: DASHBOARD CON ID 999 NON TROVATA." }, Finestre.rispondi(() => Db.dashboard("").apri_form("999"), "OK"));
    }

    [Fact]
    public void apri_designer_parte_dal_mese_corrente_e_dal_server()
    {
        string[] caselle = null;

        // The three boxes are read inside the modal designer before rispondi closes it; mese(31)
        // stands for the month's last day, whatever its length.
        Finestre.rispondi(() => Db.dashboard("").apri_designer(), (Action<Form>)(f =>
            caselle = new[] { "TXT_DAL", "txt_al", "txt_server" }.Select(n => Finestre.trova<TextBox>(f, n).Text).ToArray()));

        Assert.Equal(new[] { mese(1), mese(31), Db.server }, caselle);
    }

    static Form_designer designer()
    {
        // Show is not modal, so the form stays open and the test drives its controls directly, and
        // the callers dispose it with using.
        Form_designer f = new Form_designer(Db.server, Db.negozi());
        f.Show();
        return f;
    }

    static string testo(Control f, string nome)
    {
        // Reads the text box that is the first child of a designer or viewer control.
        return Finestre.trova<Control>(f, nome).Controls[0].Text;
    }

    [Fact]
    public void designer_scarica_la_dashboard_e_ne_mostra_le_query()
    {
        int id = Db.vendite();
        using (Form_designer f = designer())
        {
            Finestre.trova<TextBox>(f, "txt_iddashboard").Text = id.ToString();
            Finestre.trova<TextBox>(f, "txt_iddip").Text = "12";

            Finestre.premi(f, "bt_scarica_xml_dll");

            Assert.Contains("Negozi (Negozi1): negozi", testo(f, "dashboardDesigner1"));
            // The connection line comes from the parameters the form's ConfigureDataConnection
            // handler set, printed as user@server:port/database, in place of the XML's own
            // "altrove" values.
            Assert.Contains("connection dashboard_user@localhost:3306/npuntocassa", testo(f, "dashboardDesigner1"));
            // Only $iddip$ is filled, with the 12 typed into txt_iddip, while $idcentro_utente$
            // stays; with two stored queries, the third row of boxes is left empty.
            Assert.Equal(new[] { "negozi", "select NomeCentro as nomecentro from daticentri where numcodice in $idcentro_utente$ and 12>0 order by numcodice desc", "Origine", "vuota", "" },
                new[] { "txt_nomequery1", "txt_query1", "txt_nome_datasource1", "txt_nomequery2", "txt_nomequery3" }.Select(n => Finestre.trova<TextBox>(f, n).Text));
        }
    }

    [Fact]
    public void designer_senza_id_o_con_id_assente_avvisa_e_porta_sull_id()
    {
        using (Form_designer f = designer())
        {
            // With an empty id, download gives one warning and nothing else, and the warning
            // leaves focus on the id box.
            Assert.Equal(new[] { "ATTENZIONE: E' NECESSARIO INSERIRE UN ID RELATIVO ALLA DASHBOARD DA SCARICARE." },
                Finestre.rispondi(() => Finestre.premi(f, "bt_scarica_xml_dll"), "OK"));
            Assert.Same(Finestre.trova<TextBox>(f, "txt_iddashboard"), f.ActiveControl);

            Finestre.trova<TextBox>(f, "txt_iddashboard").Text = "999";
            // Focus is moved away first so the next check proves the warning puts it back on the
            // id box.
            Finestre.trova<TextBox>(f, "txt_iddip").Focus();
            Assert.Equal(new[] { "ATTENZIONE: DASHBOARD CON ID 999 NON TROVATA." }, Finestre.rispondi(() => Finestre.premi(f, "bt_scarica_xml_dll"), "OK"));
            Assert.Same(Finestre.trova<TextBox>(f, "txt_iddashboard"), f.ActiveControl);
        }
    }

    [Fact]
    public void designer_reset_svuota_tutto_e_i_pulsanti_del_pannello_lo_nascondono_e_mostrano()
    {
        int id = Db.vendite();
        using (Form_designer f = designer())
        {
            Finestre.trova<TextBox>(f, "txt_iddashboard").Text = id.ToString();
            // A date outside the current month is typed so the check after bt_reset shows the
            // dates going back to mese(1) and mese(31), not just left as they were.
            Finestre.trova<TextBox>(f, "TXT_DAL").Text = "20240101";
            Finestre.premi(f, "bt_scarica_xml_dll");

            Finestre.premi(f, "bt_reset");

            Assert.Equal(new[] { "", "", "", mese(1), mese(31) }, new[] { "txt_server", "txt_iddashboard", "txt_query1", "TXT_DAL", "txt_al" }.Select(n => Finestre.trova<TextBox>(f, n).Text));
            // The designer no longer lists the Negozi item, so reset also drops the loaded
            // dashboard.
            Assert.DoesNotContain("Negozi", testo(f, "dashboardDesigner1"));
            Finestre.premi(f, "bt_nascondi_pannello");
            // Visible reads true only while the form itself is shown, which designer() ensures.
            Assert.False(Finestre.trova<GroupBox>(f, "gb_conf").Visible);
            Finestre.premi(f, "bt_visualizza_pannello");
            Assert.True(Finestre.trova<GroupBox>(f, "gb_conf").Visible);
        }
    }

    [Fact]
    public void designer_imposta_la_connessione_dalle_caselle()
    {
        using (Form_designer f = designer())
        {
            Finestre.trova<TextBox>(f, "txt_porta").Text = "3307";
            Finestre.trova<TextBox>(f, "txt_db").Text = "altro_db";

            // Loading straight into the designer raises ConfigureDataConnection, so the form's
            // handler reads the boxes at that moment: port 3307, database altro_db, and the server
            // passed to the constructor.
            Finestre.trova<DevExpress.DashboardWin.DashboardDesigner>(f, "dashboardDesigner1").LoadDashboard(new MemoryStream(Encoding.UTF8.GetBytes(Db.xml("Vendite"))));

            Assert.Contains("connection dashboard_user@" + Db.server + ":3307/altro_db", testo(f, "dashboardDesigner1"));
        }
    }

    [Fact]
    public void designer_salva_e_sostituisce_la_dashboard_dell_id()
    {
        int id = Db.vendite();
        string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
        using (Form_designer f = designer())
        {
            Finestre.trova<TextBox>(f, "txt_iddashboard").Text = id.ToString();
            Assert.Equal(new[] { "ATTENZIONE: SOSTITUIRE LA DASHBOARD CON ID " + id + "?", "ATTENZIONE: E' necessario selezionare il file XML da sostituire!" },
                Finestre.rispondi(() => Finestre.premi(f, "button1"), "Yes", "OK"));
            Finestre.premi(f, "bt_scarica_xml_dll");

            // The designer's only Button is its Save; rispondi types the path into the save
            // dialog, the XML is written there and DashboardSaved carries the name, which the form
            // is expected to copy into TXT_PATH.
            Finestre.rispondi(() => Finestre.trova<Control>(f, "dashboardDesigner1").Controls.OfType<Button>().First().PerformClick(), file);
            Assert.Equal(file, Finestre.trova<TextBox>(f, "TXT_PATH").Text);
            Assert.Equal(new[] { "ATTENZIONE: SOSTITUIRE LA DASHBOARD CON ID " + id + "?", "INFO: Dashboard con ID: " + id + " è stata sostituita correttamente!" },
                Finestre.rispondi(() => Finestre.premi(f, "button1"), "Yes", "OK"));
        }
        // The single row is Vendite's; its filexml must match the saved file byte for byte and
        // hold the stored query SQL in place of Db.xml's "vecchia", which the download put into
        // the XML.
        DataRow riga = Db.tabella("select * from dashboards").Rows[0];
        Assert.Equal(File.ReadAllBytes(file), (byte[])riga["filexml"]);
        Assert.Contains("<Sql>select NomeCentro", Encoding.UTF8.GetString((byte[])riga["filexml"]));
        Assert.Equal("Vendite", riga["titolo"]);
    }

    static Form_config config()
    {
        Form_config f = new Form_config(Db.server, Db.master, Db.negozi(), Db.negozi());
        f.Show();
        return f;
    }

    static string[] titoli(Form f, string nome)
    {
        // Reads the titolo column of each DataRowView, so the "Seleziona" placeholder row at index
        // 0 is included.
        return Finestre.trova<ComboBox>(f, nome).Items.Cast<DataRowView>().Select(r => r["titolo"].ToString()).ToArray();
    }

    [Fact]
    public void config_elenca_le_dashboard_e_mostra_il_tipo_della_scelta()
    {
        Db.vendite();
        Db.salva("Crm", "C", "<Dashboard />");
        using (Form_config f = config())
        {
            Assert.Equal(new[] { "Seleziona", "Vendite", "Crm" }, titoli(f, "cmbDashboards"));
            Assert.Equal(new[] { "Seleziona", "Vendite", "Crm" }, titoli(f, "cmb_scarica_dashboard"));

            // Index 0 is the placeholder, so 2 picks Crm and 1 picks Vendite, and each combo fills
            // its own type box.
            Finestre.trova<ComboBox>(f, "cmbDashboards").SelectedIndex = 2;
            Finestre.trova<ComboBox>(f, "cmb_scarica_dashboard").SelectedIndex = 1;

            Assert.Equal(new[] { "C", "W" }, new[] { "txt_tipo", "txt_tipo_scarica" }.Select(n => Finestre.trova<TextBox>(f, n).Text));
        }
    }

    [Fact]
    public void config_inserisce_una_nuova_dashboard_con_l_id_sotto_il_piu_piccolo()
    {
        string file = Db.file(Db.xml("Nuova"));
        using (Form_config f = config())
        {
            MySql.Data.MySqlClient.MySqlConnection.ClearAllPools();
            int connessioni = Db.connessioni();
            foreach (string titolo in new[] { "Nuova", "Altra" })
            {
                // With an empty table, the first insert is expected to get -1 and the next -2, one
                // below the smallest id so far.
                string id = titolo == "Nuova" ? "-1" : "-2";
                // The file dialog is answered with the same path both times, and type H is chosen
                // from combo_tipo.
                Finestre.rispondi(() => Finestre.premi(f, "bt_file_carica"), file);
                Finestre.trova<TextBox>(f, "txt_titolo").Text = titolo;
                Finestre.trova<ComboBox>(f, "combo_tipo").SelectedItem = "H";
                Assert.Equal(new[] { "PROCEDERE?: PROCEDERE CON IL CARICAMENTO DELLA NUOVA DASHBOARD?", "INFO: Nuova Dashboard caricata con ID: " + id },
                    Finestre.rispondi(() => Finestre.premi(f, "btCarica"), "Yes", "OK"));
            }
            Assert.Equal(new[] { "Seleziona", "Altra", "Nuova" }, titoli(f, "cmbDashboards"));
            // Pools were cleared before the loop, so inserts that left connections open would push
            // the count above the starting one.
            Assert.InRange(Db.connessioni(), 0, connessioni);
        }
        Assert.Equal(new[] { "-2 Altra H", "-1 Nuova H" }, Db.tabella("select concat(id,' ',titolo,' ',classificazione) from dashboards order by id").Rows.Cast<DataRow>().Select(r => r[0]));
        Assert.Equal(File.ReadAllBytes(file), (byte[])Db.tabella("select filexml from dashboards where id=-1").Rows[0][0]);
    }

    [Fact]
    public void config_non_inserisce_senza_titolo_file_o_tipo_ne_con_un_titolo_gia_presente()
    {
        Db.vendite();
        using (Form_config f = config())
        {
            Finestre.trova<TextBox>(f, "txt_titolo").Text = "Vendite";
            Finestre.trova<ComboBox>(f, "combo_tipo").SelectedItem = "W";
            // Yes answers the confirmation first, so [1] is the warning that follows; each case
            // here fixes the previous problem and brings in one new one.
            Assert.Equal("ATTENZIONE: E' necessario selezionare un file XML da caricare e la tipologia della dashboard", Finestre.rispondi(() => Finestre.premi(f, "btCarica"), "Yes", "OK")[1]);

            Finestre.rispondi(() => Finestre.premi(f, "bt_file_carica"), Db.file("<Dashboard />"));
            Assert.Equal("ATTENZIONE: E' presente già una Dashboard sul Database con il titolo Vendite. Cambiare il titolo della dashboard da inserire!", Finestre.rispondi(() => Finestre.premi(f, "btCarica"), "Yes", "OK")[1]);

            Finestre.trova<TextBox>(f, "txt_titolo").Text = "";
            Assert.Equal("ATTENZIONE: E' necessario inserire il titolo della dashboard che si vuole inserire!", Finestre.rispondi(() => Finestre.premi(f, "btCarica"), "Yes", "OK")[1]);
        }
        // Only the seeded Vendite row is left, so none of the refused attempts stored anything.
        Assert.Equal(1, Db.tabella("select * from dashboards").Rows.Count);
    }

    [Fact]
    public void config_sostituisce_il_layout_tenendo_titolo_e_tipo()
    {
        int id = Db.vendite();
        // The new XML carries the title Rifatta, so a row still reading Vendite afterwards shows
        // the title is kept from the row, not taken from the file.
        string file = Db.file(Db.xml("Rifatta"));
        using (Form_config f = config())
        {
            Assert.Equal("ATTENZIONE: E' necessario selezionare una dashboard da sostituire!", Finestre.rispondi(() => Finestre.premi(f, "bt_sostituisci"), "Yes", "OK")[1]);
            Finestre.trova<ComboBox>(f, "cmbDashboards").SelectedIndex = 1;
            Assert.Equal("ATTENZIONE: E' necessario selezionare il file XML da sostituire!", Finestre.rispondi(() => Finestre.premi(f, "bt_sostituisci"), "Yes", "OK")[1]);

            Finestre.rispondi(() => Finestre.premi(f, "button1"), file);
            // Unchecking chk_custom is expected to store custom as 0 along with the new layout.
            Finestre.trova<CheckBox>(f, "chk_custom").Checked = false;

            Assert.Equal(new[] { "PROCEDERE?: PROCEDERE CON LA SOSTITUZIONE DELLA DASHBOARD Vendite?", "INFO: Dashboard con ID: " + id + " è stata sostituita correttamente!" },
                Finestre.rispondi(() => Finestre.premi(f, "bt_sostituisci"), "Yes", "OK"));
        }
        DataRow riga = Db.tabella("select * from dashboards").Rows[0];
        Assert.Equal(new object[] { id, "Vendite", "W", 0, File.ReadAllText(file) },
            new object[] { riga["id"], riga["titolo"], riga["classificazione"], Convert.ToInt32(riga["custom"]), Encoding.UTF8.GetString((byte[])riga["filexml"]) });
    }

    [Fact]
    public void config_scarica_la_dashboard_con_le_query_in_un_file()
    {
        Db.vendite();
        string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
        using (Form_config f = config())
        {
            Assert.Equal(new[] { "ATTENZIONE: E' NECESSARIO SELEZIONARE UNA DASHBOARD PER PROCEDERE AL DOWNLOAD!" }, Finestre.rispondi(() => Finestre.premi(f, "bt_scarica"), "OK"));
            Finestre.trova<ComboBox>(f, "cmb_scarica_dashboard").SelectedIndex = 1;
            // An empty answer presses Cancel in the save dialog, then OK closes the notice, and
            // the temp path must still not exist.
            Assert.Equal(new[] { "INFO: DOWNLOAD ANNULLATO" }, Finestre.rispondi(() => Finestre.premi(f, "bt_scarica"), "", "OK"));
            Assert.False(File.Exists(file));

            Assert.Equal(new[] { "INFO: DASHBOARD SALVATA" }, Finestre.rispondi(() => Finestre.premi(f, "bt_scarica"), file, "OK"));
        }
        // $idcentro_utente$ becomes (7,8), both centres in negozi(), and $iddip$ becomes 0, as
        // Form_config is built without an iddip; the > is written escaped as &gt; in the XML text.
        Assert.Contains("<Sql>select NomeCentro as nomecentro from daticentri where numcodice in (7,8) and 0&gt;0 order by numcodice desc</Sql>", File.ReadAllText(file));
    }
}
