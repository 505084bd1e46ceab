// Stand-in for the SqlSugar ORM, which no registry serves: what Program.cs calls.
using Dapper;
using Npgsql;
namespace SqlSugar
{
    public class SqlSugarClient(string connectionString) : IDisposable
    {
        public IQueryable<T> Queryable<T>()
        {
            // Loads every row of the table named after T into memory and queries it there.
            // SqlSugar's Queryable instead turns the query into SQL that runs on the database.
            return new NpgsqlConnection(connectionString).Query<T>("SELECT * FROM " + typeof(T).Name).AsQueryable();
        }
        public void Dispose()
        {
        }
    }
    public static class SqlFunc
    {
        public static bool DateIsSame(DateTime date1, DateTime date2, DateType dateType)
        {
            return date1.Date == date2.Date;
        }
    }
    public enum DateType
    {
        Day
    }
}
