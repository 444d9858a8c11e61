using System.Configuration;
using System.Data;
using Mono.Data.Sqlite;

namespace QuasaLia.WADAL.Projects
{
    public class Project
    {
        /// <summary>
        /// Projects matching the where clause, which may name the table as project.
        /// </summary>
        public DataTable GetProjectList(string strWhere)
        {
            DataTable dt = new DataTable();
            using (SqliteConnection conn = new SqliteConnection(ConfigurationManager.ConnectionStrings["Projects"].ConnectionString))
            {
                new SqliteDataAdapter("SELECT ProjectId, Name, Status FROM project WHERE " + strWhere, conn).Fill(dt);
            }
            return dt;
        }
    }
}
