/*
 * Opens a local SQLite database whose folder and file name come from Globais, creating the folder
 * and, when the file did not exist yet, running the bundled SQL script to build it. RodaScript
 * opens a fresh connection through ConexaoBanco on each call, binds the given parameters, and
 * returns every result row in a DataTable.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;

namespace VelvoDor
{
    internal class Banco
    {
        static SQLiteConnection conexao;
        internal static SQLiteConnection ConexaoBanco()
        {
            // The existence check has to run before Open, because opening a missing SQLite file
            // creates it empty and the setup script would then never run.
            bool bancoNovo = !File.Exists(Globais.caminhoBanco + Globais.nomeBanco);
            Directory.CreateDirectory(Globais.caminhoBanco);
            conexao = new SQLiteConnection(@"Data Source=" + Globais.caminhoBanco + Globais.nomeBanco);
            conexao.Open();
            if (bancoNovo)
            {
                // Primeira inicialização: cria as tabelas e os registros iniciais a partir do script que acompanha o programa
                using (SQLiteCommand comando = new SQLiteCommand(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DADOS", "BancoVelvoDor.sql")), conexao))
                    comando.ExecuteNonQuery();
            }
            return conexao;
        }
        // Consultas novas: os valores vão como parâmetros
        public static DataTable RodaScript(string sql, params SQLiteParameter[] parametros)
        {
            DataTable tabela = new DataTable();
            try
            {
                using (SQLiteConnection conexao = ConexaoBanco())
                using (SQLiteCommand comando = conexao.CreateCommand())
                {
                    comando.CommandText = sql;
                    // When no parameters are passed, params supplies an empty array and AddRange
                    // adds nothing.
                    comando.Parameters.AddRange(parametros);
                    SQLiteDataAdapter da = new SQLiteDataAdapter(comando);
                    da.Fill(tabela);
                    return tabela;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

    }
}
