/*
 * Two classes with the same shape reach two MySQL databases on one server, whose host is read from
 * the "servidorBanco" app setting. Each RodaScript call opens a new connection, stores it in its
 * class's static field, runs the SQL text as given, and returns the rows in a DataTable. On any
 * exception it shows a message box and then rethrows. The finally block closes the connection held
 * in the static field.
 */
using Guna.UI2.WinForms;
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.Windows.Forms;

namespace VelvoDor
{
    internal class BancoRegistro
    {
        static MySqlConnection conexao;
        internal static MySqlConnection ConexaoBanco()
        {
            string server = System.Configuration.ConfigurationManager.AppSettings["servidorBanco"];
            string database = "DATABASE_REGISTRO";
            string user = "USUARIO_REGISTRO";
            string password = "SENHA_AQUI";
            // The port is fixed at 3306 and only the host comes from configuration, so a missing
            // setting yields an empty server value.
            string connectionString = $"server={server};port=3306;database={database};uid={user};password={password}";
            conexao = new MySqlConnection(connectionString);
            conexao.Open();
            return conexao;
        }
        public static DataTable RodaScript(string sql)
        {
            try
            {
                using (MySqlCommand command = new MySqlCommand(sql, ConexaoBanco()))
                {
                    using (MySqlDataAdapter adapter = new MySqlDataAdapter(command))
                    {
                        DataTable tab = new DataTable();
                        adapter.Fill(tab);
                        return tab;
                    }
                }
            }
            catch (Exception ex)
            {
                // This message appears for any exception, SQL errors included, not only for
                // connection failures.
                MessageBox.Show("Não foi possível conectar com o banco de dados de registro\r\nPor favor entre em contato com o seu revendedor!");
                throw ex;
            }
            finally
            {
                // The finally block reads the static field that ConexaoBanco set for this call;
                // the using blocks dispose the command and adapter but do not close the
                // connection.
                if (conexao.State == ConnectionState.Open)
                {
                    conexao.Close();
                }
            }
        }


    }

    /// <summary>
    /// Same structure as BancoRegistro but with a different database, user and error message, so
    /// both behave the same way on success and on failure.
    /// </summary>
    internal class BancoTreino
    {
        static MySqlConnection conexao;
        internal static MySqlConnection ConexaoBanco()
        {
            string server = System.Configuration.ConfigurationManager.AppSettings["servidorBanco"];
            string database = "DATABASE_TREINO";
            string user = "USUARIO_TREINO";
            string password = "SENHA_AQUI";
            string connectionString = $"server={server};port=3306;database={database};uid={user};password={password}";
            conexao = new MySqlConnection(connectionString);
            conexao.Open();
            return conexao;
        }
        public static DataTable RodaScript(string sql)
        {
            try
            {
                using (MySqlCommand command = new MySqlCommand(sql, ConexaoBanco()))
                {
                    using (MySqlDataAdapter adapter = new MySqlDataAdapter(command))
                    {
                        DataTable tab = new DataTable();
                        adapter.Fill(tab);
                        return tab;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Não foi possível conectar com o banco de dados de treinos\r\nPor favor entre em contato com o seu revendedor!");
                throw ex;
            }
            finally
            {
                if (conexao.State == ConnectionState.Open)
                {
                    conexao.Close();
                }
            }
        }


    }
}
