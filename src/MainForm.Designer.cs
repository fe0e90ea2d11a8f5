using System.Drawing;
using System.Windows.Forms;
using SerialPCPU_8.Properties;

namespace Microsoft.Samples.SerialTest
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components;
        private TabControl tabControl_PCPU_8;
        private TabPage tabPage_programacao, tabPage_medicoes;
        private MaskedTextBox maskedTextBox_reg000, maskedTextBox_reg001, maskedTextBox_reg002, maskedTextBox_reg003,
            maskedTextBox_reg004, maskedTextBox_reg005, maskedTextBox_reg006, maskedTextBox_reg007, maskedTextBox_reg008,
            maskedTextBox_reg009, maskedTextBox_reg010, maskedTextBox_reg011, maskedTextBox_reg012, maskedTextBox_reg013,
            maskedTextBox_reg014, maskedTextBox_reg015, maskedTextBox_reg016, maskedTextBox_reg017, maskedTextBox_reg018,
            maskedTextBox_reg019, maskedTextBox_reg020, maskedTextBox_reg021;
        private CheckBox checkBox1, checkBox2, checkBox3, checkBox4, checkBox5, checkBox6, checkBox7, checkBox8, checkBox9,
            checkBox10, checkBox11, checkBox12, checkBox13, checkBox14, checkBox15, checkBox16;
        private CheckBox checkBox_coil00, checkBox_coil01, checkBox_coil02, checkBox_coil03, checkBox_coil04, checkBox_ciclico;
        private TextBox textBox_tipo_versao, textBox_medidas, textBox11;
        private PictureBox ler_config_icone, carregar_config_icone, pictureBox5, pictureBox6, pictureBox7, pictureBox8;
        private Button button_ler_arquivo_icone, button_gravar_arquivo_icone;
        private Timer timerMain, timer_watch_dog;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.SuspendLayout();
            this.Text = "PCPU-8";
            this.ClientSize = new Size(640, 480);
            this.Load += new System.EventHandler(this.MainForm_Load);

            ler_config_icone = coloca(new PictureBox(), this, "ler_config_icone", 5, 5, 32, 32);
            ler_config_icone.Image = Resources.PCPU8_LER;
            carregar_config_icone = coloca(new PictureBox(), this, "carregar_config_icone", 45, 5, 32, 32);
            carregar_config_icone.Image = Resources.PCPU8_GRAVAR;
            button_ler_arquivo_icone = coloca(new Button(), this, "button_ler_arquivo_icone", 85, 5, 32, 32);
            button_ler_arquivo_icone.Image = Resources.load_1;
            button_ler_arquivo_icone.Click += new System.EventHandler(this.button_ler_arquivo__config_icone_Click);
            button_gravar_arquivo_icone = coloca(new Button(), this, "button_gravar_arquivo_icone", 125, 5, 32, 32);
            button_gravar_arquivo_icone.Image = Resources.save_1;
            button_gravar_arquivo_icone.Enabled = false;
            button_gravar_arquivo_icone.Click += new System.EventHandler(this.button_gravar_arquivo_config_icone_Click);
            pictureBox5 = coloca(new PictureBox(), this, "pictureBox5", 480, 5, 32, 32);
            pictureBox5.Image = Resources.logo_calvano;
            pictureBox6 = coloca(new PictureBox(), this, "pictureBox6", 520, 5, 32, 32);
            pictureBox6.Image = Resources.configuracao_2;
            pictureBox7 = coloca(new PictureBox(), this, "pictureBox7", 560, 5, 32, 32);
            pictureBox7.Image = Resources.circulo_branco;
            pictureBox8 = coloca(new PictureBox(), this, "pictureBox8", 600, 5, 32, 32);
            pictureBox8.Image = Resources.quadrado_branco;
            textBox11 = coloca(new TextBox(), this, "textBox11", 5, 45, 630, 22);
            textBox11.ReadOnly = true;

            tabControl_PCPU_8 = coloca(new TabControl(), this, "tabControl_PCPU_8", 5, 75, 630, 400);
            tabPage_programacao = coloca(new TabPage(), tabControl_PCPU_8, "tabPage_programacao", 0, 0, 0, 0);
            tabPage_programacao.Text = "Programação";
            tabPage_medicoes = coloca(new TabPage(), tabControl_PCPU_8, "tabPage_medicoes", 0, 0, 0, 0);
            tabPage_medicoes.Text = "Medições";
            tabControl_PCPU_8.SelectedIndexChanged += new System.EventHandler(this.tabControl_PCPU_8_SelectedIndexChanged);

            MaskedTextBox[] registros = {
                maskedTextBox_reg000 = new MaskedTextBox(), maskedTextBox_reg001 = new MaskedTextBox(), maskedTextBox_reg002 = new MaskedTextBox(),
                maskedTextBox_reg003 = new MaskedTextBox(), maskedTextBox_reg004 = new MaskedTextBox(), maskedTextBox_reg005 = new MaskedTextBox(),
                maskedTextBox_reg006 = new MaskedTextBox(), maskedTextBox_reg007 = new MaskedTextBox(), maskedTextBox_reg008 = new MaskedTextBox(),
                maskedTextBox_reg009 = new MaskedTextBox(), maskedTextBox_reg010 = new MaskedTextBox(), maskedTextBox_reg011 = new MaskedTextBox(),
                maskedTextBox_reg012 = new MaskedTextBox(), maskedTextBox_reg013 = new MaskedTextBox(), maskedTextBox_reg014 = new MaskedTextBox(),
                maskedTextBox_reg015 = new MaskedTextBox(), maskedTextBox_reg016 = new MaskedTextBox(), maskedTextBox_reg017 = new MaskedTextBox(),
                maskedTextBox_reg018 = new MaskedTextBox(), maskedTextBox_reg019 = new MaskedTextBox(), maskedTextBox_reg020 = new MaskedTextBox(),
                maskedTextBox_reg021 = new MaskedTextBox() };
            for (int k = 0; k < registros.Length; k++)
            {
                string nome = "reg" + k.ToString("000");
                coloca(new Label(), tabPage_programacao, "label_" + nome, 10 + 160 * (k / 11), 12 + 28 * (k % 11), 60, 22).Text = nome;
                coloca(registros[k], tabPage_programacao, "maskedTextBox_" + nome, 70 + 160 * (k / 11), 10 + 28 * (k % 11), 80, 22);
            }
            CheckBox[] bits = {
                checkBox1 = new CheckBox(), checkBox2 = new CheckBox(), checkBox3 = new CheckBox(), checkBox4 = new CheckBox(),
                checkBox5 = new CheckBox(), checkBox6 = new CheckBox(), checkBox7 = new CheckBox(), checkBox8 = new CheckBox(),
                checkBox9 = new CheckBox(), checkBox10 = new CheckBox(), checkBox11 = new CheckBox(), checkBox12 = new CheckBox(),
                checkBox13 = new CheckBox(), checkBox14 = new CheckBox(), checkBox15 = new CheckBox(), checkBox16 = new CheckBox() };
            for (int k = 0; k < bits.Length; k++)
                coloca(bits[k], tabPage_programacao, "checkBox" + (k + 1), 340 + 90 * (k / 8), 10 + 24 * (k % 8), 90, 22).Text = (k < 8 ? "reg016 b" : "reg019 b") + k % 8;
            CheckBox[] coils = {
                checkBox_coil00 = new CheckBox(), checkBox_coil01 = new CheckBox(), checkBox_coil02 = new CheckBox(),
                checkBox_coil03 = new CheckBox(), checkBox_coil04 = new CheckBox() };
            for (int k = 0; k < coils.Length; k++)
                coloca(coils[k], tabPage_programacao, "checkBox_coil0" + k, 520, 10 + 24 * k, 90, 22).Text = "Coil 0" + k;
            checkBox_coil03.CheckedChanged += new System.EventHandler(this.checkBox_coil_CheckedChanged);
            checkBox_coil04.CheckedChanged += new System.EventHandler(this.checkBox_coil_CheckedChanged);
            textBox_tipo_versao = coloca(new TextBox(), tabPage_programacao, "textBox_tipo_versao", 340, 210, 260, 22);
            textBox_tipo_versao.ReadOnly = true;

            checkBox_ciclico = coloca(new CheckBox(), tabPage_medicoes, "checkBox_ciclico", 10, 10, 200, 22);
            checkBox_ciclico.Text = "Leitura cíclica";
            textBox_medidas = coloca(new TextBox(), tabPage_medicoes, "textBox_medidas", 10, 40, 200, 240);
            textBox_medidas.Multiline = true;
            textBox_medidas.ReadOnly = true;

            timerMain = new Timer(this.components);
            timerMain.Interval = 100;
            timerMain.Tick += new System.EventHandler(this.timerMain_Tick);
            timer_watch_dog = new Timer(this.components);
            timer_watch_dog.Interval = 1000;
            timer_watch_dog.Tick += new System.EventHandler(this.timer_watch_dog_Tick);
            timer_watch_dog.Enabled = true;
            this.ResumeLayout(false);
        }

        private static T coloca<T>(T controle, Control pai, string nome, int x, int y, int largura, int altura) where T : Control
        {
            controle.Name = nome;
            controle.SetBounds(x, y, largura, altura);
            pai.Controls.Add(controle);
            return controle;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }
    }
}
