/*
 * Runs SQL against the production database over one SqlConnection that stays open until Dispose.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace Jaltelio.Common.Logic.ServiceCore
{
    public class SqlDataAccess : IDisposable
    {
        private readonly SqlConnection _connection;

        public SqlDataAccess(string connectionString)
        {
            _connection = new SqlConnection(connectionString);
        }

        /// <summary>
        /// Runs the SQL as given, with its parameters, and returns every row it selects.
        /// </summary>
        public DataTable ExecuteQuery(string sql, List<SqlParameter> parameters = null)
        {
            if (_connection.State != ConnectionState.Open)
            {
                _connection.Open();
            }

            using (var command = new SqlCommand(sql, _connection))
            {
                if (parameters != null)
                {
                    command.Parameters.AddRange(parameters.ToArray());
                }

                var table = new DataTable();
                using (var reader = command.ExecuteReader())
                {
                    table.Load(reader);
                }

                return table;
            }
        }

        public void Dispose()
        {
            _connection.Dispose();
        }
    }
}
