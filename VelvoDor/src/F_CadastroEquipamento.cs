/*
 * Turnstile devices: list, add, edit and delete rows of tb_equipamento and their model in
 * tb_saveModelo. The address is stored as 12 zero-padded digits without dots
 * (192.168.1.10 -> 192168001010), the form FormatNumber/FormatarIp and the monitor's lookups read.
 * N_SENTIDO: 1 both ways, 2 clockwise, 3 anticlockwise. N_ULTIMOIDACESSO starts at 0 and is
 * advanced by the access report. Models 4 and 5 speak the query-string HTTP API, the others the
 * JSON .fcgi API.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;
using VelvoDor.UserControls;

namespace VelvoDor
{
    public partial class F_CadastroEquipamento : Form
    {
        public F_CadastroEquipamento()
        {
            InitializeComponent();
            this.Text = "Equipamentos - Jallevo Block Date " + Globais.versao;
        }

        private void F_CadastroEquipamento_Load(object sender, EventArgs e)
        {
            // DisplayMember and ValueMember are set before DataSource, so the list shows Text and
            // SelectedValue returns the int Value. btn_salvar_Click saves that int as N_SENTIDO,
            // and the grid double-click selects the entry back by it.
            cb_sentido.DisplayMember = "Text";
            cb_sentido.ValueMember = "Value";
            cb_sentido.DataSource = new[]
            {
                new { Text = "Ambos os sentidos", Value = 1 },
                new { Text = "Horário", Value = 2 },
                new { Text = "Anti-horário", Value = 3 },
            };

            cb_modelo.DisplayMember = "Text";
            cb_modelo.ValueMember = "Value";
            // Values 1 to 9 are stored as plain ints in tb_saveModelo.N_SIDMODELO and selected
            // back by that number, so changing a Value here changes which stored rows map to which
            // entry.
            cb_modelo.DataSource = new[]
            {
                new { Text = "1 - Control iD", Value = 1 },
                new { Text = "2 - Adital", Value = 2 },
                new { Text = "3 - Control iD (Silver)", Value = 3 },
                new { Text = "4 - ITB Manager", Value = 4 },
                new { Text = "5 - ITB Manager II (CIP II)", Value = 5 },
                new { Text = "6 - Ritmo 437", Value = 6 },
                new { Text = "7 - C3 210", Value = 7 },
                new { Text = "8 - C3 300", Value = 8 },
                new { Text = "9 - Titan II 282", Value = 9 },
            };

            // The grid is filled before limpaCampos runs. limpaCampos sets SelectedIndex to 0 on
            // both combos, which needs the data sources bound above, and that setter throws on an
            // empty list.
            atualizaGrid();
            limpaCampos();
        }

        private void atualizaGrid()
        {
            // The LEFT JOIN keeps devices that have no tb_saveModelo row, with an empty Modelo
            // cell. The aliases here are the names the rest of this form looks cells up by.
            dataGridView1.DataSource = Banco.RodaScript("SELECT N_IDEQUIP as 'ID', T_NOMEEQUIPAMENTO as 'Equipamento', N_IPEQUIPAMENTO as 'IP', N_PORTA as 'Porta', T_USUARIO as 'Usuário', T_SENHA as 'Senha', N_SENTIDO as 'Sentido', N_INVERTEGIRO as 'Inverte', N_SIDMODELO as 'Modelo' " +
                "FROM tb_equipamento LEFT JOIN tb_saveModelo ON tb_equipamento.N_IDEQUIP = tb_saveModelo.N_IDEQUIPAMENTO ORDER BY N_IDEQUIP");
            // When the IP value arrives as a number, this format puts a dot every three digits and
            // pads with zeros. A 10-digit value gains two leading zeros, so every group keeps
            // three digits.
            dataGridView1.Columns["IP"].DefaultCellStyle.Format = @"000\.000\.000\.000";
            dataGridView1.Columns["ID"].Width = 40;
            dataGridView1.Columns["Equipamento"].Width = 150;
            dataGridView1.Columns["IP"].Width = 110;
            // Hidden columns still carry their values, which dataGridView1_CellDoubleClick reads
            // back into the fields.
            dataGridView1.Columns["Senha"].Visible = false;
            dataGridView1.Columns["Sentido"].Visible = false;
            dataGridView1.Columns["Inverte"].Visible = false;
        }

        /// <summary>
        /// An empty tb_id is the marker btn_salvar_Click reads to choose INSERT over UPDATE, and
        /// btn_excluir_Click reads to refuse deletion.
        /// </summary>
        private void limpaCampos()
        {
            tb_id.Text = "";
            tb_nome.Text = "";
            tb_ip.Text = "";
            tb_porta.Text = "";
            tb_usuario.Text = "";
            tb_senha.Text = "";
            cb_sentido.SelectedIndex = 0;
            cb_modelo.SelectedIndex = 0;
            cb_inverteGiro.Checked = false;
            btn_excluir.Enabled = false;
        }

        // 192.168.1.10 -> 192168001010; devolve "" quando o endereço não é válido
        internal static string IpParaNumero(string ip)
        {
            string[] partes = ip.Trim().Split('.');
            // Exactly four parts are required; a trailing dot adds a fifth, empty part and is
            // rejected here.
            if (partes.Length != 4)
                return "";

            string numero = "";
            foreach (string parte in partes)
            {
                // byte.TryParse fails on an empty part, on letters and on anything above 255, so
                // each octet stays within 0 to 255.
                if (!byte.TryParse(parte, out byte octeto))
                    return "";
                // Padding each octet to three digits keeps the result at exactly 12 characters,
                // e.g. octet 7 becomes 007.
                numero += octeto.ToString("000");
            }
            return numero;
        }

        private void btn_novo_Click(object sender, EventArgs e)
        {
            limpaCampos();
            tb_nome.Focus();
        }

        private void btn_salvar_Click(object sender, EventArgs e)
        {
            // Checks run in order, and the first failure returns before any database work, so
            // nothing is written on invalid input.
            if (tb_nome.Text.Trim() == "")
            {
                MessageBox.Show("Informe o nome do equipamento!");
                return;
            }

            string ipNumero = IpParaNumero(tb_ip.Text);
            if (ipNumero == "")
            {
                MessageBox.Show("Endereço IP inválido! Use o formato 192.168.1.10");
                return;
            }

            if (!int.TryParse(tb_porta.Text.Trim(), out int porta))
            {
                MessageBox.Show("Informe uma porta válida!");
                return;
            }

            // SelectedValue is the Value of the bound anonymous item, so sentido is 1 to 3 and
            // modelo is 1 to 9.
            int sentido = Convert.ToInt32(cb_sentido.SelectedValue);
            int modelo = Convert.ToInt32(cb_modelo.SelectedValue);
            // The checkbox is stored as 1 or 0; the double-click handler treats only "1" as
            // checked.
            int inverteGiro = cb_inverteGiro.Checked == true ? 1 : 0;

            // Both commands use this one connection, which LastInsertRowId needs because it
            // reports the last insert made on its own connection.
            using (SQLiteConnection conexao = Banco.ConexaoBanco())
            {
                long idEquip;
                using (SQLiteCommand comando = conexao.CreateCommand())
                {
                    // The UPDATE sets every editable column but not N_ULTIMOIDACESSO, so editing a
                    // device keeps its access position.
                    if (tb_id.Text == "")
                    {
                        comando.CommandText = "INSERT INTO tb_equipamento (T_NOMEEQUIPAMENTO, N_IPEQUIPAMENTO, N_PORTA, T_USUARIO, T_SENHA, N_SENTIDO, N_INVERTEGIRO, N_ULTIMOIDACESSO) " +
                            "VALUES (@nome, @ip, @porta, @usuario, @senha, @sentido, @inverte, 0)";
                    }
                    else
                    {
                        comando.CommandText = "UPDATE tb_equipamento SET T_NOMEEQUIPAMENTO = @nome, N_IPEQUIPAMENTO = @ip, N_PORTA = @porta, T_USUARIO = @usuario, T_SENHA = @senha, N_SENTIDO = @sentido, N_INVERTEGIRO = @inverte WHERE N_IDEQUIP = @id";
                        comando.Parameters.AddWithValue("@id", Convert.ToInt64(tb_id.Text));
                    }
                    comando.Parameters.AddWithValue("@nome", tb_nome.Text.Trim());
                    comando.Parameters.AddWithValue("@ip", ipNumero);
                    comando.Parameters.AddWithValue("@porta", porta);
                    comando.Parameters.AddWithValue("@usuario", tb_usuario.Text);
                    comando.Parameters.AddWithValue("@senha", tb_senha.Text);
                    comando.Parameters.AddWithValue("@sentido", sentido);
                    comando.Parameters.AddWithValue("@inverte", inverteGiro);
                    comando.ExecuteNonQuery();

                    // For a new device the id comes from LastInsertRowId right after the INSERT.
                    // For an edit the id in tb_id is reused, so the model row below always targets
                    // the device just saved.
                    idEquip = tb_id.Text == "" ? conexao.LastInsertRowId : Convert.ToInt64(tb_id.Text);
                }

                // Um modelo por equipamento
                using (SQLiteCommand comando = conexao.CreateCommand())
                {
                    // Deleting and then inserting in one command text replaces the model whether
                    // or not a row existed. Editing device 3 from model 1 to 4 removes (3, 1) and
                    // writes (3, 4).
                    comando.CommandText = "DELETE FROM tb_saveModelo WHERE N_IDEQUIPAMENTO = @id; INSERT INTO tb_saveModelo (N_IDEQUIPAMENTO, N_SIDMODELO) VALUES (@id, @modelo)";
                    comando.Parameters.AddWithValue("@id", idEquip);
                    comando.Parameters.AddWithValue("@modelo", modelo);
                    comando.ExecuteNonQuery();
                }
            }

            atualizaGrid();
            limpaCampos();
            MessageBox.Show("Equipamento salvo com sucesso!");
        }

        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;

            DataGridViewRow linha = dataGridView1.Rows[e.RowIndex];
            // Cells are read by the aliases from the SELECT in atualizaGrid; renaming an alias
            // there breaks these lookups.
            tb_id.Text = linha.Cells["ID"].Value.ToString();
            tb_nome.Text = linha.Cells["Equipamento"].Value.ToString();
            // The stored digits go through CadastroAluno.FormatarIp, and a trailing '/' is cut
            // from its result. The text box must then hold text IpParaNumero accepts on the next
            // save.
            tb_ip.Text = CadastroAluno.FormatarIp(linha.Cells["IP"].Value.ToString()).TrimEnd('/');
            tb_porta.Text = linha.Cells["Porta"].Value.ToString();
            tb_usuario.Text = linha.Cells["Usuário"].Value.ToString();
            tb_senha.Text = linha.Cells["Senha"].Value.ToString();
            if (int.TryParse(linha.Cells["Sentido"].Value.ToString(), out int sentido))
                cb_sentido.SelectedValue = sentido;
            // Through the LEFT JOIN, a device without a model row has an empty Modelo cell, so
            // TryParse fails and cb_modelo keeps its current item.
            if (int.TryParse(linha.Cells["Modelo"].Value.ToString(), out int modelo))
                cb_modelo.SelectedValue = modelo;
            cb_inverteGiro.Checked = linha.Cells["Inverte"].Value.ToString() == "1";
            btn_excluir.Enabled = true;
        }

        private void btn_excluir_Click(object sender, EventArgs e)
        {
            if (tb_id.Text == "")
            {
                MessageBox.Show("Selecione um equipamento para excluir!");
                return;
            }

            // Both globals are set before the dialog is created, because its constructor builds
            // the question from them.
            Globais.nomeCampo = "excluir";
            Globais.nomeForm = "o equipamento";

            new F_ConfirmaDecisao().ShowDialog();

            if (Globais.confirmaDecisao == true)
            {
                using (SQLiteConnection conexao = Banco.ConexaoBanco())
                using (SQLiteCommand comando = conexao.CreateCommand())
                {
                    // The model row is deleted before the device row, in one command text, so no
                    // tb_saveModelo row remains for the removed id.
                    comando.CommandText = "DELETE FROM tb_saveModelo WHERE N_IDEQUIPAMENTO = @id; DELETE FROM tb_equipamento WHERE N_IDEQUIP = @id";
                    comando.Parameters.AddWithValue("@id", Convert.ToInt64(tb_id.Text));
                    comando.ExecuteNonQuery();
                }

                atualizaGrid();
                limpaCampos();
                MessageBox.Show("Exclusão realizada com sucesso!");
            }

            // The shared flag is reset on both paths, so a true from this deletion cannot be read
            // by the next caller.
            Globais.confirmaDecisao = false;
        }

        private void btn_fechar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
