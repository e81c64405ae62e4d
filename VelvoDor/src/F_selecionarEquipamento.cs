/*
 * Cadastro remoto: o usuário escolhe um equipamento e o aluno selecionado no cadastro
 * (Globais.idAlunoCadastroEquip / cpfAlunoCadastroEquip) é cadastrado nele pelo comando de
 * cadastro remoto do equipamento (remote_enroll, face). A foto que o equipamento devolve é salva
 * com o nome de foto do aluno (DADOS\WEBCAM\{id}_{cpf}.jpg) e entregue ao cadastro por
 * AtualizarFoto.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Windows.Forms;
using VelvoDor.UserControls;

namespace VelvoDor.Forms
{
    public partial class F_selecionarEquipamento : Form
    {
        /// <summary>
        /// The student form that opened this dialog; on success it receives the saved photo path
        /// through AtualizarFoto.
        /// </summary>
        private readonly CadastroAluno cadastroAluno;

        public F_selecionarEquipamento(CadastroAluno cadastroAluno)
        {
            InitializeComponent();

            this.cadastroAluno = cadastroAluno;
            Text = "Cadastro no Equipamento - Jallevo Block Date " + Globais.versao;
        }

        private void F_selecionarEquipamento_Load(object sender, EventArgs e)
        {
            // The student shown and enrolled comes from the Globais fields, not from
            // cadastroAluno, so those fields must be set before this dialog opens.
            tb_aluno.Text = Globais.idAlunoCadastroEquip + " - " + Globais.nomeAlunoCadastroEquip;

            DataTable equipamentos = Banco.RodaScript("SELECT N_IDEQUIP, T_NOMEEQUIPAMENTO FROM tb_equipamento");

            // With no equipment rows the combo gets no data source, SelectedIndex stays -1, and
            // the register click stops at the selection warning.
            if (equipamentos.Rows.Count > 0)
            {
                cb_equipamento.DataSource = equipamentos;
                // SelectedValue then yields N_IDEQUIP, which the register click converts to the
                // equipment ID.
                cb_equipamento.ValueMember = "N_IDEQUIP";
                cb_equipamento.DisplayMember = "T_NOMEEQUIPAMENTO";
            }
        }

        private void btn_cadastrar_Click(object sender, EventArgs e)
        {
            if (cb_equipamento.SelectedIndex == -1)
            {
                MessageBox.Show("Selecione um equipamento!");
                return;
            }

            long idEquip = Convert.ToInt64(cb_equipamento.SelectedValue);

            try
            {
                // The inner join drops equipment with no tb_saveModelo row, so such equipment is
                // reported as having no model. Only the first row is read.
                DataTable equipamento = Banco.RodaScript("SELECT tb_equipamento.T_NOMEEQUIPAMENTO, tb_equipamento.N_IPEQUIPAMENTO, tb_equipamento.T_USUARIO, tb_equipamento.T_SENHA, tb_saveModelo.N_SIDMODELO FROM tb_equipamento JOIN tb_saveModelo ON tb_equipamento.N_IDEQUIP = tb_saveModelo.N_IDEQUIPAMENTO WHERE tb_equipamento.N_IDEQUIP = @id", new SQLiteParameter("@id", idEquip));

                if (equipamento.Rows.Count == 0)
                {
                    MessageBox.Show("Modelo de equipamento não encontrado para N_IDEQUIP: " + idEquip);
                    return;
                }

                // The model is compared as text, so only the exact strings 4 and 5 are turned
                // away.
                string modelo = equipamento.Rows[0]["N_SIDMODELO"].ToString();

                // Os modelos 4 e 5 usam a API por query string, que não tem cadastro remoto
                if (modelo == "4" || modelo == "5")
                {
                    MessageBox.Show("Este modelo de equipamento não possui cadastro remoto!");
                    return;
                }

                string urlDevice = CadastroAluno.FormatarIp(equipamento.Rows[0]["N_IPEQUIPAMENTO"].ToString());

                // Login e Sessão
                string dadosLogin = JsonConvert.SerializeObject(new { login = equipamento.Rows[0]["T_USUARIO"].ToString(), password = equipamento.Rows[0]["T_SENHA"].ToString() });
                string respostaLogin = ApiControlId.WebJson.Send($"http://{urlDevice}login", dadosLogin, null);
                // The null-conditional gives null when the reply has no session key. A reply that
                // is not JSON makes Parse throw, and the catch below reports it.
                string session = JObject.Parse(respostaLogin)["session"]?.ToString();

                if (string.IsNullOrEmpty(session))
                {
                    MessageBox.Show("Não foi possível realizar o login no equipamento: " + equipamento.Rows[0]["T_NOMEEQUIPAMENTO"]);
                    return;
                }

                // Cadastro remoto da face; o equipamento responde com a foto capturada
                string cadastroRemoto = "{\"type\":\"face\",\"user_id\":" + Convert.ToInt64(Globais.idAlunoCadastroEquip) + ",\"save\":false,\"sync\":true}";
                // This call uses the session from the login above. Convert.ToInt64 in the payload
                // built above throws on a non-numeric student ID, and the catch reports that.
                string resposta = ApiControlId.WebJson.Send($"http://{urlDevice}remote_enroll", cadastroRemoto, session);
                // A reply without user_image yields null and stops the flow before any file is
                // written.
                string fotoBase64 = JObject.Parse(resposta)["user_image"]?.ToString();

                if (string.IsNullOrEmpty(fotoBase64))
                {
                    MessageBox.Show("O equipamento não devolveu a foto do aluno!");
                    return;
                }

                // The photo is named {id}_{cpf}.jpg, e.g. ID 42 and CPF 12345678900 give
                // DADOS\WEBCAM\42_12345678900.jpg.
                string caminhoFoto = CadastroAluno.caminhoPastaWebCam + $"{Globais.idAlunoCadastroEquip}_{Globais.cpfAlunoCadastroEquip}.jpg";
                // The folder must exist before WriteAllBytes; CreateDirectory does nothing when it
                // already exists.
                Directory.CreateDirectory(CadastroAluno.caminhoPastaWebCam);
                // Any earlier photo with the same name is overwritten. Invalid Base64 makes
                // FromBase64String throw, and nothing is saved.
                File.WriteAllBytes(caminhoFoto, Convert.FromBase64String(fotoBase64));

                // The form is updated only after the file exists on disk.
                cadastroAluno.AtualizarFoto(caminhoFoto);

                MessageBox.Show("Cadastro remoto realizado com sucesso!");
                // The dialog closes only on success; on every early return or error it stays open
                // so the user can retry.
                Close();
            }
            catch (Exception erro)
            {
                // Database, network, JSON, Base64 and file errors all end here, and only the
                // exception message is shown.
                MessageBox.Show("Erro ao realizar o cadastro remoto: " + erro.Message);
            }
        }

        private void btn_fechar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
