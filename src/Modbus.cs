using System;
using System.IO.Ports;

namespace Microsoft.Samples.SerialTest
{
    // Enlace Modbus RTU com o PCPU-8 pela porta serial (9600 8N1).
    public class Modbus
    {
        public byte[] receiveBuffer = new byte[256];   // resposta do dispositivo; [1] guarda a função pendente
        public int address;                            // coil ou registro do comando pendente
        private SerialPort porta;

        public Modbus(string nome_da_porta)
        {
            porta = new SerialPort(nome_da_porta, 9600, Parity.None, 8, StopBits.One);
            porta.ReadTimeout = 500;
        }

        public bool IsOpen
        {
            get { return porta.IsOpen; }
        }

        // Abre a porta se estiver fechada; devolve false quando ela não abre.
        public bool Open()
        {
            try
            {
                if (!porta.IsOpen) porta.Open();
            }
            catch (Exception) { }
            return porta.IsOpen;
        }

        // data[0..length-1] é o quadro sem CRC. Envia o quadro com o CRC e lê a resposta em receiveBuffer,
        // que só muda quando a resposta chega inteira e com CRC correto.
        public bool SendReturnData(byte function, int length, byte[] data)
        {
            byte[] quadro = new byte[length + 2];
            Array.Copy(data, quadro, length);
            int crc = CRC16(quadro, length);
            quadro[length] = (byte)(crc % 256);
            quadro[length + 1] = (byte)(crc / 256);
            int tamanho = 8;
            if (function == 0x03) tamanho = 5 + 2 * data[5];
            byte[] resposta = new byte[tamanho];
            try
            {
                porta.DiscardInBuffer();
                porta.Write(quadro, 0, quadro.Length);
                for (int lidos = 0; lidos < tamanho; )
                    lidos += porta.Read(resposta, lidos, tamanho - lidos);
            }
            catch (Exception)
            {
                return false;
            }
            // O CRC calculado sobre a resposta inteira, com o seu próprio CRC, dá zero quando ela está correta.
            if (CRC16(resposta, tamanho) != 0) return false;
            Array.Copy(resposta, receiveBuffer, tamanho);
            return true;
        }

        private static int CRC16(byte[] dados, int length)
        {
            int crc = 0xFFFF;
            for (int i = 0; i < length; i++)
            {
                crc ^= dados[i];
                for (int bit = 0; bit < 8; bit++)
                {
                    if ((crc & 1) == 1) crc = (crc >> 1) ^ 0xA001;
                    else crc >>= 1;
                }
            }
            return crc;
        }
    }
}
