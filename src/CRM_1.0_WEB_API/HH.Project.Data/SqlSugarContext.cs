/*
 * Each read of DbContext creates a new SqlSugarClient from the DB connection string.
 */
using SqlSugar;
namespace HH.Project.Data
{
    public class SqlSugarContext
    {
        public SqlSugarClient DbContext => new SqlSugarClient(Environment.GetEnvironmentVariable("DB"));
    }
}
