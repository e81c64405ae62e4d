/*
 * Holds process-wide static state that windows share: login session, e-mail sending settings,
 * database location, turnstile and TCP server values, and hand-off fields that one window fills
 * before it opens another. Each field is a plain mutable static. Its value lasts for the whole
 * process until some code overwrites it, so stale values from an earlier member or form can
 * remain. Nested static classes turn a numeric permission into the Enabled and Visible state of
 * buttons and menu items. Two helpers look for blank input fields; one builds a device's login.
 */
using Guna.UI2.WinForms;
using Newtonsoft.Json;
using System;
using System.Data;
using System.Data.SQLite;
using System.Web;
using System.Windows.Forms;

namespace VelvoDor
{
    /// <summary>
    /// Has only static members and is never instantiated here; every access goes through the type
    /// name.
    /// </summary>
    class Globais
    {
        //VARIAVEIS GLOBAIS
        public static string versao = "- LITE v2.0.2"; //versaoS apenas para exibição no LOGIN
        public static string versaoBanco = "2.0.2"; //versao para registrar na primeira inicialização do programa, para validações futuras (nova versao v1.7 enquanto o BD esta em v2.4)
        public static bool logado = false;
        public static string nomeUsuarioLogado = "";
        public static string senhaUsuarioLogado = "";
        public static string idUsuarioLogado = "";
        public static string servidorEmail = System.Configuration.ConfigurationManager.AppSettings["servidorEmail"]; // Pode ser smtp.gmail.com  |  Endereço do servidor SMTP para envio de email
        public static string email = "nao-responda@empresa.example";
        public static string emailAluno = "aluno-nao-responda@empresa.example";   //*  Endereço de envio de email, seja o da academia para emails dos alunos e o do sistema para emails administrativos
        public static string senhaEmail = "SENHA_EMAIL_AQUI";   //*  Senha do endereço acima para os programas poderem se autenticar para enviar emails e poderem acessar o servidor do email.
        /// <summary>
        /// 587 is the usual SMTP submission port, used with the server, sender and password fields
        /// above.
        /// </summary>
        public static int portaEmail = 587;
        public static string nivelDeAcesso = "";    // salva a permissão do usuario
        public static bool verificaSenhaSistema = false;
        public static string nomeForm = "";     //salva nome do formulário atual
        public static string nomeCampo = "";    //salva nome do campo a ser preenchido
        public static bool confirmaDecisao = false; // para verificar se o usuario aceitou a opção do sim ou não!
        //global para buscar o nome e cnpj da empresa na inicialização
        public static bool buscaEmpresaBanco = false;
        /// <summary>
        /// Read once, when Globais is first touched, so it reflects the working directory at that
        /// moment.
        /// </summary>
        public static string caminho = Environment.CurrentDirectory;
        public static string nomeBanco = "BancoVelvoDor.db";
        /// <summary>
        /// Ends in the platform's separator so nomeBanco can be appended directly. For example, a working
        /// directory of D:\X gives D:\X\DADOS\.
        /// </summary>
        public static string caminhoBanco = Path.Combine(caminho, "DADOS") + Path.DirectorySeparatorChar;
        public static bool primeiroRegistro = false;    //para verificar se foi feito o primeiro registro de permiss no banco de dados
        //VARIAVEIS GLOBAIS PARA CADASTRAR A PERMISSÃO DO NOVO USUARIO
        public static string MAC = "";   //buscar o mac na inicialização 
        public static bool registroFeito = false;  // pra verificar se foi feito todo primeiro registro
        public static int guardaIDempresa = 0; // se for feito o primeiro registro, guarda o ID encontrado no banco
        public static string guardaCNPJ = ""; // se for feito o primeiro registro, guarda o CNPJ encontrado no banco
        public static int guardaDiasLiberacao = 0; // se for feito o primeiro registro, guarda a quantia de dias empresa encontrado no banco
        //GLOBAIS PARA UTILIZAR O SERVIDOR DE SOCKET TCP/IP
        public static string session; // respectiva a sessão de envio do IP do usuário
        public static string ipCatraca; //guarda o IP da catraca em operação
        public static string ipServer = "";  //buscar o ip do server na inicialização
        public static int serverPort1 = 8055;  // armazena a porta de conexão do servidor 1
        public static int serverPort2 = 7005;  // armazena a porta de conexão do servidor 2
        /// <summary>
        /// A string flag, not a bool; it starts as "0".
        /// </summary>
        public static string serverON = "0";  //auxilia a desativar o servidor!
        public static string textoLog = "";
        public static string guardaIPequipamentoMonitor = "";
        public static string portaLog = "";
        public static string liberacaoCatraca = "";    // passa para o SERVIDOR, exokusive para a liberação da catraca, a opção CLIENTE trabalhar com Liberação
        public static string acaoCatraca = "";   // passa para o SERVIDOR, exokusive para a liberação da catraca, a opção SERVER trabalhar com Catraca
        public static string monitorVencimento = "";
        public static string newUserIdentified = "";   // armazena o N de identificação quando o aluno estiver dentro das regras e pronto para acessar a academia
        public static string nomeAlunoReconhecido = "";
        public static string idAluno = "";  // armazena o id do aluno após consultar o banco de dados
        public static string timeAcesso = "";   //exokusive para a liberação da catraca, salva hora atual na hora de identificar o aluno
        public static string guardaIdEquip = "";   //exokusive para a liberação da catraca, salva o ID do guardaIdEquip
        public static string tipoDeAcesso = "";  // armazenar o tipo de acesso do aluno online ou presencial
        /// <summary>
        /// Declares two fields on one line.
        /// </summary>
        public static string idAlunoLiberado = ""; public static string nomeAlunoLiberado = "";   //salva os dados da pessoa sem restrição de pagamento
        public static string sentidoGiroLiberacao = "";
        public static string liberacaoModelo = "";   // guarda o valor da liberação do model de catraca Frahm ou SAG
        public static string guardaTipoAcesso = "";   // guarda o id de cada acesso
        public static string nomeEventoDeGiro = "";   // guarda o nome do evento para cada giro positivo
        public static string guardaDataAtual = ""; // armazena a data atual para monitorar o sistema para fazer varias validações para deixar o equipamento avisando o cliente
        public static string guardaHoraInicio = ""; // guarda a hora de inicio de trabalho da academia
        public static string guardaHoraFinal = ""; // guarda a hora de fechamento de trabalho da academia
        public static bool horarioNoIntervalo = false; // para auxiliar na regra de permitir ou não os alunos de acesso!
        // lembretes dos equipamentos
        public static string nomeEquip = "";
        public static string portaEquip = "";
        /// <summary>
        /// A day count held as text, starting at "0".
        /// </summary>
        public static string guardaDiasVencimento = "0";
        public static string idEquip = "";
        public static string guardaDevice = "";  // para escolher se a catraca é [Frahm - SAG] ou não, e validar a capacidade de leitura de campos on-line
        public static string guardaQuantiaDeAcessos = "";   // salva a quantia de acesso do aluno
        // Salva o ID e o CPF do aluno para salvar com o nome da foto salva pela webcam 
        public static string idAlunoWebcam = "";
        public static string cpfAlunoWebcam = "";
        // Salva o ID, Nome e CPF do aluno para pesquisa e edição no banco de dados para substituir a carinha (FOTO de aluno), localmente no PC!
        public static string idAlunoCadastroEquip = "";
        public static string nomeAlunoCadastroEquip = "";
        public static string cpfAlunoCadastroEquip = "";
        // Salva o ID, Nome e Senha do aluno para edição no banco de dados
        public static string idAlunoUpdate = "";
        public static string nomeAlunoUpdate = "";
        public static string senhaAlunoUpdate = "";
        // Salva o ID no nome, inscricao e vencimento do aluno para ser utilizado no form renovacao
        public static string idAlunoRenovacao = "";
        public static string nomeAlunoRenovacao = "";
        public static string inscricaoAlunoRenovacao = "";
        public static string ultimoVencimentoRenovacao = "";
        public static string ultimaMensalidadeRenovacao = "";
        // Salva a imagem Pixel e QR Code bitmap para permitir excluir
        public static string pixelData = "";
        public static string qrCodeBitmap = "";
        // Salva as informações sobre edição de faixa no cadastro de faixa utilizado no botão editar do form faixa_cadastro
        public static bool editandoFaixa = false;
        // Salva as informações sobre edição de horário no cadastro de horários no botão editar do form horarios_cadastro
        public static bool editandoHorario = false;
        public static int guardaIDfaixa = 0;
        // Lista que guarda o texto dos campos LabelResult que guardam os ID e seus respectivos Nomes do cadastro de faixas dos alunos e professores para fazer a correção e desativação das faixas
        public static string lb_excluirAntigo = "";
        public static string lb_idAntigo = "";
        public static string lb_excluirNovo = "";
        public static string lb_idNovo = "";
        public static string guardaIDAntigo = "";
        public static string guardaNomeAntigo = "";
        /// <summary>
        /// Together with the two column fields below, these name a table and its ID and name
        /// columns for the band correction and deactivation step.
        /// </summary>
        public static string guardaTabela = "";
        public static string guardaColunaID = "";
        public static string guardaColunaNome = "";
        public static bool apagaHorario = false;
        public static string textoConfirmacao = "";
        public static bool confirmaMudanca = false;
        public static bool editaPagamento = false;
        public static string idPagamento = "";
        public static string ultimoVencimentoPagamento = "";
        public static string ultimaMensalidadePagamento = "";
        public static string formaDePagamento = "";
        public static string idAlunoPagamento = "";
        public static string idProfessor = "";

