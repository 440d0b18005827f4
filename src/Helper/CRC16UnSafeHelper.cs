/*
 * Two byte routines. CRC16 computes a two-byte checksum that starts at 0xFFFF and applies the
 * reflected polynomial 0xA001 once per bit. change_btoc turns Base64 characters into bytes by
 * finding each one's index in base64_tab and packing its six bits, most significant first, into
 * out1.
 */
using System;
using System.Text;

namespace BriraZo.Helper
{
   unsafe public  class CRC16UnSafeHelper
    {
        public static byte[] CRC16(byte[] data)
        {
            int len = data.Length;
            if (len > 0)
            {
                ushort crc = 0xFFFF;

                for (int i = 0; i < len; i++)
                {
                    crc = (ushort)(crc ^ (data[i]));
                    for (int j = 0; j < 8; j++)
                    {
                        crc = (crc & 1) != 0 ? (ushort)((crc >> 1) ^ 0xA001) : (ushort)(crc >> 1);
                    }
                }
                // The result is high byte first; for example, a CRC of 0x1234 gives {0x12, 0x34}.
                byte hi = (byte)((crc & 0xFF00) >> 8); //高位置
                byte lo = (byte)(crc & 0x00FF); //低位置

                return new byte[] { hi, lo };
            }
            // Empty input yields {0, 0}, not the starting 0xFFFF.
            return new byte[] { 0, 0 };
        }

        public static byte[] base64_tab =Encoding.Default.GetBytes(
                "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789+/");


        public static void change_btoc( byte[] base64s,  ref byte[] out1,  int len)
        {
            int i, j, x, report = 0;
            int bits = 32;
            int bitm = 128;
            int n;
            if (len <= 1)
            {
                // give a default value when fail the parameter
                out1[0] = base64s[0];
                return;
            }
            // n is len*3/4 rounded up and is the number of bytes out1 must hold; for example, len
            // 6 gives 18/4 = 4, remainder 2, so n = 5.
            n = len * 3 / 4;
            if (len * 3 % 4 > 0)
                n++;

            for (i = 0; i < n; i++)
            {
                // Output bytes are cleared first because bits are only ever ORed in below.
                out1[i] = 0;
            }

            for (i = 0; i < len; i++)
            {
                // j ends as the index 0–63; a character missing from the table leaves j at 64,
                // whose low six bits are all zero.
                for (j = 0; j < 64; j++)
                {
                    if (base64s[i] == base64_tab[j])
                    {
                        break;
                    }
                }
                for (x = 0; x < 6; x++)
                {
                    if ((j & bits) > 0)
                    {
                        out1[report] |= Convert.ToByte(bitm);
                    }

                    // bits walks 32 down to 1 across the six bits of j and bitm walks 128 down to
                    // 1 within the output byte; report advances after every eight bits, so four
                    // characters fill three bytes.
                    bits >>= 1;
                    if (bits == 0)
                        bits = 32;
                    bitm >>= 1;
                    if (bitm == 0)
                    {
                        bitm = 128;
                        report++;
                    }
                }
            }
        }
    }
}
