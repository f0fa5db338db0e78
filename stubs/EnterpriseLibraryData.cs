// 替身：Enterprise Library 数据访问块，交给所配的 ADO.NET 提供程序。
using System.Configuration;
using System.Data;
using System.Data.Common;

namespace Microsoft.Practices.EnterpriseLibrary.Data
{
    public static class DatabaseFactory
    {
        public static Database CreateDatabase()
        {
            return new Database();
        }
    }

    public class Database
    {
        private static ConnectionStringSettings settings = ConfigurationManager.ConnectionStrings[ConfigurationManager.AppSettings["defaultDatabase"]];
        private DbProviderFactory factory = DbProviderFactories.GetFactory(settings.ProviderName);

        /// <summary>
        /// Enterprise Library returns this command with no connection and attaches a fresh one at
        /// each execution; this stub binds one connection here, which ExecuteNonQuery then
        /// disposes.
        /// </summary>
        public DbCommand GetSqlStringCommand(string query)
        {
            DbCommand command = factory.CreateCommand();
            command.Connection = factory.CreateConnection();
            command.Connection.ConnectionString = settings.ConnectionString;
            command.CommandText = query;
            return command;
        }

        public void AddInParameter(DbCommand command, string name, DbType dbType, object value)
        {
            DbParameter parameter = command.CreateParameter();
            parameter.ParameterName = name;
            parameter.DbType = dbType;
            parameter.Value = value;
            command.Parameters.Add(parameter);
        }

        public DataSet ExecuteDataSet(DbCommand command)
        {
            DataSet ds = new DataSet();
            DbDataAdapter adapter = factory.CreateDataAdapter();
            adapter.SelectCommand = command;
            adapter.Fill(ds);
            return ds;
        }

        public int ExecuteNonQuery(DbCommand command)
        {
            using (command.Connection)
            {
                command.Connection.Open();
                return command.ExecuteNonQuery();
            }
        }
    }
}
