/*
 * Handles the save button of the student registration control. It checks the name, the CPF length,
 * the fee, the enrolment-before-due-date order, the birth date and the chosen schedule, in that
 * order, and stops with a message at the first failure. Past those checks it compares the row
 * count of tb_aluno with quantiaUsuarios, then takes one of two paths chosen by the editandoAluno
 * field. Each path runs criaHashSenha, writes tb_aluno and, for a new row, the fee report and
 * payment history rows, and may copy the payment to BancoTreino before calling the turnstile
 * method. Every stage has its own try block, so a failure in one still lets the later stages run;
 * afterwards the grid is reloaded and all inputs are disabled and cleared.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace VelvoDor.UserControls
{
    public partial class CadastroAluno : UserControl
    {
        /// <summary>
        /// Runs on every click of the save button; editandoAluno picks the insert-or-update
        /// handling and is reset to false at the end whichever branch ran.
        /// </summary>
        private void btn_salvar_Click_1(object sender, EventArgs e)
        {
            //validação de campos
            if (nomeCompleto.Text == "")
            {
                // Each failed check shows one message and ends the click with nothing written,
                // apart from the training button being disabled at the bottom.
                MessageBox.Show("Nome completo está vazio!");
            }
            else if (CPF.Text.Length < 11)
            {
                // USUARIO QUE NÃO COLOCAR CPF - QTD retorno = 0
                // CPF CORRETO - QTD retorno = 14
                // maior que 11, porém menor que 14 - O usuário começou a escrever o CPF mas não finalizou, os números são diferentes de 14
                // Only the length is tested: a masked entry of 10 characters such as 123.456.78 is
                // rejected, while any text of 11 or more characters passes on to the next check.
                MessageBox.Show("Verifique o número do CPF!");
            }
            else if (Mensalidade.Text == "")
            {
                // Only emptiness is tested here; the KeyPress handler below limits which keys
                // reach this box.
                MessageBox.Show("Mensalidade está vazia!");
            }
            else
            {
                // Only the date parts are compared, so the time held by the pickers has no effect;
                // a negative result means enrolment comes before the due date, which is the only
                // case that goes on to save.
                var dataInscricao = dateTimePicker1.Value.Date; //inscrição
                var dataVencimento = dateTimePicker2.Value.Date; //vencimento
                var comparacaoDatas = DateTime.Compare(dataInscricao, dataVencimento);
                //data 1 deve ser menor que data 2 e diferente de 0
                if (comparacaoDatas < 0)
                {
                    var today = DateTime.Now.Date; //HOJE
                    var datanasc = dateTimePicker3.Value.Date; //DATANASC

                    // Compare(today, birth) is positive when the birth date lies in the past, e.g.
                    // a birth date one year ago gives 1; a future birth date gives a negative
                    // result and today's date gives 0, and both are rejected below.
                    int result = DateTime.Compare(today, datanasc);

                    if (result < 0)
                    {
                        MessageBox.Show("A data de nascimento deve ser menor que a atual");
                    }
                    else if (result == 0)
                    {
                        MessageBox.Show("A data de nascimento não pode ser igual o dia atual!");
                    }
                    else if (cb_horario.SelectedIndex == -1)
                    {
                        // The schedule combo must have an item selected; it is set back to -1
                        // after every save, so each new record needs a fresh choice.
                        MessageBox.Show("Aluno sem horário!");
                    }
                    else
                    {
                        //Só passa aqui se nome tá preenchido, e data se ta coerente, e mensalidade se esta preenchido

                        int quantidadeUsuarios = Convert.ToInt32(Banco.RodaScript("SELECT COUNT(*) FROM tb_aluno").Rows[0][0]);
                        string idFiltro = tb_id.Text;

                        // The limit counts every row in tb_aluno, whatever its N_TIPO; with
                        // quantiaUsuarios at 50 and 50 rows stored the click stops here, also when
                        // an existing student is being edited.
                        if (quantidadeUsuarios >= quantiaUsuarios)
                        {
                            // Nothing is written and the form keeps its values, since the reset
                            // block below lies inside the else branch.
                            MessageBox.Show("Número máximo de alunos atingido. Não é possível cadastrar mais alunos.");
                        }
                        else
                        {
                            string cpfInformado = CPF.Text;
                            // verifica counts rows already holding the typed CPF; only the
                            // new-student path reads it, and there any match, even the same
                            // student's own row, blocks the save.
                            int verifica = Convert.ToInt32(Banco.RodaScript("SELECT COUNT(*) FROM tb_aluno WHERE N_CPF = '" + EscapaSql(cpfInformado) + "'").Rows[0][0]);


                            // false selects the new-student path; both paths copy the same four
                            // form values into the recebe fields and call criaHashSenha before any
                            // database write.
                            if (editandoAluno == false)
                            {
                                // VALORES QUE SERÃO ADICIONADOS NA CATRACA
                                recebeID = tb_id.Text;
                                recebeNome = nomeCompleto.Text;
                                recebeCPF = CPF.Text;
                                recebeSenha = tb_senha.Text;

                                // HASH DE SENHA


                                try
                                {
                                    // A failure here is only reported; the database writes below
                                    // still run.
                                    criaHashSenha();
                                }
                                catch (Exception erro)
                                {
                                    MessageBox.Show("Não foi possivel criar o Hash de senha! \r\nErro: " + erro);
                                }

                                //adiciona valores da catraca que ADMIN preencheu no BD
                                bool salvoNoBanco = false;

                                try
                                {
                                    // In this path an existing CPF stops the write; otherwise an
                                    // ID already present in tb_aluno is updated in place, and only
                                    // an unused ID gets the insert and the payment rows.
                                    if (verifica > 0)
                                    {
                                        MessageBox.Show("O CPF informado já está cadastrado para outro aluno. Verifique e tente novamente.");
                                    }
                                    else if (Convert.ToInt32(Banco.RodaScript($"SELECT COUNT(*) FROM tb_aluno WHERE N_IDALUNO = '{EscapaSql(idFiltro)}'").Rows[0][0]) > 0)
                                    {
                                        // This update sets no N_IDHORARIO, so the stored schedule
                                        // stays as it was; dates go out as yyyy-MM-dd because the
                                        // grid query later reads them with strftime.
                                        Banco.RodaScript($"UPDATE tb_aluno SET T_NOMECOMPLETO = '{EscapaSql(nomeCompleto.Text)}', N_CPF = '{EscapaSql(CPF.Text)}', D_NASCIMENTO = '{dateTimePicker3.Value:yyyy-MM-dd}', N_CELULAR = '{EscapaSql(Celular.Text)}', N_TELEFONE = '{EscapaSql(Telefone.Text)}', T_ENDEREÇO = '{EscapaSql(Endereço.Text)}', T_COMPLEMENTO = '{EscapaSql(Complemento.Text)}', N_CEP = '{EscapaSql(Cep.Text)}', T_CIDADE = '{EscapaSql(Cidade.Text)}', N_MENSALIDADE = '{EscapaSql(Mensalidade.Text.Replace(",", "").Replace(".", ""))}', D_INSCRIÇAO = '{dateTimePicker1.Value:yyyy-MM-dd}', D_VENCIMENTO = '{dateTimePicker2.Value:yyyy-MM-dd}', N_TIPO = 1, N_SENHA = '{EscapaSql(tb_senha.Text)}', T_OBSERVACAO = '{EscapaSql(tb_observacao.Text)}', T_EMAIL = '{EscapaSql(tb_email.Text)}' WHERE N_IDALUNO = '{EscapaSql(idFiltro)}'");
                                        salvoNoBanco = true;
                                        MessageBox.Show("Salvo com sucesso");
                                    }
                                        else
                                    {
                                        // The fee keeps only digits once commas and dots are
                                        // removed, so 150,00 becomes 15000 and 1.500 becomes 1500;
                                        // N_TIPO is written as 1, the value the grid filters on.
                                        Banco.RodaScript($"INSERT INTO tb_aluno (N_IDALUNO, T_NOMECOMPLETO, N_CPF, D_NASCIMENTO, N_CELULAR, N_TELEFONE, T_ENDEREÇO, T_COMPLEMENTO, N_CEP, T_CIDADE, N_MENSALIDADE, D_INSCRIÇAO, D_VENCIMENTO, N_TIPO, N_SENHA, N_IDHORARIO, T_OBSERVACAO, T_EMAIL) " +
                                            $"VALUES ('{EscapaSql(idFiltro)}', '{EscapaSql(nomeCompleto.Text)}', '{EscapaSql(CPF.Text)}', '{dateTimePicker3.Value:yyyy-MM-dd}', '{EscapaSql(Celular.Text)}', '{EscapaSql(Telefone.Text)}', '{EscapaSql(Endereço.Text)}', '{EscapaSql(Complemento.Text)}', '{EscapaSql(Cep.Text)}', '{EscapaSql(Cidade.Text)}', '{EscapaSql(Mensalidade.Text.Replace(",", "").Replace(".", ""))}', '{dateTimePicker1.Value:yyyy-MM-dd}', '{dateTimePicker2.Value:yyyy-MM-dd}', '1', '{EscapaSql(tb_senha.Text)}', '{EscapaSql(Convert.ToString(cb_horario.SelectedValue))}', '{EscapaSql(tb_observacao.Text)}', '{EscapaSql(tb_email.Text)}')");

                                        // The ID for the payment rows is read back from the row
                                        // just inserted under the ID typed in tb_id.
                                        string pegaIDultimoAluno = Banco.RodaScript("SELECT N_IDALUNO FROM tb_aluno WHERE N_IDALUNO = @id", new SQLiteParameter("@id", idFiltro)).Rows[0]["N_IDALUNO"].ToString();

                                        // The payment method is stored as the combo's
                                        // SelectedIndex, so with no item chosen -1 is written; the
                                        // time stamp uses dd/MM/yyyy HH:mm:ss while the enrolment
                                        // and due dates here use yyyy-MM-dd.
                                        Banco.RodaScript($"INSERT INTO tb_relatorioMensalidade (N_IDALUNORELATORIO, N_INSCRICAO, N_MENSALIDADERELATORIO, N_VENCIMENTO, N_FORMADEPAGAMENTO, T_DATAEHORA) " +
                                           $"VALUES ('{EscapaSql(pegaIDultimoAluno)}', '{dateTimePicker1.Value:yyyy-MM-dd}', '{EscapaSql(Mensalidade.Text.Replace(",", "").Replace(".", ""))}', '{dateTimePicker2.Value:yyyy-MM-dd}', '{cb_formaDePagamento.SelectedIndex}', '{DateTime.Now:dd/MM/yyyy HH:mm:ss}')");

                                        // The history row stores the due date as dd/MM/yyyy, a
                                        // different format from tb_relatorioMensalidade, so code
                                        // reading each table has to parse its own format.
                                        Banco.RodaScript($"INSERT INTO tb_historicoPagamentos (N_IDALUNO, T_ULTIMOVENCIMENTO, N_ULTIMAMENSALIDADE, N_FORMADEPAGAMENTO, T_DATAEHORA) " +
                                           $"VALUES ('{EscapaSql(pegaIDultimoAluno)}', '{dateTimePicker2.Value:dd/MM/yyyy}', '{EscapaSql(Mensalidade.Text.Replace(",", "").Replace(".", ""))}', '{cb_formaDePagamento.SelectedIndex}', '{DateTime.Now:dd/MM/yyyy HH:mm:ss}')");

                                        salvoNoBanco = true;
                                        MessageBox.Show("Salvo com sucesso");

                                        //SE TREINOS FOR ATIVADO
                                        DataTable consultaTreino = Banco.RodaScript($"SELECT N_TREINOS FROM tb_configuracoesGerais");
                                        // The copy to BancoTreino only runs when
                                        // tb_configuracoesGerais has a row and the first row's
                                        // N_TREINOS reads as 1; with no rows or any other value it
                                        // is skipped.
                                        if (consultaTreino.Rows.Count > 0 && consultaTreino.Rows[0]["N_TREINOS"].ToString() == "1")
                                        {
                                            // Obter o maior ID existente em tb_historicoPagamentos
                                            DataTable resultado = Banco.RodaScript("SELECT MAX(N_IDPAGAMENTO) AS maxId FROM tb_historicoPagamentos");
                                            // idUltimoPagamento stays 1 when tb_historicoPagamentos gives
                                            // no row or a null MAX, and otherwise takes the
                                            // MAX(N_IDPAGAMENTO) value as read.
                                            int idUltimoPagamento = 1;
                                            if (resultado.Rows.Count > 0 && resultado.Rows[0]["maxId"] != DBNull.Value)
                                            {
                                                idUltimoPagamento = Convert.ToInt32(resultado.Rows[0]["maxId"]);
                                            }

                                            // Inserir o pagamento relacionado no banco de dados Treino
                                            BancoTreino.RodaScript($"INSERT INTO tb_pagamentos (N_IDPAGAMENTO, N_IDALUNO, N_VALOR, T_DATA, T_VENCIMENTO, N_IDEMPRESA) " +
                                                                   $"VALUES ('{idUltimoPagamento}', '{EscapaSql(pegaIDultimoAluno)}', '{EscapaSql(Mensalidade.Text.Replace(",", "").Replace(".", ""))}', '{DateTime.Now:dd/MM/yyyy HH:mm:ss}', '{dateTimePicker2.Value:dd-MM-yyyy}', '{Globais.guardaIDempresa}')");
                                        }
                                    }
                                }
                                catch (Exception erro)
                                {
                                    // Any exception from the statements above ends up here, and
                                    // rows written before the failing statement remain in the
                                    // database.
                                    MessageBox.Show("Não foi possivel salvar esse aluno no banco de dados local! \r\nErro:" + erro);
                                }

                                // ENVIAR ALUNO NOVO PARA CATRACA
                                try
                                {
                                    // This call sits in its own try block and runs only when the
                                    // student was saved in the local database.
                                    if (salvoNoBanco)
                                        EnviarAlunoParaCatraca();
                                }
                                catch (Exception erro)
                                {
                                    MessageBox.Show("Não foi possivel enviar esse aluno para a catraca! \r\nErro: " + erro);
                                }
                                editandoAluno = false;
                            }
                            else
                            {
                                // VALORES QUE SERÃO ADICIONADOS NA CATRACA
                                recebeID = tb_id.Text;
                                // The editing path repeats the same steps but has no CPF duplicate
                                // check, and its update also sets N_IDHORARIO.
                                recebeNome = nomeCompleto.Text;
                                recebeCPF = CPF.Text;
                                recebeSenha = tb_senha.Text;

                                // HASH DE SENHA

                                try
                                {
                                    criaHashSenha();
                                }
                                catch (Exception erro)
                                {
                                    MessageBox.Show("Não foi possivel criar o Hash de senha! \r\nErro: " + erro);
                                }

                                //adiciona valores da catraca que ADMIN preencheu no BD
                                bool salvoNoBanco = false;
                                try
                                {
                                    // An ID that is not in tb_aluno is inserted here as well, so
                                    // this path can still create a new row with its payment
                                    // records.
                                    int quantidadeAlunos = Convert.ToInt32(Banco.RodaScript("SELECT COUNT(*) FROM tb_aluno WHERE N_IDALUNO = '" + EscapaSql(idFiltro) + "'").Rows[0][0]);
                                    if (quantidadeAlunos > 0)
                                    {
                                        Banco.RodaScript($"UPDATE tb_aluno SET T_NOMECOMPLETO = '{EscapaSql(nomeCompleto.Text)}', N_CPF = '{EscapaSql(CPF.Text)}', D_NASCIMENTO = '{dateTimePicker3.Value.ToString("yyyy-MM-dd")}', N_CELULAR = '{EscapaSql(Celular.Text)}', N_TELEFONE = '{EscapaSql(Telefone.Text)}', T_ENDEREÇO = '{EscapaSql(Endereço.Text)}', T_COMPLEMENTO = '{EscapaSql(Complemento.Text)}', N_CEP = '{EscapaSql(Cep.Text)}', T_CIDADE = '{EscapaSql(Cidade.Text)}', N_MENSALIDADE = '{EscapaSql(Mensalidade.Text.Replace(",", "").Replace(".", ""))}', D_INSCRIÇAO = '{dateTimePicker1.Value.ToString("yyyy-MM-dd")}', D_VENCIMENTO = '{dateTimePicker2.Value.ToString("yyyy-MM-dd")}', N_TIPO = 1, N_SENHA = '{EscapaSql(tb_senha.Text)}', N_IDHORARIO = '{EscapaSql(Convert.ToString(cb_horario.SelectedValue))}', T_OBSERVACAO = '{EscapaSql(tb_observacao.Text)}', T_EMAIL = '{EscapaSql(tb_email.Text)}' WHERE N_IDALUNO = '{EscapaSql(idFiltro)}'");
                                        salvoNoBanco = true;
                                        MessageBox.Show("Salvo com sucesso");
                                    }
                                    else
                                    {
                                        Banco.RodaScript($"INSERT INTO tb_aluno (N_IDALUNO, T_NOMECOMPLETO, N_CPF, D_NASCIMENTO, N_CELULAR, N_TELEFONE, T_ENDEREÇO, T_COMPLEMENTO, N_CEP, T_CIDADE, N_MENSALIDADE, D_INSCRIÇAO, D_VENCIMENTO, N_TIPO, N_SENHA, N_IDHORARIO, T_OBSERVACAO, T_EMAIL) VALUES ('{EscapaSql(idFiltro)}', '{EscapaSql(nomeCompleto.Text)}', '{EscapaSql(CPF.Text)}', '{dateTimePicker3.Value.ToString("yyyy-MM-dd")}', '{EscapaSql(Celular.Text)}', '{EscapaSql(Telefone.Text)}', '{EscapaSql(Endereço.Text)}', '{EscapaSql(Complemento.Text)}', '{EscapaSql(Cep.Text)}', '{EscapaSql(Cidade.Text)}', '{EscapaSql(Mensalidade.Text.Replace(",", "").Replace(".", ""))}', '{dateTimePicker1.Value.ToString("yyyy-MM-dd")}', '{dateTimePicker2.Value.ToString("yyyy-MM-dd")}', '1', '{EscapaSql(tb_senha.Text)}', '{EscapaSql(Convert.ToString(cb_horario.SelectedValue))}', '{EscapaSql(tb_observacao.Text)}', '{EscapaSql(tb_email.Text)}') ");

                                        // This row, read back under the ID typed in tb_id,
                                        // supplies the ID for tb_relatorioMensalidade; the history
                                        // and BancoTreino rows below take it from tb_id directly.
                                        DataRow pegaIDultimoAluno = Banco.RodaScript("SELECT N_IDALUNO FROM tb_aluno WHERE N_IDALUNO = @id", new SQLiteParameter("@id", idFiltro)).Rows[0];

                                        Banco.RodaScript($"INSERT INTO tb_relatorioMensalidade (N_IDALUNORELATORIO, N_INSCRICAO, N_MENSALIDADERELATORIO, N_VENCIMENTO, N_FORMADEPAGAMENTO, T_DATAEHORA) VALUES ('{EscapaSql(Convert.ToString(pegaIDultimoAluno["N_IDALUNO"]))}', '{dateTimePicker1.Value.ToString("yyyy-MM-dd")}', '{EscapaSql(Mensalidade.Text.Replace(",", "").Replace(".", ""))}', '{dateTimePicker2.Value.ToString("yyyy-MM-dd")}', '{cb_formaDePagamento.SelectedIndex}', '{DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss")}')");
                                        Banco.RodaScript($"INSERT INTO tb_historicoPagamentos (N_IDALUNO, T_ULTIMOVENCIMENTO, N_ULTIMAMENSALIDADE, N_FORMADEPAGAMENTO, T_DATAEHORA) VALUES ('{EscapaSql(tb_id.Text)}', '{dateTimePicker2.Value.ToString("dd/MM/yyyy")}', '{EscapaSql(Mensalidade.Text.Replace(",", "").Replace(".", ""))}', '{cb_formaDePagamento.SelectedIndex}', '{DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss")}')");

                                        salvoNoBanco = true;
                                        MessageBox.Show("Salvo com sucesso");

                                        //Query para saber se o crossfit escolheu "SIM" na aba TREINOS
                                        DataTable consultaTreino = Banco.RodaScript("SELECT N_TREINOS FROM tb_configuracoesGerais");
                                        if (consultaTreino.Rows.Count > 0 && consultaTreino.Rows[0]["N_TREINOS"].ToString() == "1")
                                        {
                                            // Obter o maior ID existente em tb_historicoPagamentos
                                            DataTable resultado = Banco.RodaScript("SELECT MAX(N_IDPAGAMENTO) AS maxId FROM tb_historicoPagamentos");
                                            int idUltimoPagamento = 1;
                                            if (resultado.Rows.Count > 0 && resultado.Rows[0]["maxId"] != DBNull.Value)
                                            {
                                                // Same ID rule as in the new-student path: 1 for an
                                                // empty or null MAX, otherwise the MAX value as
                                                // read.
                                                idUltimoPagamento = Convert.ToInt32(resultado.Rows[0]["maxId"]);
                                            }

                                            // Inserir dados na tabela tb_pagamentos
                                            BancoTreino.RodaScript($"INSERT INTO tb_pagamentos (N_IDPAGAMENTO, N_IDALUNO, N_VALOR, T_DATA, T_VENCIMENTO, N_IDEMPRESA) " +
                                                $"VALUES ('{idUltimoPagamento}', '{EscapaSql(tb_id.Text)}', '{EscapaSql(Mensalidade.Text.Replace(",", "").Replace(".", ""))}', '{DateTime.Now:dd/MM/yyyy HH:mm:ss}', '{dateTimePicker2.Value:dd-MM-yyyy}', '{Globais.guardaIDempresa}')");
                                        }
                                    }
                                }
                                catch (Exception erro)
                                {
                                    // Rows written before the failing statement stay, and the
                                    // turnstile call below is skipped.
                                    MessageBox.Show("Não foi possivel realizar update desse aluno no banco de dados local! \r\nErro:" + erro);
                                }

                                //SE O CLIENTE FOR ATUALIZAR ALGUM ALUNO, APENAS O NOME E SENHA É ATUALIZADO
                                try
                                {
                                    // The three Globais values are assigned before
                                    // updateAlunoCatraca is called, and the call happens only when
                                    // the local save above succeeded.
                                    Globais.idAlunoUpdate = tb_id.Text;
                                    Globais.nomeAlunoUpdate = nomeCompleto.Text;
                                    Globais.senhaAlunoUpdate = tb_senha.Text;
                                    if (salvoNoBanco)
                                        updateAlunoCatraca();
                                }
                                catch (Exception erro)
                                {
                                    MessageBox.Show("Não foi possivel realizar o update desse aluno na catraca! \r\nErro: " + erro);
                                }

                                editandoAluno = false;
                            }

                            //ATUALIZA GRID
                            dataGridView1.ClearSelection();
                            // Only rows with N_TIPO = 1 are listed; strftime turns the stored
                            // yyyy-MM-dd dates into dd/MM/yyyy, and SQLite returns NULL for text
                            // in other formats.
                            string carrega = "SELECT N_IDALUNO as 'ID', T_NOMECOMPLETO as 'Aluno', N_CPF as 'CPF', D_NASCIMENTO as 'Nascimento', N_CELULAR as 'Celular', N_TELEFONE as 'Telefone', T_ENDEREÇO as 'Endereço', T_COMPLEMENTO as 'Complemento', N_CEP as 'CEP', T_CIDADE as 'Cidade', N_MENSALIDADE as 'Mensalidade', strftime('%d/%m/%Y',D_INSCRIÇAO) as 'Inscrição', strftime('%d/%m/%Y',D_VENCIMENTO) as 'Vencimento', N_SENHA as 'Senha', N_IDHORARIO as 'Horario', T_OBSERVACAO as 'Observação', T_EMAIL as 'E-mail' FROM tb_aluno WHERE N_TIPO = 1";
                            dataGridView1.DataSource = Banco.RodaScript(carrega);
                            // contaAluno is called only after the grid has been reloaded.
                            contaAluno();

                            //FUNÇÕES DE CAIXAS E BOTÕES APÓS UPDATE/INSERT OU CANCELAMENTO DE NOVO CADASTRO
                            dataGridView1.Enabled = true;
                            // The controls go back to the idle state: only the grid and btn_novo
                            // stay enabled until a new record is started or a row is chosen.
                            btn_novo.Enabled = true;
                            btn_salvar.Enabled = false;
                            btn_editar.Enabled = false;
                            btn_excluir.Enabled = false;
                            btn_cancelar.Visible = false;
                            tb_senha.Enabled = false;
                            cb_horario.Enabled = false;
                            cb_horario.SelectedIndex = -1;
                            tb_observacao.Enabled = false;

                            //SE TIVER CATRACA
                            btn_iniciaLeitorMesa.Enabled = false;
                            // The turnstile, photo and desk-reader buttons are disabled together
                            // with the form fields.
                            btn_enviarAluno.Enabled = false;
                            btn_AddFoto.Enabled = false;
                            btn_enviaFoto.Enabled = false;

                            //CASO CRIE ALUNO NO CATRACAWEB
                            btn_buscarNoPC.Enabled = false;

                            tb_id.Enabled = false;
                            nomeCompleto.Enabled = false;
                            CPF.Enabled = false;
                            dateTimePicker3.Enabled = false;
                            Celular.Enabled = false;
                            Telefone.Enabled = false;
                            Endereço.Enabled = false;
                            Complemento.Enabled = false;
                            Cep.Enabled = false;
                            Cidade.Enabled = false;
                            Mensalidade.Enabled = false;
                            dateTimePicker1.Enabled = false;
                            dateTimePicker2.Enabled = false;
                            tb_email.Enabled = false;
                            cb_formaDePagamento.Enabled = false;
                            //apaga
                            tb_id.Text = string.Empty;
                            // Clearing tb_id matters because the next save reads it as the key for
                            // the insert or update.
                            nomeCompleto.Text = string.Empty;
                            tb_idEnvio.Text = string.Empty;
                            tb_nomeEnvio.Text = string.Empty;
                            CPF.Text = string.Empty;
                            dateTimePicker3.Text = string.Empty;
                            Celular.Text = string.Empty;
                            Telefone.Text = string.Empty;
                            Endereço.Text = string.Empty;
                            Complemento.Text = string.Empty;
                            Cep.Text = string.Empty;
                            Cidade.Text = string.Empty;
                            Mensalidade.Text = string.Empty;
                            dateTimePicker1.Text = string.Empty;
                            dateTimePicker2.Text = string.Empty;
                            tb_senha.Text = string.Empty;
                            tb_observacao.Text = string.Empty;
                            tb_email.Text = string.Empty;
                        }
                    }
                }
                //verifica se a data 1 (inscrição) é igual a data 2
                else if (comparacaoDatas == 0)
                {
                    // Equal dates get this message; a due date before enrolment gets the similar
                    // one in the branch below.
                    MessageBox.Show("A data de vencimento deve ser maior que a data de inscrição!");
                }
                else
                {
                    MessageBox.Show("A data de vencimento deve ser maior que a de inscrição");
                }
            }
            // Runs after every click; edit mode is left only by the save paths above, so a click
            // that fails a check keeps editing the same student.
            btn_enviarAlunoParaTreino.Enabled = false;
        }

        private void Mensalidade_KeyPress_1(object sender, KeyPressEventArgs e)
        {
            // Only digits and backspace get through; any other key, comma and period included, is
            // dropped by setting Handled to true.
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != (char)Keys.Back)
            {
                e.Handled = true;
            }
        }

        private static string EscapaSql(string valor)
        {
            // Doubles every single quote so the value can sit inside a quoted SQL literal, e.g.
            // a'b becomes a''b; a null input stays null, which the interpolated strings render as
            // empty text.
            return valor?.Replace("'", "''");
        }

        #region RedimencionarIMG
        private Image ResizeImage(Image image, int width, int height)
        {
            // The new Bitmap goes back to the caller, who owns it and has to dispose it; the
            // source image is left as it was and is not disposed.
            var destImage = new Bitmap(width, height);

            using (var graphics = Graphics.FromImage(destImage))
            {
                graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                // Drawing into exactly width by height stretches the image without keeping its
                // aspect ratio, so an 800x600 image sent to 100x100 shrinks eight times across but
                // six times down, using bicubic sampling.
                graphics.DrawImage(image, 0, 0, width, height);
            }

            return destImage;
        }

    }
    #endregion
}
