/*
 * Static helpers for checking and converting loosely typed values, mostly database or cell values
 * that may be null, DBNull or empty, plus string utilities for CSV quoting, whitespace-insensitive
 * comparison, hex encoding, GZip compression wrapped in Base64, and splitting date text. The
 * ObjectTo converters all begin with ObjectIsNullOrEmpty, so null, DBNull and anything whose
 * ToString is empty share one path. Overloads that take a default parse the ToString text with
 * TryParse and fall back to that default. Nullable overloads use Convert and return null only for
 * the empty case, so other bad input throws. StringExtend forwards a few of these helpers as
 * extension methods, and no state is shared.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Text.RegularExpressions;
using System.IO;
using System.IO.Compression;

namespace BriraZo.Helper
{
    /// <summary>
    /// 字符串处理相关的类
    /// </summary>
    public class StringHelper
    {

        #region 判断是否中文

        /// <summary>
        /// 判断是否中文
        /// </summary>
        public static bool IsChinese(char c)
        {

            // Only UTF-16 code units from 0x4E00 through 0x9FA5 inclusive return true; a single
            // char cannot hold a surrogate pair, so characters outside the Basic Multilingual
            // Plane never match.
            return c >= 0x4E00 && c <= 0x9FA5;
        }

        #endregion

        #region 判断是否为数字

        /// <summary>
        /// 判断是否为数字
        /// </summary>
        public static bool IsNumber(char c)
        {
            // The pattern looks for any character that is not an ASCII digit and the result is
            // negated, so '7' gives true, while 'a' or a full-width digit gives false.
            Regex reg = new Regex(@"[^0-9]");
            return !reg.IsMatch(c.ToString());
        }

        /// <summary>
        /// 判断是否为数字
        /// </summary>
        public static bool IsNumber(string s)
        {
            // True means no non-digit was found, so "123" gives true and "12a" gives false; an
            // empty string also gives true because there is nothing to match, and a null s makes
            // IsMatch throw ArgumentNullException.
            Regex reg = new Regex(@"[^0-9]");
            return !reg.IsMatch(s);
        }
        #endregion

        #region 判断输入的字符串只包含数字和英文字母 

        /// <summary>
        /// 判断输入的字符串只包含数字和英文字母
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static Boolean IsNumAndEnCh(string input)
        {
            // The ^ and $ anchors with + require at least one character, so an empty string gives
            // false, unlike IsNumber; $ also matches before a final newline, so "ab1\n" returns
            // true.
            string pattern = @"^[A-Za-z0-9]+$";
            Regex reg = new Regex(pattern);
            return reg.IsMatch(input);
        }

        #endregion

        #region 判断对象是否为空

        /// <summary>
        /// 判断对象是否为null或DBNull
        /// </summary>
        /// <param name="objData">需要判断的对象</param>
        /// <returns></returns>
        public static bool ObjectIsNull(object objData)
        {
            bool result = false;
            // DBNull.Value is a single shared instance, so comparing references on object is
            // enough to recognise it.
            if (objData == null || objData == DBNull.Value)
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// 判断对象是否为null、DBNull或空字符串
        /// </summary>
        /// <param name="objData">需要判断的对象</param>
        /// <returns></returns>
        public static bool ObjectIsNullOrEmpty(object objData)
        {
            bool result = false;
            // Null is tested before ToString is called, so the call never runs on null; the last
            // test also catches any object whose ToString returns an empty string.
            if (objData == null || objData == DBNull.Value || objData.ToString() == string.Empty)
            {
                result = true;
            }
            return result;
        }

        #endregion

        #region 数据库Object类型转换为integer类型，并包含指定数据DBNull的处理

        #region Object转换为integer 增加一个代替转换目标的默认值

        /// <summary>
        ///  Object转换为integer 增加一个代替转换目标的默认值
        /// </summary>
        /// <param name="objData">需要转换的对象</param>
        /// <param name="defaultValue">返回转换结果的默认值（实际尝试转换的值为DBNull时，用该值替代转换结果）</param>
        /// <returns></returns>
        public static int ObjectToInt(object objData, int defaultValue)
        {

            if (ObjectIsNullOrEmpty(objData))
            {
                return defaultValue;
            }
            int result = 0;
            // The text form is parsed, so a boxed 12 and "12" both give 12, " 3 " gives 3 because
            // surrounding whitespace is allowed, while "12.5" or "3000000000" fails and returns
            // defaultValue.
            bool pare = int.TryParse(objData.ToString(), out result);
            if (!pare)
            {
                result = defaultValue;
            }
            return result;
        }

        #endregion

        #region Object转换为integer 可空类型

        /// <summary>
        /// Object转换为integer
        /// </summary>
        /// <param name="objData">需要转换的对象</param>
        /// <returns>如果传入的值为null/DBNull，返回null,否则返回转换结果</returns>
        public static int? ObjectToInt(object objData)
        {
            if (ObjectIsNullOrEmpty(objData))
            {
                return null;
            }
            else
            {
                // Convert.ToInt32 rounds non-integral numbers to the nearest even value, so 2.5
                // gives 2 and 3.5 gives 4; text that is not a number throws FormatException, and
                // values out of range throw OverflowException.
                return Convert.ToInt32(objData);
            }

        }

        #endregion

        #endregion

        #region 数据库Object类型转换为long类型，并包含指定数据DBNull的处理

        #region Object转换为long 增加一个代替转换目标的默认值

        /// <summary>
        ///  Object转换为long 增加一个代替转换目标的默认值
        /// </summary>
        /// <param name="objData">需要转换的对象</param>
        /// <param name="defaultValue">返回转换结果的默认值（实际尝试转换的值为DBNull时，用该值替代转换结果）</param>
        /// <returns></returns>
        public static long ObjectToLong(object objData, long defaultValue)
        {

            if (ObjectIsNullOrEmpty(objData))
            {
                return defaultValue;
            }
            long result = 0;
            // Same path as the int overload, but the wider range means "3000000000" parses instead
            // of falling back to defaultValue.
            bool pare = long.TryParse(objData.ToString(), out result);
            if (!pare)
            {
                return defaultValue;
            }
            return result;
        }

        #endregion

        #region Object转换为long 可空类型

        /// <summary>
        /// Object转换为long
        /// </summary>
        /// <param name="objData">需要转换的对象</param>
        /// <returns>如果传入的值为null/DBNull，返回null,否则返回转换结果</returns>
        public static long? ObjectToLong(object objData)
        {
            if (ObjectIsNullOrEmpty(objData))
            {
                return null;
            }
            else
            {
                // Bad text or out-of-range values throw instead of returning null; only the empty
                // case is mapped to null.
                return Convert.ToInt64(objData);
            }

        }

        #endregion

        #endregion


        #region 数据库Object类型转换为decimal类型，包含对数据库DbNull的处理

        #region Object转换为decimal 增加一个代替转换目标的默认值

        /// <summary>
        /// Object转换为decimal 增加一个代替转换目标的默认值
        /// </summary>
        /// <param name="objData">需要转换的对象</param>
        /// <param name="defaultValue">返回转换结果的默认值（实际尝试转换的值为DBNull时，用该值替代转换结果）</param>
        /// <returns></returns>
        public static decimal ObjectToDecimal(object objData, decimal defaultValue)
        {
            if (ObjectIsNullOrEmpty(objData))
            {
                return defaultValue;
            }
            decimal result = 0;
            // decimal.TryParse uses the current culture and a number style without exponents, so
            // "1E3" fails and returns defaultValue, and the decimal separator follows the culture.
            bool pare = decimal.TryParse(objData.ToString(), out result);
            if (!pare)
            {
                return defaultValue;
            }
            return result;


        }

        #endregion

        #region Object转换为decimal (可空类型)

        /// <summary>
        /// Object转换为decimal
        /// </summary>
        /// <param name="objData"></param>
        /// <returns></returns>
        public static decimal? ObjectToDecimal(object objData)
        {
            if (ObjectIsNullOrEmpty(objData))
            {
                return null;
            }
            else
            {
                // Strings that cannot be parsed throw FormatException rather than returning null.
                return Convert.ToDecimal(objData);
            }
        }
        #endregion

        /// <summary>
        /// Object转换为decimal，为空时返回0
        /// </summary>
        /// <param name="objData"></param>
        /// <returns></returns>
        public static decimal ObjectToDecimalNotNull(object objData)
        {
            // Zero is returned only for null, DBNull or empty input; bad text still throws, unlike
            // the overload that takes a default.
            if (ObjectIsNullOrEmpty(objData))
            {
                return 0;
            }
            else
            {
                return Convert.ToDecimal(objData);
            }
        }


        #endregion


        #region 数据库Object类型转换为double类型，包含对数据库DbNull的处理

        #region Object转换为double 增加一个代替转换目标的默认值

        /// <summary>
        /// Object转换为double 增加一个代替转换目标的默认值
        /// </summary>
        /// <param name="objData">需要转换的对象</param>
        /// <param name="defaultValue">返回转换结果的默认值（实际尝试转换的值为DBNull时，用该值替代转换结果）</param>
        /// <returns></returns>
        public static double ObjectToDouble(object objData, double defaultValue)
        {
            if (ObjectIsNullOrEmpty(objData))
            {
                return defaultValue;
            }
            double result = 0;
            // double.TryParse accepts exponents and thousands separators in the current culture,
            // so "1E3" gives 1000, where the decimal overload falls back to defaultValue.
            bool pare = double.TryParse(objData.ToString(), out result);
            if (!pare)
            {
                return defaultValue;
            }
            return result;


        }

        #endregion

        #region Object转换为double (可空类型)

        /// <summary>
        /// Object转换为double
        /// </summary>
        /// <param name="objData"></param>
        /// <returns></returns>
        public static double? ObjectToDouble(object objData)
        {
            if (ObjectIsNullOrEmpty(objData))
            {
                return null;
            }
            else
            {
                // Bad text throws FormatException; null is returned only for the empty case.
                return Convert.ToDouble(objData);
            }
        }
        #endregion

        #endregion


        #region 数据库Object类型转换为bool类型，包含对数据库DbNull的处理

        #region Object转换为bool 增加一个代替转换目标的默认值

        /// <summary>
        /// Object转换为bool 增加一个代替转换目标的默认值
        /// </summary>
        /// <param name="objData">需要转换的对象</param>
        /// <param name="defaultValue">返回转换结果的默认值（实际尝试转换的值为DBNull时，用该值替代转换结果）</param>
        /// <returns></returns>
        public static bool ObjectToBool(object objData, bool defaultValue)
        {
            if (ObjectIsNullOrEmpty(objData))
            {
                return defaultValue;
            }

            bool result = false;
            // bool.TryParse accepts "true" or "false" in any letter case, with surrounding
            // whitespace, and sets result to false when it fails.
            bool pare = bool.TryParse(objData.ToString(), out result);
            if (pare)
            {
                return result;
            }
            else
            {
                string str = objData.ToString();
                //字符串转bool
                if (str == "1" || str == "yes")
                {
                    result = true;
                }
                else if (str == "0" || str == "no")
                {
                    result = false;
                }

            }



            return result;


        }

        #endregion

        #endregion


        #region 数据库Object类型转换为DateTime类型，包含对数据库DbNull的处理

        /// <summary>
        /// Object转换为日期时间 增加一个代替转换目标的默认值
        /// </summary>
        /// <param name="objData">需要转换的对象</param>
        /// <param name="defaultValue">返回转换结果的默认值（实际尝试转换的值为DBNull时，用该值替代转换结果）</param>
        /// <returns></returns>
        public static DateTime? ObjectToDateTime(object objData, DateTime? defaultValue = null)
        {
            if (ObjectIsNullOrEmpty(objData))
            {
                return defaultValue;
            }
            // A boxed DateTime is returned directly, without formatting it to text and parsing it
            // back.
            if (objData is DateTime)
            {
                return (DateTime)objData;
            }
            DateTime result = DateTime.MinValue;
            // Text is parsed with the current culture; text that fails returns defaultValue, which
            // is null unless the caller passes one.
            bool pare = DateTime.TryParse(objData.ToString(), out result);
            if (!pare)
            {
                return defaultValue;
            }
            return result;


        }

        #endregion



        #region 数据库Object类型转换为string类型，包含对数据库DbNull的处理

        #region Object转换为string 增加一个代替转换目标的默认值

        /// <summary>
        /// Object转换为string 增加一个代替转换目标的默认值
        /// </summary>
        /// <param name="objData">需要转换的对象</param>
        /// <param name="defaultValue">返回转换结果的默认值（实际尝试转换的值为DBNull时，用该值替代转换结果）</param>
        /// <returns></returns>
        public static string ObjectToString(object objData, string defaultValue)
        {
            string result = string.Empty;
            if (ObjectIsNullOrEmpty(objData))
            {
                // defaultValue is used only for empty input; any other object gives its own text,
                // so a boxed 0 gives "0".
                return defaultValue;
            }
            result = objData.ToString();
            return result;


        }

        #endregion

        #endregion

        #region 字符串 转换CSV 增加双引号等等

        /// <summary>
        /// 字符串转换
        /// 添加双引号等等
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string ComboValueToCsv(string str)
        {
            string multipoint = str;
            // Only text containing a comma is quoted, and its quotes are doubled, so a,"b" becomes
            // "a,""b"""; text without a comma is returned as is, even if it holds quotes or line
            // breaks.
            if (str.Contains(","))
            {
                if (str.Contains("\""))
                {
                    multipoint = str.Replace("\"", "\"\"");
                }
                multipoint = "\"" + multipoint + "\"";
            }

            return multipoint;
        }

        #endregion

        #region 字符串对比

        public static bool CompareString(string str1, string str2, bool useIndexOf = false)
        {

            // Two null or empty strings count as equal, and exactly one empty string counts as
            // unequal, in both modes.
            if (string.IsNullOrEmpty(str1) && string.IsNullOrEmpty(str2))
                return true;
            else if (string.IsNullOrEmpty(str1) || string.IsNullOrEmpty(str2))
                return false;

            str1 = str1.ToLower();
            str2 = str2.ToLower();

            // The separators are an ASCII space, a full-width space and a no-break space; tabs and
            // line breaks are not removed.
            List<string> split = new List<string> { " ", "　", "\u00A0" };
            List<string> Parts1 = str1.Split(split.ToArray(), StringSplitOptions.RemoveEmptyEntries).ToList();
            List<string> Parts2 = str2.Split(split.ToArray(), StringSplitOptions.RemoveEmptyEntries).ToList();
            // Joining the pieces with no separator removes all those spaces, so "Ab C" and "a bc"
            // both become "abc" and compare equal.
            string new1 = string.Join("", Parts1.ToArray()).ToLower();
            string new2 = string.Join("", Parts2.ToArray()).ToLower();
            bool blFound = new1 == new2;
            if (useIndexOf)
            {
                // In substring mode the equality result is replaced by whether the second string
                // occurs in the first, so "hello world" with "lowo" gives true.
                blFound = new1.IndexOf(new2) >= 0;
            }
            return blFound;
        }
        #endregion

        #region 字符串和16进制字节数组的转换

        /// <summary>
        /// 字符串转16进制字节数组
        /// </summary>
        /// <param name="s"></param>
        /// <param name="encode"></param>
        /// <returns></returns>
        public static string StringToHex(string s, Encoding encode)
        {
            byte[] b = encode.GetBytes(s);//按照指定编码将string编程字节数组
            string result = string.Empty;
            // Each byte becomes two uppercase hex digits, so "A" in UTF-8 (byte 0x41) gives "41".
            for (int i = 0; i < b.Length; i++)//逐字节变为两位大写16进制字符
            {
                result += b[i].ToString("X2");
            }

            return result;
        }

        /// <summary>
        /// 16进制字节数组转字符串
        /// </summary>
        /// <param name="HexStr"></param>
        /// <param name="encode"></param>
        /// <returns></returns>
        public static string HexToString(string HexStr, Encoding encode)
        {
            // The input must have an even number of hex digits: "4142" gives bytes 0x41 and 0x42;
            // with an odd count, the last Substring call throws ArgumentOutOfRangeException.
            byte[] bytes = new byte[HexStr.Length / 2];
            for (int i = 0; i < HexStr.Length; i += 2)
            {
                bytes[i / 2] = Convert.ToByte(HexStr.Substring(i, 2), 16);
            }
            return encode.GetString(bytes);
        }

        #endregion

        #region 字节流的压缩 

        /// <summary>
        /// 字节流的压缩 
        /// </summary>
        /// <param name="data">需要压缩的byte数据</param>
        /// <returns></returns>
        public static byte[] Compress(byte[] data)
        {
            try
            {
                MemoryStream ms = new MemoryStream();
                // leaveOpen is true so that closing the GZipStream writes the final compressed
                // block without closing ms; reading ms before that Close would give incomplete
                // output.
                GZipStream gzip = new GZipStream(ms, CompressionMode.Compress, true);
                gzip.Write(data, 0, data.Length);
                gzip.Close();
                // The whole buffer is copied from position 0 after the compressor has finished
                // writing.
                byte[] compressed = new byte[ms.Length];
                ms.Position = 0;
                ms.Read(compressed, 0, compressed.Length);
                ms.Close();
                return compressed;
            }
            catch (Exception ex)
            {
                // Callers see a plain Exception carrying only the original message, without its
                // type or stack trace.
                throw new Exception(ex.Message);
            }
        }

        #endregion

        #region  解压缩字符串

        /// <summary>
        /// 解压缩字符串
        /// </summary>
        /// <param name="data">解压缩的bytes数据</param>
        /// <returns></returns>
        public static byte[] Decompress(byte[] data)
        {
            try
            {
                MemoryStream ms = new MemoryStream(data);
                GZipStream gzip = new GZipStream(ms, CompressionMode.Decompress, true);
                MemoryStream msreader = new MemoryStream();
                // Data is decompressed in 4096-byte chunks until Read returns 0; input that is not
                // GZip data throws and is rewrapped below.
                byte[] buffer = new byte[0x1000];
                while (true)
                {
                    int reader = gzip.Read(buffer, 0, buffer.Length);
                    if (reader <= 0)
                    {
                        break;
                    }
                    msreader.Write(buffer, 0, reader);
                }
                gzip.Close();
                ms.Close();
                msreader.Position = 0;
                // ToArray copies the whole stream whatever its Position is.
                buffer = msreader.ToArray();
                msreader.Close();
                return buffer;
            }
            catch (Exception ex)
            {

                throw new Exception(ex.Message);
            }
        }

        public static string CompressString(string str)
        {
            string zipStr = "";
            // Text goes to UTF-8 bytes, then GZip, then Base64; DecompressString applies these
            // steps in reverse order, so the two methods round-trip.
            byte[] buffer = System.Text.Encoding.GetEncoding("UTF-8").GetBytes(str);
            byte[] zipBuffer = Compress(buffer);
            zipStr = Convert.ToBase64String(zipBuffer);
            return zipStr;
        }

        public static string DecompressString(string str)
        {
            string unzipStr = "";
            // Text that is not valid Base64 throws FormatException here, outside the rewrapping
            // done in Decompress.
            byte[] zipBuffer = Convert.FromBase64String(str);
            byte[] buffer = Decompress(zipBuffer);
            unzipStr = System.Text.Encoding.GetEncoding("UTF-8").GetString(buffer);
            return unzipStr;
        }

        #endregion

        /// <summary>
        /// 将字符串转换回日期
        /// </summary>
        /// <param name="createTime"></param>
        /// <returns></returns>
        public static DateTime StringToDateTime(string createTime)
        {
            DateTime dt;
            // Parts are taken in the order year, month, day, hour, minute, second; any count other
            // than six reads a seventh part as milliseconds, so fewer than six parts throws
            // IndexOutOfRangeException, and empty parts from doubled separators make int.Parse
            // throw.
            string[] ct = createTime.Split('/', ' ', ':');//ct.Length=6

            if (ct.Length == 6)
            {
                dt = new DateTime(int.Parse(ct[0]), int.Parse(ct[1]), int.Parse(ct[2]), int.Parse(ct[3]), int.Parse(ct[4]), int.Parse(ct[5]), 0);
            }
            else
            {
                dt = new DateTime(int.Parse(ct[0]), int.Parse(ct[1]), int.Parse(ct[2]), int.Parse(ct[3]), int.Parse(ct[4]), int.Parse(ct[5]), int.Parse(ct[6]));
            }

            return dt;
        }

        /// <summary>
        /// 将16进制字符串转换为bytelist,如果中间有空格一并去掉
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static byte[] HexStringToByteArray(string s)
        {
            // Only ASCII spaces are removed first, so "41 42" becomes "4142" and gives bytes 0x41
            // and 0x42; as in HexToString, an odd digit count throws.
            s = s.Replace(" ", "");
            byte[] buffer = new byte[s.Length / 2];
            for (int i = 0; i < s.Length; i += 2)
                buffer[i / 2] = Convert.ToByte(s.Substring(i, 2), 16);
            return buffer;
        }

    }


    #region 字符串扩展

    /// <summary>
    /// Because these are extension methods, they can be called on a null reference: a null string's
    /// IsNullOrEmpty() or a null object's ObjectIsNullOrEmpty() returns true instead of throwing.
    /// </summary>
    public static class StringExtend
    {

        /// <summary>
        /// 判断字符串是否是NullOrEmpty
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static bool IsNullOrEmpty(this string str)
        {
            return string.IsNullOrEmpty(str);
        }

        /// <summary>
        /// 将字符串转换回日期
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static DateTime StringToDateTime(this string str)
        {
            // Same splitting rules and exceptions as StringHelper.StringToDateTime.
            return StringHelper.StringToDateTime(str);
        }

        /// <summary>
        /// 判断对象是否为null、DBNull或空字符串
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static bool ObjectIsNullOrEmpty(this object obj)
        {
            return StringHelper.ObjectIsNullOrEmpty(obj);
        }

    }

    #endregion

}
