/*
 * Releases a turnstile from a screen that offers two kinds of release: one for a visitor, and one
 * for a student picked from a list. The release goes to exactly one device, the one ticked in the
 * equipment grid. On load the control binds the student and equipment grids from the SQLite
 * database through Banco.RodaScript and applies the logged-in user's button permissions.
 * Double-clicking a student fills the ID and name boxes and enables the student button. Typing in
 * the search box re-queries the student list. Both release handlers rebuild the ticked device's
 * dotted IP with FormatNumber, look up its model and direction, log the release, then call the
 * device over HTTP as its model code dictates.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;
using System.Globalization;
using System.Net.Http;
using ApiControlId;

namespace VelvoDor.UserControls
{
    public partial class liberarAcesso : UserControl
    {

        /// <summary>
        /// Holds the 12-digit, zero-padded IP text from the latest FormatNumber call. Both release
        /// handlers use it, not the dotted IP, as the key for every tb_equipamento query after the
        /// grid scan. With exactly one ticked row it therefore belongs to that row. Because it is
        /// static, every instance of this control shares the same value.
        /// </summary>
        static string recebeIpAntesFormatar = "";

        private string urlDevice;
        /// <summary>
        /// Session token cut from the latest device login reply and passed with the following
        /// remote_user_authorization call. When a login reply contains no "session", this field
        /// keeps whatever an earlier login left in it, and that older value is sent instead.
        /// </summary>
        private string session;

        /// <summary>
        /// User ID written into the release payload: "0" for visitor releases, the ID box text for
        /// student releases. It is placed into the JSON without quotes, so only numeric text yields
        /// a number there.
        /// </summary>
        string recebeID = "";
        /// <summary>
        /// User name written into the payload's user_name field: "Visitante" for visitor releases,
        /// the name box text for student releases. It goes between quotes exactly as typed or
        /// stored.
        /// </summary>
        string recebeNome = "";

        List<string> listaIPs = new List<string>(); // LISTA DE IPS, PARA SALVAR IPS DOS EQUIPAMENTOS CHECADOS PARA LIBERAR O ACESSO

        /// <summary>
        /// Only builds the designer controls. Grid data, search options and permission-driven
        /// button states are all applied later, in liberarAcesso_Load.
        /// </summary>
        public liberarAcesso()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Runs when the control loads, in a fixed order. It binds the student grid, binds the
        /// equipment grid, fills the search combo, sets the default button states, and finally
        /// applies permissions. The permission step comes last, so whatever it sets for the two
        /// release buttons is the state the user sees. If no permission row exists, it ends the
        /// application.
        /// </summary>
        private void liberarAcesso_Load(object sender, EventArgs e)
        {
            //=====================CONFIGURAÇÕES DE PERMISSÃO USUARIO==================

            //Variável que recebe os valores.
            var QueryUsuario = @"SELECT P_LIBERARALUNO, P_LIBERARGIRO 
        FROM tb_permissaoUsuarios 
        WHERE N_IDUSUARIOSISTEMA = " + Globais.idUsuarioLogado;

            dataGridView1.ClearSelection();

            // SQLite's strftime turns D_VENCIMENTO into dd/mm/yyyy text.
            // dataGridView1_RowPrePaint_1 parses exactly that pattern to colour overdue dates, so
            // the two must change together. tb_buscarAluno_TextChanged and btn_limparBusca_Click
            // repeat this select list and the N_TIPO = 1 filter.
            var gridViewQuery = $@"SELECT N_IDALUNO as 'ID', T_NOMECOMPLETO as 'Aluno', N_CPF as 'CPF', 
strftime('%d/%m/%Y',D_VENCIMENTO) as 'Vencimento' 
FROM tb_aluno WHERE N_TIPO = 1";

            // The aliases become the column headers, giving column 0 ID, 1 Aluno, 2 CPF and 3
            // Vencimento. dataGridView1_CellDoubleClick reads cells 0 and 1 by position, so
            // reordering the select list changes what lands in the ID and name boxes.
            dataGridView1.DataSource = Banco.RodaScript(gridViewQuery);
            // Widths are in pixels: ID gets 70, Aluno 300 and CPF 120. No width is set here for
            // column 3, Vencimento.
            dataGridView1.Columns[0].Width = 70;
            dataGridView1.Columns[1].Width = 300;
            dataGridView1.Columns[2].Width = 120;
            dataGridView1.Columns[2].Width = 120;


            dataGridView2.ClearSelection();

            // N_IPEQUIPAMENTO comes back as a number, not dotted text. The grid shows it through a
            // display format, and the handlers rebuild the dotted form with FormatNumber.
            var gridViewQuery2 = $@"SELECT N_IDEQUIP as 'ID', T_NOMEEQUIPAMENTO as 'EQUIPAMENTO', N_IPEQUIPAMENTO as 'IP' FROM tb_equipamento";

            // The designer already placed the unbound "Enviar" checkbox column at index 0, so the
            // generated columns follow it: ID at 1, EQUIPAMENTO at 2 and IP at 3. Both release
            // handlers depend on these positions. They read cell 0 for the tick, cell 2 for the
            // name and cell 3 for the raw IP.
            dataGridView2.DataSource = Banco.RodaScript(gridViewQuery2);
            //formatar apenas essa coluna para exibir no formato IP, sem alterar o valor real
            dataGridView2.Columns[3].DefaultCellStyle.Format = @"000\.000\.000\.000";
            // Indexes here count the checkbox column. So 45 pixels go to the checkbox and 55 to
            // the ID column, not to the equipment name.
            dataGridView2.Columns[0].Width = 45;
            dataGridView2.Columns[1].Width = 55;

            // Appends the Nome and CPF choices. Each call adds two more items, so this runs only
            // from the load handler.
            CarregarOpcoesBusca();

                // The student button stays disabled until a student row is double-clicked. The
                // permission step below receives both buttons afterwards, so a button enabled here
                // can still be hidden for users without the matching permission flag.
                btn_liberarAluno.Enabled = false;
            //Apenas Liberar Giro, ativo
            btn_liberarVisitante.Enabled = true;

            //======================CONFIGURAÇõES PELO BANCO======================

            //Buscar dados da tabela usuario`sistema
            DataTable dados = Banco.RodaScript(QueryUsuario);

            //Configuando localização da informação
            if (dados.Rows.Count > 0)
            {
                // Only the first permission row is read. Each flag goes through Convert.ToInt32,
                // so a DBNull in P_LIBERARALUNO or P_LIBERARGIRO raises InvalidCastException
                // instead of reaching ConfigurarBotaoVisible.
                DataRow linha = dados.Rows[0];

                //Verificar se a coluna P_LIBERARALUNO é visivel ou não
                Globais.permissaoUsuarioSystem.ConfigurarBotaoVisible(btn_liberarAluno, Convert.ToInt32(linha["P_LIBERARALUNO"]));

                //Verificar se a coluna P_LIBERARGIRO é visivel ou não
                Globais.permissaoUsuarioSystem.ConfigurarBotaoVisible(btn_liberarVisitante, Convert.ToInt32(linha["P_LIBERARGIRO"]));
            }
            else
            {
                // If no permission row matches Globais.idUsuarioLogado, the message is shown
                // first. Application.Exit then closes every window of the application, not only
                // this control.
                MessageBox.Show("Não foi possível encontrar as permissões desse usuário!");
                Application.Exit();
            }
        }

        /// <summary>
        /// Item type for cb_BuscaPor. The list shows Text because ComboBox displays an item's
        /// ToString() when no DisplayMember is set. Value picks the searched column in
        /// tb_buscarAluno_TextChanged: 1 searches names, and any other value searches CPF.
        /// </summary>
        public class ComboboxItem
        {
            public string Text { get; set; }
            public int Value { get; set; }

            /// <summary>
            /// Keeps the visible label and the numeric code together, so the search handler gets
            /// the code back from SelectedItem without comparing display text.
            /// </summary>
            public ComboboxItem(string text, int value)
            {
                Text = text;
                Value = value;
            }

            public override string ToString()
            {
                return Text;
            }
        }


        /// <summary>
        /// Fills the search-by combo and selects the first entry. Because of that, SelectedItem is
        /// already a ComboboxItem before the user can type anything into tb_buscarAluno.
        /// </summary>
        private void CarregarOpcoesBusca()
        {
            cb_BuscaPor.Items.Add(new ComboboxItem("Nome", 1));
            cb_BuscaPor.Items.Add(new ComboboxItem("CPF", 2));

            // Index 0 is the Nome item added first. Searches therefore run against T_NOMECOMPLETO
            // until the user picks CPF.
            cb_BuscaPor.SelectedIndex = 0; //buscar por Nome como padrão
        }



        static string FormatNumber(string numero)
        {
            // The INTEGER column drops leading zeros: 10.0.0.5 is read back as 10000000005
            numero = numero.PadLeft(12, '0');
            // The padded text is stored before the length check runs. Even input that is then
            // rejected overwrites the shared field.
            recebeIpAntesFormatar = numero;
            // PadLeft never shortens text, so only input longer than 12 characters reaches this
            // exception. For example, a 13-digit value stays 13 long and is rejected.
            if (numero.Length != 12)
            {
                throw new ArgumentException("O número não está no formato correto.");
            }

            // Divide o número em partes de ordem (APENAS PARA ORGANIZAR, SEPARANDO OS BLOCOS EM ARRAY)
            string[] partes = new string[4];
            // Fixed three-character blocks at offsets 0, 3, 6 and 9 of the padded text give the
            // four octets in order. This split only works after padding has made the length
            // exactly 12.
            partes[0] = numero.Substring(0, 3);
            partes[1] = numero.Substring(3, 3);
            partes[2] = numero.Substring(6, 3);
            partes[3] = numero.Substring(9, 3);

            //Converte para Int, e volta, assim tirando os 0 na frente do número
            for (int i = 0; i < partes.Length; i++)
            {
                // Parsing and printing drops each block's leading zeros, so "005" becomes "5" and
                // "000" becomes "0". No range check is made, so a block such as "999" passes
                // through as "999".
                partes[i] = int.Parse(partes[i]).ToString();
            }

            // Junta as partes com pontos
            return string.Join(".", partes);
        }



        /// <summary>
        /// Visitor release. It collects the ticked equipment rows and requires exactly one. It then
        /// finds the device's ID, direction and model by padded IP, writes a log row, and branches
        /// on the model code. The handler is async void because models 4 and 5 await HttpClient. A
        /// model code outside "1" to "9" matches no branch, so only the log row is written and no
        /// message appears.
        /// </summary>
        private async void btn_liberarVisitante_Click(object sender, EventArgs e)
        {
            // Counts ticked rows. Zero shows the "pelo menos 1" message, more than one shows the
            // "apenas 1" message, and only a count of exactly one reaches a device.
            int contadorCheckBox = 0;
            bool algumSelecionado = false;

            // Starting from an empty list keeps entries from an earlier click from being sent
            // again.
            listaIPs.Clear();

            foreach (DataGridViewRow row in dataGridView2.Rows)
            {
                // The tick is read through the checkbox cell's FormattedValue and
                // Convert.ToBoolean. IsNewRow skips the placeholder row, which the designer
                // already turns off with AllowUserToAddRows = false.
                if (!row.IsNewRow && Convert.ToBoolean(row.Cells[0].FormattedValue)) // coluna 0 é a checkbox
                {
                    contadorCheckBox++;
                    algumSelecionado = true;

                    // Cell 3 holds the raw numeric IP. FormatNumber returns the dotted text and
                    // also overwrites recebeIpAntesFormatar, which every query further down uses.
                    // With several ticked rows the field ends up holding the last one scanned, but
                    // that case never reaches those queries.
                    var ipEquipamento = FormatNumber(row.Cells[3].Value.ToString());
                    var nomeEquipamento = row.Cells[2].Value.ToString();

                    // Packs IP and name into one string. The loop below splits it again on '|',
                    // taking index 0 as the IP and index 1 as the name.
                    listaIPs.Add($"{ipEquipamento}|{nomeEquipamento}");
                }
            }

            if (algumSelecionado)
            {
                // More than one ticked row: only the message is shown and no device is contacted.
                // The clean-up after this if/else still runs, so the ID and name boxes are cleared
                // anyway.
                if (contadorCheckBox > 1)
                {
                   MessageBox.Show("Selecione apenas 1 equipamento para liberar o acesso.");
                }
                else
                {
                    // Executa para cada IP selecionado
                    foreach (string equipamentoSelecionado in listaIPs)
                    {
                        // Index 0 is the dotted IP and index 1 the equipment name. The next line
                        // appends '/' so each URL below can add its path directly.
                        string[] partesEquipamento = equipamentoSelecionado.Split('|');

                        //Recebe IP formatado
                        string ipSelecionado = partesEquipamento[0] + '/';
                        //Recebe nome do equipamento
                        string nomeEquipamento = partesEquipamento[1];

                        // Uses a SQLite parameter holding the padded IP text. Because the query
                        // inner-joins tb_savemodelo, a device without a saved model returns no row
                        // and ends in the "Erro ao identificar modelo" message. When several rows
                        // come back, only the first is used.
                        DataTable equipamento = Banco.RodaScript("SELECT tb_equipamento.N_IDEQUIP, tb_equipamento.N_SENTIDO, tb_savemodelo.N_SIDMODELO FROM tb_equipamento JOIN tb_savemodelo ON tb_equipamento.N_IDEQUIP = tb_savemodelo.N_IDEQUIPAMENTO WHERE N_IPEQUIPAMENTO = @ip", new SQLiteParameter("@ip", recebeIpAntesFormatar));

                        if (equipamento.Rows.Count > 0)
                        {
                            // idEquip stays an object and is written straight into the INSERT
                            // text. Direction and model are turned into strings, so the branches
                            // below compare them with "1" through "9" as text.
                            var idEquip = equipamento.Rows[0]["N_IDEQUIP"];
                            string sentidoEquip = equipamento.Rows[0]["N_SENTIDO"].ToString();
                            string modeloEquip = equipamento.Rows[0]["N_SIDMODELO"].ToString();


                            //==================SALVANDO LIBERAÇÃO NA TABELA RELATORIO CONTROLE DE ACESSO======================

                            var relatorioLiberacao = $"INSERT INTO tb_relatorioAcessos (N_IDUSUARIO, T_DATAEHORA, N_IDEQUIP, T_TIPODEACESSO) VALUES ('{tb_idAluno.Text}', '{DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")}', {idEquip}, 'Liberado')";
                            // The log row is written before any device is contacted. It is stored
                            // as 'Liberado' even when the request below fails, the credentials are
                            // missing, or no branch matches. In this handler N_IDUSUARIO gets
                            // whatever the ID box holds at click time: empty, or a student
                            // double-clicked earlier and not yet released.
                            Banco.RodaScript(relatorioLiberacao);



                            //========================IDENTIFICAR MODELO DO EQUIPAMENTO, E ENVIAR PARA SUA FUNÇÃO=========================


                            //VERIFICAR E LIBERAR CONTROLE ID
                            if (modeloEquip == "1")
                            {
                                // Model 1: log in with the stored credentials, then send a remote
                                // authorization whose action is sec_box. Any exception from the
                                // credentials query or from WebJson.Send inside this try is caught
                                // and shown, and the handler then continues to the clean-up.
                                try
                                {
                                    // Same padded IP as the parameterised lookup above, but
                                    // concatenated into the SQL text here. The credentials query
                                    // is repeated unchanged in every branch that logs in.
                                    DataTable credenciaisEquipamento = Banco.RodaScript("SELECT T_USUARIO, T_SENHA FROM tb_equipamento WHERE N_IPEQUIPAMENTO = " + recebeIpAntesFormatar);

                                    if (credenciaisEquipamento.Rows.Count > 0)
                                    {
                                        string loginEquipamento = credenciaisEquipamento.Rows[0]["T_USUARIO"].ToString();
                                        string senhaEquipamento = credenciaisEquipamento.Rows[0]["T_SENHA"].ToString();

                                        string endereco = "http://" + ipSelecionado + "login";

                                        // Define os dados de login e URL
                                        string dadosLogin = $"{{\"login\":\"{loginEquipamento}\",\"password\":\"{senhaEquipamento}\"}}";

                                        // Realiza o login em cada catraca
                                        string resposta = WebJson.Send(endereco, dadosLogin);

                                        // Verifica se o login foi bem-sucedido e extrai a sessão
                                        if (resposta.Contains("session"))
                                        {
                                            // Splitting on double quotes turns a reply like
                                            // {"session":"abc123"} into "{", "session", ":",
                                            // "abc123" and "}". Index 3 is then the token. This
                                            // only holds when session is the first key in the
                                            // reply.
                                            session = resposta.Split('"')[3]; // Extrai o valor da sessão
                                        }

                                        // Visitor releases always identify the user as ID 0 with
                                        // the name "Visitante", whatever the ID and name boxes
                                        // hold.
                                        recebeID = "0";
                                        recebeNome = "Visitante";

                                        // The authorization endpoint sits on the same host as the
                                        // login, built from the same slash-terminated IP.
                                        string endpoint = "http://" + ipSelecionado + "remote_user_authorization";

                                        // Payload for the sec_box action with a fixed parameter
                                        // string. Unlike the catra branches, this one never reads
                                        // N_SENTIDO, so the stored direction has no effect here.
                                        string dadosLiberacao = $@"{{""event"":7,""user_id"":{recebeID},""user_name"":""{recebeNome}"",""user_image"":false,""portal_id"":1,""actions"":[{{""action"":""sec_box"",""parameters"":""id=65793, reason=1""}}]}}";

                                        // Enviar dados de liberação para a catraca
                                        WebJson.Send(endpoint, dadosLiberacao, session);

                                        // Shown once WebJson.Send returns without throwing. The
                                        // reply of the authorization call is not read, so this
                                        // message reflects only that the call completed.
                                        MessageBox.Show($"[{DateTime.Now}]  Liberado com sucesso equipamento: {nomeEquipamento}");
                                    }
                                    else
                                    {
                                        // Reached when the credentials query finds no row for the
                                        // padded IP, even though the joined lookup above matched
                                        // one.
                                        MessageBox.Show("Nenhum equipamento cadastrado!");
                                    }
                                }
                                catch (Exception erro)
                                {
                                    // Covers failures from the credentials query, the login and
                                    // the authorization call alike. Only the exception message is
                                    // appended to the text.
                                    MessageBox.Show("Erro ao liberar acesso ao aluno!" + erro.Message);
                                }
                            }
                            else if (modeloEquip == "2")
                            {
                                // LIBERAR GIRO - CATRACA ADITAL (api nova - http].

                                //VERIFICAR SENTIDO DO GIRO
                                if (sentidoEquip == "2")
                                {
                                    // Direction mapping, shared by models 2, 6, 7, 8 and 9.
                                    // N_SENTIDO "2" gives allow=clockwise, "3" gives
                                    // allow=anticlockwise and "1" gives allow=both. The result
                                    // goes into the shared Globais.sentidoGiroLiberacao and is
                                    // read back when the payload is built below.
                                    Globais.sentidoGiroLiberacao = "allow=clockwise"; // HORARIO
                                }
                                else if (sentidoEquip == "3")
                                {
                                    Globais.sentidoGiroLiberacao = "allow=anticlockwise"; // ANTI-HORARIO
                                }
                                else if (sentidoEquip == "1")
                                {
                                    Globais.sentidoGiroLiberacao = "allow=both"; // AMBOS
                                }
                                else
                                {
                                    // An unrecognised or empty direction code does not stop the
                                    // release. The payload is sent with an empty "parameters"
                                    // value.
                                    Globais.sentidoGiroLiberacao = "";
                                }

                                try
                                {
                                    // Same credentials lookup and login sequence as the model 1
                                    // branch. The difference is the payload built after login.
                                    DataTable credenciaisEquipamento = Banco.RodaScript("SELECT T_USUARIO, T_SENHA FROM tb_equipamento WHERE N_IPEQUIPAMENTO = " + recebeIpAntesFormatar);

                                    if (credenciaisEquipamento.Rows.Count > 0)
                                    {
                                        string loginEquipamento = credenciaisEquipamento.Rows[0]["T_USUARIO"].ToString();
                                        string senhaEquipamento = credenciaisEquipamento.Rows[0]["T_SENHA"].ToString();

                                        string endereco = "http://" + ipSelecionado + "login";

                                        // Define os dados de login e URL
                                        string dadosLogin = $"{{\"login\":\"{loginEquipamento}\",\"password\":\"{senhaEquipamento}\"}}";

                                        // Realiza o login em cada catraca
                                        string resposta = WebJson.Send(endereco, dadosLogin);

                                        // Verifica se o login foi bem-sucedido e extrai a sessão
                                        if (resposta.Contains("session"))
                                        {
                                            // Same quote-split extraction as in model 1: index 3
                                            // of the split reply is the token when session is its
                                            // first key.
                                            session = resposta.Split('"')[3]; // Extrai o valor da sessão
                                        }

                                        // Fixed visitor identity, the same as in every other
                                        // login-based branch of this handler.
                                        recebeID = "0";
                                        recebeNome = "Visitante";
                                        // Uses the catra action with the direction parameter
                                        // chosen above, plus a "Liberado!" message. Key order
                                        // differs from the sec_box payload, which makes no
                                        // difference to a JSON object.
                                        string dadosLiberacao = $@"{{""event"":7,""user_name"":""{recebeNome}"",""user_id"":{recebeID},""user_image"":false,""portal_id"":1,""actions"":[{{""action"":""catra"",""parameters"":""{Globais.sentidoGiroLiberacao}""}}],""message"":""Liberado!""}}";

                                        // Enviar dados de liberação para a catraca
                                        WebJson.Send("http://" + ipSelecionado + "remote_user_authorization", dadosLiberacao, session);

                                        // Success text is shown without reading the authorization
                                        // reply, as in every login-based branch.
                                        MessageBox.Show($"[{DateTime.Now}]  Liberado com sucesso equipamento: {nomeEquipamento}");
                                    }
                                    else
                                    {
                                        MessageBox.Show("Nenhum equipamento cadastrado!");
                                    }
                                }
                                catch (Exception erro)
                                {
                                    // Same error text as the other branches, with only the
                                    // exception message appended.
                                    MessageBox.Show("Erro ao liberar acesso ao aluno!" + erro.Message);
                                }
                            }

                            else if (modeloEquip == "3")
                            {
                                // Model 3 repeats model 1 step for step: same login, same fixed
                                // sec_box payload, and no use of N_SENTIDO.
                                try
                                {
                                    DataTable credenciaisEquipamento = Banco.RodaScript("SELECT T_USUARIO, T_SENHA FROM tb_equipamento WHERE N_IPEQUIPAMENTO = " + recebeIpAntesFormatar);

                                    if (credenciaisEquipamento.Rows.Count > 0)
                                    {
                                        string loginEquipamento = credenciaisEquipamento.Rows[0]["T_USUARIO"].ToString();
                                        string senhaEquipamento = credenciaisEquipamento.Rows[0]["T_SENHA"].ToString();

                                        string endereco = "http://" + ipSelecionado + "login";

                                        // Define os dados de login e URL
                                        string dadosLogin = $"{{\"login\":\"{loginEquipamento}\",\"password\":\"{senhaEquipamento}\"}}";

                                        // Realiza o login em cada catraca
                                        string resposta = WebJson.Send(endereco, dadosLogin);

                                        // Verifica se o login foi bem-sucedido e extrai a sessão
                                        if (resposta.Contains("session"))
                                        {
                                            // Token extraction identical to the other branches. A
                                            // reply without "session" leaves the previous token in
                                            // place.
                                            session = resposta.Split('"')[3]; // Extrai o valor da sessão
                                        }

                                        recebeID = "0";
                                        recebeNome = "Visitante";

                                            string endpoint = "http://" + ipSelecionado + "remote_user_authorization";

                                            // Identical to the model 1 payload. The ID is "0" and
                                            // the name "Visitante".
                                            string dadosLiberacao = $@"{{""event"":7,""user_id"":{recebeID},""user_name"":""{recebeNome}"",""user_image"":false,""portal_id"":1,""actions"":[{{""action"":""sec_box"",""parameters"":""id=65793, reason=1""}}]}}";

                                        // Enviar dados de liberação para a catraca
                                        WebJson.Send(endpoint, dadosLiberacao, session);

                                        // Same success text as models 1 and 2, with the device
                                        // name from the grid.
                                        MessageBox.Show($"[{DateTime.Now}]  Liberado com sucesso equipamento: {nomeEquipamento}");
                                    }
                                    else
                                    {
                                        MessageBox.Show("Nenhum equipamento cadastrado!");
                                    }

                                }
                                catch (Exception erro)
                                {
                                    MessageBox.Show("Erro ao liberar acesso ao aluno!" + erro.Message);
                                }
                            }

                            else if (modeloEquip == "4")
                            {
                                //CATRACA CIP

                                string urlRequest = "http://" + partesEquipamento[0] + ":80/liberacaoGiro?libera=1";//endereco da API para liberarGiro

                                // Enviar o POST sem nenhum dado
                                using (HttpClient client = new HttpClient())
                                {
                                    // Model 4 skips login and credentials entirely. It sends a
                                    // bare POST to port 80 at liberacaoGiro?libera=1, built from
                                    // the dotted IP without the trailing slash. The handler awaits
                                    // it, so the UI stays responsive while the request runs.
                                    try
                                    {
                                        // An empty StringContent body. The model 5 branch and the
                                        // student handler pass null instead, which PostAsync also
                                        // accepts.
                                        HttpContent content = new StringContent(""); // Conteúdo vazio
                                        // After the await, execution resumes on the UI thread
                                        // through the WinForms synchronization context. The
                                        // MessageBox calls and the textbox clean-up after this
                                        // loop therefore run on the thread that owns the controls.
                                        HttpResponseMessage response = await client.PostAsync(urlRequest, content);

                                        // IsSuccessStatusCode is true for any 2xx status. The
                                        // response body is not read.
                                        if (response.IsSuccessStatusCode)
                                        {
                                            // The text of this message differs from the one shown
                                            // for model 5, although both branches send the same
                                            // request.
                                            MessageBox.Show($"[{DateTime.Now}] Data e hora enviados com sucesso ao equipamento: \r\n");
                                        }
                                        else
                                        {
                                            // A non-2xx reply shows its StatusCode enum name, for
                                            // example NotFound, and the handler continues to the
                                            // clean-up.
                                            MessageBox.Show($"\r\nErro ao enviar solicitação: {response.StatusCode}");
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        // Shows the whole exception, stack trace included. The
                                        // other branches show only the message.
                                        MessageBox.Show(ex.ToString());
                                    }

                                }


                            }

                            else if (modeloEquip == "5") //CIP II
                            {
                                //CATRACA CIP

                                string urlRequest = "http://" + partesEquipamento[0] + ":80/liberacaoGiro?libera=1";//endereco da API para liberarGiro

                                // Enviar o POST sem nenhum dado
                                using (HttpClient client = new HttpClient())
                                {
                                    // Model 5 posts to the same URL as model 4 with no body. Its
                                    // outcome messages carry a caption and an icon.
                                    try
                                    {
                                        // A null content means the POST goes out with no body at
                                        // all.
                                        HttpResponseMessage response = await client.PostAsync(urlRequest, null);

                                        if (response.IsSuccessStatusCode)
                                        {
                                            // Success is decided from the HTTP status alone, and
                                            // the caption marks it as information.
                                            MessageBox.Show(
                                                "Giro liberado com sucesso!",
                                                "Sucesso",
                                                MessageBoxButtons.OK,
                                                MessageBoxIcon.Information
                                            );
                                        }
                                        else
                                        {
                                            // Non-2xx status: the StatusCode name appears with an
                                            // error icon.
                                            MessageBox.Show(
                                                $"Erro ao liberar giro: {response.StatusCode}",
                                                "Erro",
                                                MessageBoxButtons.OK,
                                                MessageBoxIcon.Error
                                            );
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        // Network or timeout failures land here. Only ex.Message
                                        // is shown, unlike model 4, which shows the full
                                        // exception.
                                        MessageBox.Show(
                                            $"Erro: {ex.Message}",
                                            "Erro",
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Error
                                        );
                                    }
                                }

                            }

                            else if (modeloEquip == "6") //RITMO 437
                            {
                                // Model 6 follows the same steps as model 2: direction mapping,
                                // login, then a catra payload carrying that direction.
                                if (sentidoEquip == "2")
                                {
                                    Globais.sentidoGiroLiberacao = "allow=clockwise"; // HORARIO
                                }
                                else if (sentidoEquip == "3")
                                {
                                    Globais.sentidoGiroLiberacao = "allow=anticlockwise"; // ANTI-HORARIO
                                }
                                else if (sentidoEquip == "1")
                                {
                                    Globais.sentidoGiroLiberacao = "allow=both"; // AMBOS
                                }
                                else
                                {
                                    // Unknown direction leaves the catra parameters empty, as in
                                    // model 2.
                                    Globais.sentidoGiroLiberacao = "";
                                }

                                try
                                {
                                    // Credentials query keyed by the padded IP text, repeated
                                    // unchanged from the branches above.
                                    DataTable credenciaisEquipamento = Banco.RodaScript("SELECT T_USUARIO, T_SENHA FROM tb_equipamento WHERE N_IPEQUIPAMENTO = " + recebeIpAntesFormatar);

                                    if (credenciaisEquipamento.Rows.Count > 0)
                                    {
                                        string loginEquipamento = credenciaisEquipamento.Rows[0]["T_USUARIO"].ToString();
                                        string senhaEquipamento = credenciaisEquipamento.Rows[0]["T_SENHA"].ToString();

                                        string endereco = "http://" + ipSelecionado + "login";

                                        // Define os dados de login e URL
                                        string dadosLogin = $"{{\"login\":\"{loginEquipamento}\",\"password\":\"{senhaEquipamento}\"}}";

                                        // Realiza o login em cada catraca
                                        string resposta = WebJson.Send(endereco, dadosLogin);

                                        // Verifica se o login foi bem-sucedido e extrai a sessão
                                        if (resposta.Contains("session"))
                                        {
                                            // Same index-3 token extraction, with the same
                                            // dependence on session being the reply's first key.
                                            session = resposta.Split('"')[3]; // Extrai o valor da sessão
                                        }

                                        recebeID = "0";
                                        recebeNome = "Visitante";

                                        // Catra payload identical to model 2's, with visitor ID 0
                                        // and the direction string from Globais.
                                        string dadosLiberacao =
                                 $@"{{""event"":7,""user_name"":""{recebeNome}"",""user_id"":{recebeID},""user_image"":false,""portal_id"":1,""actions"":[{{""action"":""catra"",""parameters"":""{Globais.sentidoGiroLiberacao}""}}],""message"":""Liberado!""}}";

                                        // Enviar dados de liberação para a catraca
                                        WebJson.Send("http://" + ipSelecionado + "remote_user_authorization", dadosLiberacao, session);

                                        // Confirmation comes after the authorization call returns,
                                        // without checking its reply.
                                        MessageBox.Show($"[{DateTime.Now}]  Liberado com sucesso equipamento: {nomeEquipamento}");
                                    }
                                    else
                                    {
                                        MessageBox.Show("Nenhum equipamento cadastrado!");
                                    }

                                }
                                catch (Exception erro)
                                {
                                    // Shared error text, with the exception message appended.
                                    MessageBox.Show("Erro ao liberar acesso ao aluno!" + erro.Message);
                                }
                            }

                            else if (modeloEquip == "7") //C3 210 SERIE V2
                            {
                                // Model 7 is the same sequence again: direction mapping, login,
                                // catra payload. Its result differs from model 2 only in which
                                // branch selected it.
                                if (sentidoEquip == "2")
                                {
                                    Globais.sentidoGiroLiberacao = "allow=clockwise"; // HORARIO
                                }
                                else if (sentidoEquip == "3")
                                {
                                    Globais.sentidoGiroLiberacao = "allow=anticlockwise"; // ANTI-HORARIO
                                }
                                else if (sentidoEquip == "1")
                                {
                                    Globais.sentidoGiroLiberacao = "allow=both"; // AMBOS
                                }
                                else
                                {
                                    // An empty direction code yields empty parameters here too.
                                    Globais.sentidoGiroLiberacao = "";
                                }

                                try
                                {
                                    // Same credentials lookup as every login-based branch.
                                    DataTable credenciaisEquipamento = Banco.RodaScript("SELECT T_USUARIO, T_SENHA FROM tb_equipamento WHERE N_IPEQUIPAMENTO = " + recebeIpAntesFormatar);

                                    if (credenciaisEquipamento.Rows.Count > 0)
                                    {
                                        string loginEquipamento = credenciaisEquipamento.Rows[0]["T_USUARIO"].ToString();
                                        string senhaEquipamento = credenciaisEquipamento.Rows[0]["T_SENHA"].ToString();

                                        string endereco = "http://" + ipSelecionado + "login";

                                        // Define os dados de login e URL
                                        string dadosLogin = $"{{\"login\":\"{loginEquipamento}\",\"password\":\"{senhaEquipamento}\"}}";

                                        // Realiza o login em cada catraca
                                        string resposta = WebJson.Send(endereco, dadosLogin);

                                        // Verifica se o login foi bem-sucedido e extrai a sessão
                                        if (resposta.Contains("session"))
                                        {
                                            // Token taken from the login reply by the same quote
                                            // split.
                                            session = resposta.Split('"')[3]; // Extrai o valor da sessão
                                        }

                                        recebeID = "0";
                                        recebeNome = "Visitante";

                                        // Same catra payload shape as models 2 and 6.
                                        string dadosLiberacao =
                                 $@"{{""event"":7,""user_name"":""{recebeNome}"",""user_id"":{recebeID},""user_image"":false,""portal_id"":1,""actions"":[{{""action"":""catra"",""parameters"":""{Globais.sentidoGiroLiberacao}""}}],""message"":""Liberado!""}}";

                                        // Enviar dados de liberação para a catraca
                                        WebJson.Send("http://" + ipSelecionado + "remote_user_authorization", dadosLiberacao, session);

                                        // Success message uses the equipment name taken from the
                                        // ticked grid row.
                                        MessageBox.Show($"[{DateTime.Now}]  Liberado com sucesso equipamento: {nomeEquipamento}");
                                    }
                                    else
                                    {
                                        MessageBox.Show("Nenhum equipamento cadastrado!");
                                    }

                                }
                                catch (Exception erro)
                                {
                                    // Errors from the query, login or authorization call are all
                                    // reported with this one text.
                                    MessageBox.Show("Erro ao liberar acesso ao aluno!" + erro.Message);
                                }
                            }

                            else if (modeloEquip == "8") //C3 300
                            {
                                // Model 8 repeats the model 2 sequence without change.
                                if (sentidoEquip == "2")
                                {
                                    Globais.sentidoGiroLiberacao = "allow=clockwise"; // HORARIO
                                }
                                else if (sentidoEquip == "3")
                                {
                                    Globais.sentidoGiroLiberacao = "allow=anticlockwise"; // ANTI-HORARIO
                                }
                                else if (sentidoEquip == "1")
                                {
                                    Globais.sentidoGiroLiberacao = "allow=both"; // AMBOS
                                }
                                else
                                {
                                    // Empty parameters when the stored direction is not "1", "2"
                                    // or "3".
                                    Globais.sentidoGiroLiberacao = "";
                                }

                                try
                                {
                                    // Credentials lookup, repeated from the branches above.
                                    DataTable credenciaisEquipamento = Banco.RodaScript("SELECT T_USUARIO, T_SENHA FROM tb_equipamento WHERE N_IPEQUIPAMENTO = " + recebeIpAntesFormatar);

                                    if (credenciaisEquipamento.Rows.Count > 0)
                                    {
                                        string loginEquipamento = credenciaisEquipamento.Rows[0]["T_USUARIO"].ToString();
                                        string senhaEquipamento = credenciaisEquipamento.Rows[0]["T_SENHA"].ToString();

                                        string endereco = "http://" + ipSelecionado + "login";

                                        // Define os dados de login e URL
                                        string dadosLogin = $"{{\"login\":\"{loginEquipamento}\",\"password\":\"{senhaEquipamento}\"}}";

                                        // Realiza o login em cada catraca
                                        string resposta = WebJson.Send(endereco, dadosLogin);

                                        // Verifica se o login foi bem-sucedido e extrai a sessão
                                        if (resposta.Contains("session"))
                                        {
                                            // Token extraction, as above.
                                            session = resposta.Split('"')[3]; // Extrai o valor da sessão
                                        }

                                        recebeID = "0";
                                        recebeNome = "Visitante";

                                        // Same catra payload as the other direction-aware models.
                                        string dadosLiberacao =
                                 $@"{{""event"":7,""user_name"":""{recebeNome}"",""user_id"":{recebeID},""user_image"":false,""portal_id"":1,""actions"":[{{""action"":""catra"",""parameters"":""{Globais.sentidoGiroLiberacao}""}}],""message"":""Liberado!""}}";

                                        // Enviar dados de liberação para a catraca
                                        WebJson.Send("http://" + ipSelecionado + "remote_user_authorization", dadosLiberacao, session);

                                        // Shown without inspecting the device's reply.
                                        MessageBox.Show($"[{DateTime.Now}]  Liberado com sucesso equipamento: {nomeEquipamento}");
                                    }
                                    else
                                    {
                                        MessageBox.Show("Nenhum equipamento cadastrado!");
                                    }

                                }
                                catch (Exception erro)
                                {
                                    // Generic error text shared by all login-based branches.
                                    MessageBox.Show("Erro ao liberar acesso ao aluno!" + erro.Message);
                                }
                            }

                            else if (modeloEquip == "9") //TITAN II 282
                            {
                                // Model 9, the last code handled here, also repeats the model 2
                                // sequence.
                                if (sentidoEquip == "2")
                                {
                                    Globais.sentidoGiroLiberacao = "allow=clockwise"; // HORARIO
                                }
                                else if (sentidoEquip == "3")
                                {
                                    Globais.sentidoGiroLiberacao = "allow=anticlockwise"; // ANTI-HORARIO
                                }
                                else if (sentidoEquip == "1")
                                {
                                    Globais.sentidoGiroLiberacao = "allow=both"; // AMBOS
                                }
                                else
                                {
                                    // Empty direction fallback, the same as in the other catra
                                    // branches.
                                    Globais.sentidoGiroLiberacao = "";
                                }

                                try
                                {
                                    // Credentials lookup by the padded IP text.
                                    DataTable credenciaisEquipamento = Banco.RodaScript("SELECT T_USUARIO, T_SENHA FROM tb_equipamento WHERE N_IPEQUIPAMENTO = " + recebeIpAntesFormatar);

                                    if (credenciaisEquipamento.Rows.Count > 0)
                                    {
                                        string loginEquipamento = credenciaisEquipamento.Rows[0]["T_USUARIO"].ToString();
                                        string senhaEquipamento = credenciaisEquipamento.Rows[0]["T_SENHA"].ToString();

                                        string endereco = "http://" + ipSelecionado + "login";

                                        // Define os dados de login e URL
                                        string dadosLogin = $"{{\"login\":\"{loginEquipamento}\",\"password\":\"{senhaEquipamento}\"}}";

                                        // Realiza o login em cada catraca
                                        string resposta = WebJson.Send(endereco, dadosLogin);

                                        // Verifica se o login foi bem-sucedido e extrai a sessão
                                        if (resposta.Contains("session"))
                                        {
                                            // Token extraction by quote split, index 3.
                                            session = resposta.Split('"')[3]; // Extrai o valor da sessão
                                        }

                                        recebeID = "0";
                                        recebeNome = "Visitante";

                                        // Catra payload with visitor identity and the mapped
                                        // direction.
                                        string dadosLiberacao =
                                 $@"{{""event"":7,""user_name"":""{recebeNome}"",""user_id"":{recebeID},""user_image"":false,""portal_id"":1,""actions"":[{{""action"":""catra"",""parameters"":""{Globais.sentidoGiroLiberacao}""}}],""message"":""Liberado!""}}";

                                        // Enviar dados de liberação para a catraca
                                        WebJson.Send("http://" + ipSelecionado + "remote_user_authorization", dadosLiberacao, session);

                                        // Same confirmation pattern as the other branches.
                                        MessageBox.Show($"[{DateTime.Now}]  Liberado com sucesso equipamento: {nomeEquipamento}");
                                    }
                                    else
                                    {
                                        MessageBox.Show("Nenhum equipamento cadastrado!");
                                    }

                                }
                                catch (Exception erro)
                                {
                                    // Same error handling as the other branches.
                                    MessageBox.Show("Erro ao liberar acesso ao aluno!" + erro.Message);
                                }
                            }

                        }
                        else
                        {
                            // Shown when the joined lookup finds no device with a saved model for
                            // the padded IP. No log row is written in that case, because the
                            // INSERT sits inside the found-row branch.
                            MessageBox.Show("Erro ao identificar modelo do equipamento!");
                        }
                    }
                    ////Limpa caixa de texto, apos liberar
                    tb_idAluno.Text = "";
                    // Clears the selected student after a single-device attempt, whatever its
                    // outcome. Any student chosen before a visitor release is dropped too.
                    tb_nomeAluno.Text = "";
                    // The student button goes back to disabled until the next double-click. The
                    // visitor button is re-enabled as the default action.
                    btn_liberarAluno.Enabled = false;
                    //Habilitar botão de  liberar giro apenas como padrão
                    btn_liberarVisitante.Enabled = true;

                    // Empties the shared list so the next click starts from nothing. The clear at
                    // the top of the handler does the same.
                    listaIPs.Clear();
                }
                ////Limpa caixa de texto, apos liberar
                tb_idAluno.Text = "";
                // This second clean-up runs for any ticked selection, including the more-than-one
                // case that only showed a message. The boxes end up empty either way.
                tb_nomeAluno.Text = "";
                // Same reset as above. In the single-device case it repeats the state already set
                // inside the else.
                btn_liberarAluno.Enabled = false;
                //Habilitar botão de  liberar giro apenas como padrão
                btn_liberarVisitante.Enabled = true;
            }
            else
            {
                // Nothing ticked: only this message appears. The ID and name boxes keep their
                // values, so a chosen student survives.
                MessageBox.Show("Selecione pelo menos 1 equipamento para liberar o acesso.");
            }
        }

        /// <summary>
        /// Student release. It follows the visitor handler's steps: collect the one ticked device,
        /// look it up by padded IP, log, then branch on model. The difference is that the ID and
        /// name come from the boxes filled by dataGridView1_CellDoubleClick. The button is enabled
        /// only by that double-click, so the boxes normally hold a student when this runs.
        /// </summary>
        private async void btn_liberarAluno_Click(object sender, EventArgs e)
        {
            // A local list that hides the listaIPs field. Entries collected here never touch the
            // field used by the visitor handler.
            List<string> listaIPs = new List<string>();

            // Same rule as the visitor handler: only one ticked device proceeds.
            int contadorCheckBox = 0;
            bool algumSelecionado = false;

            foreach (DataGridViewRow row in dataGridView2.Rows)
            {
                // Tick read from checkbox column 0 through FormattedValue, skipping the
                // placeholder row.
                if (!row.IsNewRow && Convert.ToBoolean(row.Cells[0].FormattedValue)) // coluna 0 é a checkbox
                {
                    contadorCheckBox++;
                    algumSelecionado = true;

                    // Rebuilds the dotted IP and, as a side effect, sets recebeIpAntesFormatar for
                    // the queries below.
                    var ipEquipamento = FormatNumber(row.Cells[3].Value.ToString());
                    // Cell 2 is EQUIPAMENTO, one position right of where the query put it, because
                    // of the checkbox column.
                    var nomeEquipamento = row.Cells[2].Value.ToString();

                    // Stored as "ip|name" and split again inside the loop.
                    listaIPs.Add($"{ipEquipamento}|{nomeEquipamento}");
                }
            }

            // Nothing ticked goes to the final else, and only a message is shown.
            if (algumSelecionado)
            {
                // Several ticked devices: the message is shown, and the outer clean-up then clears
                // the selected student.
                if (contadorCheckBox > 1)
                {
                    MessageBox.Show("Selecione apenas 1 equipamento para liberar o acesso.");
                }
                else
                {
                    // Executa para cada IP selecionado, pra imaginar caso precise salvar em um array
                    foreach (string equipamentoSelecionado in listaIPs)
                    {
                        // Index 0 is the dotted IP and index 1 the equipment name.
                        string[] partesEquipamento = equipamentoSelecionado.Split('|');
                        // Trailing slash so the login and authorization paths can be appended
                        // directly.
                        string ipSelecionado = partesEquipamento[0] + '/';
                        string nomeEquipamento = partesEquipamento[1];

                        // Same parameterised, joined lookup as in the visitor handler. Without a
                        // tb_savemodelo row it falls to the "Erro ao identificar modelo" message.
                        DataTable equipamento = Banco.RodaScript("SELECT tb_equipamento.N_IDEQUIP, tb_equipamento.N_SENTIDO, tb_savemodelo.N_SIDMODELO FROM tb_equipamento JOIN tb_savemodelo ON tb_equipamento.N_IDEQUIP = tb_savemodelo.N_IDEQUIPAMENTO WHERE N_IPEQUIPAMENTO = @ip", new SQLiteParameter("@ip", recebeIpAntesFormatar));

                        if (equipamento.Rows.Count > 0)
                        {
                            // Only the first matching row is used. The model and direction are
                            // compared as strings below.
                            var idEquip = equipamento.Rows[0]["N_IDEQUIP"];
                            string sentidoEquip = equipamento.Rows[0]["N_SENTIDO"].ToString();
                            string modeloEquip = equipamento.Rows[0]["N_SIDMODELO"].ToString();

                            //==================SALVANDO LIBERAÇÃO NA TABELA RELATORIO CONTROLE DE ACESSO======================

                            var relatorioLiberacao = $"INSERT INTO tb_relatorioAcessos (N_IDUSUARIO, T_DATAEHORA, N_IDEQUIP, T_TIPODEACESSO) VALUES ('{tb_idAluno.Text}', '{DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")}', {idEquip}, 'Liberado')";
                            // Logs the student ID from the box as N_IDUSUARIO. It is written
                            // before the device is contacted, so it is stored even if the release
                            // fails.
                            Banco.RodaScript(relatorioLiberacao);




                            //========================IDENTIFICAR MODELO DO EQUIPAMENTO, E ENVIAR PARA SUA FUNÇÃO=========================
                            

                            //VERIFICAR E LIBERAR CONTROL_ID (IDENTIFIER)
                            if (modeloEquip == "1")
                            {
                                // Model 1 for a student: login, then a sec_box authorization
                                // carrying the student's ID and name.
                                try
                                {
                                    // Credentials keyed by the padded IP text concatenated into
                                    // the SQL.
                                    DataTable credenciaisEquipamento = Banco.RodaScript("SELECT T_USUARIO, T_SENHA FROM tb_equipamento WHERE N_IPEQUIPAMENTO = " + recebeIpAntesFormatar);

                                    if (credenciaisEquipamento.Rows.Count > 0)
                                    {
                                        string loginEquipamento = credenciaisEquipamento.Rows[0]["T_USUARIO"].ToString();
                                        string senhaEquipamento = credenciaisEquipamento.Rows[0]["T_SENHA"].ToString();

                                        string endereco = "http://" + ipSelecionado + "login";


                                        // Define os dados de login e URL
                                        string dadosLogin = $"{{\"login\":\"{loginEquipamento}\",\"password\":\"{senhaEquipamento}\"}}";

                                        // Realiza o login em cada catraca
                                        string resposta = WebJson.Send(endereco, dadosLogin);

                                        // Verifica se o login foi bem-sucedido e extrai a sessão
                                        if (resposta.Contains("session"))
                                        {
                                            // Index 3 of the quote-split reply is the token.
                                            // Without "session" in the reply, the earlier token is
                                            // reused.
                                            session = resposta.Split('"')[3]; // Extrai o valor da sessão
                                        }

                                        // The ID goes unquoted into the JSON, so the numeric ID
                                        // taken from grid column 0 gives a JSON number there.
                                        recebeID = tb_idAluno.Text; // ID do usuário
                                        // The name is inserted between quotes as shown in the box,
                                        // including any accents.
                                        recebeNome = tb_nomeAluno.Text; // Nome do usuário

                                        // Same host and trailing-slash form as the login address.
                                        string endpoint = "http://" + ipSelecionado + "remote_user_authorization";

                                        // Same sec_box payload as the visitor branch, differing
                                        // only in user_id and user_name.
                                        string dadosLiberacao = $@"{{""event"":7,""user_id"":{recebeID},""user_name"":""{recebeNome}"",""user_image"":false,""portal_id"":1,""actions"":[{{""action"":""sec_box"",""parameters"":""id=65793, reason=1""}}]}}";



                                        // Enviar dados de liberação para a catraca
                                        WebJson.Send(endpoint, dadosLiberacao, session);

                                        // Confirmation after the authorization call returns,
                                        // without reading its reply.
                                        MessageBox.Show($"[{DateTime.Now}]  Liberado com sucesso equipamento: {nomeEquipamento}");
                                    }
                                    else
                                    {
                                        // No credentials row for the padded IP, although the
                                        // joined lookup found the device.
                                        MessageBox.Show("Nenhum equipamento cadastrado!");
                                    }
                                }
                                catch (Exception erro)
                                {
                                    // Any failure in this block is shown and the handler continues
                                    // to the clean-up.
                                    MessageBox.Show("Erro ao liberar acesso ao aluno!" + erro.Message);
                                }
                            }

                            //VERIFICAR E LIBERAR CATRACA ADITAL
                            else if (modeloEquip == "2")
                            {
                                //VERIFICAR SENTIDO DO GIRO
                                if (sentidoEquip == "2")
                                {
                                    // Direction mapping as in the visitor handler: "2" clockwise,
                                    // "3" anticlockwise, "1" both, anything else empty. The result
                                    // is stored in Globais.sentidoGiroLiberacao.
                                    Globais.sentidoGiroLiberacao = "allow=clockwise"; // HORARIO
                                }
                                else if (sentidoEquip == "3")
                                {
                                    Globais.sentidoGiroLiberacao = "allow=anticlockwise"; // ANTI-HORARIO
                                }
                                else if (sentidoEquip == "1")
                                {
                                    Globais.sentidoGiroLiberacao = "allow=both"; // AMBOS
                                }
                                else
                                {
                                    // Unknown direction code: the catra payload carries empty
                                    // parameters.
                                    Globais.sentidoGiroLiberacao = "";
                                }

                                try
                                {
                                    // Credentials lookup, same as model 1.
                                    DataTable credenciaisEquipamento = Banco.RodaScript("SELECT T_USUARIO, T_SENHA FROM tb_equipamento WHERE N_IPEQUIPAMENTO = " + recebeIpAntesFormatar);

                                    if (credenciaisEquipamento.Rows.Count > 0)
                                    {
                                        string loginEquipamento = credenciaisEquipamento.Rows[0]["T_USUARIO"].ToString();
                                        string senhaEquipamento = credenciaisEquipamento.Rows[0]["T_SENHA"].ToString();

                                        string endereco = "http://" + ipSelecionado + "login";

                                        // Define os dados de login e URL
                                        string dadosLogin = $"{{\"login\":\"{loginEquipamento}\",\"password\":\"{senhaEquipamento}\"}}";

                                        // Realiza o login em cada catraca
                                        string resposta = WebJson.Send(endereco, dadosLogin);

                                        // Verifica se o login foi bem-sucedido e extrai a sessão
                                        if (resposta.Contains("session"))
                                        {
                                            // Token extraction by quote split.
                                            session = resposta.Split('"')[3]; // Extrai o valor da sessão
                                        }

                                        // The student ID replaces the visitor's "0". It is still
                                        // written unquoted into the payload.
                                        recebeID = tb_idAluno.Text;
                                        recebeNome = tb_nomeAluno.Text;
                                        // Catra payload with the direction parameter and a
                                        // "Liberado!" message, sent to remote_user_authorization
                                        // below.
                                        string dadosLiberacao = $@"{{""event"":7,""user_name"":""{recebeNome}"",""user_id"":{recebeID},""user_image"":false,""portal_id"":1,""actions"":[{{""action"":""catra"",""parameters"":""{Globais.sentidoGiroLiberacao}""}}],""message"":""Liberado!""}}";

                                        // Enviar dados de liberação para a catraca
                                        WebJson.Send("http://" + ipSelecionado + "remote_user_authorization", dadosLiberacao, session);

                                        // Shown after the call completes, without checking its
                                        // reply.
                                        MessageBox.Show($"[{DateTime.Now}]  Liberado com sucesso equipamento: {nomeEquipamento}");
                                    }
                                    else
                                    {
                                        MessageBox.Show("Nenhum equipamento cadastrado!");
                                    }

                                }
                                catch (Exception erro)
                                {
                                    // Error text shared across branches.
                                    MessageBox.Show("Erro ao liberar acesso ao aluno!" + erro.Message);
                                }
                            }

                            //VERIFICAR E LIBERAR control_id (SILVER)
                            else if (modeloEquip == "3")
                            {
                                // Model 3 repeats model 1 for students: login, then the fixed
                                // sec_box payload with the student's identity. N_SENTIDO is not
                                // used.
                                try
                                {
                                    // Credentials keyed by the padded IP.
                                    DataTable credenciaisEquipamento = Banco.RodaScript("SELECT T_USUARIO, T_SENHA FROM tb_equipamento WHERE N_IPEQUIPAMENTO = " + recebeIpAntesFormatar);

                                    if (credenciaisEquipamento.Rows.Count > 0)
                                    {
                                        string loginEquipamento = credenciaisEquipamento.Rows[0]["T_USUARIO"].ToString();
                                        string senhaEquipamento = credenciaisEquipamento.Rows[0]["T_SENHA"].ToString();

                                        string endereco = "http://" + ipSelecionado + "login";

                                        // Define os dados de login e URL
                                        string dadosLogin = $"{{\"login\":\"{loginEquipamento}\",\"password\":\"{senhaEquipamento}\"}}";

                                        // Realiza o login em cada catraca
                                        string resposta = WebJson.Send(endereco, dadosLogin);

                                        // Verifica se o login foi bem-sucedido e extrai a sessão
                                        if (resposta.Contains("session"))
                                        {
                                            // Token taken from index 3 of the quote-split reply.
                                            session = resposta.Split('"')[3]; // Extrai o valor da sessão
                                        }



                                        // ID and name copied from the boxes, as in model 1.
                                        recebeID = tb_idAluno.Text; // ID do usuário
                                        recebeNome = tb_nomeAluno.Text; // Nome do usuário

                                        // Authorization endpoint on the same slash-terminated
                                        // host.
                                        string endpoint = "http://" + ipSelecionado + "remote_user_authorization";

                                        // Identical in shape to the model 1 payload.
                                        string dadosLiberacao = $@"{{""event"":7,""user_id"":{recebeID},""user_name"":""{recebeNome}"",""user_image"":false,""portal_id"":1,""actions"":[{{""action"":""sec_box"",""parameters"":""id=65793, reason=1""}}]}}";
                                        // Enviar dados de liberação para a catraca
                                        WebJson.Send(endpoint, dadosLiberacao, session);

                                        // Success message after the call returns.
                                        MessageBox.Show($"[{DateTime.Now}]  Liberado com sucesso equipamento: {nomeEquipamento}");
                                    }
                                    else
                                    {
                                        // Shown when the second lookup finds no credentials.
                                        MessageBox.Show("Nenhum equipamento cadastrado!");
                                    }
                                }
                                catch (Exception erro)
                                {
                                    // Reports failures from the lookup, login or authorization.
                                    MessageBox.Show("Erro ao liberar acesso ao aluno!" + erro.Message);
                                }
                            }

                            //VERIFICAR E LIBERAR itb manager
                            else if (modeloEquip == "4")
                            {
                                //CATRACA CIP

                                string urlRequest = "http://" + partesEquipamento[0] + ":80/liberacaoGiro?libera=1";//endereco da API para liberarGiro

                                // Enviar o POST sem nenhum dado
                                using (HttpClient client = new HttpClient())
                                {
                                    // Model 4 for students sends the same bare POST as for
                                    // visitors. Here it passes null content and shows the
                                    // captioned messages, where the visitor branch sends an empty
                                    // string body. The student's ID and name are not sent; only
                                    // the log row records them.
                                    try
                                    {
                                        // Awaited, so the UI thread is free during the request,
                                        // and the code resumes on that thread afterwards.
                                        HttpResponseMessage response = await client.PostAsync(urlRequest, null);

                                        // Only the HTTP status decides success. The body is
                                        // ignored.
                                        if (response.IsSuccessStatusCode)
                                        {
                                            // Information-style confirmation, the same as the
                                            // model 5 branches.
                                            MessageBox.Show(
                                                "Giro liberado com sucesso!",
                                                "Sucesso",
                                                MessageBoxButtons.OK,
                                                MessageBoxIcon.Information
                                            );
                                        }
                                        else
                                        {
                                            // A non-2xx status is shown by its enum name with an
                                            // error icon.
                                            MessageBox.Show(
                                                $"Erro ao liberar giro: {response.StatusCode}",
                                                "Erro",
                                                MessageBoxButtons.OK,
                                                MessageBoxIcon.Error
                                            );
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        // Exceptions such as unreachable hosts show only their
                                        // message.
                                        MessageBox.Show(
                                            $"Erro: {ex.Message}",
                                            "Erro",
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Error
                                        );
                                    }

                                }
                            }

                            //VERIFICAR E LIBERAR itb manager II
                            else if (modeloEquip == "5")
                            {
                                //CATRACA CIP

                                string urlRequest = "http://" + partesEquipamento[0] + ":80/liberacaoGiro?libera=1";//endereco da API para liberarGiro

                                // Enviar o POST sem nenhum dado
                                using (HttpClient client = new HttpClient())
                                {
                                    // Model 5: same URL and null body as model 4. Both send a bare
                                    // POST with no login and no user data.
                                    try
                                    {
                                        // Null content, so the POST has no body.
                                        HttpResponseMessage response = await client.PostAsync(urlRequest, null);

                                        if (response.IsSuccessStatusCode)
                                        {
                                            // Success is judged by the 2xx status alone.
                                            MessageBox.Show(
                                                "Giro liberado com sucesso!",
                                                "Sucesso",
                                                MessageBoxButtons.OK,
                                                MessageBoxIcon.Information
                                            );
                                        }
                                        else
                                        {
                                            // A non-success status is reported with the error
                                            // icon.
                                            MessageBox.Show(
                                                $"Erro ao liberar giro: {response.StatusCode}",
                                                "Erro",
                                                MessageBoxButtons.OK,
                                                MessageBoxIcon.Error
                                            );
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        // Shows only ex.Message, like the model 4 branch in this
                                        // handler.
                                        MessageBox.Show(
                                            $"Erro: {ex.Message}",
                                            "Erro",
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Error
                                        );
                                    }
                                }
                            }

                            else if (modeloEquip == "6") //RITMO 437
                            {
                                // Model 6 for students: same direction mapping and login as model
                                // 2, with the student's identity in the payload.
                                if (sentidoEquip == "2")
                                {
                                    Globais.sentidoGiroLiberacao = "allow=clockwise"; // HORARIO
                                }
                                else if (sentidoEquip == "3")
                                {
                                    Globais.sentidoGiroLiberacao = "allow=anticlockwise"; // ANTI-HORARIO
                                }
                                else if (sentidoEquip == "1")
                                {
                                    Globais.sentidoGiroLiberacao = "allow=both"; // AMBOS
                                }
                                else
                                {
                                    // Empty parameters for an unknown direction.
                                    Globais.sentidoGiroLiberacao = "";
                                }

                                try
                                {
                                    // Credentials lookup by the padded IP.
                                    DataTable credenciaisEquipamento = Banco.RodaScript("SELECT T_USUARIO, T_SENHA FROM tb_equipamento WHERE N_IPEQUIPAMENTO = " + recebeIpAntesFormatar);

                                    if (credenciaisEquipamento.Rows.Count > 0)
                                    {
                                        string loginEquipamento = credenciaisEquipamento.Rows[0]["T_USUARIO"].ToString();
                                        string senhaEquipamento = credenciaisEquipamento.Rows[0]["T_SENHA"].ToString();

                                        string endereco = "http://" + ipSelecionado + "login";

                                        // Define os dados de login e URL
                                        string dadosLogin = $"{{\"login\":\"{loginEquipamento}\",\"password\":\"{senhaEquipamento}\"}}";

                                        // Realiza o login em cada catraca
                                        string resposta = WebJson.Send(endereco, dadosLogin);

                                        // Verifica se o login foi bem-sucedido e extrai a sessão
                                        if (resposta.Contains("session"))
                                        {
                                            // Same token extraction.
                                            session = resposta.Split('"')[3]; // Extrai o valor da sessão
                                        }

                                        // Student ID from the box, written unquoted into the JSON
                                        // below.
                                        recebeID = tb_idAluno.Text;
                                        recebeNome = tb_nomeAluno.Text;

                                        // Catra payload identical in shape to model 2's.
                                        string dadosLiberacao =
                                 $@"{{""event"":7,""user_name"":""{recebeNome}"",""user_id"":{recebeID},""user_image"":false,""portal_id"":1,""actions"":[{{""action"":""catra"",""parameters"":""{Globais.sentidoGiroLiberacao}""}}],""message"":""Liberado!""}}";

                                        // Enviar dados de liberação para a catraca
                                        WebJson.Send("http://" + ipSelecionado + "remote_user_authorization", dadosLiberacao, session);

                                        // Shown once the call returns.
                                        MessageBox.Show($"[{DateTime.Now}]  Liberado com sucesso equipamento: {nomeEquipamento}");
                                    }
                                    else
                                    {
                                        MessageBox.Show("Nenhum equipamento cadastrado!");
                                    }


                                }
                                catch (Exception erro)
                                {
                                    // Shared error message.
                                    MessageBox.Show("Erro ao liberar acesso ao aluno!" + erro.Message);
                                }

                            }

                            else if (modeloEquip == "7") //C3 210 SERIE V2
                            {
                                // Model 7 for students repeats the model 2 sequence.
                                if (sentidoEquip == "2")
                                {
                                    Globais.sentidoGiroLiberacao = "allow=clockwise"; // HORARIO
                                }
                                else if (sentidoEquip == "3")
                                {
                                    Globais.sentidoGiroLiberacao = "allow=anticlockwise"; // ANTI-HORARIO
                                }
                                else if (sentidoEquip == "1")
                                {
                                    Globais.sentidoGiroLiberacao = "allow=both"; // AMBOS
                                }
                                else
                                {
                                    // Empty direction fallback.
                                    Globais.sentidoGiroLiberacao = "";
                                }

                                try
                                {
                                    // Credentials lookup.
                                    DataTable credenciaisEquipamento = Banco.RodaScript("SELECT T_USUARIO, T_SENHA FROM tb_equipamento WHERE N_IPEQUIPAMENTO = " + recebeIpAntesFormatar);

                                    if (credenciaisEquipamento.Rows.Count > 0)
                                    {
                                        string loginEquipamento = credenciaisEquipamento.Rows[0]["T_USUARIO"].ToString();
                                        string senhaEquipamento = credenciaisEquipamento.Rows[0]["T_SENHA"].ToString();

                                        string endereco = "http://" + ipSelecionado + "login";

                                        // Define os dados de login e URL
                                        string dadosLogin = $"{{\"login\":\"{loginEquipamento}\",\"password\":\"{senhaEquipamento}\"}}";

                                        // Realiza o login em cada catraca
                                        string resposta = WebJson.Send(endereco, dadosLogin);

                                        // Verifica se o login foi bem-sucedido e extrai a sessão
                                        if (resposta.Contains("session"))
                                        {
                                            // Token extraction, index 3.
                                            session = resposta.Split('"')[3]; // Extrai o valor da sessão
                                        }

                                        // Identity taken from the ID and name boxes.
                                        recebeID = tb_idAluno.Text;
                                        recebeNome = tb_nomeAluno.Text;

                                        // Same catra payload shape.
                                        string dadosLiberacao =
                                 $@"{{""event"":7,""user_name"":""{recebeNome}"",""user_id"":{recebeID},""user_image"":false,""portal_id"":1,""actions"":[{{""action"":""catra"",""parameters"":""{Globais.sentidoGiroLiberacao}""}}],""message"":""Liberado!""}}";

                                        // Enviar dados de liberação para a catraca
                                        WebJson.Send("http://" + ipSelecionado + "remote_user_authorization", dadosLiberacao, session);

                                        // Success text with the equipment name.
                                        MessageBox.Show($"[{DateTime.Now}]  Liberado com sucesso equipamento: {nomeEquipamento}");
                                    }
                                    else
                                    {
                                        MessageBox.Show("Nenhum equipamento cadastrado!");
                                    }


                                }
                                catch (Exception erro)
                                {
                                    // Shared error message.
                                    MessageBox.Show("Erro ao liberar acesso ao aluno!" + erro.Message);
                                }

                            }

                            else if (modeloEquip == "8") //C3 300
                            {
                                // Model 8 for students repeats the model 2 sequence.
                                if (sentidoEquip == "2")
                                {
                                    Globais.sentidoGiroLiberacao = "allow=clockwise"; // HORARIO
                                }
                                else if (sentidoEquip == "3")
                                {
                                    Globais.sentidoGiroLiberacao = "allow=anticlockwise"; // ANTI-HORARIO
                                }
                                else if (sentidoEquip == "1")
                                {
                                    Globais.sentidoGiroLiberacao = "allow=both"; // AMBOS
                                }
                                else
                                {
                                    // Empty parameters for any other direction code.
                                    Globais.sentidoGiroLiberacao = "";
                                }

                                try
                                {
                                    // Credentials lookup.
                                    DataTable credenciaisEquipamento = Banco.RodaScript("SELECT T_USUARIO, T_SENHA FROM tb_equipamento WHERE N_IPEQUIPAMENTO = " + recebeIpAntesFormatar);

                                    if (credenciaisEquipamento.Rows.Count > 0)
                                    {
                                        string loginEquipamento = credenciaisEquipamento.Rows[0]["T_USUARIO"].ToString();
                                        string senhaEquipamento = credenciaisEquipamento.Rows[0]["T_SENHA"].ToString();

                                        string endereco = "http://" + ipSelecionado + "login";

                                        // Define os dados de login e URL
                                        string dadosLogin = $"{{\"login\":\"{loginEquipamento}\",\"password\":\"{senhaEquipamento}\"}}";

                                        // Realiza o login em cada catraca
                                        string resposta = WebJson.Send(endereco, dadosLogin);

                                        // Verifica se o login foi bem-sucedido e extrai a sessão
                                        if (resposta.Contains("session"))
                                        {
                                            // Token extraction.
                                            session = resposta.Split('"')[3]; // Extrai o valor da sessão
                                        }

                                        // Student identity from the boxes.
                                        recebeID = tb_idAluno.Text;
                                        recebeNome = tb_nomeAluno.Text;

                                        // Same catra payload shape.
                                        string dadosLiberacao =
                                 $@"{{""event"":7,""user_name"":""{recebeNome}"",""user_id"":{recebeID},""user_image"":false,""portal_id"":1,""actions"":[{{""action"":""catra"",""parameters"":""{Globais.sentidoGiroLiberacao}""}}],""message"":""Liberado!""}}";

                                        // Enviar dados de liberação para a catraca
                                        WebJson.Send("http://" + ipSelecionado + "remote_user_authorization", dadosLiberacao, session);

                                        // Success message after the call.
                                        MessageBox.Show($"[{DateTime.Now}]  Liberado com sucesso equipamento: {nomeEquipamento}");
                                    }
                                    else
                                    {
                                        MessageBox.Show("Nenhum equipamento cadastrado!");
                                    }


                                }
                                catch (Exception erro)
                                {
                                    // Shared error handling.
                                    MessageBox.Show("Erro ao liberar acesso ao aluno!" + erro.Message);
                                }

                            }

                            else if (modeloEquip == "9") //TITAN II 282
                            {
                                // Model 9 for students, the last handled code, repeats the model 2
                                // sequence.
                                if (sentidoEquip == "2")
                                {
                                    Globais.sentidoGiroLiberacao = "allow=clockwise"; // HORARIO
                                }
                                else if (sentidoEquip == "3")
                                {
                                    Globais.sentidoGiroLiberacao = "allow=anticlockwise"; // ANTI-HORARIO
                                }
                                else if (sentidoEquip == "1")
                                {
                                    Globais.sentidoGiroLiberacao = "allow=both"; // AMBOS
                                }
                                else
                                {
                                    // Empty direction fallback.
                                    Globais.sentidoGiroLiberacao = "";
                                }

                                try
                                {
                                    // Credentials lookup.
                                    DataTable credenciaisEquipamento = Banco.RodaScript("SELECT T_USUARIO, T_SENHA FROM tb_equipamento WHERE N_IPEQUIPAMENTO = " + recebeIpAntesFormatar);

                                    if (credenciaisEquipamento.Rows.Count > 0)
                                    {
                                        string loginEquipamento = credenciaisEquipamento.Rows[0]["T_USUARIO"].ToString();
                                        string senhaEquipamento = credenciaisEquipamento.Rows[0]["T_SENHA"].ToString();

                                        string endereco = "http://" + ipSelecionado + "login";

                                        // Define os dados de login e URL
                                        string dadosLogin = $"{{\"login\":\"{loginEquipamento}\",\"password\":\"{senhaEquipamento}\"}}";

                                        // Realiza o login em cada catraca
                                        string resposta = WebJson.Send(endereco, dadosLogin);

                                        // Verifica se o login foi bem-sucedido e extrai a sessão
                                        if (resposta.Contains("session"))
                                        {
                                            // Token extraction.
                                            session = resposta.Split('"')[3]; // Extrai o valor da sessão
                                        }

                                        // Student identity from the boxes.
                                        recebeID = tb_idAluno.Text;
                                        recebeNome = tb_nomeAluno.Text;

                                        // Same catra payload shape.
                                        string dadosLiberacao =
                                 $@"{{""event"":7,""user_name"":""{recebeNome}"",""user_id"":{recebeID},""user_image"":false,""portal_id"":1,""actions"":[{{""action"":""catra"",""parameters"":""{Globais.sentidoGiroLiberacao}""}}],""message"":""Liberado!""}}";

                                        // Enviar dados de liberação para a catraca
                                        WebJson.Send("http://" + ipSelecionado + "remote_user_authorization", dadosLiberacao, session);

                                        // Success message after the call.
                                        MessageBox.Show($"[{DateTime.Now}]  Liberado com sucesso equipamento: {nomeEquipamento}");
                                    }
                                    else
                                    {
                                        MessageBox.Show("Nenhum equipamento cadastrado!");
                                    }


                                }
                                catch (Exception erro)
                                {
                                    // Shared error handling.
                                    MessageBox.Show("Erro ao liberar acesso ao aluno!" + erro.Message);
                                }

                            }
                        }
                        else
                        {
                            // No joined device row for the padded IP. Nothing is logged or sent.
                            MessageBox.Show("Erro ao identificar modelo do equipamento!");
                        }
                    }
                    ////Limpa caixa de texto, apos liberar
                    tb_idAluno.Text = "";
                    // After a single-device attempt the student selection is cleared, so the same
                    // student needs a new double-click before another release.
                    tb_nomeAluno.Text = "";
                    // Student button disabled again until the next double-click.
                    btn_liberarAluno.Enabled = false;
                    //Habilitar botão de  liberar giro apenas como padrão
                    btn_liberarVisitante.Enabled = true;

                    // Clears the local list. It goes out of scope when the handler returns anyway.
                    listaIPs.Clear();

                }

                ////Limpa caixa de texto, apos liberar
                tb_idAluno.Text = "";
                // Runs for any ticked selection, including the more-than-one case, and repeats the
                // reset done inside the else.
                tb_nomeAluno.Text = "";
                // Leaves the visitor button as the only enabled release action.
                btn_liberarAluno.Enabled = false;
                //Habilitar botão de  liberar giro apenas como padrão
                btn_liberarVisitante.Enabled = true;
            }
            else
            {
                // Nothing ticked: the boxes and student button keep their state, so the student
                // can be released after ticking a device.
                MessageBox.Show("Selecione pelo menos 1 equipamento para liberar o acesso.");
            }
        }

        /// <summary>
        /// Re-queries the student grid on every change of the search text, using the column chosen
        /// in cb_BuscaPor. If nothing is selected in the combo, the grid keeps its current rows.
        /// </summary>
        private void tb_buscarAluno_TextChanged(object sender, EventArgs e)
        {
            // The cast assumes every combo item is a ComboboxItem, which CarregarOpcoesBusca
            // guarantees by adding only that type.
            ComboboxItem itemSelecionado = (ComboboxItem)cb_BuscaPor.SelectedItem;

            if (itemSelecionado != null)
            {
                // Value 1 searches T_NOMECOMPLETO. Any other value, which here means the CPF item
                // with Value 2, searches N_CPF.
                string coluna = (itemSelecionado.Value == 1) ? "T_NOMECOMPLETO" : "N_CPF";
                // Doubling single quotes keeps the text inside the SQL literal, e.g. "D'AVILA"
                // becomes "D''AVILA". The designer forces upper case. SQLite's LIKE ignores case
                // for ASCII letters by default, so stored lower-case names still match. Typed '%'
                // or '_' still act as LIKE wildcards.
                var textoBuscar = tb_buscarAluno.Text.Replace("'", "''");

                // A substring match on the chosen column. Empty search text gives LIKE '%%', which
                // returns every N_TIPO = 1 row.
                var gridViewQuery = $@"SELECT N_IDALUNO as 'ID', T_NOMECOMPLETO as 'Aluno', N_CPF as 'CPF', 
strftime('%d/%m/%Y',D_VENCIMENTO) as 'Vencimento' 
FROM tb_aluno WHERE N_TIPO = 1 AND {coluna} LIKE '%{textoBuscar}%'";

                // Replacing DataSource discards the previous rows and any selection. The student
                // must be double-clicked again in the new result.
                dataGridView1.DataSource = Banco.RodaScript(gridViewQuery);
            }

        }

        /// <summary>
        /// Paints a Vencimento date red when it is before today; a date equal to today stays
        /// uncoloured. It parses the dd/mm/yyyy text produced by the queries' strftime, so
        /// "05/03/2020" becomes 5 March 2020 and is coloured. A NULL or unparsable value fails
        /// TryParseExact and leaves the cell as is.
        /// </summary>
        private void dataGridView1_RowPrePaint_1(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            // RowIndex >= 0 keeps negative indexes out. The parse runs only after that check and
            // the date comparison only after a successful parse, because && short-circuits.
            if (e.RowIndex >= 0 && DateTime.TryParseExact(dataGridView1.Rows[e.RowIndex].Cells["Vencimento"].Value?.ToString(), "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime vencimento) && vencimento < DateTime.Today)
            {
                // Sets the cell's own style, which takes precedence over the grid's
                // DefaultCellStyle forecolor. Rows created by a later rebinding start without it.
                dataGridView1.Rows[e.RowIndex].Cells["Vencimento"].Style.ForeColor = Color.Red;
            }
        }

        /// <summary>
        /// Selects a student for release: enables the student button and copies ID and name into
        /// the read-only boxes. It also mirrors both values into Globais.idAlunoLiberado and
        /// Globais.nomeAlunoLiberado.
        /// </summary>
        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // This is the only place in this control that enables the student button. Load and
            // both release handlers disable it.
            btn_liberarAluno.Enabled = true;

            // Reads the first selected row rather than e.RowIndex. With FullRowSelect the
            // double-clicked row is the selected one. Cells 0 and 1 are the ID and Aluno columns
            // from the student query.
            tb_idAluno.Text = dataGridView1.SelectedRows[0].Cells[0].Value.ToString();
            tb_nomeAluno.Text = dataGridView1.SelectedRows[0].Cells[1].Value.ToString();

            // The same text shown in the boxes is stored in the shared Globais fields.
            Globais.idAlunoLiberado = tb_idAluno.Text;
            Globais.nomeAlunoLiberado = tb_nomeAluno.Text;
        }

        /// <summary>
        /// Resets the search and shows the full student list again.
        /// </summary>
        private void btn_limparBusca_Click(object sender, EventArgs e)
        {
            // Clearing the text fires tb_buscarAluno_TextChanged, which already reloads with LIKE
            // '%%'. The query below then rebinds the grid once more with the unfiltered list.
            tb_buscarAluno.Text = "";
            // Drops any highlighted row. The ID and name boxes and the student button keep their
            // state.
            dataGridView1.ClearSelection();

            var gridViewQuery = $@"SELECT N_IDALUNO as 'ID', T_NOMECOMPLETO as 'Aluno', N_CPF as 'CPF', 
strftime('%d/%m/%Y',D_VENCIMENTO) as 'Vencimento' 
FROM tb_aluno WHERE N_TIPO = 1";

            // Rebinds with the same query used at load: all N_TIPO = 1 students with the formatted
            // Vencimento column.
            dataGridView1.DataSource = Banco.RodaScript(gridViewQuery);
        }
    }
}
