/*
 * Shows the access records stored in tb_relatorioAcessos for a chosen period and access type,
 * collects new access logs from the devices ticked in the device grid, and exports the filtered
 * list to PDF. The Load handler binds both grids and restores the saved period. After that, every
 * picker or type checkbox change calls AtualizarDataGridView to re-query the main grid. Collection
 * runs device by device: log in, count the device's logs, read the stored pointer
 * N_ULTIMOIDACESSO, fetch a slice of logs, insert the new ones through realizaInsertNoBanco, then
 * move the pointer. The session field and Globais.idEquip carry per-device state between these
 * steps.
 */
using iTextSharp.text;
using iTextSharp.text.pdf;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace VelvoDor.UserControls
{
    public partial class relatorioAcessos : UserControl
    {
        /// <summary>
        /// Session token for the device being processed. It is cleared before each login so one
        /// device's token is never sent to the next.
        /// </summary>
        string session;
        public relatorioAcessos()
        {
            InitializeComponent();
            // Colours the access-type column. The handler is attached here rather than in the
            // designer.
            dataGridView1.CellFormatting += new DataGridViewCellFormattingEventHandler(dataGridView1_CellFormatting);
        }

        private void relatorioAcessos_Load(object sender, EventArgs e)
        {
            // The device grid's designer checkbox column stays at index 0, so the bound query
            // columns land at 1 ID, 2 EQUIPAMENTO, 3 IP and 4 Ultimo acesso. Every Cells[n] read
            // in this class depends on that order.
            dataGridView2.ClearSelection();
            string script = "SELECT N_IDEQUIP as 'ID', T_NOMEEQUIPAMENTO as 'EQUIPAMENTO', N_IPEQUIPAMENTO as 'IP', N_ULTIMOIDACESSO as 'Ultimo acesso' FROM tb_equipamento";
            dataGridView2.DataSource = Banco.RodaScript(script);
            // Index 3 is the IP column. It is stored as a 12-digit integer, and this mask shows it
            // in four dotted groups of three digits.
            dataGridView2.Columns[3].DefaultCellStyle.Format = @"000\.000\.000\.000";

            this.dataGridView2.Columns[0].Width = 50;
            this.dataGridView2.Columns[1].Width = 35;
            this.dataGridView2.Columns[2].Width = 120;

            // The main grid must be bound before its columns can be sized by index below. Calling
            // this first creates them: 0 ID, 1 EQUIPAMENTO, 2 ID Usuário, 3 Nome, 4 Data e Hora, 5
            // Tipo de acesso.
            AtualizarDataGridView();

            this.dataGridView1.Columns[0].Width = 45;
            this.dataGridView1.Columns[1].Width = 150;
            this.dataGridView1.Columns[2].Width = 80;
            this.dataGridView1.Columns[3].Width = 250;
            this.dataGridView1.Columns[4].Width = 120;
            this.dataGridView1.Columns[4].Width = 120;

            tb_logEnvio.ReadOnly = true;
            // Keeps the newest log line in view by moving the caret to the end after every change.
            tb_logEnvio.TextChanged += (x, y) =>
            {
                tb_logEnvio.SelectionStart = tb_logEnvio.Text.Length;
                tb_logEnvio.ScrollToCaret();
            };

            // The ID box and its button start disabled while cb_gravaIDinicial is unchecked.
            // cb_gravaIDinicial_CheckedChanged only flips these states, so they must start in step
            // with the checkbox.
            tb_IDinicial.Enabled = false;
            btn_gravaInicial.Enabled = false;
            tb_IDinicial.Text = "0";

            dateTimePicker1.Format = DateTimePickerFormat.Custom;
            dateTimePicker1.CustomFormat = "dd/MM/yyyy HH:mm";

            dateTimePicker2.Format = DateTimePickerFormat.Custom;
            dateTimePicker2.CustomFormat = "dd/MM/yyyy HH:mm";

            // The saved period is expected in a single row. Its text must match the yyyy-MM-dd
            // HH:mm format written by the picker handlers, or ParseExact throws. Assigning each
            // picker's Value raises ValueChanged, which saves the period again and refreshes the
            // grid.
            var table = Banco.RodaScript("SELECT T_DATAINICIO, T_DATAFIM FROM tb_guardaPeriodoAcessos");
            if (table.Rows.Count == 1)
            {
                string formatoOriginal = "yyyy-MM-dd HH:mm";

                if (table.Rows[0]["T_DATAINICIO"] != DBNull.Value)
                {
                    dateTimePicker1.Value = DateTime.ParseExact(table.Rows[0]["T_DATAINICIO"].ToString(), formatoOriginal, System.Globalization.CultureInfo.InvariantCulture);
                }

                if (table.Rows[0]["T_DATAFIM"] != DBNull.Value)
                {
                    dateTimePicker2.Value = DateTime.ParseExact(table.Rows[0]["T_DATAFIM"].ToString(), formatoOriginal, System.Globalization.CultureInfo.InvariantCulture);
                }
            }

            // Builds the right-click menu for the main grid. Its only item, Deletar, is handled by
            // cmsDgvGrd_Click, which matches on the item text.
            ContextMenuStrip cms = new ContextMenuStrip();
            dataGridView1.ContextMenuStrip = cms;
            cms.Items.Clear();
            ToolStripMenuItem itemDeletar = new ToolStripMenuItem();
            itemDeletar.Font = new System.Drawing.Font("Segoe UI", 9);
            itemDeletar.BackColor = Color.FromArgb(240, 240, 240);
            itemDeletar.ForeColor = Color.Black;
            itemDeletar.Text = "Deletar";
            itemDeletar.Alignment = ToolStripItemAlignment.Right;
            cms.Items.Add(itemDeletar);
            cms.ItemClicked += new ToolStripItemClickedEventHandler(cmsDgvGrd_Click);

            // Checking the three boxes raises CheckedChanged for each one that changes, and each
            // of those re-queries the grid. The boxes start unchecked in the designer, so all
            // three types end up in the filter.
            cb_liberado.Checked = true;
            cb_bloqueado.Checked = true;
            cb_offline.Checked = true;
        }

        /// <summary>
        /// Deletes the selected access row after confirmation. The dialog reads its wording from
        /// Globais.nomeCampo and Globais.nomeForm and reports the answer in
        /// Globais.confirmaDecisao. All three are reset afterwards so the next dialog starts clean.
        /// </summary>
        private void cmsDgvGrd_Click(Object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                if (e.ClickedItem.Text == "Deletar")
                {
                    Globais.nomeCampo = "excluir";
                    Globais.nomeForm = "o acesso";
                    F_ConfirmaDecisao confirma = new F_ConfirmaDecisao();
                    confirma.ShowDialog();

                    if (Globais.confirmaDecisao == true)
                    {
                        // With MultiSelect off there is at most one selected row. If none is
                        // selected, SelectedRows[0] throws and the catch below shows the message.
                        int idUsuario = Convert.ToInt32(dataGridView1.SelectedRows[0].Cells[2].Value);
                        // The Data e Hora cell holds the text produced by FORMAT in the query.
                        // Convert.ToDateTime parses it back with the current culture so it can be
                        // rewritten as yyyy-MM-dd HH:mm:ss for the WHERE clause.
                        DateTime T_DATAEHORA = Convert.ToDateTime(dataGridView1.SelectedRows[0].Cells[4].Value);
                        int idEquip = Convert.ToInt32(dataGridView1.SelectedRows[0].Cells[0].Value);
                        string T_TIPODEACESSO = dataGridView1.SelectedRows[0].Cells[5].Value.ToString();

                        // Identifies the record by user, timestamp, device and access type, since
                        // the grid shows no record key.
                        Banco.RodaScript($"DELETE FROM tb_relatorioAcessos WHERE N_IDUSUARIO = {idUsuario} AND T_DATAEHORA = '{T_DATAEHORA.ToString("yyyy-MM-dd HH:mm:ss")}' AND N_IDEQUIP = {idEquip} AND T_TIPODEACESSO = '{T_TIPODEACESSO}'");
                        MessageBox.Show("Acesso deletado com sucesso!");
                        AtualizarDataGridView();
                    }

                    Globais.nomeCampo = "";
                    Globais.nomeForm = "";
                    Globais.confirmaDecisao = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erro ao deletar acesso: " + ex.Message);
            }
        }

        /// <summary>
        /// Compares the trimmed, lower-case text, so "Liberado " and "liberado" get the same style.
        /// Any other value, such as Offline, keeps the default style.
        /// </summary>
        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.ColumnIndex == 5 && e.Value != null && e.Value != DBNull.Value)
            {
                string tipoAcesso = e.Value.ToString().Trim().ToLower();
                if (tipoAcesso.Equals("liberado"))
                {
                    e.CellStyle.ForeColor = Color.Green;
                    e.CellStyle.Font = new System.Drawing.Font(e.CellStyle.Font, FontStyle.Bold);
                }
                else if (tipoAcesso.Equals("bloqueado"))
                {
                    e.CellStyle.ForeColor = Color.Red;
                    e.CellStyle.Font = new System.Drawing.Font(e.CellStyle.Font, FontStyle.Bold);
                }
            }
        }

        /// <summary>
        /// Turns the stored 12-digit IP integer into dotted form. For example, 192168001010 splits
        /// into 192, 168, 001 and 010, and int.Parse drops each group's leading zeros, giving
        /// 192.168.1.10. Input longer than 12 characters passes PadLeft unchanged and fails the
        /// length check. Non-digit text makes int.Parse throw.
        /// </summary>
        static string FormatNumber(string numero)
        {
            // The INTEGER column drops leading zeros: 10.0.0.5 is read back as 10000000005
            numero = numero.PadLeft(12, '0');
            if (numero.Length != 12)
            {
                throw new ArgumentException("O número não está no formato correto.");
            }

            string[] Grupos = new string[4];
            Grupos[0] = numero.Substring(0, 3);
            Grupos[1] = numero.Substring(3, 3);
            Grupos[2] = numero.Substring(6, 3);
            Grupos[3] = numero.Substring(9, 3);
            for (int i = 0; i < Grupos.Length; i++)
            {
                Grupos[i] = int.Parse(Grupos[i]).ToString();
            }

            return string.Join(".", Grupos);
        }

        /// <summary>
        /// The method has no await, so the whole loop runs on the UI thread. An exception in
        /// FormatNumber while gathering rows is not caught here.
        /// </summary>
        private async void btn_periodoSelecionado_Click(object sender, EventArgs e)
        {
            barraDeProgresso.Minimum = 0;
            barraDeProgresso.Maximum = 100;
            barraDeProgresso.Value = 0;

            var dispositivos = new List<string>();

            foreach (DataGridViewRow row in dataGridView2.Rows)
            {
                // For an unticked checkbox cell, FormattedValue yields false even when the cell's
                // value is still null.
                if (!row.IsNewRow && Convert.ToBoolean(row.Cells[0].FormattedValue))
                {
                    string ipFormatado = FormatNumber(row.Cells[3].Value.ToString());
                    string nomeEquip = row.Cells[2].Value.ToString();
                    // Globais.idEquip only holds the last ticked row's ID after this loop. It is
                    // set again for each device before the insert.
                    Globais.idEquip = row.Cells[1].Value.ToString();

                    // Packs each device as "ip|name|id". The values are split back by position in
                    // the next loop.
                    dispositivos.Add($"{ipFormatado}|{nomeEquip}|{Globais.idEquip}");
                }
            }

            // The bar counts devices. It advances only when a device finishes without an
            // exception, so failed devices leave it short of the maximum.
            barraDeProgresso.Maximum = dispositivos.Count;

            foreach (string dispositivo in dispositivos)
            {
                string[] partes = dispositivo.Split('|');
                string nomeEquip = partes[1];
                string idEquip = partes[2];
                string ip = partes[0] + "/";

                try
                {
                    tb_logEnvio.Text += $"\r\n[{DateTime.Now}] Equipamento: {nomeEquip}";
                    session = null;
                    // The login response is expected to look like {"session":"abc"}. Splitting on
                    // double quotes gives {, session, :, abc, }, so parts[3] is the token. If
                    // "session" is absent, the token stays null and the following requests are
                    // still sent.
                    string loginResponse = ApiControlId.WebJson.Send("http://" + ip + "login", Globais.LoginEquipamento(ip), null);
                    if (loginResponse.Contains("session"))
                    {
                        var parts = loginResponse.Split('"');
                        session = parts[3];
                        tb_logEnvio.Text += $"\r\n[{DateTime.Now}] Login realizado com sucesso!";
                    }

                    // Asks the device for its total number of access logs. ExtrairTotalAcessos
                    // reads that number from the reply.
                    string jsonCountRequest = "{\"object\":\"access_logs\", \"fields\": [\"COUNT(*)\"]}";
                    string countResponse = ApiControlId.WebJson.Send("http://" + ip + "load_objects", jsonCountRequest, session);

                    int totalBase = ExtrairTotalAcessos(countResponse);

                    tb_logEnvio.Text += $"\r\n[{DateTime.Now}] Total de acessos: {totalBase}";

                    tb_logEnvio.Text += $"\r\n[{DateTime.Now}] Recebendo acessos do equipamento: {nomeEquip}";

                    int N_ULTIMOIDACESSO = 0;

                    // N_ULTIMOIDACESSO is the stored count of logs already collected from this
                    // device. It stays 0 when the device row is missing.
                    var result = Banco.RodaScript($"SELECT N_ULTIMOIDACESSO FROM tb_equipamento WHERE N_IDEQUIP = " + idEquip);
                    if (result != null)
                    {
                        if (result is System.Data.DataTable table && table.Rows.Count > 0)
                        {
                            N_ULTIMOIDACESSO = Convert.ToInt32(table.Rows[0][0]);
                        }
                    }

                    // Sizes the request from the difference between the device count and the
                    // stored pointer. Example: total 120 and pointer 100 give offset 20 and limit
                    // 20, so the request asks for 21 logs from offset 99. When the total equals
                    // the pointer, for example 100 and 100, offsetValue becomes 99 and the request
                    // asks for 100 logs from offset 99.
                    int offsetValue = (totalBase - N_ULTIMOIDACESSO);

                    if (offsetValue == 0)
                    {
                        offsetValue = N_ULTIMOIDACESSO - 1;
                    }

                    int limitValue = offsetValue;
                    int offsetValue2 = N_ULTIMOIDACESSO;

                    string jsonAcessosRequest = $"{{\"object\":\"access_logs\", \"limit\": {limitValue + 1}, \"offset\": {offsetValue2 - 1}}}";
                    string responseAcessos = ApiControlId.WebJson.Send("http://" + ip + "load_objects", jsonAcessosRequest, session);

                    // realizaInsertNoBanco stores Globais.idEquip as the record's device, so this
                    // assignment must come before the call.
                    Globais.idEquip = idEquip;

                    realizaInsertNoBanco(responseAcessos);

                    AtualizarProgressBar(barraDeProgresso.Value + 1);

                    tb_logEnvio.Text += $"\r\n ";
                    tb_logEnvio.Text += $"\r\n[{DateTime.Now}] Todos os acessos foram recebidos do equipamento: {nomeEquip}\r\n";

                    // The pointer moves to the device total only after the inserts succeed. Any
                    // exception earlier in the try skips this update, so the same range is fetched
                    // on the next run.
                    Banco.RodaScript($"UPDATE tb_equipamento SET N_ULTIMOIDACESSO = '{totalBase}' WHERE N_IDEQUIP = '{idEquip}';");
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                    tb_logEnvio.Text += $"\r\n ";
                    tb_logEnvio.Text += $"\r\n[{DateTime.Now}] Erro ao receber acessos do equipamento: {nomeEquip}\r\n";
                }
            }

            // Re-binds the device grid so the new pointer values show. It then refreshes the
            // access grid.
            dataGridView2.ClearSelection();
            string script = "SELECT N_IDEQUIP as 'ID', T_NOMEEQUIPAMENTO as 'EQUIPAMENTO', N_IPEQUIPAMENTO as 'IP', N_ULTIMOIDACESSO as 'Ultimo acesso' FROM tb_equipamento";
            dataGridView2.DataSource = Banco.RodaScript(script);
            AtualizarDataGridView();
            MessageBox.Show("Operação concluída com sucesso!");
        }

        /// <summary>
        /// Expects a reply shaped like {"access_logs":[{"COUNT(*)":n}]} and returns n. Parse errors
        /// and missing keys propagate to the caller's catch.
        /// </summary>
        private int ExtrairTotalAcessos(string response)
        {
            try
            {
                var json = Newtonsoft.Json.Linq.JObject.Parse(response);
                return json["access_logs"][0]["COUNT(*)"].Value<int>();
            }
            catch (Exception)
            {
                // The device's pointer must not be reset to 0: the caller logs this device as failed
                throw;
            }
        }

        /// <summary>
        /// Pairs each "user_id" number with the nearest following "time" number. The pattern is
        /// lazy and spans line breaks, so each log object yields one match as long as user_id comes
        /// before time in it.
        /// </summary>
        private void realizaInsertNoBanco(string responseAcessos)
        {
            string pattern = @"""user_id"":(\d+).*?""time"":(\d+)";
            MatchCollection matches = Regex.Matches(responseAcessos, pattern, RegexOptions.Singleline);
            foreach (Match match in matches)
            {
                string userId = match.Groups[1].Value;
                if (long.TryParse(match.Groups[2].Value, out long timestamp))
                {
                    // time is read as seconds since the Unix epoch. DateTimeOffset.DateTime gives
                    // the UTC clock time, and that is what is stored and compared.
                    DateTime t_tempoConvertido = DateTimeOffset.FromUnixTimeSeconds(timestamp).DateTime;
                    // A record counts as a duplicate when the same user has the same timestamp on
                    // any device. Duplicates are logged and skipped.
                    if (Convert.ToInt32(Banco.RodaScript($"SELECT COUNT(*) FROM tb_relatorioAcessos WHERE N_IDUSUARIO = '{userId}' AND T_DATAEHORA = '{t_tempoConvertido.ToString("yyyy-MM-dd HH:mm:ss")}'").Rows[0][0]) == 0)
                    {
                        // Every record collected from a device is stored with the type Offline.
                        string tipoDeAcesso = "Offline";
                        Banco.RodaScript($"INSERT INTO tb_relatorioAcessos (N_IDUSUARIO, N_IDEQUIP, T_DATAEHORA, T_TIPODEACESSO) VALUES ('{userId}', '{Globais.idEquip}', '{t_tempoConvertido.ToString("yyyy-MM-dd HH:mm:ss")}', '{tipoDeAcesso}');");
                        tb_logEnvio.AppendText($"User ID: {userId}, Time: {t_tempoConvertido.ToString("dd/MM/yyyy HH:mm:ss")}\n");
                    }
                    else
                    {
                        tb_logEnvio.AppendText($"Marcação já existe - user ID: {userId}, data e hora: {t_tempoConvertido.ToString("dd/MM/yyyy HH:mm:ss")}\n");
                    }
                }
            }
        }

        /// <summary>
        /// Marshals the call onto the UI thread when needed. Setting Value outside Minimum and
        /// Maximum throws.
        /// </summary>
        private void AtualizarProgressBar(int valor)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<int>(AtualizarProgressBar), valor);
            }
            else
            {
                barraDeProgresso.Value = valor;
            }
        }

        /// <summary>
        /// Writes the typed starting pointer into N_ULTIMOIDACESSO for every ticked device. The
        /// next collection then computes its slice from that value.
        /// </summary>
        private void btn_gravaInicial_Click(object sender, EventArgs e)
        {
            bool algumSelecionado = false;
            foreach (DataGridViewRow row in dataGridView2.Rows)
            {
                if (!row.IsNewRow && Convert.ToBoolean(row.Cells[0].FormattedValue))
                {
                    algumSelecionado = true;
                    string idequipamento = row.Cells[1].Value.ToString();
                    string nomeEquip = row.Cells[2].Value.ToString();
                    // Keeps only digits again, because KeyPress filtering does not see pasted
                    // text.
                    string id = new string(tb_IDinicial.Text.Where(char.IsDigit).ToArray());
                    Banco.RodaScript($"UPDATE tb_equipamento SET N_ULTIMOIDACESSO = '{id}' WHERE N_IDEQUIP = '{idequipamento}'");
                    tb_IDinicial.Text = "0";
                    tb_logEnvio.Text += $"\r\n[{DateTime.Now}] Gravando ID inicial do equipamento: {nomeEquip}\r\n[{DateTime.Now}] Novo ID inicial da coleta: {id}\r\n";
                }
            }
            if (algumSelecionado == false)
            {
                MessageBox.Show("Selecione pelo menos um equipamento antes de continuar!");
            }
            // Unchecking raises CheckedChanged, which toggles the ID box and button back to
            // disabled. This only holds if the checkbox was checked on entry, which is the only
            // state in which the button is enabled.
            cb_gravaIDinicial.Checked = false;
            dataGridView2.ClearSelection();
            string script = "SELECT N_IDEQUIP as 'ID', T_NOMEEQUIPAMENTO as 'EQUIPAMENTO', N_IPEQUIPAMENTO as 'IP', N_ULTIMOIDACESSO as 'Ultimo acesso' FROM tb_equipamento";
            dataGridView2.DataSource = Banco.RodaScript(script);
        }

        private void cb_gravaIDinicial_CheckedChanged(object sender, EventArgs e)
        {
            tb_IDinicial.Enabled = !tb_IDinicial.Enabled;
            btn_gravaInicial.Enabled = !btn_gravaInicial.Enabled;
        }

        private void tb_IDinicial_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Lets digits and control keys such as Backspace through and swallows every other key.
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Rebuilds the main grid from the pickers and type checkboxes. BETWEEN includes both ends
        /// of the period. The inner join with tb_aluno leaves out records whose user has no
        /// matching N_IDALUNO.
        /// </summary>
        private void AtualizarDataGridView()
        {
            DateTime dataInicial = dateTimePicker1.Value;
            DateTime dataFinal = dateTimePicker2.Value;

            string query = $"SELECT tb_equipamento.N_IDEQUIP as 'ID', tb_equipamento.T_NOMEEQUIPAMENTO as 'EQUIPAMENTO', tb_relatorioAcessos.N_IDUSUARIO as 'ID Usuário', tb_aluno.T_NOMECOMPLETO as 'Nome', FORMAT(tb_relatorioAcessos.T_DATAEHORA, 'dd/MM/yyyy HH:mm:ss') as 'Data e Hora', tb_relatorioAcessos.T_TIPODEACESSO as 'Tipo de acesso' FROM tb_relatorioAcessos JOIN tb_equipamento ON tb_relatorioAcessos.N_IDEQUIP = tb_equipamento.N_IDEQUIP JOIN tb_aluno ON tb_relatorioAcessos.N_IDUSUARIO = tb_aluno.N_IDALUNO WHERE tb_relatorioAcessos.T_DATAEHORA BETWEEN '{dataInicial.ToString("yyyy-MM-dd HH:mm:ss")}' AND '{dataFinal.ToString("yyyy-MM-dd HH:mm:ss")}'";

            var tiposSelecionados = new List<string>();
            if (cb_liberado.Checked)
                tiposSelecionados.Add("Liberado");
            if (cb_bloqueado.Checked)
                tiposSelecionados.Add("Bloqueado");
            if (cb_offline.Checked)
                tiposSelecionados.Add("Offline");

            // With no type box checked, no type condition is added, so all types are listed.
            if (tiposSelecionados.Any())
            {
                string filtroTipo = string.Join(" OR ", tiposSelecionados.Select(tipo => $"tb_relatorioAcessos.T_TIPODEACESSO = '{tipo}'"));
                query += $" AND ({filtroTipo})";
            }

            query += " ORDER BY tb_relatorioAcessos.T_DATAEHORA ASC";
            dataGridView1.DataSource = Banco.RodaScript(query);
        }

        /// <summary>
        /// SendKeys moves the focused custom-format picker to its next field after each edit.
        /// </summary>
        private void dateTimePicker1_ValueChanged_1(object sender, EventArgs e)
        {
            SendKeys.Send("{Right}");

            DateTime dataInicial = dateTimePicker1.Value;
            DateTime dataFinal = dateTimePicker2.Value;

            // An invalid range moves the start picker to one day before the end. That assignment
            // raises this handler again with a valid range, and that second run does the saving
            // and the refresh.
            if (dataInicial > dataFinal)
            {
                MessageBox.Show("A data de início não pode ser maior que a data final!");
                dateTimePicker1.Value = dataFinal.AddDays(-1);
                return;
            }

            // The period is kept as a single row. It is updated when exactly one row exists and
            // inserted otherwise, using the same format that the Load handler parses.
            if (Banco.RodaScript("SELECT * FROM tb_guardaPeriodoAcessos").Rows.Count == 1)
            {
                Banco.RodaScript($"UPDATE tb_guardaPeriodoAcessos SET T_DATAINICIO='{dataInicial.ToString("yyyy-MM-dd HH:mm")}', T_DATAFIM='{dataFinal.ToString("yyyy-MM-dd HH:mm")}'");
            }
            else
            {
                Banco.RodaScript($"INSERT INTO tb_guardaPeriodoAcessos (T_DATAINICIO, T_DATAFIM) VALUES ('{dataInicial.ToString("yyyy-MM-dd HH:mm")}', '{dataFinal.ToString("yyyy-MM-dd HH:mm")}')");
            }

            AtualizarDataGridView();
        }

        private void dateTimePicker2_ValueChanged(object sender, EventArgs e)
        {
            SendKeys.Send("{Right}");

            DateTime dataInicial = dateTimePicker1.Value;
            DateTime dataFinal = dateTimePicker2.Value;

            if (dataInicial > dataFinal)
            {
                MessageBox.Show("A data de início não pode ser maior que a data final!");
                // As in the start picker's handler, the start picker is the one moved back. Its
                // own ValueChanged handler then saves and refreshes.
                dateTimePicker1.Value = dataFinal.AddDays(-1);
                return;
            }

            // The same single-row save as in the start picker's handler.
            if (Banco.RodaScript("SELECT * FROM tb_guardaPeriodoAcessos").Rows.Count == 1)
            {
                Banco.RodaScript($"UPDATE tb_guardaPeriodoAcessos SET T_DATAINICIO='{dataInicial.ToString("yyyy-MM-dd HH:mm")}', T_DATAFIM='{dataFinal.ToString("yyyy-MM-dd HH:mm")}'");
            }
            else
            {
                Banco.RodaScript($"INSERT INTO tb_guardaPeriodoAcessos (T_DATAINICIO, T_DATAFIM) VALUES ('{dataInicial.ToString("yyyy-MM-dd HH:mm")}', '{dataFinal.ToString("yyyy-MM-dd HH:mm")}')");
            }

            AtualizarDataGridView();
        }

        private void cb_liberado_CheckedChanged(object sender, EventArgs e)
        {
            AtualizarDataGridView();
        }

        private void cb_bloqueado_CheckedChanged(object sender, EventArgs e)
        {
            AtualizarDataGridView();
        }

        private void cb_offline_CheckedChanged(object sender, EventArgs e)
        {
            AtualizarDataGridView();
        }

        /// <summary>
        /// Builds the PDF: the logo, the company and period header, a title, then a table of the
        /// records that match the current filters. Cancelling the dialog writes nothing. Any
        /// failure, including a missing logo file, ends in the error message below.
        /// </summary>
        private void btn_gerarPDF_Click(object sender, EventArgs e)
        {
            try
            {
                Document document = new Document(PageSize.A4);
                using (SaveFileDialog saveFileDialog = new SaveFileDialog())
                {
                    saveFileDialog.Filter = "Arquivos PDF (*.pdf)|*.pdf";
                    saveFileDialog.Title = "Salvar PDF";
                    saveFileDialog.DefaultExt = "pdf";
                    saveFileDialog.AddExtension = true;
                    saveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);

                    if (saveFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        using (FileStream fs = new FileStream(saveFileDialog.FileName, FileMode.Create))
                        {
                            // The writer must be attached to the document before Open. Content
                            // added afterwards goes into fs.
                            PdfWriter.GetInstance(document, fs);
                            document.Open();

                            // The logo is loaded from DADOS\IMG under the application's base
                            // directory.
                            iTextSharp.text.Image logo = iTextSharp.text.Image.GetInstance(AppDomain.CurrentDomain.BaseDirectory + @"DADOS\IMG\logo 200x60.png");
                            logo.ScaleToFit(160f, 140f);
                            logo.SpacingBefore = 10f;
                            logo.SpacingAfter = 1f;
                            logo.Alignment = Element.ALIGN_CENTER;
                            document.Add(logo);

                            // The header is written only when this query returns exactly one row.
                            // Each field is skipped when it is NULL.
                            DataTable empresaTable = Banco.RodaScript("SELECT T_RAZAO, T_FANTASIA, N_CNPJ, T_DATAINICIO, T_DATAFIM FROM tb_empresa JOIN tb_guardaPeriodoAcessos");
                            if (empresaTable.Rows.Count == 1)
                            {
                                if (empresaTable.Rows[0]["T_RAZAO"] != DBNull.Value)
                                {
                                    document.Add(new Paragraph("RAZÃO SOCIAL: " + empresaTable.Rows[0]["T_RAZAO"].ToString()));
                                }

                                if (empresaTable.Rows[0]["T_FANTASIA"] != DBNull.Value)
                                {
                                    document.Add(new Paragraph("FANTASIA: " + empresaTable.Rows[0]["T_FANTASIA"].ToString()));
                                }

                                if (empresaTable.Rows[0]["N_CNPJ"] != DBNull.Value)
                                {
                                    document.Add(new Paragraph("CNPJ / CPF: " + empresaTable.Rows[0]["N_CNPJ"].ToString()));
                                }

                                if (empresaTable.Rows[0]["T_DATAINICIO"] != DBNull.Value && empresaTable.Rows[0]["T_DATAFIM"] != DBNull.Value)
                                {
                                    DateTime dataInicioPeriodo = Convert.ToDateTime(empresaTable.Rows[0]["T_DATAINICIO"]);
                                    DateTime dataFimPeriodo = Convert.ToDateTime(empresaTable.Rows[0]["T_DATAFIM"]);

                                    var dataInicioPeriodoFormatada = dataInicioPeriodo.ToString("dd/MM/yyyy");
                                    var dataFimPeriodoFormatada = dataFimPeriodo.ToString("dd/MM/yyyy");
                                    document.Add(new Paragraph($"PERÍODO: " + dataInicioPeriodoFormatada + " ATÉ " + dataFimPeriodoFormatada));
                                }
                            }

                            var titulo = $"RELATÓRIO DE ACESSOS";
                            var fonteTitulo = new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.HELVETICA, 16);
                            var paragrafoTitulo = new Paragraph(titulo, fonteTitulo);

                            paragrafoTitulo.Alignment = Element.ALIGN_CENTER;
                            paragrafoTitulo.SpacingAfter = 10f;
                            document.Add(paragrafoTitulo);

                            DateTime dataInicial = dateTimePicker1.Value;
                            DateTime dataFinal = dateTimePicker2.Value;

                            // The same filter as AtualizarDataGridView, minus the device ID
                            // column. This leaves five columns, which the five widths below must
                            // match or SetWidths throws.
                            string query = $"SELECT tb_equipamento.T_NOMEEQUIPAMENTO as 'EQUIPAMENTO', tb_relatorioAcessos.N_IDUSUARIO as 'ID Usuário', tb_aluno.T_NOMECOMPLETO as 'Nome completo', FORMAT(tb_relatorioAcessos.T_DATAEHORA, 'dd/MM/yyyy HH:mm:ss') as 'Data e Hora', tb_relatorioAcessos.T_TIPODEACESSO as 'Tipo de acesso' FROM tb_relatorioAcessos JOIN tb_equipamento ON tb_relatorioAcessos.N_IDEQUIP = tb_equipamento.N_IDEQUIP JOIN tb_aluno ON tb_relatorioAcessos.N_IDUSUARIO = tb_aluno.N_IDALUNO WHERE tb_relatorioAcessos.T_DATAEHORA BETWEEN '{dataInicial.ToString("yyyy-MM-dd HH:mm:ss")}' AND '{dataFinal.ToString("yyyy-MM-dd HH:mm:ss")}'";

                            var tiposSelecionados = new List<string>();
                            if (cb_liberado.Checked)
                                tiposSelecionados.Add("Liberado");
                            if (cb_bloqueado.Checked)
                                tiposSelecionados.Add("Bloqueado");
                            if (cb_offline.Checked)
                                tiposSelecionados.Add("Offline");

                            if (tiposSelecionados.Any())
                            {
                                string filtroTipo = string.Join(" OR ", tiposSelecionados.Select(tipo => $"tb_relatorioAcessos.T_TIPODEACESSO = '{tipo}'"));
                                query += $" AND ({filtroTipo})";
                            }

                            query += " ORDER BY tb_relatorioAcessos.T_DATAEHORA ASC";

                            DataTable originalResults = Banco.RodaScript(query);
                            // ToTable copies the view's row order into a new table, and the loops
                            // below read that table.
                            originalResults.DefaultView.Sort = "Data e Hora ASC";
                            DataTable sortedResults = originalResults.DefaultView.ToTable();
                            PdfPTable table = new PdfPTable(sortedResults.Columns.Count);
                            table.WidthPercentage = 100;
                            float[] columnWidths = new float[] { 60f, 35f, 100f, 50f, 50f };
                            table.SetWidths(columnWidths);

                            foreach (DataColumn column in sortedResults.Columns)
                            {
                                PdfPCell cell = new PdfPCell(new Phrase(column.ColumnName, new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.UNDEFINED, 8, iTextSharp.text.Font.BOLD, new iTextSharp.text.BaseColor(0, 0, 0))));
                                // With the five selected columns, every index is in this list, so
                                // all header cells are centred.
                                if (new int[] { 0, 1, 2, 3, 4 }.Contains(sortedResults.Columns.IndexOf(column)))
                                {
                                    cell.HorizontalAlignment = Element.ALIGN_CENTER;
                                }
                                cell.VerticalAlignment = Element.ALIGN_MIDDLE;
                                cell.Padding = 5f;
                                cell.BackgroundColor = new BaseColor(233, 233, 233);
                                table.AddCell(cell);
                            }

                            foreach (DataRow row in sortedResults.Rows)
                            {
                                foreach (DataColumn coluna in sortedResults.Columns)
                                {
                                    PdfPCell pdfCell;
                                    var valorCelula = row[coluna];

                                    if (new int[] { 0, 1, 2, 3, 4 }.Contains(sortedResults.Columns.IndexOf(coluna)))
                                    {
                                        // Index 3 is Data e Hora. Its text is parsed back and
                                        // rewritten in the same pattern, and the cell keeps the
                                        // default horizontal alignment.
                                        if (sortedResults.Columns.IndexOf(coluna) == 3)
                                        {
                                            pdfCell = new PdfPCell(new Phrase(Convert.ToDateTime(valorCelula).ToString("dd/MM/yyyy HH:mm:ss"), new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.UNDEFINED, 8, iTextSharp.text.Font.NORMAL, new iTextSharp.text.BaseColor(0, 0, 0))));
                                        }
                                        else
                                        {
                                            pdfCell = new PdfPCell(new Phrase(valorCelula.ToString(), new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.UNDEFINED, 8, iTextSharp.text.Font.NORMAL, new iTextSharp.text.BaseColor(0, 0, 0))));
                                            pdfCell.HorizontalAlignment = Element.ALIGN_CENTER;
                                        }
                                    }
                                    else
                                    {
                                        pdfCell = new PdfPCell(new Phrase(valorCelula.ToString(), new iTextSharp.text.Font(iTextSharp.text.Font.FontFamily.UNDEFINED, 8, iTextSharp.text.Font.NORMAL, new iTextSharp.text.BaseColor(0, 0, 0))));
                                    }

                                    pdfCell.VerticalAlignment = Element.ALIGN_MIDDLE;
                                    pdfCell.Padding = 5f;
                                    // Index 4 is the access type. Each cell gets its own Font
                                    // object, so changing its colour affects only that cell.
                                    // Offline and other values stay black.
                                    if (sortedResults.Columns.IndexOf(coluna) == 4)
                                    {
                                        switch (valorCelula.ToString())
                                        {
                                            case "Liberado":
                                                pdfCell.Phrase.Font.Color = (new iTextSharp.text.BaseColor(0, 100, 0));
                                                break;
                                            case "Bloqueado":
                                                pdfCell.Phrase.Font.Color = (new iTextSharp.text.BaseColor(255, 0, 0));
                                                break;
                                        }
                                    }
                                    table.AddCell(pdfCell);
                                }
                            }

                            document.Add(table);
                            // Close writes out the document while fs is still open. The using
                            // block then disposes the stream.
                            document.Close();

                            MessageBox.Show("PDF gerado com sucesso!", "Sucesso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ocorreu um erro ao gerar o PDF: " + ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
