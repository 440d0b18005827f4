/*
 * Turns tab-separated device reports into properties of a caller-supplied ResultModel, and expands
 * "from~to" band strings into lists of band labels. The three parsers split the text into lines,
 * match each trimmed first column against fixed labels, and copy the second column into the model,
 * plus the fourth for some labels. The USB and new-serial parsers also record every label
 * containing "Hz" in input order. The range helpers walk such an ordered list and return the
 * labels between two endpoints, both included. All methods are static and the class keeps no
 * state, so calls share nothing beyond the model passed in.
 */
using BriraZo.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace BriraZo.Helper
{
    /// <summary>
    /// Holds no fields. Each parser writes into the ResultModel it is given and returns that same
    /// instance. A caller that reuses one model therefore keeps values from earlier calls wherever
    /// a later input has no matching line.
    /// </summary>
    public class AnalysisHelper
    {
        /// <summary>
        /// 支持以APP方式进行返回数据格式的解析(USB)
        /// </summary>
        /// <param name="resultStr"></param>
        /// <param name="model"></param>
        /// <returns></returns>
        public static ResultModel GetModelByStringUSB(string resultStr, ResultModel model)
        {
            // Parses a USB report. Every line, blank ones included, is copied into Content, and
            // each line with at least one tab is read as a label followed by values. Labels
            // containing "Hz" feed the band list and band count, and known labels set the matching
            // model property. A null resultStr throws from Replace before the try, so the
            // exception reaches the caller. An empty string gives one blank line, so Content holds
            // just a line break, HZCount is 0 and the band list is empty.
            Int32 HZCount = 0;
            // Collects the split lines, each followed by Environment.NewLine, to become Content.
            // Nothing parsed from a line is written back into it.
            StringBuilder sb = new StringBuilder();
            // Band labels in the order they appear, with duplicates and labels that have empty
            // values included. The range helpers below take such an ordered list and use its order
            // to pick the labels between two endpoints.
            List<string> listCombinationField = new List<string>();
            // NUL padding is removed before splitting. StringSplitOptions.None keeps empty lines,
            // so Content, set at the end, keeps the device's line layout, blank lines included.
            List<string> list = resultStr.Replace("\0", "").Split(new string[] { "\r\n" }, StringSplitOptions.None).ToList();

            // Lines are walked in input order. If a label appears twice, the later line's value
            // overwrites the earlier one in the model, while both lines still add to the band list
            // and, when they have values, to the count.
            for (int i = 0; i < list.Count; i++)
            {
                string temp = list[i];
                // This is appended before the try, so a line that later throws, or is skipped for
                // having no tab, still appears in Content.
                sb.AppendLine(temp);
                // Any line that throws is skipped by the empty catch, and parsing goes on with the
                // next line. Fields assigned before the throw keep their new value. For example,
                // Epa2h_0 is set in the E(Pa^2h) case even if reading array[3] then fails.
                try
                {
                    // Columns are split on single tabs with empty entries kept, so "label\t\t\tx"
                    // gives four columns whose second and third are empty.
                    string[] array = temp.Split('\t');
                    if (array.Length == 1)
                    {
                        // A line without any tab, such as a blank line or a title, has nothing to
                        // assign and is skipped. It is already in Content.
                        continue;
                    }
                    // A "31Hz5" label is renamed to "31.5Hz" so it matches that case below and
                    // enters the band list under that name. Other labels such as "12k5Hz" or
                    // "1k25Hz" are kept as written and matched literally.
                    string field = array[0].Trim() == "31Hz5" ? "31.5Hz" : array[0].Trim();
                    // Column two is the value for every label. For a line like "LAeq,T(dB)\t\t" it
                    // is the empty string, and the property is set to "" rather than left alone.
                    string value = array[1].Trim();

                    //统计文档中共有几个频带
                    if (field.Contains("Hz") && field != "(Hz)")
                    {
                        // The test above is a case-sensitive substring check, so "500Hz", "1kHz"
                        // and "12k5Hz" all count, while the "(Hz)" column header is excluded. Each
                        // matching label is added even when its value is empty, so the list
                        // follows the report layout, not which bands have data.
                        listCombinationField.Add(field);

                        if (!string.IsNullOrEmpty(value))
                        {
                            // Only bands with a value are counted. The lines "63Hz\t45.1",
                            // "125Hz\t" and "250Hz\t50.2" add three labels to the list but raise
                            // HZCount by only 2.
                            HZCount++;
                        }
                    }
                    // Matching is exact and case-sensitive on the trimmed label. A label with no
                    // case here still reaches Content, and the band list too when it contains
                    // "Hz", but sets no property.
                    switch (field)
                    {
                        #region 声Run@的赋值
                        case "Run@":
                            // Single-value labels copy column two only; any further columns on the
                            // line are ignored.
                            model.Run = value;
                            break;
                        case "RUN MODE:":
                            model.RunMdoel = value;
                            break;
                        case "Lpeak(dBZ)":
                            model.LpeakdBZ = value;
                            break;
                        case "Lpeak(dBC)":
                            model.LpeakdBC = value;
                            break;
                        case "Lpeak(dBA)":
                            model.LpeakdBA = value;
                            break;
                        case "LZeq,T(dB)":
                            model.LZeqT = value;
                            break;
                        case "LCeq,T(dB)":
                            model.LCeqT = value;
                            break;
                        case "LAeq,T(dB)":
                            model.LAeqT = value;
                            break;
                        case "LZFmax(dB)":
                            model.LZFmax = value;
                            break;
                        case "LCFmax(dB)":
                            model.LCFmax = value;
                            break;
                        case "LAFmax(dB)":
                            model.LAFmax = value;
                            break;
                        case "LZSmax(dB)":
                            model.LZSmax = value;
                            break;
                        case "LCSmax(dB)":
                            model.LCSmax = value;
                            break;
                        case "LASmax(dB)":
                            model.LASmax = value;
                            break;
                        case "LZImax(dB)":
                            model.LZImax = value;
                            break;
                        case "LCImax(dB)":
                            model.LCImax = value;
                            break;
                        case "LAImax(dB)":
                            model.LAImax = value;
                            break;
                        case "LZFmin(dB)":
                            model.LZFmin = value;
                            break;
                        case "LCFmin(dB)":
                            model.LCFmin = value;
                            break;
                        case "LAFmin(dB)":
                            model.LAFmin = value;
                            break;
                        case "LZSmin(dB)":
                            model.LZSmin = value;
                            break;
                        case "LCSmin(dB)":
                            model.LCSmin = value;
                            break;
                        case "LASmin(dB)":
                            model.LASmin = value;
                            break;
                        case "LZImin(dB)":
                            model.LZImin = value;
                            break;
                        case "LCImin(dB)":
                            model.LCImin = value;
                            break;
                        case "LAImin(dB)":
                            model.LAImin = value;
                            break;
                        case "SEL(dBZ)":
                            model.SELdBZ = value;
                            break;
                        case "SEL(dBC)":
                            model.SELdBC = value;
                            break;
                        case "SEL(dBA)":
                            model.SELdBA = value;
                            break;
                        case "E(Pa^2h)":
                            model.Epa2h_0 = value;
                            // Two-value labels read the fourth column, array[3], and skip the
                            // third. For example, "E(Pa^2h)\t0.12\t\t0.34" gives Epa2h_0 "0.12"
                            // and Epa2h_1 "0.34".
                            model.Epa2h_1 = array[3].Trim();
                            break;
                        case "Lex,8h(dB)":
                            model.Lex8h_0 = value;
                            model.Lex8h_1 = array[3].Trim();
                            break;
                        case "Criterion:":
                            model.Criterion_0 = value;
                            // Criterion, Threshold and Exchange use the same two-value layout.
                            // Both halves are kept as raw strings, and nothing here checks that
                            // they are numbers.
                            model.Criterion_1 = array[3].Trim();
                            break;
                        case "Threshold:":
                            model.Threshold_0 = value;
                            model.Threshold_1 = array[3].Trim();
                            break;
                        case "Exchange:":
                            model.Exchange_0 = value;
                            model.Exchange_1 = array[3].Trim();

                            break;
                        case "LAVG(dB)":
                            model.LAVG_0 = value;
                            model.LAVG_1 = array[3].Trim();
                            break;
                        case "TWA(dB)":
                            model.TWA_0 = value;
                            model.TWA_1 = array[3].Trim();
                            break;
                        case "DOSE(%)":
                            model.DOSE_0 = value;
                            model.DOSE_1 = array[3].Trim();
                            break;
                        case "LEX8h'(dB)":
                            model.LEX8h_0 = value;
                            model.LEX8h_1 = array[3].Trim();
                            break;
                        #endregion
                        #region 振动Run@的赋值
                        case "Kurtosis":
                            // The vibration labels start here. They share one switch with the
                            // sound labels, so a single report can fill properties of both groups.
                            model.Kurtosis = value;
                            break;
                        case "Weight:":
                            model.Weight_0 = value;
                            // Weight through SD use the same two-value layout as the sound labels
                            // above, so each of these lines needs a fourth column for its _1
                            // property.
                            model.Weight_1 = array[3].Trim();
                            break;
                        case "Respond:":
                            model.Respond_0 = value;
                            model.Respond_1 = array[3].Trim();
                            break;
                        case "L05(dB)":
                            model.L05_0 = value;
                            model.L05_1 = array[3].Trim();
                            break;
                        case "L10(dB)":
                            model.L10_0 = value;
                            model.L10_1 = array[3].Trim();
                            break;
                        case "L50(dB)":
                            model.L50_0 = value;
                            model.L50_1 = array[3].Trim();
                            break;
                        case "L90(dB)":
                            model.L90_0 = value;
                            model.L90_1 = array[3].Trim();
                            break;
                        case "L95(dB)":
                            model.L95_0 = value;
                            model.L95_1 = array[3].Trim();
                            break;
                        case "SD(dB)":
                            model.SD_0 = value;
                            model.SD_1 = array[3].Trim();
                            break;
                        // Only the value string is stored; the unit, such as m/s^2 or mm, appears
                        // only in the label.
                        case "a_peak(m/s^2)":
                            model.A_peak = value;
                            break;
                        case "a_rms(m/s^2)":
                            model.A_rms = value;
                            break;
                        case "a_P-P(m/s^2)":
                            model.A_PP = value;
                            break;
                        case "v_peak(m/s)":
                            model.V_peak = value;
                            break;
                        case "v_rms(m/s)":
                            model.V_rms = value;
                            break;
                        case "v_P-P(m/s)":
                            model.V_PP = value;
                            break;
                        case "s_peak(mm)":
                            model.S_peak = value;
                            break;
                        case "s_rms(mm)":
                            model.S_rms = value;
                            break;
                        case "s_P-P(mm)":
                            model.S_PP = value;
                            break;
                        case "d_peak(mm)":
                            model.D_peak = value;
                            break;
                        case "d_rms(mm)":
                            model.D_rms = value;
                            break;
                        case "d_P-P(mm)":
                            model.D_PP = value;
                            break;
                        case "awh,4h(m/s^2)":
                            // The comma in labels such as "awh,4h(m/s^2)" or "VLwh,T(dB)" stays
                            // part of the label, because columns are split only on tabs.
                            model.Awh4h = value;
                            break;
                        case "VLwh,T(dB)":
                            model.VLwhT = value;
                            break;
                        case "VLa,T(dB)":
                            model.VLaT = value;
                            break;
                        case "a_max(m/s^2)":
                            model.A_max = value;
                            break;
                        case "v_max(m/s)":
                            model.V_max = value;
                            break;
                        case "d_max(mm)":
                            model.D_max = value;
                            break;
                        case "VLwh_max(dB)":
                            model.VLwh_max = value;
                            break;
                        case "VLa_max(dB)":
                            model.VLa_max = value;
                            break;
                        case "a_min(m/s^2)":
                            model.A_min = value;
                            break;
                        case "v_min(m/s)":
                            model.V_min = value;
                            break;
                        case "d_min(mm)":
                            model.D_min = value;
                            break;
                        case "VLwh_min(dB)":
                            model.VLwh_min = value;
                            break;
                        case "VLa_min(dB)":
                            model.VLa_min = value;
                            break;
                        #endregion

                        #region 声八分,1/3倍频带
                        case "16kHz":
                            // Band levels from 16 kHz down to 4 Hz are stored as one property per
                            // label. The band list and HZCount were already updated above, whether
                            // or not the label has a case here.
                            model.Khz16 = value;
                            break;
                        case "12k5Hz":
                            model.Khz12_5 = value;
                            break;
                        case "10kHz":
                            model.Khz10 = value;
                            break;
                        case "8kHz":
                            model.Khz8 = value;
                            break;
                        case "6.3kHz":
                            model.Khz6_3 = value;
                            break;
                        case "5kHz":
                            model.Khz5 = value;
                            break;
                        case "4kHz":
                            model.Khz4 = value;
                            break;
                        case "3k15Hz":
                            model.Khz3_15 = value;
                            break;
                        case "2.5kHz":
                            model.Khz2_5 = value;
                            break;
                        case "2kHz":
                            model.Khz2 = value;
                            break;
                        case "1.6kHz":
                            model.Khz1_6 = value;
                            break;
                        case "1k25Hz":
                            model.Khz1_25 = value;
                            break;
                        case "1kHz":
                            model.Khz1 = value;
                            break;
                        case "800Hz":
                            model.Hz800 = value;
                            break;
                        case "630Hz":
                            model.Hz630 = value;
                            break;
                        case "500Hz":
                            model.Hz500 = value;
                            break;
                        case "400Hz":
                            model.Hz400 = value;
                            break;
                        case "315Hz":
                            model.Hz315 = value;
                            break;
                        case "250Hz":
                            model.Hz250 = value;
                            break;
                        case "200Hz":
                            model.Hz200 = value;
                            break;
                        case "160Hz":
                            model.Hz160 = value;
                            break;
                        case "125Hz":
                            model.Hz125 = value;
                            break;
                        case "100Hz":
                            model.Hz100 = value;
                            break;
                        case "80Hz":
                            model.Hz80 = value;
                            break;
                        case "63Hz":
                            model.Hz63 = value;
                            break;
                        case "50Hz":
                            model.Hz50 = value;
                            break;
                        case "40Hz":
                            model.Hz40 = value;
                            break;
                        // This case is reached both by a literal "31.5Hz" label and by "31Hz5",
                        // which was renamed before the switch.
                        case "31.5Hz":
                            model.Hz31_5 = value;
                            break;
                        case "25Hz":
                            model.Hz25 = value;
                            break;
                        case "20Hz":
                            model.Hz20 = value;
                            break;
                        case "16Hz":
                            model.Hz16 = value;
                            break;
                        case "12.5Hz":
                            model.Hz12_5 = value;
                            break;
                        case "10Hz":
                            model.Hz10 = value;
                            break;
                        case "8.0Hz":
                            // The low bands are matched with a decimal point ("8.0Hz", "5.0Hz",
                            // "4.0Hz"). A label written "8Hz" would set nothing here, but it would
                            // still be listed and counted.
                            model.Hz8 = value;
                            break;
                        case "6.3Hz":
                            model.Hz6_3 = value;
                            break;
                        case "5.0Hz":
                            model.Hz5 = value;
                            break;
                        case "4.0Hz":
                            model.Hz4 = value;
                            break;
                            #endregion
                    }

                }
                catch { }
            }
            // These assignments run after the loop whatever the input held, so ShowData is true
            // even when no line matched a label.
            model.ShowData = true;
            // HZCount and the band list replace any earlier values on the model rather than adding
            // to them.
            model.HZCount = HZCount;
            // A trailing "\r\n" in the input leaves an empty last element, so "a\r\n" yields
            // Content "a" followed by two line breaks.
            model.Content = sb.ToString();
            model.listCombinationField = listCombinationField;
            return model;
        }
        /// <summary>
        /// 
        /// 解析组合字段,并返回返回需要汇总的字段(USB)
        /// </summary>
        /// <returns></returns>
        public static List<string> GetFieldByDecomposeStrUSB(string field, List<String> ListFieldHz)
        {
            // Expands a band range like "L63Hz~L250Hz" into the labels of ListFieldHz from one
            // endpoint to the other, both included, in the list's order. Endpoints are normalized
            // by removing every capital L and adding "Hz" when it is absent. They are then ordered
            // by their first position in the list. A null field throws from Split.
            Boolean flag = false;
            List<string> ListKey = new List<string>();

            // Only the first two '~'-separated parts are used, so "A~B~C" ranges from A to B and C
            // is ignored. With no '~' at all, null is returned.
            string[] array = field.Split('~');
            if (array.Count() < 2)
            {
                return null;
            }

            // Replace removes every capital L, not only a leading one, and is case-sensitive. So
            // "L1kHz" becomes "1kHz", while a lowercase "l" would stay.
            string Hz0 = array[0].Replace("L", "").Trim();
            string Hz1 = array[1].Replace("L", "").Trim();

            #region  对组合字段的两段进行大小区别，并从大到小进行赋值
            if (Hz0.IndexOf("Hz") < 0)
            {
                // Bare numbers get the unit appended, so "L500~L2k" normalizes to "500Hz" and
                // "2kHz".
                Hz0 += "Hz";
            }
            if (Hz1.IndexOf("Hz") < 0)
            {
                Hz1 += "Hz";
            }

            // Swaps so that Hz0 is the endpoint that comes first in ListFieldHz, making
            // "L250Hz~L63Hz" and "L63Hz~L250Hz" give the same result. IndexOf returns -1 for a
            // missing label. In every such case the swap either leaves a missing endpoint in Hz0
            // or moves one there. Unless a list item trims to that endpoint, collecting never
            // starts and the result is empty.
            if (ListFieldHz.IndexOf(Hz0) > ListFieldHz.IndexOf(Hz1))
            {
                string swap = Hz0;
                Hz0 = Hz1;
                Hz1 = swap;
            }
            #endregion

            //遍历并得到该范围内的字段
            foreach (var item in ListFieldHz)
            {
                // Collecting starts at the first item equal to Hz0 after trimming. With
                // ListFieldHz ["31.5Hz","63Hz","125Hz","250Hz"], Hz0 "63Hz" and Hz1 "250Hz", the
                // result is ["63Hz","125Hz","250Hz"].
                if (item.Trim() == Hz0.Trim())
                {
                    flag = true;
                }
                if (flag == true)
                {
                    ListKey.Add(item);
                }
                // The end check runs after the add, so Hz1 itself is included. When both endpoints
                // are the same label, the result holds just that one label.
                if (item.Trim() == Hz1.Trim())
                {
                    break;
                }
            }

            // Items are returned as stored in the list, untrimmed, even though matching compared
            // trimmed values.
            return ListKey;
        }

        /// <summary>
        /// 支持以APP方式进行返回数据格式的解析(新的串口通讯协议)
        /// </summary>
        /// <param name="resultStr"></param>
        /// <param name="model"></param>
        /// <returns></returns>
        public static ResultModel GetModelByStringNewSerial(string resultStr, ResultModel model)
        {
            // Parses a report the way the USB parser does, but first removes text framed by stray
            // "\r" and "\n" characters. Each line also has a span cut from "</Data>" or
            // "<Package>" to ten characters past the start of "AWAF", and "</Data>", "</Package>"
            // and NUL are stripped. Blank lines are dropped throughout.
            Int32 HZCount = 0;
            StringBuilder sb = new StringBuilder();
            List<string> listCombinationField = new List<string>();
            // RemoveEmptyEntries drops blank lines, so unlike the USB parser, Content has no empty
            // lines. NUL characters are still present at this point.
            List<string> list = resultStr.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries).ToList();

            #region 预处理
            // Only the first "\r" and the first "\n" of a line are used, and only when the "\n"
            // comes after the "\r". A line with just one of them, or with the "\n" first, is left
            // as it is.
            for (int i = 0; i < list.Count; i++)
            {
                string temp = list[i];
                int findPosition = temp.IndexOf("\r");
                int nextPosition = temp.IndexOf("\n");
                if (findPosition != -1 && nextPosition > findPosition)
                {
                    // Lines are already split on "\r\n", so any "\r" or "\n" left in a line is a
                    // stray single character. The text between the line's first "\r" and its first
                    // "\n" is removed from the whole input, at every place it occurs, not only in
                    // this line. The input is then split again below.
                    resultStr = resultStr.Replace(temp.Substring(findPosition + 1, nextPosition - (findPosition + 1)), "");
                }
            }
            // After the cut, the "\r" and "\n" that framed the removed text become adjacent. So
            // "abc\rJUNK\ndef" turns into "abc\r\ndef", and this split yields "abc" and "def" as
            // two lines.
            list = resultStr.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries).ToList();
            #endregion

            for (int i = 0; i < list.Count; i++)
            {
                // flag stays true for ordinary lines. It turns false only when the cut below
                // leaves a line break inside the line, and such a line is copied to Content
                // without being parsed.
                bool flag = true;
                string temp = list[i];
                int first = temp.IndexOf("</Data>");
                int second = temp.IndexOf("AWAF");
                // second and last are only tested for being past index 0. The cut runs only when
                // "AWAF" and some ':' both occur after the line's first character.
                int last = temp.LastIndexOf(":");
                try
                {
                    if (second > 0 && last > 0)
                    {
                        if (first >= 0)
                        {
                            // Removes from the start of "</Data>" to ten characters past the start
                            // of "AWAF". With first 4 and second 13, Remove(4, 19) drops indices 4
                            // to 22. If the span runs past the end of the line, or "</Data>" lies
                            // more than ten characters after "AWAF", Remove throws. The line is
                            // then dropped without reaching Content.
                            temp = temp.Remove(first, second + 10 - first);
                        }
                        else
                        {
                            int indexOne = temp.IndexOf("<Package>");
                            // Without "</Data>", the span starts at "<Package>". If that tag is
                            // also missing, indexOne is -1, Remove throws, and the line is dropped
                            // the same way.
                            temp = temp.Remove(indexOne, second + 10 - indexOne);
                        }
                        // The first split removed every "\r\n", so one can appear here only if the
                        // cut joined a "\r" before the span to a "\n" after it. A break at index 0
                        // is not counted.
                        if (temp.IndexOf("\r\n") > 0)
                        {
                            flag = false;
                            string[] tempLine = temp.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                            foreach (string s in tempLine)
                            {
                                // The pieces go to Content as separate lines, with no NUL or tag
                                // stripping. The continue below then skips label matching for all
                                // of them.
                                sb.AppendLine(s);
                            }
                        }
                    }
                    if (flag)
                    {
                        // Tag and NUL stripping runs on every line that goes on to be parsed,
                        // whether or not the cut above happened.
                        temp = temp.Replace("</Data>", "").Replace("</Package>", "").Replace("\0", "");
                        sb.AppendLine(temp);
                    }
                    else
                    {
                        continue;
                    }
                    // From here each line is handled as in the USB parser. Tab-less lines are
                    // skipped after reaching Content, "31Hz5" is renamed, and column two is the
                    // value.
                    string[] array = temp.Split('\t');
                    if (array.Length == 1)
                    {
                        continue;
                    }
                    string field = array[0].Trim() == "31Hz5" ? "31.5Hz" : array[0].Trim();
                    string value = array[1].Trim();

                    //统计文档中共有几个频带
                    if (field.Contains("Hz") && field != "(Hz)")
                    {
                        // Band labels are collected and counted under the same rule as in the USB
                        // parser, in the order of the cleaned lines.
                        listCombinationField.Add(field);

                        if (!string.IsNullOrEmpty(value))
                        {
                            HZCount++;
                        }
                    }
                    switch (field)
                    {
                        #region 声Run@的赋值
                        case "Run@":
                            model.Run = value;
                            break;
                        case "RUN MODE:":
                            model.RunMdoel = value;
                            break;
                        case "Lpeak(dBZ)":
                            model.LpeakdBZ = value;
                            break;
                        case "Lpeak(dBC)":
                            model.LpeakdBC = value;
                            break;
                        case "Lpeak(dBA)":
                            model.LpeakdBA = value;
                            break;
                        case "LZeq,T(dB)":
                            model.LZeqT = value;
                            break;
                        case "LCeq,T(dB)":
                            model.LCeqT = value;
                            break;
                        case "LAeq,T(dB)":
                            model.LAeqT = value;
                            break;
                        case "LZFmax(dB)":
                            model.LZFmax = value;
                            break;
                        case "LCFmax(dB)":
                            model.LCFmax = value;
                            break;
                        case "LAFmax(dB)":
                            model.LAFmax = value;
                            break;
                        case "LZSmax(dB)":
                            model.LZSmax = value;
                            break;
                        case "LCSmax(dB)":
                            model.LCSmax = value;
                            break;
                        case "LASmax(dB)":
                            model.LASmax = value;
                            break;
                        case "LZImax(dB)":
                            model.LZImax = value;
                            break;
                        case "LCImax(dB)":
                            model.LCImax = value;
                            break;
                        case "LAImax(dB)":
                            model.LAImax = value;
                            break;
                        case "LZFmin(dB)":
                            model.LZFmin = value;
                            break;
                        case "LCFmin(dB)":
                            model.LCFmin = value;
                            break;
                        case "LAFmin(dB)":
                            model.LAFmin = value;
                            break;
                        case "LZSmin(dB)":
                            model.LZSmin = value;
                            break;
                        case "LCSmin(dB)":
                            model.LCSmin = value;
                            break;
                        case "LASmin(dB)":
                            model.LASmin = value;
                            break;
                        case "LZImin(dB)":
                            model.LZImin = value;
                            break;
                        case "LCImin(dB)":
                            model.LCImin = value;
                            break;
                        case "LAImin(dB)":
                            model.LAImin = value;
                            break;
                        case "SEL(dBZ)":
                            model.SELdBZ = value;
                            break;
                        case "SEL(dBC)":
                            model.SELdBC = value;
                            break;
                        case "SEL(dBA)":
                            model.SELdBA = value;
                            break;
                        case "E(Pa^2h)":
                            model.Epa2h_0 = value;
                            // The sound two-value labels read array[3] as in the USB parser, so a
                            // line needs four tab-separated columns for its _1 half.
                            model.Epa2h_1 = array[3].Trim();
                            break;
                        case "Lex,8h(dB)":
                            model.Lex8h_0 = value;
                            model.Lex8h_1 = array[3].Trim();
                            break;
                        case "Criterion:":
                            model.Criterion_0 = value;
                            model.Criterion_1 = array[3].Trim();
                            break;
                        case "Threshold:":
                            model.Threshold_0 = value;
                            model.Threshold_1 = array[3].Trim();
                            break;
                        case "Exchange:":
                            model.Exchange_0 = value;
                            model.Exchange_1 = array[3].Trim();

                            break;
                        case "LAVG(dB)":
                            model.LAVG_0 = value;
                            model.LAVG_1 = array[3].Trim();
                            break;
                        case "TWA(dB)":
                            model.TWA_0 = value;
                            model.TWA_1 = array[3].Trim();
                            break;
                        case "DOSE(%)":
                            model.DOSE_0 = value;
                            model.DOSE_1 = array[3].Trim();
                            break;
                        case "LEX8h'(dB)":
                            model.LEX8h_0 = value;
                            model.LEX8h_1 = array[3].Trim();
                            break;
                        #endregion
                        #region 振动Run@的赋值
                        case "Kurtosis":
                            model.Kurtosis = value;
                            break;
                        case "Weight:":
                            model.Weight_0 = value;
                            if (array.Count()>=3)
                            {
                                model.Weight_1 = array[3].Trim();
                            }                            
                            break;
                        case "Respond:":
                            model.Respond_0 = value;
                            if (array.Count() >= 3)
                            {
                                model.Respond_1 = array[3].Trim();
                            }                            
                            break;
                        case "L05(dB)":
                            model.L05_0 = value;
                            if (array.Count() >= 3)
                            {
                                model.L05_1 = array[3].Trim();
                            }
                            break;
                        case "L10(dB)":
                            model.L10_0 = value;
                            if (array.Count() >= 3)
                            {
                                model.L10_1 = array[3].Trim();
                            }
                            break;
                        case "L50(dB)":
                            model.L50_0 = value;
                            if (array.Count() >= 3)
                            {
                                model.L50_1 = array[3].Trim();
                            }
                            break;
                        case "L90(dB)":
                            model.L90_0 = value;
                            if (array.Count() >= 3)
                            {
                                model.L90_1 = array[3].Trim();
                            }
                            break;
                        case "L95(dB)":
                            model.L95_0 = value;
                            if (array.Count() >= 3)
                            {
                                model.L95_1 = array[3].Trim();
                            }
                            break;
                        case "SD(dB)":
                            model.SD_0 = value;
                            if (array.Count() >= 3)
                            {
                                model.SD_1 = array[3].Trim();
                            }
                            break;
                        case "a_peak(m/s^2)":
                            model.A_peak = value;
                            break;
                        case "a_rms(m/s^2)":
                            model.A_rms = value;
                            break;
                        case "a_P-P(m/s^2)":
                            model.A_PP = value;
                            break;
                        case "v_peak(m/s)":
                            model.V_peak = value;
                            break;
                        case "v_rms(m/s)":
                            model.V_rms = value;
                            break;
                        case "v_P-P(m/s)":
                            model.V_PP = value;
                            break;
                        case "d_peak(mm)":
                            model.D_peak = value;
                            break;
                        case "d_rms(mm)":
                            model.D_rms = value;
                            break;
                        case "d_P-P(mm)":
                            model.D_PP = value;
                            break;
                        case "awh,4h(m/s^2)":
                            model.Awh4h = value;
                            break;
                        case "VLwh,T(dB)":
                            model.VLwhT = value;
                            break;
                        case "VLa,T(dB)":
                            model.VLaT = value;
                            break;
                        case "a_max(m/s^2)":
                            model.A_max = value;
                            break;
                        case "v_max(m/s)":
                            model.V_max = value;
                            break;
                        case "d_max(mm)":
                            model.D_max = value;
                            break;
                        case "VLwh_max(dB)":
                            model.VLwh_max = value;
                            break;
                        case "VLa_max(dB)":
                            model.VLa_max = value;
                            break;
                        case "a_min(m/s^2)":
                            model.A_min = value;
                            break;
                        case "v_min(m/s)":
                            model.V_min = value;
                            break;
                        case "d_min(mm)":
                            model.D_min = value;
                            break;
                        case "VLwh_min(dB)":
                            model.VLwh_min = value;
                            break;
                        case "VLa_min(dB)":
                            model.VLa_min = value;
                            break;
                        #endregion

                        #region 声八分,1/3倍频带
                        case "16kHz":
                            model.Khz16 = value;
                            break;
                        case "12k5Hz":
                            model.Khz12_5 = value;
                            break;
                        case "10kHz":
                            model.Khz10 = value;
                            break;
                        case "8kHz":
                            model.Khz8 = value;
                            break;
                        case "6.3kHz":
                            model.Khz6_3 = value;
                            break;
                        case "5kHz":
                            model.Khz5 = value;
                            break;
                        case "4kHz":
                            model.Khz4 = value;
                            break;
                        case "3k15Hz":
                            model.Khz3_15 = value;
                            break;
                        case "2.5kHz":
                            model.Khz2_5 = value;
                            break;
                        case "2kHz":
                            model.Khz2 = value;
                            break;
                        case "1.6kHz":
                            model.Khz1_6 = value;
                            break;
                        case "1k25Hz":
                            model.Khz1_25 = value;
                            break;
                        case "1kHz":
                            model.Khz1 = value;
                            break;
                        case "800Hz":
                            model.Hz800 = value;
                            break;
                        case "630Hz":
                            model.Hz630 = value;
                            break;
                        case "500Hz":
                            model.Hz500 = value;
                            break;
                        case "400Hz":
                            model.Hz400 = value;
                            break;
                        case "315Hz":
                            model.Hz315 = value;
                            break;
                        case "250Hz":
                            model.Hz250 = value;
                            break;
                        case "200Hz":
                            model.Hz200 = value;
                            break;
                        case "160Hz":
                            model.Hz160 = value;
                            break;
                        case "125Hz":
                            model.Hz125 = value;
                            break;
                        case "100Hz":
                            model.Hz100 = value;
                            break;
                        case "80Hz":
                            model.Hz80 = value;
                            break;
                        case "63Hz":
                            model.Hz63 = value;
                            break;
                        case "50Hz":
                            model.Hz50 = value;
                            break;
                        case "40Hz":
                            model.Hz40 = value;
                            break;
                        case "31.5Hz":
                            model.Hz31_5 = value;
                            break;
                        case "25Hz":
                            model.Hz25 = value;
                            break;
                        case "20Hz":
                            model.Hz20 = value;
                            break;
                        case "16Hz":
                            model.Hz16 = value;
                            break;
                        case "12.5Hz":
                            model.Hz12_5 = value;
                            break;
                        case "10Hz":
                            model.Hz10 = value;
                            break;
                        case "8.0Hz":
                            model.Hz8 = value;
                            break;
                        case "6.3Hz":
                            model.Hz6_3 = value;
                            break;
                        case "5.0Hz":
                            model.Hz5 = value;
                            break;
                        case "4.0Hz":
                            model.Hz4 = value;
                            break;
                            #endregion
                    }

                }
                catch { }
            }
            // As in the USB parser, these run after the loop whatever matched. Content holds the
            // cleaned lines, not resultStr, and lines dropped by a failed cut are absent from it.
            model.ShowData = true;
            model.HZCount = HZCount;
            model.Content = sb.ToString();
            model.listCombinationField = listCombinationField;
            return model;
        }

        /// <summary>
        /// 新的串口协议---9101--可以用已实列化的方法解析  --- OCT字段转换
        /// </summary>
        /// <returns></returns>
        public static List<string> GetOCTFieldByTimeCourseSerial(string field, List<String> ListFieldHz)
        {
            // Performs the same range expansion as GetFieldByDecomposeStrUSB. Capital L is
            // removed, "Hz" is appended when absent, endpoints are ordered by list position, and
            // labels from the first endpoint to the second are returned, both included. For
            // example, "L1k~L4kHz" normalizes to "1kHz" and "4kHz". Null is returned when field
            // has no '~'.
            Boolean flag = false;
            List<string> ListKey = new List<string>();

            string[] array = field.Split('~');
            if (array.Count() < 2)
            {
                return null;
            }

            string Hz0 = array[0].Replace("L", "").Trim();
            string Hz1 = array[1].Replace("L", "").Trim();

            #region  对组合字段的两段进行大小区别，并从大到小进行赋值
            if (Hz0.IndexOf("Hz") < 0)
            {
                Hz0 += "Hz";
            }
            if (Hz1.IndexOf("Hz") < 0)
            {
                Hz1 += "Hz";
            }

            // A missing endpoint gives IndexOf -1, which leaves or moves a missing label into Hz0.
            // The loop then finds no start unless a list item matches that label after trimming.
            if (ListFieldHz.IndexOf(Hz0) > ListFieldHz.IndexOf(Hz1))
            {
                string swap = Hz0;
                Hz0 = Hz1;
                Hz1 = swap;
            }
            #endregion

            //遍历并得到该范围内的字段
            foreach (var item in ListFieldHz)
            {
                // Collection runs from the first trimmed match of Hz0 up to and including the
                // first match of Hz1.
                if (item.Trim() == Hz0.Trim())
                {
                    flag = true;
                }
                if (flag == true)
                {
                    ListKey.Add(item);
                }
                if (item.Trim() == Hz1.Trim())
                {
                    break;
                }
            }
            // An empty list, not null, is returned when no item matched Hz0.
            return ListKey;
        }
        /// <summary>
        /// 新的串口协议---9101--可以用已实列化的方法解析  --- OCT字段转换
        /// </summary>
        /// <returns></returns>
        public static List<string> AnalysisOCTFieldByInstantSerial(string field, List<String> ListFieldHz)
        {
            // Expands a range given as two full band labels joined by '~', returning the labels of
            // ListFieldHz between them, both included. Unlike the other range helpers, it removes
            // no "L" and appends no "Hz"; instead each part is cut after its first lowercase 'z'.
            // Null is returned when field has no '~'.
            Boolean flag = false;
            List<string> ListKey = new List<string>();

            string[] array = field.Split('~');
            if (array.Count() < 2)
            {
                return null;
            }
            else
            {
                // Everything after the first 'z' is dropped and a 'z' is added back. So
                // "500Hz(dB)" becomes "500Hz", "2kHz" stays "2kHz", and a part with no 'z', such
                // as "500", becomes "500z". Leading spaces survive here and are trimmed in the
                // comparisons below.
                array[0] = array[0].Split('z')[0] + "z";
                array[1] = array[1].Split('z')[0] + "z";
            }

            string Hz0 = string.Empty;
            string Hz1 = string.Empty;
            //先比较两个频率的大小
            if (ListFieldHz.IndexOf(array[0].Trim()) < ListFieldHz.IndexOf(array[1].Trim()))
            {
                // The part found earlier in ListFieldHz becomes Hz0, and ties go to the else
                // branch. Any missing part ends up in Hz0 in one branch or the other. The loop
                // then finds no start and the result is empty, provided list items carry no
                // surrounding spaces.
                Hz0 = array[0];
                Hz1 = array[1];
            }
            else
            {
                Hz0 = array[1];
                Hz1 = array[0];
            }

            //遍历并得到该范围内的字段
            foreach (var item in ListFieldHz)
            {
                // With ListFieldHz ["250Hz","500Hz","1kHz","2kHz","4kHz"] and field "2kHz~500Hz",
                // Hz0 is "500Hz" and Hz1 is "2kHz". The result is ["500Hz","1kHz","2kHz"].
                if (item.Trim() == Hz0.Trim())
                {
                    flag = true;
                }
                if (flag == true)
                {
                    ListKey.Add(item);
                }
                // The end test follows the add, so Hz1 is included and equal endpoints give a
                // one-item list.
                if (item.Trim() == Hz1.Trim())
                {
                    break;
                }
            }

            return ListKey;
        }

        /// <summary>
        /// 新的串口协议---2001LEQT---解析出的字段进行合并
        /// </summary>
        /// <returns></returns>
        public static List<string> GetFieldBy2001LeqtSerial(string field)
        {
            // Turns a comma-separated list of band labels into the label form the parsers use.
            // "31Hz5" becomes "31.5Hz", a label ending in 'h' or 'H' gets a 'z' appended, and
            // anything else is kept. For "31Hz5,63H,,125Hz" the result is
            // ["31.5Hz","63Hz","125Hz"]. Order and duplicates are kept, and a null field throws
            // from Split.
            List<string> listCombinationField = new List<string>();
            string[] temp = field.Split(',');

            foreach (var item in temp)
            {
                // Only truly empty entries, such as those from ",," or a trailing comma, are
                // skipped. Entries are not trimmed, so an entry of spaces is kept as it is.
                if (string.IsNullOrEmpty(item))
                {
                    continue;
                }
                // The match is exact, so " 31Hz5" with a leading space is not renamed and is kept
                // unchanged.
                if (item == "31Hz5")
                {
                    string field31_5 = "31.5Hz";
                    listCombinationField.Add(field31_5);
                }
                else if (item.Last().ToString().ToLower() == "h")
                {
                    // Only the last character is lowercased for the test, and the label keeps its
                    // own case. So "500h" becomes "500hz", not "500Hz".
                    listCombinationField.Add(item + "z");
                }
                else
                {
                    listCombinationField.Add(item);
                }
            }
            return listCombinationField;
        }

        /// <summary>
        /// 支持以APP方式进行返回数据格式的解析(zigbee传进来的是3301设备)
        /// </summary>
        /// <param name="resultStr"></param>
        /// <param name="model"></param>
        /// <returns></returns>
        public static ResultModel GetModelBy3301(string resultStr, ResultModel model)
        {
            // Parses a report that may hold a per-channel block. First the block starting at a
            // line exactly equal to "Channel:X" is read and cut from the line list. Then the
            // remaining lines go through a label switch without band handling. NUL is removed and
            // blank lines are kept, so blank lines count toward the fixed block positions below.
            List<string> list = resultStr.Replace("\0", "").Split(new string[] { "\r\n" }, StringSplitOptions.None).ToList();
            // Only the first line exactly equal to "Channel:X" is found, with no trimming. If that
            // line is missing or has spaces around it, the block step is skipped, and any block
            // lines are left to the general pass.
            int temp = list.IndexOf("Channel:X");
            if (temp != -1)
            {
                #region 24行振动数据
                // Holds up to 24 lines from the "Channel:X" line onward: four groups of six, each
                // a "Channel:" header followed by five value lines. Fewer lines are taken when the
                // input ends sooner.
                var valueListFinger = new List<string>();
                for (int i = 0; i < list.Count; i++)
                {
                    // Copies indices temp through temp+23 only. With "Channel:X" at index 2 and 30
                    // lines, indices 2 to 25 are taken.
                    if (i >= temp && i < temp + 24)
                    {
                        valueListFinger.Add(list[i]);
                    }
                }
                // Steps by six, so headers are read only at block offsets 0, 6, 12 and 18. A group
                // one line longer or shorter shifts every later header off these positions, and
                // those channels are then not recognized.
                for (int i = 0; i < valueListFinger.Count; i = i + 6)
                {
                    string field = valueListFinger[i];
                    try
                    {
                        // Channels are matched by name, not position, so the Y, Z and T groups may
                        // follow X in any order. A name that appears twice overwrites the first
                        // group's values.
                        if (field == "Channel:X")
                        {
                            // Each value is column two of its line, taken without trimming, unlike
                            // in the general pass. A line with no tab, or a group cut short by the
                            // end of input, throws. The catch then skips the rest of that channel,
                            // while values already set for it stay.
                            model.ArmsTX = valueListFinger[i + 1].Split('\t')[1];
                            model.VLaTX = valueListFinger[i + 2].Split('\t')[1];
                            model.A_peakX = valueListFinger[i + 3].Split('\t')[1];
                            model.Awh4hX = valueListFinger[i + 4].Split('\t')[1];
                            model.VLwhTX = valueListFinger[i + 5].Split('\t')[1];
                        }
                        else if (field == "Channel:Y")
                        {
                            model.ArmsTY = valueListFinger[i + 1].Split('\t')[1];
                            model.VLaTY = valueListFinger[i + 2].Split('\t')[1];
                            model.A_peakY = valueListFinger[i + 3].Split('\t')[1];
                            model.Awh4hY = valueListFinger[i + 4].Split('\t')[1];
                            model.VLwhTY = valueListFinger[i + 5].Split('\t')[1];
                        }
                        else if (field == "Channel:Z")
                        {
                            model.ArmsTZ = valueListFinger[i + 1].Split('\t')[1];
                            model.VLaTZ = valueListFinger[i + 2].Split('\t')[1];
                            model.A_peakZ = valueListFinger[i + 3].Split('\t')[1];
                            model.Awh4hZ = valueListFinger[i + 4].Split('\t')[1];
                            model.VLwhTZ = valueListFinger[i + 5].Split('\t')[1];
                        }
                        else if (field == "Channel:T")
                        {
                            model.ArmsTT = valueListFinger[i + 1].Split('\t')[1];
                            model.VLaTT = valueListFinger[i + 2].Split('\t')[1];
                            model.A_peakT = valueListFinger[i + 3].Split('\t')[1];
                            model.Awh4hT = valueListFinger[i + 4].Split('\t')[1];
                            model.VLwhTT = valueListFinger[i + 5].Split('\t')[1];
                        }
                    }
                    catch { }
                }
                // Removes exactly the lines that were copied, whether or not they parsed, so the
                // general pass below never sees the channel block. resultStr is left untouched.
                list.RemoveRange(temp, valueListFinger.Count);

                #endregion
            }

            // In the general pass, tab-less lines are skipped, the trimmed first column is matched
            // and the trimmed second column is stored. There is no "31Hz5" rename, no band list
            // and no band count, so HZCount and listCombinationField keep whatever the model
            // already held.
            for (int i = 0; i < list.Count; i++)
            {
                string temp1 = list[i];
                try
                {
                    string[] arrayValue = temp1.Split('\t');
                    if (arrayValue.Length == 1)
                    {
                        continue;
                    }
                    string field = arrayValue[0].Trim();
                    string value2 = arrayValue[1].Trim();
                    // Band labels such as "63Hz" have no case in this switch and set nothing.
                    switch (field)
                    {
                        #region 声Run@的赋值
                        case "Run@":
                            model.Run = value2;
                            break;
                        case "RUN MODE:":
                            model.RunMdoel = value2;
                            break;
                        case "Lpeak(dBZ)":
                            model.LpeakdBZ = value2;
                            break;
                        case "Lpeak(dBC)":
                            model.LpeakdBC = value2;
                            break;
                        case "Lpeak(dBA)":
                            model.LpeakdBA = value2;
                            break;
                        case "LZeq,T(dB)":
                            model.LZeqT = value2;
                            break;
                        case "LCeq,T(dB)":
                            model.LCeqT = value2;
                            break;
                        case "LAeq,T(dB)":
                            model.LAeqT = value2;
                            break;
                        case "LZFmax(dB)":
                            model.LZFmax = value2;
                            break;
                        case "LCFmax(dB)":
                            model.LCFmax = value2;
                            break;
                        case "LAFmax(dB)":
                            model.LAFmax = value2;
                            break;
                        case "LZSmax(dB)":
                            model.LZSmax = value2;
                            break;
                        case "LCSmax(dB)":
                            model.LCSmax = value2;
                            break;
                        case "LASmax(dB)":
                            model.LASmax = value2;
                            break;
                        case "LZImax(dB)":
                            model.LZImax = value2;
                            break;
                        case "LCImax(dB)":
                            model.LCImax = value2;
                            break;
                        case "LAImax(dB)":
                            model.LAImax = value2;
                            break;
                        case "LZFmin(dB)":
                            model.LZFmin = value2;
                            break;
                        case "LCFmin(dB)":
                            model.LCFmin = value2;
                            break;
                        case "LAFmin(dB)":
                            model.LAFmin = value2;
                            break;
                        case "LZSmin(dB)":
                            model.LZSmin = value2;
                            break;
                        case "LCSmin(dB)":
                            model.LCSmin = value2;
                            break;
                        case "LASmin(dB)":
                            model.LASmin = value2;
                            break;
                        case "LZImin(dB)":
                            model.LZImin = value2;
                            break;
                        case "LCImin(dB)":
                            model.LCImin = value2;
                            break;
                        case "LAImin(dB)":
                            model.LAImin = value2;
                            break;
                        case "SEL(dBZ)":
                            model.SELdBZ = value2;
                            break;
                        case "SEL(dBC)":
                            model.SELdBC = value2;
                            break;
                        case "SEL(dBA)":
                            model.SELdBA = value2;
                            break;
                        case "E(Pa^2h)":
                            // Two-value labels store only column two, into the _0 property. The _1
                            // properties are not assigned by this parser and keep their previous
                            // values.
                            model.Epa2h_0 = value2;
                            break;
                        case "Lex,8h(dB)":
                            model.Lex8h_0 = value2;
                            break;
                        case "Criterion:":
                            model.Criterion_0 = value2;
                            break;
                        case "Threshold:":
                            model.Threshold_0 = value2;
                            break;
                        case "Exchange:":
                            model.Exchange_0 = value2;
                            break;
                        case "LAVG(dB)":
                            model.LAVG_0 = value2;
                            break;
                        case "TWA(dB)":
                            model.TWA_0 = value2;
                            break;
                        case "DOSE(%)":
                            model.DOSE_0 = value2;
                            break;
                        case "LEX8h'(dB)":
                            model.LEX8h_0 = value2;
                            break;
                        #endregion
                        #region 振动Run@的赋值
                        case "Kurtosis":
                            model.Kurtosis = value2;
                            break;
                        case "Weight:":
                            model.Weight_0 = value2;
                            break;
                        case "Respond:":
                            model.Respond_0 = value2;
                            break;
                        case "L05(dB)":
                            model.L05_0 = value2;
                            break;
                        case "L10(dB)":
                            model.L10_0 = value2;
                            break;
                        case "L50(dB)":
                            model.L50_0 = value2;
                            break;
                        case "L90(dB)":
                            model.L90_0 = value2;
                            break;
                        case "L95(dB)":
                            model.L95_0 = value2;
                            break;
                        case "SD(dB)":
                            model.SD_0 = value2;
                            break;
                        case "a_peak(m/s^2)":
                            model.A_peak = value2;
                            break;
                        case "a_rms(m/s^2)":
                            model.A_rms = value2;
                            break;
                        case "a_P-P(m/s^2)":
                            model.A_PP = value2;
                            break;
                        case "v_peak(m/s)":
                            model.V_peak = value2;
                            break;
                        case "v_rms(m/s)":
                            model.V_rms = value2;
                            break;
                        case "v_P-P(m/s)":
                            model.V_PP = value2;
                            break;
                        case "s_peak(mm)":
                            model.S_peak = value2;
                            break;
                        case "s_rms(mm)":
                            model.S_rms = value2;
                            break;
                        case "s_P-P(mm)":
                            model.S_PP = value2;
                            break;
                        case "d_peak(mm)":
                            model.D_peak = value2;
                            break;
                        case "d_rms(mm)":
                            model.D_rms = value2;
                            break;
                        case "d_P-P(mm)":
                            model.D_PP = value2;
                            break;
                        case "awh,4h(m/s^2)":
                            model.Awh4h = value2;
                            break;
                        case "VLwh,T(dB)":
                            model.VLwhT = value2;
                            break;
                        case "VLa,T(dB)":
                            model.VLaT = value2;
                            break;
                        case "a_max(m/s^2)":
                            model.A_max = value2;
                            break;
                        case "v_max(m/s)":
                            model.V_max = value2;
                            break;
                        case "d_max(mm)":
                            model.D_max = value2;
                            break;
                        case "VLwh_max(dB)":
                            model.VLwh_max = value2;
                            break;
                        case "VLa_max(dB)":
                            model.VLa_max = value2;
                            break;
                        case "a_min(m/s^2)":
                            model.A_min = value2;
                            break;
                        case "v_min(m/s)":
                            model.V_min = value2;
                            break;
                        case "d_min(mm)":
                            model.D_min = value2;
                            break;
                        case "VLwh_min(dB)":
                            model.VLwh_min = value2;
                            break;
                        case "VLa_min(dB)":
                            model.VLa_min = value2;
                            break;
                            #endregion
                    }
                }
                catch { }
            }

            model.ShowData = true; ;
            // Content is the raw input, with NUL characters and the channel block included, not a
            // rebuilt list of lines as in the other two parsers.
            model.Content = resultStr;
            return model;
        }
    }
}
