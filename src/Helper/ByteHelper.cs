/*
 * Byte utilities, with no shared state and no required call order. A Boyer-Moore-Horspool search
 * lazily yields each offset where a pattern occurs in a buffer. A converter spells bytes out as
 * 8-bit binary text. A third routine joins a fixed 60-byte slice from each array in a list into
 * one stream.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace BriraZo.Helper
{
    /// <summary>
    /// 字节帮助类
    /// </summary>
    public class ByteHelper
    {
        /// <summary>
        /// 查询所有相关联的byte[]数组中值的索引
        /// </summary>
        /// <param name="source">源数组</param>
        /// <param name="start">起始下标</param>
        /// <param name="pattern">子数组</param>
        /// <returns></returns>
        public static IEnumerable<long> GetIndexByByteArray(byte[] source, int start, byte[] pattern)
        {
            // Because the method is an iterator, these null checks run when enumeration starts,
            // not when the method is called.
            if (source == null)
            {
                throw new ArgumentNullException(nameof(source));
            }

            if (pattern == null)
            {
                throw new ArgumentNullException(nameof(pattern));
            }

            long valueLength = source.Length;
            long patternLength = pattern.Length;

            // Empty inputs, or a pattern longer than the source, end the sequence with no results
            // and no exception.
            if (valueLength == 0 || patternLength == 0 || patternLength > valueLength)
            {
                yield break;
            }

            // The shift table moves the window a full pattern length for any byte absent from the
            // pattern's first n-1 positions, and otherwise by that byte's distance from the last
            // position, with the rightmost occurrence winning. For example, with pattern 41 42 43,
            // byte 0x41 shifts 2, 0x42 shifts 1 and every other byte shifts 3.
            var badCharacters = new long[256];

            for (var i = 0; i < 256; ++i)
            {
                badCharacters[i] = patternLength;
            }

            long lastPatternByte = patternLength - 1;

            for (long i = 0; i < lastPatternByte; ++i)
            {
                badCharacters[pattern[i]] = lastPatternByte - i;
            }

            long index = start;
            while (index <= valueLength - patternLength)
            {
                // Bytes are compared right to left, and reaching i == 0 with all bytes equal is a
                // full match; the break exits before i could go below zero.
                for (long i = lastPatternByte; source[index + i] == pattern[i]; --i)
                {
                    if (i == 0)
                    {
                        yield return index;
                        break;
                    }
                }

                // The shift is read from the source byte under the pattern's last position, also
                // after a match, so overlapping matches such as "AA" in "AAA" are still found.
                index += badCharacters[source[index + lastPatternByte]];
            }
        }

        //byte[]字段转换为2进制字符串  
        public static string GetBinaryByByte(byte[] ByteData)
        {
            int length = ByteData.Length;
            string resultData = string.Empty;
            try
            {
                for (int i = 0; i < length; i++)
                {
                    // Each byte becomes two hex digits and then 8 binary digits, for example 0x0A
                    // -> "0A" -> 10 -> "00001010", so the output has 8 characters per input byte.
                    string s = ByteData[i].ToString("X2");
                    //移除空格  
                    s = s.Replace(" ", "");
                    if (s.Length % 2 != 0)
                    {
                        s = s.PadRight(s.Length + 1);
                    }
                    StringBuilder res = new StringBuilder();
                    //16进制转2进制  
                    int stringLength = s.Length / 2;
                    for (int j = 0; j < stringLength; j++)
                    {
                        string hexs = s.Substring(j * 2, 2).Trim();
                        int n = Convert.ToInt32(hexs, 16);
                        string bit = Convert.ToString(n, 2).PadLeft(8, '0');
                        res = res.Append(bit);
                    }
                    resultData += res.ToString();
                }
            }
            catch
            {

            }
            // Any exception inside the loop is swallowed, and the text built so far is returned; a
            // null array throws earlier, at the Length read outside the try.
            return resultData;
        }

        /// <summary>
        /// 获取原始码流
        /// </summary>
        /// <param name="listByte"></param>
        /// <returns></returns>
        public static List<byte> GetByteByOrigin(List<byte[]> listByte)
        {
            List<byte> listOrigin = new List<byte>();
            foreach (byte[] bt in listByte)
            {
                // Bytes 5 to 64 of each array are taken, so every array needs at least 65 bytes or
                // BlockCopy throws; the result holds 60 bytes per array.
                byte[] destArr = new byte[60];
                Buffer.BlockCopy(bt, 5, destArr, 0, 60);
                listOrigin.AddRange(destArr);
            }
            return listOrigin;
        }

    }
}
