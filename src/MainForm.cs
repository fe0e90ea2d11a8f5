using System;
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.Samples.SerialTest
{
    public partial class MainForm : Form
    {
        private int rele_address = 1;                  // endereço Modbus do PCPU-8
        private Modbus modbus;
        private int numero_da_leitura;
        private bool arquivo_lido;
        private bool rele_lido;
        private byte[] tipo_versao = new byte[7];      // tipo em [3..4], versão em [5..6]
        private int indice_do_atributo;
        private byte[] Arquivo_Versao_text = new byte[9];
        private byte[] programacao_reg = new byte[63];
        private string tmp_string;
        private float temp_float;
        private bool piscar;
        private string path_RELE = "c:\\Calvano\\PCPU8\\Config\\";
        private bool prog_view_run;
        private string Versao_text = "PCPU-8 V03.00.00";
        private int timer_ciclico = 500;               // ms entre leituras cíclicas

        // Cinco entradas por registro, a partir do índice 5: multiplicador, casas decimais e a posição
        // do byte alto do registro em programacao_reg. Os coils usam só a posição.
        private float[] registro_atributo = new float[] {
            0, 0, 0, 0, 0,
            1, 0, 0, 0, 0,          // reg000
            1, 0, 2, 0, 0,          // reg001
            0.1f, 1, 4, 0, 0,       // reg002
            0.1f, 1, 6, 0, 0,       // reg003
            0.01f, 2, 8, 0, 0,      // reg004
            1, 0, 10, 0, 0,         // reg005
            1, 0, 12, 0, 0,         // reg006
            0.1f, 1, 14, 0, 0,      // reg007
            0.1f, 1, 16, 0, 0,      // reg008
            1, 0, 18, 0, 0,         // reg009
            1, 0, 20, 0, 0,         // reg010
            0.1f, 1, 22, 0, 0,      // reg011
            0.1f, 1, 24, 0, 0,      // reg012
            1, 0, 26, 0, 0,         // reg013
            1, 0, 28, 0, 0,         // reg014
            1, 0, 30, 0, 0,         // reg015
            1, 0, 32, 0, 0,         // reg016, bits em checkBox1..8
            1, 0, 34, 0, 0,         // reg017
            0.1f, 1, 36, 0, 0,      // reg018
            1, 0, 38, 0, 0,         // reg019, bits em checkBox9..16
            1, 0, 40, 0, 0,         // reg020
            0.01f, 2, 42, 0, 0,     // reg021
            0, 0, 44, 0, 0,         // coil00
            0, 0, 45, 0, 0,         // coil01
            0, 0, 46, 0, 0,         // coil02
            0, 0, 47, 0, 0,         // coil03
            0, 0, 48, 0, 0          // coil04
        };

        public MainForm(string porta)
        {
            InitializeComponent();
            modbus = new Modbus(porta);
        }

        private void MainForm_Load(System.Object sender, System.EventArgs e)
        {
            prog_view_run = true;
            programacao_view();
            prog_view_run = false;
        }

        // Lê o valor de 16 bits do registro de indice_do_atributo (byte alto primeiro), aplica o
        // multiplicador e as casas decimais e deixa o texto em tmp_string.
        private void ajusta_multiplicador_tipo()
        {
            int posicao = (int)registro_atributo[indice_do_atributo + 2];
            temp_float = programacao_reg[posicao] * 256 + programacao_reg[posicao + 1];
            temp_float *= registro_atributo[indice_do_atributo];
            tmp_string = temp_float.ToString("F" + (int)registro_atributo[indice_do_atributo + 1]);
        }

        private void atualiza_box_tipo_versao()
        {
            textBox_tipo_versao.Text = "Tipo " + tipo_versao[3] + "." + tipo_versao[4] + "  Versão " + tipo_versao[5] + "." + tipo_versao[6];
        }

        private void EnableButton()
        {
            button_gravar_arquivo_icone.Enabled = true;
        }

        // Coils 03 e 04: só o usuário força o coil; nada sai enquanto programacao_view preenche as caixas.
        private void checkBox_coil_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (prog_view_run) return;
            checkBox_coil04_CheckedChanged_click();
            if (sender == checkBox_coil03) modbus.address = 0x03;
        }

        private void ler_medidas_click()
        {
            this.Cursor = Cursors.WaitCursor;
            modbus.receiveBuffer[0] = 90;
            modbus.receiveBuffer[1] = 0x03;
            numero_da_leitura = 0;
            timerMain.Enabled = true;
        }

        // O único lugar que fala com o dispositivo: executa o comando pendente em receiveBuffer[1].
        private void timerMain_Tick(System.Object sender, System.EventArgs e)
        {
            byte funcao = modbus.receiveBuffer[1];
            modbus.receiveBuffer[1] = 0;
            timerMain.Enabled = false;
            string erro = "Erro: a porta serial não abre";
            if (modbus.Open())
            {
                erro = "Erro: o PCPU-8 não responde";
                if (funcao == 0x05 && modbus.address == 0x03) forca_coil03();
                if (funcao == 0x05 && modbus.address == 0x04) forca_coil04();
                if (funcao == 0x03) modbus.SendReturnData(funcao, 6, new byte[] { (byte)(rele_address % 256), 0x03, 0, 0, 0, 8 });
            }
            this.Cursor = Cursors.Default;
            textBox11.BackColor = SystemColors.Window;
            if (modbus.receiveBuffer[1] != funcao)
            {
                textBox11.Text = erro;
                textBox11.BackColor = Color.Red;
            }
            else if (funcao == 0x05)
            {
                textBox11.Text = "Coil " + modbus.address + (modbus.receiveBuffer[4] == 0xFF ? " ligado" : " desligado");
            }
            else if (funcao == 0x03)
            {
                numero_da_leitura++;
                textBox_medidas.Text = "";
                for (int k = 0; k < 8; k++)
                    textBox_medidas.AppendText((modbus.receiveBuffer[3 + 2 * k] * 256 + modbus.receiveBuffer[4 + 2 * k]) + "\r\n");
                textBox11.Text = "Leitura " + numero_da_leitura;
                timerMain.Interval = timer_ciclico;
                timerMain.Enabled = checkBox_ciclico.Checked && tabControl_PCPU_8.SelectedTab == tabPage_medicoes;
            }
        }
    }
}
