/*
 * Drives the PCPU-8 form through xUnit tests. Each test opens the form on a fresh temporary port
 * path and finds controls by name. Messages are pumped on the test thread so the form's timers and
 * events run while the test waits. File dialogs are answered by a polling timer. Tests that need a
 * device start a Python Modbus slave on the same path and check the request lines it prints.
 * Parallel runs are disabled, so the shared counter, the single open form and the process-wide
 * current directory are never contended.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Samples.SerialTest;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SerialPCPU_8.Tests
{
    // Stand-in device of stubs/ on a path of its own, with the lines it prints.
    class Escravo : IDisposable
    {
        /// <summary>
        /// Filled from the process's output thread and read from the test thread, so every access
        /// takes a lock on the list itself.
        /// </summary>
        public readonly List<string> linhas = new List<string>();
        Process processo;

        public Escravo(string caminho, string valores)
        {
            // Climbs from the test output folder one parent at a time until a folder holding stubs
            // is found. TrimEnd keeps GetDirectoryName from only dropping a trailing slash.
            string raiz = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(raiz, "stubs"))) raiz = Path.GetDirectoryName(raiz.TrimEnd('/'));
            // The -u flag makes Python's output unbuffered, so each printed line reaches
            // OutputDataReceived as soon as it is written. The slave gets the port path and an
            // optional list of register values.
            processo = Process.Start(new ProcessStartInfo("python3", "-u " + Path.Combine(raiz, "stubs/modbus_slave.py") + " " + caminho + " " + valores)
                { UseShellExecute = false, RedirectStandardOutput = true });
            processo.OutputDataReceived += (s, e) => { lock (linhas) if (e.Data != null) linhas.Add(e.Data); };
            processo.BeginOutputReadLine();
            // Blocks until the slave has printed its first line, so the form is never opened
            // before the slave is listening. The timeout result is ignored.
            MainFormTests.Esperar(() => { lock (linhas) return linhas.Count > 0; });
        }

        public string Texto()
        {
            lock (linhas) return string.Join("\n", linhas);
        }

        public void Dispose()
        {
            // The slave never exits by itself. Killing it and waiting ensures the next test can
            // reuse nothing stale.
            processo.Kill();
            processo.WaitForExit();
        }
    }

    public class MainFormTests
    {
        static int contador;

        static string Caminho(string nome)
        {
            // The process id plus an increasing counter gives each call a new name, such as
            // pcpu8_4123_3.rco. Repeated or concurrent runs therefore do not collide on leftover
            // files.
            return Path.Combine(Path.GetTempPath(), "pcpu8_" + Process.GetCurrentProcess().Id + "_" + (++contador) + nome);
        }

        /// <summary>
        /// Polls the condition every 20 ms and runs DoEvents between polls, so timers and handlers
        /// of the form run on this thread. Returns false after ms milliseconds (8000 by default)
        /// instead of throwing, and callers assert on that result.
        /// </summary>
        public static bool Esperar(Func<bool> condicao, int ms = 8000)
        {
            var relogio = Stopwatch.StartNew();
            while (!condicao())
            {
                if (relogio.ElapsedMilliseconds > ms) return false;
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        static MainForm Abrir(string porta)
        {
            // Makes relative paths used by the form resolve against the test output folder,
            // whatever directory the runner started in.
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            var form = new MainForm(porta);
            form.Show();
            Application.DoEvents();
            return form;
        }

        static T Achar<T>(Form form, string nome) where T : Control
        {
            // Searches all nested controls. Indexing [0] throws if no control has that name.
            return (T)form.Controls.Find(nome, true)[0];
        }

        static IEnumerable<Control> Todos(Control pai)
        {
            foreach (Control c in pai.Controls)
            {
                yield return c;
                foreach (Control filho in Todos(c)) yield return filho;
            }
        }

        // Answers the next file dialog: types the path (when there is one) and clicks the button.
        static void Responder(string caminho, string botao)
        {
            // A WinForms timer, because the dialog's modal loop keeps pumping messages on this
            // thread while PerformClick is blocked showing it.
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                // The most recently opened form is the dialog once it is up. Until then it is
                // still MainForm, and the tick just waits for the next one.
                Form dialogo = Application.OpenForms[Application.OpenForms.Count - 1];
                if (dialogo is MainForm) return;
                // Stopped before acting, so each call answers exactly one dialog.
                timer.Stop();
                foreach (Control c in Todos(dialogo))
                    if (c is ComboBox && c.Text == "" && caminho != null) c.Text = caminho;
                foreach (Control c in Todos(dialogo))
                    if (c is Button && c.Text == botao) ((Button)c).PerformClick();
            };
            timer.Start();
        }

        // .rco: type/version 1 2 3 4, version text, registers; reg000 = 258, reg016 high byte 0x81, coils 03 and 04 on.
        static string EscreverRco()
        {
            // Layout read by the form is 4 type/version bytes, 9 text bytes and 63 register bytes,
            // 76 in all. Registers are high byte first: bytes 0 and 1 give reg000 = 1*256+2 = 258.
            // Bytes 32 and 33 give reg016 = 0x8100 = 33024.
            byte[] reg = new byte[63];
            reg[0] = 1; reg[1] = 2; reg[32] = 0x81; reg[47] = 1; reg[48] = 1;
            string caminho = Caminho(".rco");
            var dados = new List<byte> { 1, 2, 3, 4 };
            dados.AddRange(System.Text.Encoding.ASCII.GetBytes("ABCDEFGHI"));
            dados.AddRange(reg);
            File.WriteAllBytes(caminho, dados.ToArray());
            return caminho;
        }

        static void AbrirArquivo(MainForm form, string caminho)
        {
            // A null path answers the dialog with Cancel and types nothing.
            Responder(caminho, caminho == null ? "Cancel" : "Open");
            Achar<Button>(form, "button_ler_arquivo_icone").PerformClick();
            Application.DoEvents();
        }

        [Fact]
        public void Inicio_mostra_padrao_de_fabrica()
        {
            using (var form = Abrir(Caminho("porta")))
            {
                Assert.Equal("1", Achar<MaskedTextBox>(form, "maskedTextBox_reg000").Text);
                // Factory reg021 is formatted with the current culture's decimal separator, so the
                // expected text is built the same way.
                Assert.Equal("11610", Achar<MaskedTextBox>(form, "maskedTextBox_reg016").Text);
                Assert.Equal("12" + System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator + "50",
                    Achar<MaskedTextBox>(form, "maskedTextBox_reg021").Text);
                Assert.True(Achar<CheckBox>(form, "checkBox1").Checked);
                Assert.False(Achar<CheckBox>(form, "checkBox2").Checked);
                Assert.True(Achar<CheckBox>(form, "checkBox16").Checked);
                Assert.True(Achar<CheckBox>(form, "checkBox_coil02").Checked);
                Assert.True(Achar<CheckBox>(form, "checkBox_coil04").Checked);
                Assert.Equal("Aguardando comando", Achar<TextBox>(form, "textBox11").Text);
            }
        }

        [Fact]
        public void Abrir_arquivo_mostra_seus_valores_e_cancelar_nao_muda_nada()
        {
            using (var form = Abrir(Caminho("porta")))
            {
                // Cancelling must leave the factory values in place and keep saving disabled.
                AbrirArquivo(form, null);
                Assert.Equal("1", Achar<MaskedTextBox>(form, "maskedTextBox_reg000").Text);
                Assert.False(Achar<Button>(form, "button_gravar_arquivo_icone").Enabled);

                // A read-only file, also held open elsewhere for reading alone, since root may write a read-only file.
                string arquivo = EscreverRco();
                File.SetAttributes(arquivo, FileAttributes.ReadOnly);
                using (File.Open(arquivo, FileMode.Open, FileAccess.Read, FileShare.Read))
                    AbrirArquivo(form, arquivo);
                Assert.Equal("258", Achar<MaskedTextBox>(form, "maskedTextBox_reg000").Text);
                Assert.Equal("33024", Achar<MaskedTextBox>(form, "maskedTextBox_reg016").Text);
                // With high byte 0x81, only the top and bottom bits are set. The form maps them to
                // checkBox1 and checkBox8, so checkBox4 is clear. reg019's boxes all read clear
                // here, checkBox16 among them.
                Assert.True(Achar<CheckBox>(form, "checkBox1").Checked);
                Assert.False(Achar<CheckBox>(form, "checkBox4").Checked);
                Assert.True(Achar<CheckBox>(form, "checkBox8").Checked);
                Assert.False(Achar<CheckBox>(form, "checkBox16").Checked);
                Assert.True(Achar<CheckBox>(form, "checkBox_coil04").Checked);
                Assert.Equal("Tipo 1.2  Versão 3.4", Achar<TextBox>(form, "textBox_tipo_versao").Text);
                Assert.Contains(arquivo, Achar<TextBox>(form, "textBox11").Text);
                Assert.True(Achar<Button>(form, "button_gravar_arquivo_icone").Enabled);
            }
        }

        [Fact]
        public void Gravar_arquivo_escreve_76_bytes_e_hdr()
        {
            using (var form = Abrir(Caminho("porta")))
            {
                string lido = EscreverRco();
                AbrirArquivo(form, lido);
                string gravado = Caminho(".rco");
                Responder(gravado, "Save");
                Achar<Button>(form, "button_gravar_arquivo_icone").PerformClick();

                byte[] original = File.ReadAllBytes(lido), dados = File.ReadAllBytes(gravado);
                // The saved text bytes come from the program's own version string, characters 7 to
                // 15, not from the file that was read. Bytes 13 onward must match the original
                // unchanged.
                string versao = (string)typeof(MainForm).GetField("Versao_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                Assert.Equal(76, dados.Length);
                Assert.Equal(new byte[] { 1, 2, 3, 4 }, dados.Take(4));
                Assert.Equal(versao.Substring(7, 9), System.Text.Encoding.ASCII.GetString(dados, 4, 9));
                Assert.Equal(original.Skip(13), dados.Skip(13));
                // An empty .hdr file is written beside the .rco, with the same name and the
                // extension swapped.
                Assert.Equal(0, new FileInfo(gravado.Substring(0, gravado.Length - 4) + ".hdr").Length);
                Assert.Equal("Aguardando comando", Achar<TextBox>(form, "textBox11").Text);
            }
        }

        [Fact]
        public void Aba_medicoes_esconde_os_icones()
        {
            using (var form = Abrir(Caminho("porta")))
            {
                string[] icones = { "ler_config_icone", "carregar_config_icone", "button_ler_arquivo_icone", "button_gravar_arquivo_icone",
                    "pictureBox5", "pictureBox6", "pictureBox7", "pictureBox8" };
                var abas = Achar<TabControl>(form, "tabControl_PCPU_8");
                abas.SelectedTab = Achar<TabPage>(form, "tabPage_medicoes");
                foreach (string nome in icones) Assert.False(Achar<Control>(form, nome).Visible, nome);
                abas.SelectedTab = Achar<TabPage>(form, "tabPage_programacao");
                foreach (string nome in icones) Assert.True(Achar<Control>(form, nome).Visible, nome);
            }
        }

        [Fact]
        public void Coils_03_e_04_forcados_no_dispositivo()
        {
            string porta = Caminho("porta");
            using (var escravo = new Escravo(porta, ""))
            using (var form = Abrir(porta))
            {
                var status = Achar<TextBox>(form, "textBox11");
                AbrirArquivo(form, EscreverRco());
                Assert.True(Achar<CheckBox>(form, "checkBox_coil03").Checked);
                // Gives the form time to send a write if it were going to. Loading a file that
                // turns coils 3 and 4 on must not send any coil write.
                Thread.Sleep(300);
                Application.DoEvents();
                Assert.DoesNotContain("05 coil", escravo.Texto());

                string[,] casos = {
                    { "checkBox_coil03", "05 coil 3 = 0: 01 05 00 03 00 00 3d ca", "Coil 3 desligado" },
                    { "checkBox_coil04", "05 coil 4 = 0: 01 05 00 04 00 00 8c 0b", "Coil 4 desligado" },
                    { "checkBox_coil03", "05 coil 3 = 1: 01 05 00 03 ff 00 7c 3a", "Coil 3 ligado" },
                    { "checkBox_coil04", "05 coil 4 = 1: 01 05 00 04 ff 00 cd fb", "Coil 4 ligado" } };
                for (int k = 0; k < casos.GetLength(0); k++)
                {
                    var caixa = Achar<CheckBox>(form, casos[k, 0]);
                    // Each toggle must send exactly one write. EndsWith checks that the slave's
                    // latest line is that request, and the status text names the coil and its new
                    // state.
                    caixa.Checked = !caixa.Checked;
                    Assert.True(Esperar(() => status.Text == casos[k, 2]), status.Text);
                    Assert.EndsWith(casos[k, 1], escravo.Texto());
                }
            }
        }

        [Fact]
        public void Coil_sem_dispositivo_mostra_erro()
        {
            using (var form = Abrir(Caminho("porta")))
            {
                var status = Achar<TextBox>(form, "textBox11");
                foreach (string nome in new[] { "checkBox_coil03", "checkBox_coil04" })
                {
                    // Cleared first so an error shown by the previous toggle cannot satisfy the
                    // wait.
                    status.Text = "";
                    Achar<CheckBox>(form, nome).Checked = !Achar<CheckBox>(form, nome).Checked;
                    Assert.True(Esperar(() => status.Text.StartsWith("Erro")), status.Text);
                }
            }
        }

        static TextBox LigarCiclico(MainForm form)
        {
            // Cyclic reading is switched on from the measurements tab, as the form expects.
            Achar<TabControl>(form, "tabControl_PCPU_8").SelectedTab = Achar<TabPage>(form, "tabPage_medicoes");
            Achar<CheckBox>(form, "checkBox_ciclico").Checked = true;
            return Achar<TextBox>(form, "textBox11");
        }

        [Fact]
        public void Leitura_ciclica_mostra_os_oito_valores()
        {
            string porta = Caminho("porta");
            using (var escravo = new Escravo(porta, "11 22 33 44 55 66 77 65535"))
            using (var form = Abrir(porta))
            {
                var status = LigarCiclico(form);
                Assert.True(Esperar(() => status.Text.StartsWith("Leitura")), status.Text);
                Assert.Equal("11\r\n22\r\n33\r\n44\r\n55\r\n66\r\n77\r\n65535\r\n", Achar<TextBox>(form, "textBox_medidas").Text);
                // The status reads "Leitura " followed by a counter, and the number starts at
                // index 8. Seeing it rise by at least two shows reads repeat rather than running
                // once.
                int primeira = int.Parse(status.Text.Substring(8));
                Assert.True(Esperar(() => int.Parse(status.Text.Substring(8)) > primeira + 1), status.Text);
                // The cyclic poll asks for holding registers 0 to 7 in one request.
                Assert.Contains("03 registers 0..7: 01 03 00 00 00 08 44 0c", escravo.Texto());
            }
        }

        [Fact]
        public void Leitura_sem_dispositivo_mostra_erro_e_o_watchdog_tenta_de_novo()
        {
            string porta = Caminho("porta");
            using (var form = Abrir(porta))
            {
                var status = LigarCiclico(form);
                // With nothing at the port, the first read fails. Starting the slave afterwards on
                // the same path must let a later retry succeed without any user action.
                Assert.True(Esperar(() => status.Text.StartsWith("Erro")), status.Text);
                using (new Escravo(porta, "1 2 3 4 5 6 7 8"))
                    Assert.True(Esperar(() => status.Text.StartsWith("Leitura")), status.Text);
            }
        }
    }
}
