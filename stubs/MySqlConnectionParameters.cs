// Stand-in for the MySQL connection parameters of DevExpress Data Access
// (DevExpress.DataAccess.ConnectionParameters), which no package registry here serves.
namespace DevExpress.DataAccess.ConnectionParameters
{
    public class MySqlConnectionParameters
    {
        public string ServerName { get; set; }
        public int PortNumber { get; set; }
        public string DatabaseName { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }

        public override string ToString()
        {
            return UserName + "@" + ServerName + ":" + PortNumber + "/" + DatabaseName;
        }
    }
}
