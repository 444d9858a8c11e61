/*
 * Reads and deletes rows of the recommended table for one RecommendCategory, joining to project
 * for names. Each method opens its own SQLite connection, and the category is passed as its enum
 * name, e.g. "IndexHot", to match recommended.Category.
 */
using System.Configuration;
using System.Data;
using Mono.Data.Sqlite;
using QuasaLia.WAModel.Projects;

namespace QuasaLia.WADAL.Projects
{
    public class ProjectRecommended
    {
        /// <summary>
        /// Read once when the instance is constructed, so every call on one instance uses the same
        /// connection string.
        /// </summary>
        string connectionString = ConfigurationManager.ConnectionStrings["Projects"].ConnectionString;

        /// <summary>
        /// Projects recommended in the category, with their key and name.
        /// </summary>
        public DataTable GetListByCategory(RecommendCategory category)
        {
            DataTable dt = new DataTable();
            using (SqliteConnection conn = new SqliteConnection(connectionString))
            {
                // The inner join leaves out recommended rows whose ProjectId has no project row.
                SqliteDataAdapter da = new SqliteDataAdapter("SELECT p.ProjectId, p.Name FROM recommended r JOIN project p ON p.ProjectId = r.ProjectId WHERE r.Category = @Category", conn);
                da.SelectCommand.Parameters.AddWithValue("@Category", category.ToString());
                da.Fill(dt);
            }
            return dt;
        }

        /// <summary>
        /// Removes the project from this category only.
        /// </summary>
        public void Delete(int projectId, RecommendCategory category)
        {
            using (SqliteConnection conn = new SqliteConnection(connectionString))
            {
                SqliteCommand cmd = new SqliteCommand("DELETE FROM recommended WHERE ProjectId = @ProjectId AND Category = @Category", conn);
                cmd.Parameters.AddWithValue("@ProjectId", projectId);
                cmd.Parameters.AddWithValue("@Category", category.ToString());
                // The command needs an open connection, unlike Fill. A missing pair simply deletes
                // zero rows.
                conn.Open();
                cmd.ExecuteNonQuery();
            }
        }
    }
}