        /// <summary>
        /// Permission 1 enables and shows the button. Permission 2 only disables it and leaves
        /// visibility alone. Any other value only hides it and leaves Enabled alone. Because of
        /// this, the result depends on earlier calls: a button hidden by 0 and then given 2 stays
        /// hidden and becomes disabled. It only becomes visible again with 1.
        /// </summary>
        public static class permissaoUsuarioGuna
        {
            public static void ConfigurarBotao(Guna2Button botao, int permissao)
            {
                if (permissao == 1)
                {
                    botao.Enabled = true;
                    botao.Visible = true;
                }
                else if (permissao == 2)
                {
                    botao.Enabled = false;
                }
                else
                {
                    botao.Visible = false;
                }
            }
        }

        /// <summary>
        /// Same rules as the Guna version, applied to standard WinForms buttons.
        /// </summary>
        public static class permissaoUsuarioSystem
        {
            public static void ConfigurarBotao(Button botao, int permissao)
            {
                if (permissao == 1)
                {
                    botao.Enabled = true;
                    botao.Visible = true;
                }
                else if (permissao == 2)
                {
                    botao.Enabled = false;
                }
                else
                {
                    botao.Visible = false;
                }
            }

            /// <summary>
            /// Unlike ConfigurarBotao, permission 2 both disables and hides the button. Any value
            /// other than 1 or 2 still only hides it.
            /// </summary>
            public static void ConfigurarBotaoVisible(Button botao, int permissao)
            {
                if (permissao == 1)
                {
                    botao.Enabled = true;
                    botao.Visible = true;
                }
                else if (permissao == 2)
                {
                    botao.Enabled = false;
                    botao.Visible = false;
                }
                else
                {
                    botao.Visible = false;
                }
            }
        }

