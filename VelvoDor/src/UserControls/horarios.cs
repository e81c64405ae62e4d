/*
 * Schedules screen shown in the menu panel. A schedule (tb_horario) is what a student is given in
 * CadastroAluno's cb_horario; its time bands (tb_faixasDeHorario) hold N_HORARIOINICIO and
 * N_HORARIOFINAL as zero-padded "HH:mm" (the access server compares them as text, both ends
 * included) and the day flags N_SEGUNDA ... N_DOMINGO ("1" allowed). A band is addressed by the
 * table's rowid. The buttons follow the logged-in user's P_*HORARIO / P_*FAIXA flags; the edit
 * state is kept in Globais.editandoHorario, editandoFaixa, guardaIDfaixa and apagaHorario.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;
using VelvoDor;

namespace Acesso_Jallevo.UserControls
{
    public partial class horarios : UserControl
    {
        public horarios()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reads the logged-in user's eight schedule and band permission flags, applies them to the
        /// buttons, then fills the schedule grid and resets both forms.
        /// </summary>
        private void horarios_Load(object sender, EventArgs e)
        {
            //=====================CONFIGURAÇÕES DE PERMISSÃO USUARIO==================
            DataTable permissao = Banco.RodaScript("SELECT P_NOVOHORARIO, P_SALVARHORARIO, P_EDITARHORARIO, P_EXCLUIRHORARIO, P_NOVAFAIXA, P_SALVARFAIXA, P_EDITARFAIXA, P_EXCLUIRFAIXA " +
                "FROM tb_permissaoUsuarios WHERE N_IDUSUARIOSISTEMA = @id", new SQLiteParameter("@id", Globais.idUsuarioLogado));

            // Only the first matching permission row is used; any further rows are ignored.
            if (permissao.Rows.Count > 0)
            {
                DataRow linha = permissao.Rows[0];
                // Each P_* column is converted to an int and passed with its button to
                // ConfigurarBotaoVisible, one call per button.
                Globais.permissaoUsuarioSystem.ConfigurarBotaoVisible(btn_novoHorario, Convert.ToInt32(linha["P_NOVOHORARIO"]));
                Globais.permissaoUsuarioSystem.ConfigurarBotaoVisible(btn_salvarHorario, Convert.ToInt32(linha["P_SALVARHORARIO"]));
                Globais.permissaoUsuarioSystem.ConfigurarBotaoVisible(btn_editarHorario, Convert.ToInt32(linha["P_EDITARHORARIO"]));
                Globais.permissaoUsuarioSystem.ConfigurarBotaoVisible(btn_excluirHorario, Convert.ToInt32(linha["P_EXCLUIRHORARIO"]));
                Globais.permissaoUsuarioSystem.ConfigurarBotaoVisible(btn_novaFaixa, Convert.ToInt32(linha["P_NOVAFAIXA"]));
                Globais.permissaoUsuarioSystem.ConfigurarBotaoVisible(btn_salvarFaixa, Convert.ToInt32(linha["P_SALVARFAIXA"]));
                Globais.permissaoUsuarioSystem.ConfigurarBotaoVisible(btn_editarFaixa, Convert.ToInt32(linha["P_EDITARFAIXA"]));
                Globais.permissaoUsuarioSystem.ConfigurarBotaoVisible(btn_excluirFaixa, Convert.ToInt32(linha["P_EXCLUIRFAIXA"]));
            }
            else
            {
                MessageBox.Show("Não foi possível encontrar as permissões desse usuário!");
                Application.Exit();
            }

            // The grid is filled before limpaHorario runs, and limpaHorario also reloads the bands
            // and clears the band form.
            atualizaHorarios();
            limpaHorario();
        }

        //==================================HORÁRIOS==================================

        private void atualizaHorarios()
        {
            // Column 0 holds the ID and column 1 the name, the order the click handler reads them
            // back in.
            dgv_horarios.DataSource = Banco.RodaScript("SELECT N_IDHORARIO as 'ID', T_NOMEHORARIO as 'Horário' FROM tb_horario ORDER BY N_IDHORARIO");
            dgv_horarios.Columns[0].Width = 50;
            dgv_horarios.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dgv_horarios.ClearSelection();
        }

        /// <summary>
        /// Clears the schedule form and leaves it read-only, then cascades. With the ID box empty,
        /// the bands grid reloads for schedule 0 and the band form is reset.
        /// </summary>
        private void limpaHorario()
        {
            tb_idHorario.Text = "";
            tb_nomeHorario.Text = "";
            tb_nomeHorario.ReadOnly = true;
            Globais.editandoHorario = false;
            atualizaFaixas();
            limpaFaixa();
        }

        private void dgv_horarios_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks arrive with RowIndex -1 and are ignored.
            if (e.RowIndex < 0)
                return;

            // Loads the clicked schedule in view mode. Selecting a schedule also reloads its bands
            // and drops any band selection or edit in progress.
            tb_idHorario.Text = dgv_horarios.Rows[e.RowIndex].Cells[0].Value.ToString();
            tb_nomeHorario.Text = dgv_horarios.Rows[e.RowIndex].Cells[1].Value.ToString();
            tb_nomeHorario.ReadOnly = true;
            Globais.editandoHorario = false;
            atualizaFaixas();
            limpaFaixa();
        }

        private void btn_novoHorario_Click(object sender, EventArgs e)
        {
            // Emptying the ID and clearing editandoHorario makes the next save take the INSERT
            // path.
            limpaHorario();
            tb_nomeHorario.ReadOnly = false;
            tb_nomeHorario.Focus();
        }

        private void btn_editarHorario_Click(object sender, EventArgs e)
        {
            // Editing needs a selected schedule, because the UPDATE is keyed on the ID box.
            if (tb_idHorario.Text == "")
            {
                MessageBox.Show("Selecione um horário para editar!");
                return;
            }

            // Setting this flag makes the save handler run an UPDATE for the shown ID instead of
            // an INSERT.
            Globais.editandoHorario = true;
            tb_nomeHorario.ReadOnly = false;
            tb_nomeHorario.Focus();
        }

        private void btn_salvarHorario_Click(object sender, EventArgs e)
        {
            // The name box's ReadOnly state acts as the mode gate: only Novo and Editar unlock it.
            if (tb_nomeHorario.ReadOnly)
            {
                MessageBox.Show("Clique em Novo ou Editar para alterar um horário!");
                return;
            }

            // The name is trimmed before this check and before it is stored, so a name made only
            // of spaces is rejected.
            if (tb_nomeHorario.Text.Trim() == "")
            {
                MessageBox.Show("Informe o nome do horário!");
                return;
            }

            using (SQLiteConnection conexao = Banco.ConexaoBanco())
            using (SQLiteCommand comando = conexao.CreateCommand())
            {
                if (Globais.editandoHorario == true)
                {
                    comando.CommandText = "UPDATE tb_horario SET T_NOMEHORARIO = @nome WHERE N_IDHORARIO = @id";
                    // The ID box holds the value loaded from the grid or from the last insert, so
                    // it converts to a 64-bit ID.
                    comando.Parameters.AddWithValue("@id", Convert.ToInt64(tb_idHorario.Text));
                }
                else
                {
                    comando.CommandText = "INSERT INTO tb_horario (T_NOMEHORARIO) VALUES (@nome)";
                }
                comando.Parameters.AddWithValue("@nome", tb_nomeHorario.Text.Trim());
                comando.ExecuteNonQuery();

                // LastInsertRowId is read on the same connection that ran the INSERT. Storing it
                // keeps the new schedule selected, so bands can be added to it straight away.
                if (Globais.editandoHorario == false)
                    tb_idHorario.Text = conexao.LastInsertRowId.ToString();
            }

            Globais.editandoHorario = false;
            tb_nomeHorario.ReadOnly = true;
            atualizaHorarios();
            // Reloads the bands for the ID now in the box; a newly inserted schedule has none yet.
            atualizaFaixas();
            MessageBox.Show("Horário salvo com sucesso!");
        }

        private void btn_excluirHorario_Click(object sender, EventArgs e)
        {
            if (tb_idHorario.Text == "")
            {
                MessageBox.Show("Selecione um horário para excluir!");
                return;
            }

            // These two globals are set before F_ConfirmaDecisao is shown. The user's answer is
            // read back from Globais.confirmaDecisao after ShowDialog returns.
            Globais.nomeCampo = "excluir";
            Globais.nomeForm = "o horário e as suas faixas";

            new F_ConfirmaDecisao().ShowDialog();

            Globais.apagaHorario = Globais.confirmaDecisao;

            if (Globais.apagaHorario == true)
            {
                using (SQLiteConnection conexao = Banco.ConexaoBanco())
                using (SQLiteCommand comando = conexao.CreateCommand())
                {
                    // Both statements run in one command and share @id. The schedule's bands are
                    // deleted first, then the schedule row itself.
                    comando.CommandText = "DELETE FROM tb_faixasDeHorario WHERE N_IDHORARIO = @id; DELETE FROM tb_horario WHERE N_IDHORARIO = @id";
                    comando.Parameters.AddWithValue("@id", Convert.ToInt64(tb_idHorario.Text));
                    comando.ExecuteNonQuery();
                }

                atualizaHorarios();
                // limpaHorario empties the ID box, so the bands grid reloads for schedule 0 and
                // the band form is cleared.
                limpaHorario();
                MessageBox.Show("Exclusão realizada com sucesso!");
            }

            // Both flags are reset whatever the answer, so the next confirmation starts from
            // false.
            Globais.confirmaDecisao = false;
            Globais.apagaHorario = false;
        }

        //===============================FAIXAS DE HORÁRIO===============================

        private void atualizaFaixas()
        {
            // The query always gets a value. With no schedule selected it asks for the bands of
            // schedule 0.
            string idHorario = tb_idHorario.Text == "" ? "0" : tb_idHorario.Text;
            dgv_faixas.DataSource = Banco.RodaScript("SELECT rowid as 'ID', N_HORARIOINICIO as 'Início', N_HORARIOFINAL as 'Final', " +
                "N_SEGUNDA as 'Seg', N_TERCA as 'Ter', N_QUARTA as 'Qua', N_QUINTA as 'Qui', N_SEXTA as 'Sex', N_SABADO as 'Sáb', N_DOMINGO as 'Dom' " +
                "FROM tb_faixasDeHorario WHERE N_IDHORARIO = @id ORDER BY N_HORARIOINICIO", new SQLiteParameter("@id", idHorario));
            // The rowid column stays in the data so the click handler can read it from cell 0, but
            // it is hidden from the user.
            dgv_faixas.Columns[0].Visible = false;
            // Columns 3 through 9 are the seven day flags, Seg to Dom, and each is set to 40
            // pixels wide.
            for (int i = 3; i < dgv_faixas.Columns.Count; i++)
                dgv_faixas.Columns[i].Width = 40;
            dgv_faixas.ClearSelection();
        }

        private void limpaFaixa()
        {
            // A new band defaults to the whole day, from 00:00 to 23:59.
            dtp_inicio.Value = DateTime.Today;
            dtp_final.Value = DateTime.Today.AddHours(23).AddMinutes(59);
            cb_segunda.Checked = false;
            cb_terca.Checked = false;
            cb_quarta.Checked = false;
            cb_quinta.Checked = false;
            cb_sexta.Checked = false;
            cb_sabado.Checked = false;
            cb_domingo.Checked = false;
            // Disabling the group box puts the band form back in view mode. Resetting
            // guardaIDfaixa to 0 marks "no band selected" for the edit and delete handlers.
            gb_faixa.Enabled = false;
            Globais.editandoFaixa = false;
            Globais.guardaIDfaixa = 0;
        }

        private void dgv_faixas_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;

            DataGridViewRow linha = dgv_faixas.Rows[e.RowIndex];
            // Cell 0 is the hidden rowid; it stays the band's address for any later UPDATE or
            // DELETE.
            Globais.guardaIDfaixa = Convert.ToInt32(linha.Cells[0].Value);
            Globais.editandoFaixa = false;
            // The stored "HH:mm" text is parsed as a time of day and added to today. For example,
            // "07:30" becomes today at 07:30.
            dtp_inicio.Value = DateTime.Today.Add(TimeSpan.Parse(linha.Cells[1].Value.ToString()));
            dtp_final.Value = DateTime.Today.Add(TimeSpan.Parse(linha.Cells[2].Value.ToString()));
            // A day box is checked only when the stored flag reads "1"; the save handler writes 1
            // or 0.
            cb_segunda.Checked = linha.Cells[3].Value.ToString() == "1";
            cb_terca.Checked = linha.Cells[4].Value.ToString() == "1";
            cb_quarta.Checked = linha.Cells[5].Value.ToString() == "1";
            cb_quinta.Checked = linha.Cells[6].Value.ToString() == "1";
            cb_sexta.Checked = linha.Cells[7].Value.ToString() == "1";
            cb_sabado.Checked = linha.Cells[8].Value.ToString() == "1";
            cb_domingo.Checked = linha.Cells[9].Value.ToString() == "1";
            // The band is shown read-only until Editar is clicked.
            gb_faixa.Enabled = false;
        }

        private void btn_novaFaixa_Click(object sender, EventArgs e)
        {
            // A band can only be added under a selected schedule, because the INSERT takes its
            // N_IDHORARIO from the ID box.
            if (tb_idHorario.Text == "")
            {
                MessageBox.Show("Selecione um horário para adicionar a faixa!");
                return;
            }

            // limpaFaixa clears editandoFaixa and guardaIDfaixa, so the save that follows inserts
            // a new band.
            limpaFaixa();
            gb_faixa.Enabled = true;
        }

        private void btn_editarFaixa_Click(object sender, EventArgs e)
        {
            if (Globais.guardaIDfaixa == 0)
            {
                MessageBox.Show("Selecione uma faixa para editar!");
                return;
            }

            // With this flag set, the save handler updates the row whose rowid is in
            // guardaIDfaixa.
            Globais.editandoFaixa = true;
            gb_faixa.Enabled = true;
        }

        private void btn_salvarFaixa_Click(object sender, EventArgs e)
        {
            // The enabled state of the band group box is the mode gate: only Nova and Editar turn
            // it on.
            if (gb_faixa.Enabled == false)
            {
                MessageBox.Show("Clique em Nova ou Editar para alterar uma faixa!");
                return;
            }

            // Both times are formatted as zero-padded 24-hour text. For example, 7:05 PM becomes
            // "19:05". Compared as text, "08:00" against "18:00" passes and "18:00" against
            // "08:00" is rejected. Equal times are accepted.
            string inicio = dtp_inicio.Value.ToString("HH:mm");
            string final = dtp_final.Value.ToString("HH:mm");

            // Comparados como texto "HH:mm", como faz o servidor de acesso
            if (string.CompareOrdinal(inicio, final) > 0)
            {
                MessageBox.Show("O horário inicial não pode ser maior que o horário final!");
                return;
            }

            using (SQLiteConnection conexao = Banco.ConexaoBanco())
            using (SQLiteCommand comando = conexao.CreateCommand())
            {
                if (Globais.editandoFaixa == true)
                {
                    comando.CommandText = "UPDATE tb_faixasDeHorario SET N_HORARIOINICIO = @inicio, N_HORARIOFINAL = @final, N_SEGUNDA = @segunda, N_TERCA = @terca, N_QUARTA = @quarta, " +
                        "N_QUINTA = @quinta, N_SEXTA = @sexta, N_SABADO = @sabado, N_DOMINGO = @domingo WHERE rowid = @idFaixa";
                    // The band is addressed by the rowid taken from the grid click.
                    comando.Parameters.AddWithValue("@idFaixa", Globais.guardaIDfaixa);
                }
                else
                {
                    comando.CommandText = "INSERT INTO tb_faixasDeHorario (N_IDHORARIO, N_HORARIOINICIO, N_HORARIOFINAL, N_SEGUNDA, N_TERCA, N_QUARTA, N_QUINTA, N_SEXTA, N_SABADO, N_DOMINGO) " +
                        "VALUES (@idHorario, @inicio, @final, @segunda, @terca, @quarta, @quinta, @sexta, @sabado, @domingo)";
                    // The new band belongs to the schedule shown in the ID box.
                    comando.Parameters.AddWithValue("@idHorario", Convert.ToInt64(tb_idHorario.Text));
                }
                comando.Parameters.AddWithValue("@inicio", inicio);
                comando.Parameters.AddWithValue("@final", final);
                // Each day box is stored as 1 or 0, matching the "1" test used when a row is
                // loaded.
                comando.Parameters.AddWithValue("@segunda", cb_segunda.Checked ? 1 : 0);
                comando.Parameters.AddWithValue("@terca", cb_terca.Checked ? 1 : 0);
                comando.Parameters.AddWithValue("@quarta", cb_quarta.Checked ? 1 : 0);
                comando.Parameters.AddWithValue("@quinta", cb_quinta.Checked ? 1 : 0);
                comando.Parameters.AddWithValue("@sexta", cb_sexta.Checked ? 1 : 0);
                comando.Parameters.AddWithValue("@sabado", cb_sabado.Checked ? 1 : 0);
                comando.Parameters.AddWithValue("@domingo", cb_domingo.Checked ? 1 : 0);
                comando.ExecuteNonQuery();
            }

            atualizaFaixas();
            // After saving, the form is cleared and disabled, so another change needs Nova or
            // Editar again.
            limpaFaixa();
            MessageBox.Show("Faixa de horário salva com sucesso!");
        }

        private void btn_excluirFaixa_Click(object sender, EventArgs e)
        {
            // A band must have been clicked first; guardaIDfaixa is 0 whenever none is selected.
            if (Globais.guardaIDfaixa == 0)
            {
                MessageBox.Show("Selecione uma faixa para excluir!");
                return;
            }

            Globais.nomeCampo = "excluir";
            Globais.nomeForm = "a faixa de horário";

            new F_ConfirmaDecisao().ShowDialog();

            if (Globais.confirmaDecisao == true)
            {
                using (SQLiteConnection conexao = Banco.ConexaoBanco())
                using (SQLiteCommand comando = conexao.CreateCommand())
                {
                    // Only the selected band row is deleted; its schedule stays.
                    comando.CommandText = "DELETE FROM tb_faixasDeHorario WHERE rowid = @idFaixa";
                    comando.Parameters.AddWithValue("@idFaixa", Globais.guardaIDfaixa);
                    comando.ExecuteNonQuery();
                }

                atualizaFaixas();
                limpaFaixa();
                MessageBox.Show("Exclusão realizada com sucesso!");
            }

            // The answer is reset to false for the next confirmation dialog.
            Globais.confirmaDecisao = false;
        }
    }
}
