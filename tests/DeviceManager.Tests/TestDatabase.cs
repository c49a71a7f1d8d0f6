using System;
using MySqlConnector;

namespace DeviceManager.Tests
{
    /// <summary>
    /// An empty MariaDB database of its own for one test class, dropped at the end. The server is the
    /// one that .ci/run starts; DM_TEST_DB gives its connection string without a database.
    /// </summary>
    public sealed class TestDatabase : IDisposable
    {
        public static readonly string Server =
            Environment.GetEnvironmentVariable("DM_TEST_DB") ?? "Server=127.0.0.1;Port=3307;User ID=dm;Password=dm";

        public string Name { get; } = "dmtest_" + Guid.NewGuid().ToString("N").Substring(0, 12);
        public string ConnectionString => Server + ";Database=" + Name;

        public TestDatabase() => Execute("CREATE DATABASE `" + Name + "`");

        public void Dispose() => Execute("DROP DATABASE IF EXISTS `" + Name + "`");

        public object Scalar(string sql, params MySqlParameter[] parameters)
        {
            using var connection = new MySqlConnection(ConnectionString);
            connection.Open();
            using var command = new MySqlCommand(sql, connection);
            command.Parameters.AddRange(parameters);
            return command.ExecuteScalar();
        }

        private void Execute(string sql)
        {
            using var connection = new MySqlConnection(Server);
            connection.Open();
            using var command = new MySqlCommand(sql, connection);
            command.ExecuteNonQuery();
        }
    }
}
