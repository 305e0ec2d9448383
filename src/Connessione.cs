using System;
using System.Configuration;
using MySql.Data.MySqlClient;

namespace LanneVanConnection
{
    /// <summary>
    /// Apre le connessioni MySQL della libreria. ip_server è "host" oppure "host:porta"; utente,
    /// password e nome del database master vengono dagli appSettings del programma ospite
    /// (db_user, db_password, db_master).
    /// </summary>
    class Connessione
    {
        /// <summary>
        /// Ritorna una connessione aperta al database master.
        /// </summary>
        public MySqlConnection connect_master(String ip_server)
        {
            return connect_shop(ip_server, ConfigurationManager.AppSettings["db_master"]);
        }

        /// <summary>
        /// Ritorna una connessione aperta al database nomedb.
        /// </summary>
        public MySqlConnection connect_shop(String ip_server, String nomedb)
        {
            MySqlConnectionStringBuilder parametri = new MySqlConnectionStringBuilder();
            parametri.Server = ip_server.Split(':')[0];
            if (ip_server.Contains(":"))
                parametri.Port = Convert.ToUInt32(ip_server.Split(':')[1]);
            parametri.Database = nomedb;
            parametri.UserID = ConfigurationManager.AppSettings["db_user"];
            parametri.Password = ConfigurationManager.AppSettings["db_password"];
            MySqlConnection conn = new MySqlConnection(parametri.ConnectionString);
            conn.Open();
            return conn;
        }
    }
}