        /// <summary>
        /// Same three-way rule for menu items. Permission 2 greys the item out without touching its
        /// visibility.
        /// </summary>
        public static class permissaoUsuarioMenuStrip
        {
            public static void ConfigurarItemMenu(ToolStripMenuItem itemMenu, int permissao)
            {
                if (permissao == 1)
                {
                    itemMenu.Enabled = true;
                    itemMenu.Visible = true;
                }
                else if (permissao == 2)
                {
                    itemMenu.Enabled = false;
                }
                else
                {
                    itemMenu.Visible = false;
                }
            }
        }



        /// <summary>
        /// Checks only the direct children of the collection, in collection order, with no
        /// recursion. It returns the Name of the first control whose Text is null or empty, or an
        /// empty string when all are filled. Labels and buttons are tested as well. Text made only
        /// of spaces counts as filled.
        /// </summary>
        public static string VerificaCampos(Control.ControlCollection controles)
        {
            foreach (Control ctrl in controles)
            {
                if (String.IsNullOrEmpty(ctrl.Text))
                {
                    return ctrl.Name;
                }
            }
            return "";
        }

        /// <summary>
        /// Login body for a device with the user and password saved in its tb_equipamento row,
        /// found by the address in urlDevice ("192.168.0.10/").
        /// </summary>
        public static string LoginEquipamento(string urlDevice)
        {
            string ip = F_CadastroEquipamento.IpParaNumero(urlDevice.Replace("/", ""));
            DataRow equipamento = Banco.RodaScript("SELECT T_USUARIO, T_SENHA FROM tb_equipamento WHERE N_IPEQUIPAMENTO = @ip", new SQLiteParameter("@ip", ip)).Rows[0];
            return JsonConvert.SerializeObject(new { login = equipamento["T_USUARIO"].ToString(), password = equipamento["T_SENHA"].ToString() });
        }

        /// <summary>
        /// Walks the control tree depth first and throws at the first empty field. Nothing is
        /// returned, so callers must catch the exception to learn which field is empty. Control
        /// types other than TextBox and ComboBox are skipped.
        /// </summary>
        public static void CamposVazios(Control controlePai)
        {
            foreach (Control ctrl in controlePai.Controls)
            {
                // A control that has children is searched but never tested itself, so the else
                // branches only see leaf controls.
                if(ctrl.HasChildren)
                {
                    CamposVazios(ctrl);
                }
                else if(ctrl is TextBox)
                {
                    if(String.IsNullOrEmpty(((TextBox)ctrl).Text))
                        throw new Exception("Campo " + ctrl.Name + " está vazio");
                }
                else if(ctrl is ComboBox)
                {
                    // A ComboBox counts as empty when it has neither a SelectedValue nor a
                    // SelectedItem (one filled through Items has no value), not when its text is blank.
                    if(((ComboBox)ctrl).SelectedValue == null && ((ComboBox)ctrl).SelectedItem == null)
                        throw new Exception("Campo "+ ctrl.Name + " está vazio");
                }
            }
        }
    }
}
