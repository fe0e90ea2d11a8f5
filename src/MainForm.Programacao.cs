/*
 * Moves configuration data between .rco files, the form's controls and a Modbus device. Reading a
 * file, or the default file on first display, fills tipo_versao, Arquivo_Versao_text and
 * programacao_reg in one fixed byte order. programacao_view then turns programacao_reg into text
 * box and check box states. Helpers share state instead of taking arguments: indice_do_atributo is
 * set before atualiza_box_tipo_versao or ajusta_multiplicador_tipo is called, and tmp_string is
 * read after the latter. Saving writes the same order back, the coil methods send single-coil
 * writes through modbus, and two handlers manage cyclic readings and toolbar visibility.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

namespace Microsoft.Samples.SerialTest
{
    public partial class MainForm : Form
	{

//oooooooooooooooooooo coil 03 oooooooooooooooooooooo

private void forca_coil03()
{
    // Builds a Modbus Write Single Coil request (function 0x05) for coil 3: slave byte, function,
    // coil address high and low, then the value FF00 for on or 0000 for off. Example: rele_address
    // 300 gives slave byte 300 % 256 = 44, and address 3 gives bit_H 0 and bit_L 3.
    int bit_adr;                          //endereço da porta
    byte bit_H;
    byte bit_L;
    byte forca_bit = 0x05;
    byte[] bit_Data = new byte[6];
    bit_adr = 3;
    bit_H = (byte)(bit_adr / 256);
    bit_L = (byte)(bit_adr % 256);
    bit_Data[0] = (byte)(rele_address % 256);
    bit_Data[1] = forca_bit;
    bit_Data[2] = bit_H;
    bit_Data[3] = bit_L;
    // The check box state at call time picks the value; only the high value byte changes, while
    // bit_Data[5] stays 0x00 in both cases.
    if (checkBox_coil03.CheckState == CheckState.Checked) bit_Data[4] = 0xFF;       // se box esta ativada, forca bit para 1
    else bit_Data[4] = 0x00;
    bit_Data[5] = 0x00;
    // Passes the function code, the 6-byte length and the frame to modbus; no reply is handled in
    // this method.
    modbus.SendReturnData(forca_bit, 6, bit_Data);
}

    //oooooooooooooooooooo coil 04 oooooooooooooooooooooo

private void checkBox_coil04_CheckedChanged_click()
{
    // Only stages fields and starts timerMain; no frame is sent here and the wait cursor is not
    // reset here. receiveBuffer[1] and address match the function code and coil number that
    // forca_coil04 uses.
    this.Cursor = Cursors.WaitCursor;
    modbus.receiveBuffer[0] = 90;
    modbus.receiveBuffer[1] = 0x05;
    modbus.address = 0x04;
    numero_da_leitura = 0;
    timerMain.Enabled = true;
}

/// <summary>
/// Same frame as forca_coil03 but for coil address 4 (bit_H 0, bit_L 4), with the on or off value
/// taken from checkBox_coil04.
/// </summary>
private void forca_coil04()
{
    int bit_adr;                          //endereço da porta
    byte bit_H;
    byte bit_L;
    byte forca_bit = 0x05;
    byte[] bit_Data = new byte[6];
    bit_adr = 4;
    bit_H = (byte)(bit_adr / 256);
    bit_L = (byte)(bit_adr % 256);
    bit_Data[0] = (byte)(rele_address % 256);
    bit_Data[1] = forca_bit;
    bit_Data[2] = bit_H;
    bit_Data[3] = bit_L;
    if (checkBox_coil04.CheckState == CheckState.Checked) bit_Data[4] = 0xFF;       // se box esta ativada, forca bit para 1
    else bit_Data[4] = 0x00;
    bit_Data[5] = 0x00;
    modbus.SendReturnData(forca_bit, 6, bit_Data);
}

/// <summary>
/// Fills the programming tab from programacao_reg, first loading the default file when neither
/// arquivo_lido nor rele_lido is set. Each field is selected by setting indice_do_atributo to a
/// multiple of 5, from 5 to 135, and registro_atributo[indice_do_atributo + 2] gives the byte
/// offset into programacao_reg. Every ajusta_multiplicador_tipo call is followed by reading
/// tmp_string, so its result comes back through that field. Rows 85 and 100 also spread one byte
/// over eight check boxes, and rows 115 to 135 drive the coil check boxes.
/// </summary>
private void programacao_view()
    {
    if (!arquivo_lido && !rele_lido)                     // programação padrão de fábrica
        {
        // Layout is 4 bytes into tipo_versao[3..6], 9 into Arquivo_Versao_text, then 0x3F = 63
        // into programacao_reg[0..62], 76 bytes in all. A shorter file makes ReadByte throw
        // EndOfStreamException before arquivo_lido is set.
        FileStream fs = new FileStream("c:\\Calvano\\PCPU8\\Config\\padrao_de_fabrica.rco", FileMode.Open, FileAccess.Read);
        BinaryReader br = new BinaryReader(fs);
        // The pairs land at indices 3-4 and 5-6; atualiza_box_tipo_versao runs only once all four
        // bytes are stored.
        indice_do_atributo = 3;
        tipo_versao[indice_do_atributo] = br.ReadByte();
        tipo_versao[indice_do_atributo + 1] = br.ReadByte();
        indice_do_atributo = 5;
        tipo_versao[indice_do_atributo] = br.ReadByte();
        tipo_versao[indice_do_atributo + 1] = br.ReadByte();
        atualiza_box_tipo_versao();
        Arquivo_Versao_text[0] = br.ReadByte();
        Arquivo_Versao_text[1] = br.ReadByte();
        Arquivo_Versao_text[2] = br.ReadByte();
        Arquivo_Versao_text[3] = br.ReadByte();
        Arquivo_Versao_text[4] = br.ReadByte();
        Arquivo_Versao_text[5] = br.ReadByte();
        Arquivo_Versao_text[6] = br.ReadByte();
        Arquivo_Versao_text[7] = br.ReadByte();
        Arquivo_Versao_text[8] = br.ReadByte();
        for (int k = 0; k < 0X3F; k++)
            {
            programacao_reg[k] = br.ReadByte();
            }
        br.Close();
        fs.Close();
        // Set only after a full read, so later calls skip this block and keep whatever
        // programacao_reg holds, including bytes loaded from a chosen file.
        arquivo_lido = true;
        }
    // Text boxes reg000 to reg015 use rows 5 to 80 in steps of 5; for example row 25 feeds
    // maskedTextBox_reg004.
    indice_do_atributo = 5;
    ajusta_multiplicador_tipo();
    maskedTextBox_reg000.Text = tmp_string;
    indice_do_atributo = 10;
    ajusta_multiplicador_tipo();
    maskedTextBox_reg001.Text = tmp_string;
    indice_do_atributo = 15;
    ajusta_multiplicador_tipo();
    maskedTextBox_reg002.Text = tmp_string;
    indice_do_atributo = 20;
    ajusta_multiplicador_tipo();
    maskedTextBox_reg003.Text = tmp_string;
    indice_do_atributo = 25;
    ajusta_multiplicador_tipo();
    maskedTextBox_reg004.Text = tmp_string;
    indice_do_atributo = 30;
    ajusta_multiplicador_tipo();
    maskedTextBox_reg005.Text = tmp_string;
    indice_do_atributo = 35;
    ajusta_multiplicador_tipo();
    maskedTextBox_reg006.Text = tmp_string;
    indice_do_atributo = 40;
    ajusta_multiplicador_tipo();
    maskedTextBox_reg007.Text = tmp_string;
    indice_do_atributo = 45;
    ajusta_multiplicador_tipo();
    maskedTextBox_reg008.Text = tmp_string;
    indice_do_atributo = 50;
    ajusta_multiplicador_tipo();
    maskedTextBox_reg009.Text = tmp_string;
    indice_do_atributo = 55;
    ajusta_multiplicador_tipo();
    maskedTextBox_reg010.Text = tmp_string;
    indice_do_atributo = 60;
    ajusta_multiplicador_tipo();
    maskedTextBox_reg011.Text = tmp_string;
    indice_do_atributo = 65;
    ajusta_multiplicador_tipo();
    maskedTextBox_reg012.Text = tmp_string;
    indice_do_atributo = 70;
    ajusta_multiplicador_tipo();
    maskedTextBox_reg013.Text = tmp_string;
    indice_do_atributo = 75;
    ajusta_multiplicador_tipo();
    maskedTextBox_reg014.Text = tmp_string;
    indice_do_atributo = 80;
    ajusta_multiplicador_tipo();
    maskedTextBox_reg015.Text = tmp_string;
    indice_do_atributo = 85;
    // Each bit of the byte at offset registro_atributo[87] drives one check box, bit 0 (0x01) to
    // checkBox1 up to bit 7 (0x80) to checkBox8. Example: byte 0x05 checks checkBox1 and checkBox3
    // and clears the other six.
    if ((programacao_reg[(int)registro_atributo[indice_do_atributo + 2]] & (0x01)) == 0x01) checkBox1.CheckState = CheckState.Checked;
    else checkBox1.CheckState = CheckState.Unchecked;
    if ((programacao_reg[(int)registro_atributo[indice_do_atributo + 2]] & (0x02)) == 0x02) checkBox2.CheckState = CheckState.Checked;
    else checkBox2.CheckState = CheckState.Unchecked;
    if ((programacao_reg[(int)registro_atributo[indice_do_atributo + 2]] & (0x04)) == 0x04) checkBox3.CheckState = CheckState.Checked;
    else checkBox3.CheckState = CheckState.Unchecked;
    if ((programacao_reg[(int)registro_atributo[indice_do_atributo + 2]] & (0x08)) == 0x08) checkBox4.CheckState = CheckState.Checked;
    else checkBox4.CheckState = CheckState.Unchecked;
    if ((programacao_reg[(int)registro_atributo[indice_do_atributo + 2]] & (0x10)) == 0x10) checkBox5.CheckState = CheckState.Checked;
    else checkBox5.CheckState = CheckState.Unchecked;
    if ((programacao_reg[(int)registro_atributo[indice_do_atributo + 2]] & (0x20)) == 0x20) checkBox6.CheckState = CheckState.Checked;
    else checkBox6.CheckState = CheckState.Unchecked;
    if ((programacao_reg[(int)registro_atributo[indice_do_atributo + 2]] & (0x40)) == 0x40) checkBox7.CheckState = CheckState.Checked;
    else checkBox7.CheckState = CheckState.Unchecked;
    if ((programacao_reg[(int)registro_atributo[indice_do_atributo + 2]] & (0x80)) == 0x80) checkBox8.CheckState = CheckState.Checked;
    else checkBox8.CheckState = CheckState.Unchecked;
    // Forms a high-byte-first 16-bit value from that byte and the next; bytes 0x01 and 0x2C give 1
    // * 256 + 44 = 300. temp_float is set before ajusta_multiplicador_tipo is called.
    temp_float = programacao_reg[(int)registro_atributo[indice_do_atributo + 2]];
    temp_float *= 256;
    temp_float += programacao_reg[(int)registro_atributo[indice_do_atributo + 2] + 1];
    ajusta_multiplicador_tipo();
    maskedTextBox_reg016.Text = tmp_string;
    indice_do_atributo = 90;
    ajusta_multiplicador_tipo();
    maskedTextBox_reg017.Text = tmp_string;
    indice_do_atributo = 95;
    ajusta_multiplicador_tipo();
    maskedTextBox_reg018.Text = tmp_string;
    indice_do_atributo = 100;
    // Same bit split as row 85, for offset registro_atributo[102] and checkBox9 to checkBox16.
    if ((programacao_reg[(int)registro_atributo[indice_do_atributo + 2]] & (0x01)) == 0x01) checkBox9.CheckState = CheckState.Checked;
    else checkBox9.CheckState = CheckState.Unchecked;
    if ((programacao_reg[(int)registro_atributo[indice_do_atributo + 2]] & (0x02)) == 0x02) checkBox10.CheckState = CheckState.Checked;
    else checkBox10.CheckState = CheckState.Unchecked;
    if ((programacao_reg[(int)registro_atributo[indice_do_atributo + 2]] & (0x04)) == 0x04) checkBox11.CheckState = CheckState.Checked;
    else checkBox11.CheckState = CheckState.Unchecked;
    if ((programacao_reg[(int)registro_atributo[indice_do_atributo + 2]] & (0x08)) == 0x08) checkBox12.CheckState = CheckState.Checked;
    else checkBox12.CheckState = CheckState.Unchecked;
    if ((programacao_reg[(int)registro_atributo[indice_do_atributo + 2]] & (0x10)) == 0x10) checkBox13.CheckState = CheckState.Checked;
    else checkBox13.CheckState = CheckState.Unchecked;
    if ((programacao_reg[(int)registro_atributo[indice_do_atributo + 2]] & (0x20)) == 0x20) checkBox14.CheckState = CheckState.Checked;
    else checkBox14.CheckState = CheckState.Unchecked;
    if ((programacao_reg[(int)registro_atributo[indice_do_atributo + 2]] & (0x40)) == 0x40) checkBox15.CheckState = CheckState.Checked;
    else checkBox15.CheckState = CheckState.Unchecked;
    if ((programacao_reg[(int)registro_atributo[indice_do_atributo + 2]] & (0x80)) == 0x80) checkBox16.CheckState = CheckState.Checked;
    else checkBox16.CheckState = CheckState.Unchecked;
    temp_float = programacao_reg[(int)registro_atributo[indice_do_atributo + 2]];
    temp_float *= 256;
    temp_float += programacao_reg[(int)registro_atributo[indice_do_atributo + 2] + 1];
    ajusta_multiplicador_tipo();
    maskedTextBox_reg019.Text = tmp_string;
    indice_do_atributo = 105;
    ajusta_multiplicador_tipo();
    maskedTextBox_reg020.Text = tmp_string;
    indice_do_atributo = 110;
    ajusta_multiplicador_tipo();
    maskedTextBox_reg021.Text = tmp_string;
    indice_do_atributo = 115;
    // Rows 115 to 135 map to coils 00 to 04 and test bit 0 only. Setting Checked raises
    // CheckedChanged in Windows Forms whenever the state actually changes.
    if ((programacao_reg[(int)registro_atributo[indice_do_atributo + 2]] & (0x01)) == 0x01) checkBox_coil00.Checked = true;
    else checkBox_coil00.Checked = false;
    indice_do_atributo = 120;
    if ((programacao_reg[(int)registro_atributo[indice_do_atributo + 2]] & (0x01)) == 0x01) checkBox_coil01.Checked = true;
    else checkBox_coil01.Checked = false;
    indice_do_atributo = 125;
    if ((programacao_reg[(int)registro_atributo[indice_do_atributo + 2]] & (0x01)) == 0x01) checkBox_coil02.Checked = true;
    else checkBox_coil02.Checked = false;
    indice_do_atributo = 130;
    if ((programacao_reg[(int)registro_atributo[indice_do_atributo + 2]] & (0x01)) == 0x01) checkBox_coil03.Checked = true;
    else checkBox_coil03.Checked = false;
    indice_do_atributo = 135;
    if ((programacao_reg[(int)registro_atributo[indice_do_atributo + 2]] & (0x01)) == 0x01) checkBox_coil04.Checked = true;
    else checkBox_coil04.Checked = false;
    // ler_arquivo_config_void overwrites this status right after the call with the file name.
    textBox11.Text = "Aguardando comando";
    textBox11.BackColor = SystemColors.Window;
    piscar = false;
    }
private void button_ler_arquivo__config_icone_Click(System.Object sender, System.EventArgs e)
    {
    ler_arquivo_config_void();
    }
/// <summary>
/// Lets the user pick an .rco file, loads it in the same byte layout as the default file, then
/// redraws the tab. If the dialog is cancelled nothing is read and the status text stays at "Lendo
/// Arquivo".
/// </summary>
private void ler_arquivo_config_void()
    {
    textBox11.Text = "Lendo Arquivo";
    OpenFileDialog openfile_RELE = new OpenFileDialog();
    openfile_RELE.InitialDirectory = path_RELE;
    openfile_RELE.ShowReadOnly = true;
    openfile_RELE.Filter = "rco files (*.rco)|*.rco";
    openfile_RELE.Title = "Ler arquivo de configuração";
    if (openfile_RELE.ShowDialog() == DialogResult.OK)
        {
        using (FileStream fs = new FileStream(openfile_RELE.FileName, FileMode.Open, FileAccess.Read))
            {
            // A file shorter than 76 bytes throws EndOfStreamException here; the using block still
            // closes fs, but the flags and view below are not updated.
            BinaryReader br = new BinaryReader(fs);
            indice_do_atributo = 3;
            tipo_versao[indice_do_atributo] = br.ReadByte();
            tipo_versao[indice_do_atributo + 1] = br.ReadByte();
            indice_do_atributo = 5;
            tipo_versao[indice_do_atributo] = br.ReadByte();
            tipo_versao[indice_do_atributo + 1] = br.ReadByte();
            atualiza_box_tipo_versao();
            Arquivo_Versao_text[0] = br.ReadByte();
            Arquivo_Versao_text[1] = br.ReadByte();
            Arquivo_Versao_text[2] = br.ReadByte();
            Arquivo_Versao_text[3] = br.ReadByte();
            Arquivo_Versao_text[4] = br.ReadByte();
            Arquivo_Versao_text[5] = br.ReadByte();
            Arquivo_Versao_text[6] = br.ReadByte();
            Arquivo_Versao_text[7] = br.ReadByte();
            Arquivo_Versao_text[8] = br.ReadByte();

            for (int k = 0; k < 0X3F; k++)
                {
                // ler o arquivo de aplicação de dados
                programacao_reg[k] = br.ReadByte();
                }
            br.Close();
            fs.Close();
            }
        // Setting arquivo_lido first stops programacao_view from replacing these bytes with the
        // default file. prog_view_run is true only while the redraw runs, including any
        // CheckedChanged events it raises.
        arquivo_lido = true;
        prog_view_run = true;
        programacao_view();
        prog_view_run = false;
        EnableButton();
        // The yellow status with the path stays until another action resets textBox11 to the
        // window color.
        textBox11.Text = "Programação em tela = Arquivo (" + openfile_RELE.FileName + ")";
        textBox11.BackColor = Color.Yellow;
        piscar = false;
        }
    }
private void button_gravar_arquivo_config_icone_Click(System.Object sender, System.EventArgs e)
    {
    gravar_arquivo_config_void();
    }
/// <summary>
/// Writes the current settings as an .rco file in the same 76-byte order the readers expect, then
/// creates an empty .hdr file beside it.
/// </summary>
private void gravar_arquivo_config_void()
    {

    SaveFileDialog save_file_RELE = new SaveFileDialog();
    save_file_RELE.InitialDirectory = path_RELE;
    save_file_RELE.Filter = "rco files (*.rco)|*.rco";
    save_file_RELE.Title = "Gravar arquivo de configuração";
    // The dialog result is not checked; only a non-empty FileName lets the write go ahead.
    save_file_RELE.ShowDialog();
    if (save_file_RELE.FileName != "")
        {
        // Deleting first is needed because FileMode.CreateNew throws IOException when the file
        // already exists.
        if (File.Exists(save_file_RELE.FileName))
            {
            File.Delete(save_file_RELE.FileName);
            }

        FileStream fs = new FileStream(save_file_RELE.FileName, FileMode.CreateNew);
        BinaryWriter w = new BinaryWriter(fs);
        indice_do_atributo = 3;
        w.Write(tipo_versao[indice_do_atributo]);
        w.Write(tipo_versao[indice_do_atributo + 1]);
        indice_do_atributo = 5;
        w.Write(tipo_versao[indice_do_atributo]);
        w.Write(tipo_versao[indice_do_atributo + 1]);
        // Version bytes come from Versao_text[7..15], each narrowed to one byte by the cast, while
        // the readers store those 9 file positions in Arquivo_Versao_text[0..8].
        w.Write((byte)Versao_text[7]);
        w.Write((byte)Versao_text[8]);
        w.Write((byte)Versao_text[9]);
        w.Write((byte)Versao_text[10]);
        w.Write((byte)Versao_text[11]);
        w.Write((byte)Versao_text[12]);
        w.Write((byte)Versao_text[13]);
        w.Write((byte)Versao_text[14]);
        w.Write((byte)Versao_text[15]);
        for (int k = 0; k < 0X3F; k++)
            {
            w.Write(programacao_reg[k]);
            }
        w.Close();
        fs.Close();
        // Drops the last four characters and appends .hdr, so a.rco becomes a.hdr; the same
        // delete-then-create step applies, and File.CreateText leaves the file empty.
        save_file_RELE.FileName = save_file_RELE.FileName.Substring(0, save_file_RELE.FileName.Length - 4) + ".hdr";
        if (File.Exists(save_file_RELE.FileName))
            {
            File.Delete(save_file_RELE.FileName);
            }
        StreamWriter sw = File.CreateText(save_file_RELE.FileName);
        sw.Close();
        }
    // Runs whether or not a file was written.
    textBox11.Text = "Aguardando comando";
    textBox11.BackColor = SystemColors.Window;
    piscar = false;
    }
/// <summary>
/// On tabPage_medicoes the file and configuration icons and four picture boxes are hidden; any
/// other tab shows all eight again.
/// </summary>
private void tabControl_PCPU_8_SelectedIndexChanged(Object sender, System.EventArgs e)
    {
    if (tabControl_PCPU_8.SelectedTab == tabPage_medicoes)
        {
        ler_config_icone.Visible = false;
        carregar_config_icone.Visible = false;
        button_ler_arquivo_icone.Visible = false;
        button_gravar_arquivo_icone.Visible = false;
        pictureBox6.Visible = false;
        pictureBox7.Visible = false;
        pictureBox8.Visible = false;
        pictureBox5.Visible = false;
        }
    else
        {
        ler_config_icone.Visible = true;
        carregar_config_icone.Visible = true;
        button_ler_arquivo_icone.Visible = true;
        button_gravar_arquivo_icone.Visible = true;
        pictureBox6.Visible = true;
        pictureBox7.Visible = true;
        pictureBox8.Visible = true;
        pictureBox5.Visible = true;
        }
    }

/// <summary>
/// Interval is reassigned on each tick, so a change to timer_ciclico takes effect from the next
/// tick; timer_ciclico 500 gives 1000 ms. Timer.Interval rejects values below 1, so timer_ciclico
/// must stay positive.
/// </summary>
private void timer_watch_dog_Tick(System.Object sender, System.EventArgs e)
    {
    timer_watch_dog.Interval = timer_ciclico * 2;
    if (checkBox_ciclico.Checked && tabControl_PCPU_8.SelectedTab == tabPage_medicoes)
        {
        // The null check comes first so IsOpen is never read on a null modbus; a reading is
        // restarted only when the port is missing or closed, or timerMain has stopped.
        if (modbus == null || !modbus.IsOpen || !timerMain.Enabled) ler_medidas_click();
        }
    }


/// <summary>
/// Static tables, so one copy is shared by every MainForm instance; each table ends with the pair
/// 65535, 65535.
/// </summary>
private static int[] SEGUNDOS_POR_ANO = new int[] {
        17280, 14445, 51328, 14927, 64512, 15408, 12160, 15890, 25344, 16371, 59392, 16853,
        7040, 17335, 20224, 17816, 33408, 18297, 1920, 18780, 15104, 19261, 28288, 19742,
        41472, 20223, 9984, 20706, 23168, 21187, 36352, 21668, 49536, 22149, 18048, 22632,
        31232, 23113, 44416, 23594, 57600, 24075, 26112, 24558, 39296, 25039, 52480, 25520,
        128, 26002, 34176, 26484, 47360, 26965, 60544, 27446, 8192, 27928, 42240, 28410,
        55424, 28891, 3200, 29373, 16256, 29854, 50304, 30336, 63488, 30817, 11136, 31299,
        24320, 31780, 58368, 32262, 6016, 32744, 19200, 33225, 32384, 33706, 896, 34189,
        14080, 34670, 27264, 35151, 40448, 35632, 8960, 36115, 22144, 36596, 35328, 37077,
        48512, 37558, 17024, 38041, 30208, 38522, 43392, 39003, 56576, 39484, 25088, 39967,
        38272, 40448, 51456, 40929, 64640, 41410, 33152, 41893, 46336, 42374, 59520, 42855,
        7168, 43337, 41216, 43819, 54400, 44300, 2048, 44782, 15232, 45263, 49280, 45745,
        62464, 46226, 10112, 46708, 23296, 47189, 57344, 47671, 65535, 65535
};

 /// <summary>
 /// SEG_NO_ANO and SEG_NO_ANO_BIS both hold 26 entries and share their first four values, differing
 /// from the fifth entry on.
 /// </summary>
 private static int[] SEG_NO_ANO = new int[] {0, 0, 56960, 40, 51328, 77,
        42752, 118, 13312, 158, 4736, 199,
        40832, 238, 32256, 279, 23680, 320,
        59776, 359, 51200, 400, 21760, 440,
        65535, 65535
};
 private static int[] SEG_NO_ANO_BIS = new int[] {0, 0, 56960, 40, 6656, 79,
        63616, 119, 34176, 159, 25600, 200,
        61696, 239, 53120, 280, 44544, 321,
        15104, 361, 6528, 402, 42624, 441,
        65535, 65535
};

 private static int[] SEG_NO_DIA = new int[] {0, 0, 20864, 1, 41728, 2,
        62592, 3, 17920, 5, 38784, 6,
        59648, 7, 14976, 9, 35840, 10,
        56704, 11, 12032, 13, 32896, 14,
        53760, 15, 9088, 17, 29952, 18,
        50816, 19, 6144, 21, 27008, 22,
        47872, 23, 3200, 25, 24064, 26,
        44928, 27, 256, 29, 21120, 30,
        41984, 31, 62848, 32, 18176, 34,
        39040, 35, 59904, 36, 15232, 38,
        36096, 39, 65535, 65535
};

 private static int[] SEG_NA_HORA = new int[] {0, 0, 3600, 0, 7200, 0,
        10800, 0, 14400, 0, 18000, 0,
        21600, 0, 25200, 0, 28800, 0,
        32400, 0, 36000, 0, 39600, 0,
        43200, 0, 46800, 0, 50400, 0,
        54000, 0, 57600, 0, 61200, 0,
        64800, 0,
        2864, 1,
        6464, 1,
        10064, 1,
        13664, 1,
        17264, 1,
        65535, 65535
};

}
}
