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
            conexao = new SQLiteConnection(@"Data Source=" + Globais.caminhoBanco + Globais.nomeBanco);
            conexao.Open();
            return conexao;
        }
        public static DataTable RodaScript(string sql)
        {
            DataTable tabela = new DataTable();
            try
            {
                using (SQLiteCommand comando = ConexaoBanco().CreateCommand())
                {
                    comando.CommandText = sql;
                    SQLiteDataAdapter da = new SQLiteDataAdapter(comando.CommandText, ConexaoBanco());
                    da.Fill(tabela);
                    ConexaoBanco().Close();
                    return tabela;
                }
            }
            catch (Exception ex)
            {
                ConexaoBanco().Close();
                throw ex;
            }
        }

    }
}
