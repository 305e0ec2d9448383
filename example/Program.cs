using System;
using System.Configuration;
using System.Data;
using System.Windows.Forms;
using Dashboard_dll;
using MySql.Data.MySqlClient;

namespace Esempio
{
    /// <summary>
    /// Fa la parte del programma ospite e apre una finestra della libreria:
    /// "config" l'amministrazione, "designer" il designer, "viewer ID [OPERATORE]" la dashboard ID.
    /// </summary>
    static class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            string server = ConfigurationManager.AppSettings["db_server"];
            string database = ConfigurationManager.AppSettings["db_master"];
            // La tabella dei negozi, come la costruisce il programma ospite.
            DataTable negozi = new DataTable();
            string connessione = "server=" + server + ";database=" + database + ";user id=" + ConfigurationManager.AppSettings["db_user"] + ";password=" + ConfigurationManager.AppSettings["db_password"];
            new MySqlDataAdapter("select numcodice, NomeCentro as nomecentro, nomedb from daticentri", connessione).Fill(negozi);

            string finestra = args.Length > 0 ? args[0] : "";
            if (finestra == "config")
                Application.Run(new Form_config(server, database, negozi, negozi));
            else if (finestra == "designer")
                new Dashboard(server, database, "", negozi).apri_designer();
            else if (finestra == "viewer" && args.Length > 1)
                new Dashboard(server, database, args.Length > 2 ? args[2] : "", negozi).apri_form(args[1]);
            else
            {
                Console.Error.WriteLine("uso: Esempio.exe config | designer | viewer ID [OPERATORE]");
                return 2;
            }
            return 0;
        }
    }
}
