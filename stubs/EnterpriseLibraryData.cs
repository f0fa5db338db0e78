// 替身：Enterprise Library 数据访问块（此处的包源没有它），只含页面调用的成员，交给连接字符串所配的 ADO.NET 提供程序。
using System.Configuration;
using System.Data;
using System.Data.Common;

namespace Microsoft.Practices.EnterpriseLibrary.Data
{
    public static class DatabaseFactory
    {
        public static Database CreateDatabase()
        {
            return new Database(ConfigurationManager.ConnectionStrings[ConfigurationManager.AppSettings["defaultDatabase"]]);
        }
    }

    public class Database
    {
        private DbProviderFactory factory;
        private string connectionString;

        public Database(ConnectionStringSettings settings)
        {
            factory = DbProviderFactories.GetFactory(settings.ProviderName);
            connectionString = settings.ConnectionString;
        }

        public DbCommand GetSqlStringCommand(string query)
        {
            DbCommand command = factory.CreateCommand();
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
            using (command.Connection = factory.CreateConnection())
            {
                command.Connection.ConnectionString = connectionString;
                DbDataAdapter adapter = factory.CreateDataAdapter();
                adapter.SelectCommand = command;
                adapter.Fill(ds);
            }
            return ds;
        }
    }
}
