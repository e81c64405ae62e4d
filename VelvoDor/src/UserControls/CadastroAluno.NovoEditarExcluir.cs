/*
 * Drives the member registration panel by switching control enablement between a few states:
 * browsing the grid, editing a selected member, entering a new one, cancelling, and deleting.
 * Double-clicking a grid row copies its cells into the form fields and into Globais, and loads the
 * member's photo from disk. Novo reserves the next member number by advancing a counter table
 * straight away. Editar sets editandoAluno to true and Novo sets it to false, while Cancelar
 * returns every control to the browse state. Excluir reads the general configuration to choose
 * between a biometric path, which uses local HTTP services and helper programs, and a per-device
 * path.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using VelvoDor;
using System.Diagnostics;
using System.Net;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Net.Http.Json;
using Newtonsoft.Json.Linq;

namespace VelvoDor.UserControls
{
    public partial class CadastroAluno : UserControl
    {
        /// <summary>
        /// Loads the selected member into the form. The whole form is first locked and blanked,
        /// then the selection buttons are re-enabled and the fields filled, so no value from a
        /// previous member survives. The fields are read from SelectedRows[0] but the photo from
        /// Rows[e.RowIndex], so both are expected to point at the same row.
        /// </summary>
        private void dataGridView1_CellDoubleClick_1(object sender, DataGridViewCellEventArgs e)
        {
            // Habilita
            dataGridView1.Enabled = true;
            btn_novo.Enabled = true;

            // Desabilita
            btn_salvar.Enabled = false;
            btn_editar.Enabled = false;
            btn_excluir.Enabled = false;
            btn_cancelar.Visible = false;
            btn_enviarAluno.Enabled = false;
            tb_senha.Enabled = false;
            cb_horario.Enabled = false;
            tb_observacao.Enabled = false;
            btn_enviaFoto.Enabled = false;
            btn_AddFoto.Enabled = false;
            // Renewal and payments stay available in the browse state once a row has been picked,
            // unlike the data fields locked around them.
            btn_renovacao.Enabled = true;
            btn_pagamentos.Enabled = true;
            cb_formaDePagamento.Enabled = false;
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

            // Limpa
            tb_id.Text = string.Empty;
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
            pb_Foto.Image?.Dispose();
            pb_Foto.Image = null;

            // Habilitar após seleção
            btn_editar.Enabled = true;
            btn_enviarAluno.Enabled = true;
            btn_cadastroEquip.Enabled = true;
            btn_gerarQrCode.Enabled = true;
            btn_enviaFoto.Enabled = true;
            btn_AddFoto.Enabled = true;
            btn_buscarNoPC.Enabled = true;
            btn_iniciaLeitorMesa.Enabled = true;
            btn_enviarAlunoParaTreino.Enabled = true;

            // Preenchimento dos campos
            tb_id.Text = dataGridView1.SelectedRows[0].Cells[0].Value.ToString();
            nomeCompleto.Text = dataGridView1.SelectedRows[0].Cells[1].Value.ToString();
            // ID, name and CPF are written to the equipment-registration fields of Globais, where
            // code outside this control can read them without access to the form.
            Globais.idAlunoCadastroEquip = tb_id.Text;
            Globais.nomeAlunoCadastroEquip = nomeCompleto.Text;
            Globais.cpfAlunoCadastroEquip = dataGridView1.SelectedRows[0].Cells[2].Value.ToString();

            //Dados para Enviar para Renovacao
            Globais.idAlunoRenovacao = dataGridView1.SelectedRows[0].Cells[0].Value.ToString();
            Globais.nomeAlunoRenovacao = dataGridView1.SelectedRows[0].Cells[1].Value.ToString();
            Globais.ultimoVencimentoRenovacao = dataGridView1.SelectedRows[0].Cells[12].Value.ToString();
            Globais.ultimaMensalidadeRenovacao = dataGridView1.SelectedRows[0].Cells[10].Value.ToString();

            tb_idEnvio.Text = dataGridView1.SelectedRows[0].Cells[0].Value.ToString();
            tb_nomeEnvio.Text = dataGridView1.SelectedRows[0].Cells[1].Value.ToString();
            CPF.Text = dataGridView1.SelectedRows[0].Cells[2].Value.ToString();
            // The birth date is stored as yyyy-MM-dd; Mono's DateTimePicker.Text only accepts its display format, so it goes in as that.
            dateTimePicker3.Text = DateTime.TryParse(dataGridView1.SelectedRows[0].Cells[3].Value.ToString(), out DateTime nascimento) ? nascimento.ToString(dateTimePicker3.CustomFormat) : "";
            Celular.Text = dataGridView1.SelectedRows[0].Cells[4].Value.ToString();
            Telefone.Text = dataGridView1.SelectedRows[0].Cells[5].Value.ToString();
            Endereço.Text = dataGridView1.SelectedRows[0].Cells[6].Value.ToString();
            Complemento.Text = dataGridView1.SelectedRows[0].Cells[7].Value.ToString();
            Cep.Text = dataGridView1.SelectedRows[0].Cells[8].Value.ToString();
            Cidade.Text = dataGridView1.SelectedRows[0].Cells[9].Value.ToString();
            Mensalidade.Text = dataGridView1.SelectedRows[0].Cells[10].Value.ToString();
            dateTimePicker1.Text = dataGridView1.SelectedRows[0].Cells[11].Value.ToString();
            dateTimePicker2.Text = dataGridView1.SelectedRows[0].Cells[12].Value.ToString();
            tb_senha.Text = dataGridView1.SelectedRows[0].Cells[13].Value.ToString();
            // The schedule is chosen by value rather than by text, using the ID from column 14 as it is (Int64, like
            // the combo's values: Mono matches a value only of the same type).
            cb_horario.SelectedValue = dataGridView1.SelectedRows[0].Cells[14].Value;
            tb_observacao.Text = dataGridView1.SelectedRows[0].Cells[15].Value.ToString();
            tb_email.Text = dataGridView1.SelectedRows[0].Cells[16].Value.ToString();

            // Exibição da foto (idAluno e cpf)
            string idAluno = dataGridView1.SelectedRows[0].Cells[0].Value.ToString();
            string cpfAluno = dataGridView1.SelectedRows[0].Cells[2].Value.ToString();
            string photoPath = Path.Combine(caminhoPastaWebCam, $"{idAluno}_{cpfAluno}.jpg");

            if (File.Exists(photoPath))
            {
                // The file is opened read-only inside a using block, so its handle is released
                // when the block ends. The picture box shows the image returned by ResizeImage,
                // scaled to the box's current width and height.
                using (FileStream stream = new FileStream(photoPath, FileMode.Open, FileAccess.Read))
                {
                    using (Image img = Image.FromStream(stream))
                    {
                        pb_Foto.Image = ResizeImage(img, pb_Foto.Width, pb_Foto.Height);
                    }
                }
            }
        }

        /// <summary>
        /// Switches the selected member into edit mode and sets editandoAluno. Personal and contact
        /// fields become editable, while the ID, monthly fee, enrolment and due dates and payment
        /// method stay locked. Some buttons are assigned twice and the later assignment wins, so
        /// the photo, renewal and payment buttons end up disabled while editing.
        /// </summary>
        private void btn_editar_Click_1(object sender, EventArgs e)
        {
            editandoAluno = true;

            btn_novo.Enabled = false;
            btn_salvar.Enabled = true;
            btn_excluir.Enabled = true;
            btn_cancelar.Visible = true;
            btn_enviarAluno.Enabled = false;
            tb_senha.Enabled = true;
            cb_horario.Enabled = true;
            tb_observacao.Enabled = true;
            btn_iniciaLeitorMesa.Enabled = false;
            btn_renovacao.Enabled = true;
            btn_pagamentos.Enabled = true;
            btn_enviaFoto.Enabled = true;
            cb_formaDePagamento.Enabled = false;
            tb_id.Enabled = false;
            nomeCompleto.Enabled = true;
            CPF.Enabled = true;
            dateTimePicker3.Enabled = true;
            Celular.Enabled = true;
            Telefone.Enabled = true;
            Endereço.Enabled = true;
            Complemento.Enabled = true;
            Cep.Enabled = true;
            Cidade.Enabled = true;
            tb_email.Enabled = true;
            dateTimePicker1.Enabled = false;
            Mensalidade.Enabled = false;
            dateTimePicker2.Enabled = false;
            btn_AddFoto.Enabled = false;
            btn_buscarNoPC.Enabled = false;
            btn_enviaFoto.Enabled = false;
            btn_cadastroEquip.Enabled = false;
            btn_gerarQrCode.Enabled = false;
            btn_pagamentos.Enabled = false;
            btn_renovacao.Enabled = false;
            btn_enviarAlunoParaTreino.Enabled = false;
        }

        /// <summary>
        /// Starts a new member. It locks the grid so the selection cannot change mid-entry, clears
        /// every field, and unlocks the data fields, including fee, dates and payment method. It
        /// then assigns the next member number from the counter table.
        /// </summary>
        private void btn_novo_Click_1(object sender, EventArgs e)
        {
            editandoAluno = false;

            dataGridView1.Enabled = false;
            btn_salvar.Enabled = true;
            btn_editar.Enabled = false;
            btn_cancelar.Visible = true;
            btn_enviarAluno.Enabled = false;

            // Limpa valores antes de editar clientes antigos
            tb_id.Text = string.Empty;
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
            btn_iniciaLeitorMesa.Enabled = false;
            tb_email.Text = string.Empty;

            // Habilita campos para digitação de um novo cliente
            tb_id.Enabled = false;
            nomeCompleto.Enabled = true;
            CPF.Enabled = true;
            dateTimePicker3.Enabled = true;
            Celular.Enabled = true;
            Telefone.Enabled = true;
            Endereço.Enabled = true;
            Complemento.Enabled = true;
            Cep.Enabled = true;
            Cidade.Enabled = true;
            Mensalidade.Enabled = true;
            dateTimePicker1.Enabled = true;
            dateTimePicker2.Enabled = true;
            tb_senha.Enabled = false;
            cb_horario.Enabled = true;
            // -1 leaves no schedule selected, so a choice from the previously shown member is not
            // carried over.
            cb_horario.SelectedIndex = -1;
            tb_observacao.Enabled = true;
            tb_email.Enabled = true;
            cb_formaDePagamento.Enabled = true;
            btn_AddFoto.Enabled = false;
            btn_buscarNoPC.Enabled = false;
            btn_enviaFoto.Enabled = false;
            btn_cadastroEquip.Enabled = false;
            btn_gerarQrCode.Enabled = false;
            btn_pagamentos.Enabled = false;
            btn_renovacao.Enabled = false;
            pb_Foto.Image = null;

            // Gera o ID
            string queryLast = "SELECT N_ULTIMOIDALUNO FROM tb_saveUltimoIDAluno";
            var dt = new DataTable();
            dt = Banco.RodaScript(queryLast);

            if (dt.Rows.Count > 0)
            {
                // Example: a stored value of 41 puts 42 in tb_id, and the UPDATE rewrites the row
                // holding 41 to 42. The counter advances as soon as Novo is pressed, before
                // anything is saved, so cancelling afterwards still consumes that number.
                int lastId = Convert.ToInt32(dt.Rows[dt.Rows.Count - 1]["N_ULTIMOIDALUNO"]);
                int novoId = lastId + 1;
                tb_id.Text = novoId.ToString();

                dt.Rows[dt.Rows.Count - 1]["N_ULTIMOIDALUNO"] = novoId;

                // Matching on the old value limits the change to the counter row just read.
                Banco.RodaScript($"UPDATE tb_saveUltimoIDAluno SET N_ULTIMOIDALUNO = {novoId} WHERE N_ULTIMOIDALUNO = {lastId}");
            }
            else
            {
                // With an empty counter table the first member gets 1, and no counter row is
                // written here.
                tb_id.Text = "1";
            }
        }

        /// <summary>
        /// Returns the panel to its browse state. The grid and Novo become usable, every field is
        /// cleared and locked, and all member-specific buttons are turned off, so nothing acts on a
        /// member until another row is double-clicked.
        /// </summary>
        private void btn_cancelar_Click_1(object sender, EventArgs e)
        {
            dataGridView1.Enabled = true;
            btn_novo.Enabled = true;
            btn_salvar.Enabled = false;
            btn_editar.Enabled = false;
            btn_excluir.Enabled = false;
            btn_cancelar.Visible = false;
            tb_senha.Enabled = false;
            btn_enviarAluno.Enabled = false;
            cb_horario.Enabled = false;
            cb_horario.SelectedIndex = -1;
            btn_AddFoto.Enabled = false;
            btn_buscarNoPC.Enabled = false;
            btn_enviaFoto.Enabled = false;
            btn_renovacao.Enabled = false;
            btn_pagamentos.Enabled = false;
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
            tb_observacao.Enabled = false;
            btn_iniciaLeitorMesa.Enabled = false;
            tb_email.Enabled = false;
            cb_formaDePagamento.Enabled = false;
            tb_id.Text = string.Empty;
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
            pb_Foto.Image = null;
            pb_Foto.Image = null;
            btn_enviarAlunoParaTreino.Enabled = false;
        }

        /// <summary>
        /// Deletes the member whose number is in tb_id. N_IDBIO in the first row of
        /// tb_configuracoesGerais selects the path: "1" uses the biometric services and helper
        /// programs, and any other value walks the configured devices. Being async void lets the
        /// HTTP calls be awaited without blocking the UI thread.
        /// </summary>
        private async void btn_excluir_Click_1(object sender, EventArgs e)
        {
            string buscaBio = "SELECT N_IDBIO FROM tb_configuracoesGerais";
            var tableBio = new DataTable();
            tableBio = Banco.RodaScript(buscaBio);
            if (tableBio.Rows.Count > 0)
            {
                if (tableBio.Rows[0]["N_IDBIO"].ToString() == "1")
                {

                    // Walks the host's addresses and keeps IPv4 ones. When there are several, the
                    // last one listed ends up in Globais.ipServer; with none, the previous value
                    // is kept.
                    foreach (var ip in System.Net.Dns.GetHostEntry(System.Net.Dns.GetHostName()).AddressList)
                    {
                        if (ip.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                        {
                            Globais.ipServer = ip.ToString();
                        }
                    }

                    // cancelaIdentificacao
                    string urlCancelaIdentific = $"http://{Globais.ipServer}:8056/cancelaIdentificacao";
                    try
                    {
                        using (var client = new HttpClient())
                        {
                            _ = await client.PostAsync(urlCancelaIdentific, null);
                        }

                    }
                    catch (Exception)
                    {
                    }

                    // Abrir Deleta_IDBIO
                    string appDeletaBIO = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "integra_IDBIO", "Deletar_IDBIO.exe");


                    // Deletar_IDBIO.exe is looked up in integra_IDBIO under the application folder
                    // and started without waiting for it to exit. If it is missing, a message is
                    // shown and the deletion continues anyway.
                    if (System.IO.File.Exists(appDeletaBIO))
                    {
                        Process.Start(appDeletaBIO);
                        await AguardarPorta(8058);
                    }
                    else
                    {
                        MessageBox.Show("O segundo sistema não foi encontrado.");
                    }

                    // Conversão de ID
                    if (!long.TryParse(tb_id.Text, out long userId))
                    {
                        // A non-numeric ID stops here, after identification has already been
                        // cancelled and the delete helper started, and without reaching the final
                        // success message.
                        MessageBox.Show("ID Inválido");
                        return;
                    }

                    //Dados para HTTP
                    var content = new StringContent(
                        $"{{ \"userId\": {userId} }}",
                        Encoding.UTF8,
                        "application/json"
                    );

                    //Endereço para excluir no leitor
                    var url = $"http://{Globais.ipServer}:8058/deletaBio";

                    // The JSON body is built by hand; the doubled braces escape literal braces in
                    // the interpolated string, so ID 42 sends { "userId": 42 }. The request goes
                    // to deletaBio on port 8058, and failures are ignored as above.
                    try
                    {
                        using (var client = new HttpClient())
                        {
                            _ = await client.PostAsync(url, content);
                        }
                    }
                    catch (Exception)
                    {
                    }

                    // Deleta do Banco de dados
                    // Exclusão
                    Banco.RodaScript("DELETE FROM tb_aluno WHERE N_IDALUNO = " + userId + " ");
                    // These deletes run whether or not the reader call succeeded. Together with
                    // the tb_aluno delete, they remove the member's monthly-report,
                    // payment-history and access-report rows, all matched on the same numeric ID.
                    Banco.RodaScript("DELETE FROM tb_relatorioMensalidade WHERE N_IDALUNORELATORIO = " + userId + " ");
                    Banco.RodaScript("DELETE FROM tb_historicoPagamentos WHERE N_IDALUNO = " + userId + " ");
                    Banco.RodaScript("DELETE FROM tb_relatorioAcessos WHERE N_IDUSUARIO = " + userId + " ");

                    // Limpa Tudo
                    tb_id.Text = string.Empty;
                    // The form is reset to the browse state. This matches what Cancelar produces,
                    // except that tb_email, the payment method and the renewal and payment buttons
                    // keep their previous state.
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
                    pb_Foto.Image = null;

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
                    tb_senha.Enabled = false;
                    cb_horario.Enabled = false;
                    cb_horario.SelectedIndex = -1;
                    tb_observacao.Enabled = false;
                    btn_iniciaLeitorMesa.Enabled = false;
                    dataGridView1.Enabled = true;
                    btn_novo.Enabled = true;
                    btn_salvar.Enabled = false;
                    btn_editar.Enabled = false;
                    btn_excluir.Enabled = false;
                    btn_cancelar.Visible = false;
                    btn_enviarAluno.Enabled = false;
                    btn_enviaFoto.Enabled = false;
                    btn_AddFoto.Enabled = false;
                    btn_buscarNoPC.Enabled = false;

                    // Clearing the selection before rebinding leaves no row highlighted, so the
                    // next action needs a fresh double click.
                    dataGridView1.ClearSelection();

                    // Atualiza DataGrid
                    string queryUpdateDataGrid = "SELECT N_IDALUNO as 'ID', T_NOMECOMPLETO as 'Aluno', N_CPF as 'CPF', D_NASCIMENTO as 'Nascimento', N_CELULAR as 'Celular', N_TELEFONE as 'Telefone', T_ENDEREÇO as 'Endereço', T_COMPLEMENTO as 'Complemento', N_CEP as 'CEP', T_CIDADE as 'Cidade', N_MENSALIDADE as 'Mensalidade', strftime('%d/%m/%Y',D_INSCRIÇAO) as 'Inscrição', strftime('%d/%m/%Y',D_VENCIMENTO) as 'Vencimento', N_SENHA as 'Senha', N_IDHORARIO as 'Horario', T_OBSERVACAO as 'Observação', T_EMAIL as 'E-mail' FROM tb_aluno WHERE N_TIPO = 1";
                    // The grid is rebound from tb_aluno with N_TIPO = 1 only. The column order of
                    // this SELECT defines the indices the double-click handler reads, and dates
                    // come back as dd/mm/yyyy text.
                    dataGridView1.DataSource = Banco.RodaScript(queryUpdateDataGrid);

                    // Total de Alunos
                    int count = Convert.ToInt32(Banco.RodaScript("SELECT COUNT(*) FROM tb_aluno").Rows[0][0]);
                    // The total counts every row of tb_aluno without the N_TIPO filter, so it can
                    // exceed the number of rows shown in the grid.
                    lb_total.Text = "Total: " + count.ToString();

                    // Abrir Identifica_IDBIO
                    string appIdentificaBIO = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "integra_IDBIO", "Identifica_IDBIO.exe");
                    // Identifica_IDBIO.exe is started again from the same folder, reopening the
                    // identification that was cancelled at the start.
                    if (System.IO.File.Exists(appIdentificaBIO))
                    {
                        Process.Start(appIdentificaBIO);
                    }
                    else
                    {
                        MessageBox.Show("O segundo sistema não foi encontrado.");
                    }
                }
                else
                {
                    // Without the biometric setting, each delete method walks the ticked devices
                    // and takes those of its own models (4 and 5, or any other). deletaJallevo
                    // goes first: it reads tb_id before deletaControlID clears it.
                    deletaJallevo();
                    deletaControlID();
                }
            }

            // Runs after either path, and also when tb_configuracoesGerais has no rows and neither
            // branch ran, so the success message appears in that case too.
            btn_enviarAlunoParaTreino.Enabled = false;
            MessageBox.Show("Excluido com sucesso!");
        }
    }
}
