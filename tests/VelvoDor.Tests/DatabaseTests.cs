/*
 * Checks the local SQLite database from a fresh environment. Running the users screen's Load
 * creates the database file with its seed rows. Repeated queries must not add open handles on the
 * file. Loading the main menu for a company must report that the company's activity could not be
 * checked. Each test starts from Ambiente.Novo, and state reaches the screens through Globais and
 * direct SQL.
 */
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace VelvoDor.Tests
{
    /// <summary>The local database's creation and the registration check.</summary>
    public class DatabaseTests
    {
        [Fact]
        public void PrimeiraInicializacaoCriaOBancoComOsRegistrosIniciais()
        {
            string pasta = Ambiente.Novo();
            // The file must not exist yet, so the later check proves that the screen's Load
            // created it.
            Assert.False(File.Exists(Path.Combine(pasta, "DADOS", "BancoVelvoDor.db")));
            using (var usuarios = new F_UsuariosSistema())
            {
                Reflexao.Chamar(usuarios, "F_UsuariosSistema_Load");
                var grade = Reflexao.Campo<DataGridView>(usuarios, "dataGridView1");
                Assert.Equal("ADMIN", grade.Rows[0].Cells["Nome"].Value);
                Assert.Equal("Administrador", grade.Rows[0].Cells["Acesso"].Value);
            }
            Assert.True(File.Exists(Path.Combine(pasta, "DADOS", "BancoVelvoDor.db")));
            // Expected seed state: the last-student-id counter starts at 0 and the release table
            // is empty.
            Assert.Equal("0", Ambiente.Sql("SELECT N_ULTIMOIDALUNO FROM tb_saveUltimoIDAluno").Rows[0][0].ToString());
            Assert.Empty(Ambiente.Sql("SELECT * FROM tb_guardaLiberacao").Rows);

            // each query closes the connections it opened: no file handles on the database pile up
            int abertos = ArquivosAbertos("BancoVelvoDor.db");
            for (int i = 0; i < 20; i++)
                Ambiente.Sql("SELECT * FROM tb_usuarios");
            // Fewer handles are allowed but not more, so a query that left its connection open
            // would raise the count.
            Assert.True(ArquivosAbertos("BancoVelvoDor.db") <= abertos);
        }

        /// <summary>This process's open file handles whose path ends in nome.</summary>
        static int ArquivosAbertos(string nome) =>
            Processos.Rodar("ls", $"-l /proc/{Process.GetCurrentProcess().Id}/fd").Split('\n').Count(l => l.EndsWith(nome));

        [Fact]
        public void VerificacaoDoRegistroEncerraOPrograma()
        {
            Ambiente.Novo();
            // Company 7 is inserted, and the globals below point the menu at it and at user 1.
            Ambiente.Sql("INSERT INTO tb_empresa (N_IDEMPRESA, T_RAZAO, T_FANTASIA, N_CNPJ, N_REGISTRO) VALUES (7, 'Academia Teste LTDA', 'Academia Teste', '12.345.678/0001-90', 30)");
            Globais.idUsuarioLogado = "1";
            Globais.guardaIDempresa = 7;
            using (var menu = new F_MenuPrincipal())
            {
                var mensagens = Dialogos.Capturar(() => Reflexao.Chamar(menu, "F_MenuPrincipal_Load_1"));
                Assert.Contains(mensagens, m => m.Contains("Não foi possível verificar se a empresa está ativa!"));
            }
        }
    }
}
