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

    static int[] id(DataTable dati)
    {
        return dati.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["id"])).ToArray();
    }

    [Fact]
    public void salva_dashboard_inserisce_poi_aggiorna_la_stessa_riga()
    {
        Dashboard_dll.Dashboard d = Db.dashboard("");
        string file = Db.file("<Dashboard />");
        string nuova = d.salva_dashboard(file, "Vendite", "W", false);
        File.WriteAllText(file, "<Dashboard><Title Text=\"Vendite\" /></Dashboard>");

        Assert.Equal(nuova, d.salva_dashboard(file, "Vendite", "W", true));
        Assert.NotEqual(nuova, d.salva_dashboard(file, "Vendite", "C", false));
        DataRow riga = Db.tabella("select * from dashboards where id=@p0", nuova).Rows[0];
        Assert.Equal(new object[] { "Vendite", "W", 1, 1 }, new object[] { riga["titolo"], riga["classificazione"], Convert.ToInt32(riga["custom"]), Convert.ToInt32(riga["abilitata"]) });
        Assert.Equal(File.ReadAllBytes(file), (byte[])riga["filexml"]);
        Assert.Equal((int)new FileInfo(file).Length, riga["filesize"]);
    }
}
