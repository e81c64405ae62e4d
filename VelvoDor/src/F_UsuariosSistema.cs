/*
 * Manages the accounts that can use the system: a grid lists each user with their access level, a
 * double-click loads one into the fields and permission checkboxes, and the buttons save or delete
 * it. Saving turns every checkbox into 1 (checked) or 2 (unchecked) and writes three tables:
 * tb_usuarios for name and password, tb_permissaoUsuarios for the flags keyed by user id, and
 * tb_savenivel linking the user to a level chosen in Nivel. The ID text box is the state the
 * handlers share: the double-click fills it, save uses it to decide which user to update, and
 * delete removes the user it names. All SQL runs through Banco.RodaScript, whose result is bound
 * to the grid or read through its Rows.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;

namespace VelvoDor
{
    public partial class F_UsuariosSistema : Form
    {
        public F_UsuariosSistema()
        {
            InitializeComponent();
            // Runs after InitializeComponent, so it replaces the title the designer set and adds
            // Globais.versao to it.
            this.Text = "Usuários do Sistema - Jallevo Block Date " + Globais.versao;
        }

        /// <summary>
        /// Loads the user grid and the level list when the form opens.
        /// </summary>
        private void F_UsuariosSistema_Load(object sender, EventArgs e)
        {
            var script = "SELECT " +
                "N_IDUSUARIO as 'ID'," +
                "T_NOMEUSUARIO as 'Nome'," +
                "T_NOMENIVEL as 'Acesso'," +
                "T_SENHAUSUARIO as 'Senha' " +
                "FROM tb_usuarios JOIN tb_nivel ON N_IDUSUARIO=N_SUSUARIO JOIN tb_savenivel ON N_SNIVEL=N_IDNIVELACESSO";

            dataGridView1.DataSource = Banco.RodaScript(script);

            // Column indexes follow the SELECT order (ID, Nome, Acesso, Senha). The password
            // column is hidden but stays in each row, because the double-click handler reads it at
            // index 3.
            dataGridView1.Columns[0].Width = 50;
            dataGridView1.Columns[1].Width = 120;
            dataGridView1.Columns[2].Width = 70;
            dataGridView1.Columns[3].Visible = false;

            script = "SELECT N_IDNIVELACESSO, T_NOMENIVEL FROM tb_nivel ORDER BY N_IDNIVELACESSO";
            // Nivel shows the level name but holds the level id as its value; that id is what the
            // save handler writes to tb_savenivel through SelectedValue.
            Nivel.Items.Clear();
            Nivel.DataSource = Banco.RodaScript(script);
            Nivel.DisplayMember = "T_NOMENIVEL";
            Nivel.ValueMember = "N_IDNIVELACESSO";
            // Delete stays disabled until a grid row is double-clicked, because it removes
            // whatever user ID.Text holds.
            btn_excluir.Enabled = false;
        }

        /// <summary>
        /// Save flow: read the checkboxes, validate, find or create the user row, write its
        /// permissions, link its level, refresh the grid, then clear the form. Each write is a
        /// separate RodaScript call.
        /// </summary>
        private void btn_salvar_Click(object sender, EventArgs e)
        {
            int empresa, cadastroAlunos, novoAluno, salvarAluno, editarAluno, excluirAluno, renovacao, recibos, enviarAluno, enviarFoto, adicionarFoto, cadastroRemoto, enviarTodos, webcam,
                liberacaoGiro, liberarAluno, liberarGiro,
                novoHorario, salvarHorario, editarHorario, excluirHorario,
                novaFaixa, salvarFaixa, editarFaixa, excluirFaixa,
                configGerais, horarios, relatorioMensalidades, relatorioAcessos, relatorioFrequencia, equipamentos, usuariosSistema;

            // Permissions are stored as 1 for checked and 2 for unchecked. The double-click
            // handler treats only 1 as checked, so any other stored value shows as unchecked.
            novoAluno = cb_novoAluno.Checked == true ? 1 : 2;
            salvarAluno = cb_salvarAluno.Checked == true ? 1 : 2;
            editarAluno = cb_editarAluno.Checked == true ? 1 : 2;
            excluirAluno = cb_excluirAluno.Checked == true ? 1 : 2;
            renovacao = cb_renovacao.Checked == true ? 1 : 2;
            recibos = cb_recibos.Checked == true ? 1 : 2;
            enviarAluno = cb_enviarAluno.Checked == true ? 1 : 2;
            enviarFoto = cb_enviarFoto.Checked == true ? 1 : 2;
            adicionarFoto = cb_adicionarFoto.Checked == true ? 1 : 2;
            cadastroRemoto = cb_cadastroRemoto.Checked == true ? 1 : 2;
            enviarTodos = cb_enviarTodos.Checked == true ? 1 : 2;
            webcam = cb_webcam.Checked == true ? 1 : 2;
            liberacaoGiro = cb_liberacaoGiro.Checked == true ? 1 : 2;
            liberarAluno = cb_liberarAluno.Checked == true ? 1 : 2;
            liberarGiro = cb_liberarGiro.Checked == true ? 1 : 2;

            novoHorario = cb_novoHorario.Checked == true ? 1 : 2;
            salvarHorario = cb_salvarHorario.Checked == true ? 1 : 2;
            editarHorario = cb_editarHorario.Checked == true ? 1 : 2;
            excluirHorario = cb_excluirHorario.Checked == true ? 1 : 2;

            novaFaixa = cb_novaFaixa.Checked == true ? 1 : 2;
            salvarFaixa = cb_salvarFaixa.Checked == true ? 1 : 2;
            editarFaixa = cb_editarFaixa.Checked == true ? 1 : 2;
            excluirFaixa = cb_excluirFaixa.Checked == true ? 1 : 2;

            empresa = cb_empresa.Checked == true ? 1 : 2;
            cadastroAlunos = cb_cadastroAlunos.Checked == true ? 1 : 2;
            horarios = cb_horarios.Checked == true ? 1 : 2;
            relatorioMensalidades = cb_relatorioMensalidades.Checked == true ? 1 : 2;
            relatorioAcessos = cb_relatorioAcessos.Checked == true ? 1 : 2;
            relatorioFrequencia = cb_relatorioFrequencia.Checked == true ? 1 : 2;
            usuariosSistema = cb_usuariosSistema.Checked == true ? 1 : 2;
            equipamentos = cb_equipamentos.Checked == true ? 1 : 2;
            configGerais = cb_configGerais.Checked == true ? 1 : 2;

            // The flags are computed first, but an empty name or password stops here with a
            // message, before anything is written. ConfirmarSenha is not checked for emptiness on
            // its own; it only has to match Senha.
            if (Senha.Text == "" || Usuario.Text == "")
            {
                MessageBox.Show("Preencha todos os campos!");
                return;
            }
            else
            {
                // On a mismatch nothing is written and the fields are kept, so the operator can
                // correct them.
                if (Senha.Text.Equals(ConfirmarSenha.Text))
                {
                    // Holds the id of the user whose permission and level rows are written below.
                    // Both the update and the insert branch set it.
                    int usuarioId = 0;

                    // Um usuário carregado da grade é procurado pelo ID, para que trocar o nome o renomeie
                    var verificaUsuario = ID.Text != ""
                        ? Banco.RodaScript("SELECT N_IDUSUARIO FROM tb_usuarios WHERE N_IDUSUARIO = @id", new SQLiteParameter("@id", ID.Text))
                        : Banco.RodaScript("SELECT N_IDUSUARIO FROM tb_usuarios WHERE T_NOMEUSUARIO = '" + EscaparTexto(Usuario.Text) + "'");

                    // A found row means update, otherwise insert. Example: ID "5" loaded from the
                    // grid and the name changed from ANA to BIA finds row 5 and renames it. With
                    // ID empty and a typed name that already exists, that user is updated and no
                    // second row is created.
                    if (verificaUsuario.Rows.Count > 0)
                    {
                        usuarioId = Convert.ToInt32(verificaUsuario.Rows[0]["N_IDUSUARIO"]);

                        Banco.RodaScript("UPDATE tb_usuarios SET T_NOMEUSUARIO = @nome, T_SENHAUSUARIO = @senha WHERE N_IDUSUARIO = @id",
                            new SQLiteParameter("@nome", Usuario.Text), new SQLiteParameter("@senha", Senha.Text), new SQLiteParameter("@id", usuarioId));

                        // Only touches an existing permission row for this id. If the user has
                        // none, no row changes here and nothing is inserted in its place.
                        var updatePermissao = $@"UPDATE tb_permissaoUsuarios 
                         SET 
                            P_EMPRESA = {empresa}, 
                            P_CADASTROALUNO = {cadastroAlunos}, 
                            P_NOVOALUNO = {novoAluno}, 
                            P_SALVARALUNO = {salvarAluno}, 
                            P_EDITARALUNO = {editarAluno}, 
                            P_EXCLUIRALUNO = {excluirAluno}, 
                            P_ENVIARALUNO = {enviarAluno}, 
                            P_RENOVACAOALUNO = {renovacao}, 
                            P_RECIBOSALUNO = {recibos}, 
                            P_ENVIARFOTOALUNO = {enviarFoto}, 
                            P_CADASTROREMOTOALUNO = {cadastroRemoto}, 
                            P_ADICIONARFOTOALUNO = {adicionarFoto}, 
                            P_ENVIARTODOS = {enviarTodos}, 
                            P_WEBCAM = {webcam}, 
                            P_LIBERACAODEGIRO = {liberacaoGiro}, 
                            P_LIBERARALUNO = {liberarAluno}, 
                            P_LIBERARGIRO = {liberarGiro}, 
                            P_RELATORIODEMENSALIDADES = {relatorioMensalidades}, 
                            P_RELATORIOACESSOS = {relatorioAcessos}, 
                            P_RELATORIODEFREQUENCIA = {relatorioFrequencia}, 
                            P_HORARIOS = {horarios}, 
                            P_NOVOHORARIO = {novoHorario}, 
                            P_SALVARHORARIO = {salvarHorario}, 
                            P_EDITARHORARIO = {editarHorario}, 
                            P_EXCLUIRHORARIO = {excluirHorario}, 
                            P_USUARIOSDOSISTEMA = {usuariosSistema}, 
                            P_EQUIPAMENTOS = {equipamentos}, 
                            P_CONFIGURACOESGERAIS = {configGerais}, 
                            P_NOVAFAIXA = {novaFaixa}, 
                            P_SALVARFAIXA = {salvarFaixa}, 
                            P_EDITARFAIXA = {editarFaixa}, 
                            P_EXCLUIRFAIXA = {excluirFaixa}
                        WHERE N_IDUSUARIOSISTEMA = {usuarioId};";

                        Banco.RodaScript(updatePermissao);
                    }
                    else
                    {
                        // The new user's id is read back by name right after the insert, so the
                        // permission row and the level link refer to the row just created.
                        Banco.RodaScript("INSERT INTO tb_usuarios (T_NOMEUSUARIO, T_SENHAUSUARIO) VALUES ('" + EscaparTexto(Usuario.Text) + "', '" + EscaparTexto(Senha.Text) + "');");
                        var usuarioInserido = Banco.RodaScript("SELECT N_IDUSUARIO FROM tb_usuarios WHERE T_NOMEUSUARIO = '" + EscaparTexto(Usuario.Text) + "'");
                        usuarioId = Convert.ToInt32(usuarioInserido.Rows[0]["N_IDUSUARIO"]);

                        // The column list and the VALUES list must keep the same order. There are
                        // 33 entries: the user id plus the 32 flags computed above.
                        var insertPermissao = $@"INSERT INTO tb_permissaoUsuarios (
                            N_IDUSUARIOSISTEMA, P_EMPRESA, P_CADASTROALUNO, P_NOVOALUNO, P_SALVARALUNO, P_EDITARALUNO, 
                            P_EXCLUIRALUNO, P_ENVIARALUNO, P_RENOVACAOALUNO, P_RECIBOSALUNO, P_ENVIARFOTOALUNO, 
                            P_CADASTROREMOTOALUNO, P_ADICIONARFOTOALUNO, P_LIBERACAODEGIRO, P_LIBERARALUNO, P_LIBERARGIRO,
                            P_RELATORIODEMENSALIDADES, P_RELATORIOACESSOS, P_RELATORIODEFREQUENCIA, P_HORARIOS, 
                            P_NOVOHORARIO, P_SALVARHORARIO, P_EDITARHORARIO, P_EXCLUIRHORARIO, P_USUARIOSDOSISTEMA, P_EQUIPAMENTOS, P_CONFIGURACOESGERAIS, P_ENVIARTODOS, P_WEBCAM,
                            P_NOVAFAIXA, P_SALVARFAIXA, P_EDITARFAIXA, P_EXCLUIRFAIXA) 
                            VALUES (
                              {usuarioId}, {empresa}, {cadastroAlunos}, {novoAluno}, {salvarAluno}, {editarAluno}, 
                              {excluirAluno}, {enviarAluno}, {renovacao}, {recibos}, {enviarFoto}, 
                              {cadastroRemoto}, {adicionarFoto}, {liberacaoGiro}, {liberarAluno}, {liberarGiro},
                              {relatorioMensalidades}, {relatorioAcessos}, {relatorioFrequencia}, {horarios}, 
                              {novoHorario}, {salvarHorario}, {editarHorario}, {excluirHorario}, {usuariosSistema}, {equipamentos}, {configGerais}, {enviarTodos}, {webcam},
                              {novaFaixa}, {salvarFaixa}, {editarFaixa}, {excluirFaixa});";

                        Banco.RodaScript(insertPermissao);
                    }

                    // Inserts or updates the level link for this user, so each user keeps one
                    // tb_savenivel row holding the level picked in Nivel.
                    if (Banco.RodaScript("SELECT N_SUSUARIO FROM tb_savenivel WHERE N_SUSUARIO = " + usuarioId + "").Rows.Count > 0)
                    {
                        Banco.RodaScript($"UPDATE tb_savenivel SET N_SNIVEL = {Nivel.SelectedValue} WHERE N_SUSUARIO = {usuarioId}");
                    }
                    else
                    {
                        Banco.RodaScript($"INSERT INTO tb_savenivel (N_SUSUARIO, N_SNIVEL) VALUES ({usuarioId}, {Nivel.SelectedValue})");
                    }
                    
                    // Queries the grid again so a new or renamed user, and a changed level, show
                    // up right away.
                    var script = "SELECT " +
                        "N_IDUSUARIO as 'ID'," +
                        "T_NOMEUSUARIO as 'Nome'," +
                        "T_NOMENIVEL as 'Acesso'," +
                        "T_SENHAUSUARIO as 'Senha' " +
                        "FROM tb_usuarios JOIN tb_nivel ON N_IDUSUARIO=N_SUSUARIO JOIN tb_savenivel ON N_SNIVEL=N_IDNIVELACESSO";

                    dataGridView1.DataSource = Banco.RodaScript(script);
                }
                else
                {
                    MessageBox.Show("Verifique se os campos foram digitados corretamente!");
                    return;
                }
            }

            // Runs only after a successful save. It empties the text fields and unchecks every
            // permission box, while Nivel keeps its selection.
            ID.Text = "";
            Usuario.Text = "";
            Senha.Text = "";
            ConfirmarSenha.Text = "";
            cb_empresa.Checked = false;
            cb_cadastroAlunos.Checked = false;
            cb_novoAluno.Checked = false;
            cb_salvarAluno.Checked = false;
            cb_editarAluno.Checked = false;
            cb_excluirAluno.Checked = false;
            cb_renovacao.Checked = false;
            cb_recibos.Checked = false;
            cb_enviarAluno.Checked = false;
            cb_enviarFoto.Checked = false;
            cb_adicionarFoto.Checked = false;
            cb_cadastroRemoto.Checked = false;
            cb_liberacaoGiro.Checked = false;
            cb_liberarAluno.Checked = false;
            cb_liberarGiro.Checked = false;
            cb_novoHorario.Checked = false;
            cb_salvarHorario.Checked = false;
            cb_editarHorario.Checked = false;
            cb_excluirHorario.Checked = false;
            cb_horarios.Checked = false;
            cb_relatorioMensalidades.Checked = false;
            cb_relatorioAcessos.Checked = false;
            cb_relatorioFrequencia.Checked = false;
            cb_usuariosSistema.Checked = false;
            cb_equipamentos.Checked = false;
            cb_configGerais.Checked = false;
            cb_enviarTodos.Checked = false;
            cb_webcam.Checked = false;
            cb_novaFaixa.Checked = false;
            cb_salvarFaixa.Checked = false;
            cb_editarFaixa.Checked = false;
            cb_excluirFaixa.Checked = false;
        }

        /// <summary>
        /// Delete flow: ask for confirmation, remove the user's rows from the three tables, then
        /// refresh the grid.
        /// </summary>
        private void btn_excluir_Click(object sender, EventArgs e)
        {
            // These two Globais fields are set before the modal confirmation dialog is shown.
            Globais.nomeCampo = "excluir";
            Globais.nomeForm = "o usuário";

            // ShowDialog blocks until the dialog closes. The check below then reads whatever
            // Globais.confirmaDecisao holds at that point.
            new F_ConfirmaDecisao().ShowDialog();

            if (Globais.confirmaDecisao == true)
            {
                // Removes the user, their level link and their permission row, all keyed by the id
                // in ID.Text.
                Banco.RodaScript("DELETE FROM tb_usuarios WHERE N_IDUSUARIO='" + EscaparTexto(ID.Text) + "' ");
                Banco.RodaScript("DELETE FROM tb_savenivel WHERE N_SUSUARIO='" + EscaparTexto(ID.Text) + "' ");
                Banco.RodaScript("DELETE FROM tb_permissaoUsuarios WHERE N_IDUSUARIOSISTEMA = @id", new SQLiteParameter("@id", ID.Text));

                var script = "SELECT " +
                "N_IDUSUARIO as 'ID'," +
                "T_NOMEUSUARIO as 'Nome'," +
                "T_NOMENIVEL as 'Acesso'," +
                "T_SENHAUSUARIO as 'Senha' " +
                "FROM tb_usuarios JOIN tb_nivel ON N_IDUSUARIO=N_SUSUARIO JOIN tb_savenivel ON N_SNIVEL=N_IDNIVELACESSO";

                // The grid is refreshed and the fields are cleared only when the delete was
                // confirmed.
                dataGridView1.DataSource = Banco.RodaScript(script);
                ID.Text = "";
                Usuario.Text = "";
                Senha.Text = "";
                ConfirmarSenha.Text = "";
                MessageBox.Show("Exclusão realizada com sucesso!");
            }

            // Resets the shared flag so the next delete starts from false. It also disables the
            // button again until another row is double-clicked.
            Globais.confirmaDecisao = false;
            btn_excluir.Enabled = false;
        }

        private void btn_cancelar_Click(object sender, EventArgs e)
        {
            // Closes the form; nothing in the fields is saved.
            Close();
        }

        /// <summary>
        /// Copies the selected row into the edit fields, then loads that user's permission flags
        /// into the checkboxes.
        /// </summary>
        private void dataGridView1_CellDoubleClick_1(object sender, DataGridViewCellEventArgs e)
        {
            ID.Text = dataGridView1.SelectedRows[0].Cells[0].Value.ToString();
            Usuario.Text = dataGridView1.SelectedRows[0].Cells[1].Value.ToString();
            // Assigning the level name as Text selects the Nivel item whose display text matches,
            // which sets the SelectedValue the save handler reads.
            Nivel.Text = dataGridView1.SelectedRows[0].Cells[2].Value.ToString();
            // The stored password goes into both boxes, so saving without retyping it still passes
            // the match check.
            Senha.Text = dataGridView1.SelectedRows[0].Cells[3].Value.ToString();
            ConfirmarSenha.Text = dataGridView1.SelectedRows[0].Cells[3].Value.ToString();
            btn_excluir.Enabled = true;

            // Permissions are loaded only for data rows. A RowIndex of -1 marks a header cell.
            if (e.RowIndex >= 0)
            {
                // Parses the first cell as the integer user id; it is the same value copied into
                // ID above.
                int usuarioId = Convert.ToInt32(dataGridView1.SelectedRows[0].Cells[0].Value);

                var script = $@"SELECT P_EMPRESA, P_CADASTROALUNO, P_NOVOALUNO, P_SALVARALUNO, P_EDITARALUNO, P_EXCLUIRALUNO, " +
                             $@"P_ENVIARALUNO, P_RENOVACAOALUNO, P_RECIBOSALUNO, P_ENVIARFOTOALUNO, P_CADASTROREMOTOALUNO, " +
                             $@"P_ADICIONARFOTOALUNO, P_LIBERACAODEGIRO, P_LIBERARALUNO, P_LIBERARGIRO, " +
                             $@"P_RELATORIODEMENSALIDADES, P_RELATORIOACESSOS, P_RELATORIODEFREQUENCIA, P_HORARIOS, " +
                             $@"P_NOVOHORARIO, P_SALVARHORARIO, P_EDITARHORARIO, P_EXCLUIRHORARIO, " +
                             $@"P_USUARIOSDOSISTEMA, P_EQUIPAMENTOS, P_CONFIGURACOESGERAIS, P_ENVIARTODOS, P_WEBCAM, P_NOVAFAIXA, P_SALVARFAIXA, P_EDITARFAIXA, P_EXCLUIRFAIXA " +
                             $@"FROM tb_permissaoUsuarios WHERE N_IDUSUARIOSISTEMA = {usuarioId};";

                var permissao = Banco.RodaScript(script);

                // When the user has no permission row, the checkboxes keep the state they already
                // had.
                if (permissao.Rows.Count > 0)
                {
                    DataRow permissaoRow = permissao.Rows[0];

                    // A stored 1 means checked; 2 or any other value means unchecked, the reverse
                    // of the encoding used on save.
                    cb_empresa.Checked = Convert.ToInt32(permissaoRow["P_EMPRESA"]) == 1;
                    cb_cadastroAlunos.Checked = Convert.ToInt32(permissaoRow["P_CADASTROALUNO"]) == 1;

                    cb_novoAluno.Checked = Convert.ToInt32(permissaoRow["P_NOVOALUNO"]) == 1;
                    cb_salvarAluno.Checked = Convert.ToInt32(permissaoRow["P_SALVARALUNO"]) == 1;
                    cb_editarAluno.Checked = Convert.ToInt32(permissaoRow["P_EDITARALUNO"]) == 1;
                    cb_excluirAluno.Checked = Convert.ToInt32(permissaoRow["P_EXCLUIRALUNO"]) == 1;
                    cb_renovacao.Checked = Convert.ToInt32(permissaoRow["P_RENOVACAOALUNO"]) == 1;
                    cb_recibos.Checked = Convert.ToInt32(permissaoRow["P_RECIBOSALUNO"]) == 1;
                    cb_enviarAluno.Checked = Convert.ToInt32(permissaoRow["P_ENVIARALUNO"]) == 1;
                    cb_enviarFoto.Checked = Convert.ToInt32(permissaoRow["P_ENVIARFOTOALUNO"]) == 1;
                    cb_adicionarFoto.Checked = Convert.ToInt32(permissaoRow["P_ADICIONARFOTOALUNO"]) == 1;
                    cb_cadastroRemoto.Checked = Convert.ToInt32(permissaoRow["P_CADASTROREMOTOALUNO"]) == 1;
                    cb_enviarTodos.Checked = Convert.ToInt32(permissaoRow["P_ENVIARTODOS"]) == 1;
                    cb_webcam.Checked = Convert.ToInt32(permissaoRow["P_WEBCAM"]) == 1;

                    cb_liberacaoGiro.Checked = Convert.ToInt32(permissaoRow["P_LIBERACAODEGIRO"]) == 1;
                    cb_liberarAluno.Checked = Convert.ToInt32(permissaoRow["P_LIBERARALUNO"]) == 1;
                    cb_liberarGiro.Checked = Convert.ToInt32(permissaoRow["P_LIBERARGIRO"]) == 1;

                    cb_novoHorario.Checked = Convert.ToInt32(permissaoRow["P_NOVOHORARIO"]) == 1;
                    cb_salvarHorario.Checked = Convert.ToInt32(permissaoRow["P_SALVARHORARIO"]) == 1;
                    cb_editarHorario.Checked = Convert.ToInt32(permissaoRow["P_EDITARHORARIO"]) == 1;
                    cb_excluirHorario.Checked = Convert.ToInt32(permissaoRow["P_EXCLUIRHORARIO"]) == 1;
                    cb_horarios.Checked = Convert.ToInt32(permissaoRow["P_HORARIOS"]) == 1;

                    cb_relatorioMensalidades.Checked = Convert.ToInt32(permissaoRow["P_RELATORIODEMENSALIDADES"]) == 1;
                    cb_relatorioAcessos.Checked = Convert.ToInt32(permissaoRow["P_RELATORIOACESSOS"]) == 1;
                    cb_relatorioFrequencia.Checked = Convert.ToInt32(permissaoRow["P_RELATORIODEFREQUENCIA"]) == 1;

                    cb_usuariosSistema.Checked = Convert.ToInt32(permissaoRow["P_USUARIOSDOSISTEMA"]) == 1;
                    cb_equipamentos.Checked = Convert.ToInt32(permissaoRow["P_EQUIPAMENTOS"]) == 1;
                    cb_configGerais.Checked = Convert.ToInt32(permissaoRow["P_CONFIGURACOESGERAIS"]) == 1;

                    cb_novaFaixa.Checked = Convert.ToInt32(permissaoRow["P_NOVAFAIXA"]) == 1;
                    cb_salvarFaixa.Checked = Convert.ToInt32(permissaoRow["P_SALVARFAIXA"]) == 1;
                    cb_editarFaixa.Checked = Convert.ToInt32(permissaoRow["P_EDITARFAIXA"]) == 1;
                    cb_excluirFaixa.Checked = Convert.ToInt32(permissaoRow["P_EXCLUIRFAIXA"]) == 1;
                }
            }
        }

        /// <summary>
        /// Doubles each single quote so the value stays one SQL string literal when placed between
        /// quotes. For example, D'AVILA becomes D''AVILA. A null input returns null.
        /// </summary>
        private static string EscaparTexto(string valor)
        {
            return valor?.Replace("'", "''");
        }
    }
}
