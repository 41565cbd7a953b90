/*
 * Runs parameterized SQL against PostgreSQL through Npgsql, either filling a DataTable from a
 * query or executing a statement that returns no rows. Both public methods go through one private
 * helper. The helper opens a new connection for each call and binds every dictionary entry as a
 * named parameter. It records any exception in the inherited error flag and message instead of
 * throwing, so callers must check isError after each call.
 */
using System;
using System.Collections.Generic;
using Npgsql;

namespace DBAccess
{
    class DataAccess : ErrorHandler
    {
        private string connectionString;

        public DataAccess(string connectionString)
        {
            this.connectionString = connectionString;
        }

        public System.Data.DataTable SqlQuery(string sql, Dictionary<string, object> parameters)
        {
            System.Data.DataTable tbl = new System.Data.DataTable();
            this.Execute(sql, parameters, command => new NpgsqlDataAdapter(command).Fill(tbl));
            // The table is returned even after a failure, empty or partly filled, because the
            // exception was caught inside Execute.
            return tbl;
        }

        public void SqlStatement(string sql, Dictionary<string, object> parameters)
        {
            this.Execute(sql, parameters, command => command.ExecuteNonQuery());
        }

        private void Execute(string sql, Dictionary<string, object> parameters, Action<NpgsqlCommand> run)
        {
            // Resetting first stops an error from an earlier call on the same object from
            // lingering, so a call that succeeds ends with isError false.
            this.isError = false;
            this.errorDescription = null;
            try
            {
                using (NpgsqlConnection connection = new NpgsqlConnection(this.connectionString))
                using (NpgsqlCommand command = new NpgsqlCommand(sql, connection))
                {
                    foreach (KeyValuePair<string, object> parameter in parameters)
                    {
                        command.Parameters.AddWithValue(parameter.Key, parameter.Value);
                    }
                    connection.Open();
                    run(command);
                }
            }
            catch (Exception ex)
            {
                this.isError = true;
                this.errorDescription = ex.Message;
            }
        }
    }
}
