/*
 * Relatório de Frequência: the accesses of one chosen person over a chosen period, read from
 * tb_relatorioAcessos (T_DATAEHORA yyyy-MM-dd HH:mm:ss) with the device and person names joined in as
 * the access report does, and the number of accesses found. The menu governs it with
 * P_RELATORIODEFREQUENCIA.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Globalization;
using System.Windows.Forms;
using VelvoDor;

namespace Acesso_Jallevo.UserControls
{
    public partial class relatorioPessoalAcessos : UserControl
    {
        public relatorioPessoalAcessos()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the person list with tb_aluno rows where N_TIPO = 1 only, shown as "id - name"
        /// with the id as the value, and leaves nothing selected so btn_buscar_Click can tell
        /// whether the user picked someone.
        /// </summary>
        private void relatorioPessoalAcessos_Load(object sender, EventArgs e)
        {
            cb_pessoa.DataSource = Banco.RodaScript("SELECT N_IDALUNO, N_IDALUNO || ' - ' || T_NOMECOMPLETO AS T_NOME FROM tb_aluno WHERE N_TIPO = 1 ORDER BY T_NOMECOMPLETO");
            cb_pessoa.ValueMember = "N_IDALUNO";
            cb_pessoa.DisplayMember = "T_NOME";
            cb_pessoa.SelectedIndex = -1;

            dateTimePicker1.Format = DateTimePickerFormat.Custom;
            dateTimePicker1.CustomFormat = "dd/MM/yyyy HH:mm";
            dateTimePicker2.Format = DateTimePickerFormat.Custom;
            dateTimePicker2.CustomFormat = "dd/MM/yyyy HH:mm";
            dateTimePicker1.Value = DateTime.Today;
            // The default period covers the whole of today, from 00:00 to 23:59.
            dateTimePicker2.Value = DateTime.Today.AddDays(1).AddMinutes(-1);

            lb_total.Text = "Total de acessos: 0";
        }

        private void btn_buscar_Click(object sender, EventArgs e)
        {
            // SelectedValue is checked as well because an index can be set while the bound value
            // is still null, and Convert.ToInt64 below needs a value.
            if (cb_pessoa.SelectedIndex == -1 || cb_pessoa.SelectedValue == null)
            {
                MessageBox.Show("Selecione uma pessoa!");
                return;
            }
            if (dateTimePicker1.Value > dateTimePicker2.Value)
            {
                MessageBox.Show("A data de início não pode ser maior que a data final!");
                return;
            }

            // T_DATAEHORA is text, so BETWEEN compares strings; this matches time order only
            // because yyyy-MM-dd HH:mm:ss sorts the same way as text. The LEFT JOIN keeps accesses
            // whose device row is gone. The plain JOIN drops accesses whose user id has no
            // tb_aluno row.
            DataTable acessos = Banco.RodaScript("SELECT tb_equipamento.N_IDEQUIP as 'ID', tb_equipamento.T_NOMEEQUIPAMENTO as 'EQUIPAMENTO', tb_relatorioAcessos.N_IDUSUARIO as 'ID Usuário', tb_aluno.T_NOMECOMPLETO as 'Nome', tb_relatorioAcessos.T_DATAEHORA as 'Data e Hora', tb_relatorioAcessos.T_TIPODEACESSO as 'Tipo de acesso' " +
                    "FROM tb_relatorioAcessos LEFT JOIN tb_equipamento ON tb_relatorioAcessos.N_IDEQUIP = tb_equipamento.N_IDEQUIP JOIN tb_aluno ON tb_relatorioAcessos.N_IDUSUARIO = tb_aluno.N_IDALUNO " +
                    "WHERE tb_relatorioAcessos.N_IDUSUARIO = @id AND tb_relatorioAcessos.T_DATAEHORA BETWEEN @inicio AND @fim " +
                    "ORDER BY tb_relatorioAcessos.T_DATAEHORA ASC",
                new SQLiteParameter("@id", Convert.ToInt64(cb_pessoa.SelectedValue)),
                new SQLiteParameter("@inicio", dateTimePicker1.Value.ToString("yyyy-MM-dd HH:mm:00", CultureInfo.InvariantCulture)),
                new SQLiteParameter("@fim", dateTimePicker2.Value.ToString("yyyy-MM-dd HH:mm:59", CultureInfo.InvariantCulture)));

            dataGridView1.DataSource = acessos;
            // The total is the number of rows returned for this person and period.
            lb_total.Text = "Total de acessos: " + acessos.Rows.Count;
        }
    }
}
