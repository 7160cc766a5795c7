using System;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;

namespace LX_NanoRadio
{
    public static class Util
    {
        /// <summary>
        /// Mono on Unix opens no document through Process.Start(path), so xdg-open is called.
        /// </summary>
        public static void OpenURL(string url)
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                Process.Start("xdg-open", url);
            }
            else
            {
                Process.Start(url);
            }
        }

        /// <summary>
        /// 文本频率: whole MHz as two bytes, then the ten-thousandths as two bytes, high first.
        /// 438.5 gives 01,B6,13,88.
        /// </summary>
        public static string[] GetIntPartsFromFreq(double freq)
        {
            long n = (long)Math.Round(freq * 10000);
            long whole = n / 10000;
            long fraction = n % 10000;
            return ByteArrayToStringArray(new byte[] { (byte)(whole >> 8), (byte)whole, (byte)(fraction >> 8), (byte)fraction });
        }

        public static double GetFreqFromIntParts(int a, int b, int c, int d)
        {
            return (a * 256 + b) + (c * 256 + d) / 10000.0;
        }

        /// <summary>
        /// BK芯片设置: N = f * Ndiv * 2^24 / 21.25 (the chip's reference crystal in MHz) as four
        /// bytes, high first, then Reg2 and TxExpand of the band. 438.5 gives 52,8A,8A,8B,00,00.
        /// </summary>
        public static string[] FreqToBKSetting(double freq)
        {
            var info = FrequencyManager.GetInfoByFreq(freq).Value;
            long n = (long)Math.Round(freq * info.Ndiv * (1 << 24) / 21.25);
            return ByteArrayToStringArray(new byte[] { (byte)(n >> 24), (byte)(n >> 16), (byte)(n >> 8), (byte)n, (byte)info.Reg2, (byte)info.TxExpand });
        }

        // "0A04FF" => { 0x0A, 0x04, 0xFF }
        public static byte[] HexStringToByteArray(string hex)
        {
            return Enumerable.Range(0, hex.Length / 2)
                             .Select(i => Convert.ToByte(hex.Substring(i * 2, 2), 16))
                             .ToArray();
        }

        public static string[] ByteArrayToStringArray(byte[] bytes)
        {
            return bytes.Select(b => b.ToString("X2")).ToArray();
        }

        public static void ShowMessage(string message, MessageBoxIcon icon)
        {
            MessageBox.Show(message, "提示", MessageBoxButtons.OK, icon);
        }
    }
}
