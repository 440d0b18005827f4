/*
 * Turns instrument replies, delivered through the receive event of an ICommunication, into
 * ResultModel objects raised through OnDealedDataEvent. Each chunk is appended to shared buffers:
 * listByte for bytes and smallPackageSB for decoded text. Most handlers wait for a closing tag, a
 * marker or an exact length, then parse, raise one result and clear what they used.
 * HandleReceivedData is attached in the constructor and sorts replies by package tags and
 * four-letter codes, with field layouts chosen by DeviceModel, fmTypeSelectIndex and CommandType,
 * so callers set those before each request. Block reads carry a number after AWAF, and the result
 * names the next AWAF request or marks the read as ended, so such a read advances one block per
 * request.
 */
using BriraZo.Helper;
using BriraZo.Interface;
using BriraZo.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace BriraZo.Service
{
    /// <summary>
    /// 所有设备都有公用的部分和不同设备特色部分，此Service为多设备公用处理部分
    /// </summary>
    public class DeviceService : ProductBase
    {
        /// <summary>
        /// The is end
        /// </summary>
        public bool isEnd;


        /// <summary>
        /// Gets or sets the记录数
        /// </summary>
        /// <value>The记录数</value>
        public int RecordAddCount { get; set; }

        /// <summary>
        /// Gets or sets the记录总数
        /// </summary>
        /// <value>The记录总数</value>
        public int RecordCount { get; set; }

        /// <summary>
        /// The field count
        /// </summary>
        public int fieldCount;

        /// <summary>
        /// Gets or sets the pass way number
        /// </summary>
        /// <value>The pass way number</value>
        public int passWayNum { get; set; }

        /// <summary>
        /// The special model
        /// </summary>
        public bool specialModel;

        /// <summary>
        /// The list byte
        /// </summary>
        public List<byte> listByte = new List<byte>();

        /// <summary>
        /// The list3401 byte
        /// </summary>
        public List<byte[]> list3401Byte = new List<byte[]>();

        /// <summary>
        /// The list key
        /// </summary>
        List<string> listKey = new List<string> { };

        /// <summary>
        /// The list value
        /// </summary>
        List<string> listValue = new List<string> { };
        #region 计数处理 谱
        /// <summary>
        /// The list constant value
        /// </summary>
        public List<double> listConstValue;

        /// <summary>
        /// The step
        /// </summary>
        public int Step { get; set; }
        #endregion

        #region 类型处理
        /// <summary>
        /// Gets or sets the type of the command
        /// </summary>
        /// <value>The type of the command</value>
        public string CommandType { get; set; }

        /// <summary>
        /// Gets or sets the FM type select index
        /// </summary>
        /// <value>The FM type select index</value>
        public int fmTypeSelectIndex { get; set; }

        /// <summary>
        /// Gets or sets the type of the device
        /// </summary>
        /// <value>The type of the device</value>
        public string DeviceType { get; set; } //通用设备型号

        /// <summary>
        /// Gets or sets the PCB model
        /// </summary>
        /// <value>The PCB model</value>
        public string DeviceModel { get; set; } //硬件型号

        /// <summary>
        /// The split string
        /// </summary>
        public string splitStr { get; set; }
        #endregion

        /// <summary>
        /// Gets or sets the start time
        /// </summary>
        /// <value>The start time</value>
        public DateTime ExecutionTime { get; set; } //执行时间

        /// <summary>
        /// The small package string builder
        /// </summary>
        public StringBuilder smallPackageSB = new StringBuilder();

        /// <summary>
        /// The big package string builder
        /// </summary>
        public StringBuilder bigPackageSB = new StringBuilder();

        #region 数据处理
        /// <summary>
        /// The list field hz
        /// </summary>
        public List<string> ListFieldHz = new List<string> { "16kHz", "12k5Hz", "10kHz", "8kHz", "6.3kHz", "5kHz", "4kHz", "3k15Hz",
        "2.5kHz", "2kHz", "1.6kHz", "1k25Hz", "1kHz", "800Hz", "630Hz", "500Hz", "400Hz", "315Hz", "250Hz",
        "200Hz", "160Hz", "125Hz", "100Hz", "80Hz", "63Hz", "50Hz", "40Hz", "31.5Hz", "25Hz", "20Hz" ,"16Hz","12.5Hz","10Hz","8.0Hz","6.3Hz","5.0Hz","4.0Hz"};

        /// <summary>
        /// Names kept when CommandType is "0" in the AWAA spectrum branches. For the 3401 layout,
        /// CommandType "2" instead keeps every name that is in neither this list nor list2.
        /// </summary>
        public List<string> list1 = new List<string> { "VLa_e1", "VLwk_e1", "VLwm_e1", "VLwz_e1", "VLwx_e1", "VLwh" };
        /// <summary>
        /// Names kept when CommandType is "1" in the AWAA branches, each given a unit by its group.
        /// Inside some loops below, a local dictionary also named list2 hides this field for the
        /// length of that loop.
        /// </summary>
        public List<string> list2 = new List<string> { "apeak", "arms", "aP-P", "Vpeak", "Vrms", "VP-P", "Dpeak", "Drms", "DP-P" };
        /// <summary>
        /// In the 6256 AWAA name header, a semicolon group that shares any name with this list has
        /// every name in it suffixed "_low", so its band labels stay apart from the same labels in
        /// other groups.
        /// </summary>
        public List<string> list3 = new List<string> { "VLwk", "VLwm", "VLwz", "VLwx", "VLap", "VLBL", "VLwu" };
        /// <summary>
        /// In the same header, a group sharing a name with this list has its names suffixed "_vib"
        /// instead. The list3 test runs first, so a group matching both lists gets "_low".
        /// </summary>
        public List<string> list4 = new List<string> { "VAP", "VBL" };
        #endregion 数据处理


        /// <summary>
        /// The read origin path end byte
        /// </summary>
        byte[] readOriginPathEndByte = new byte[7] { 0x3c, 0x2f, 0x41, 0x48, 0x41, 0x44, 0x3e };

        /// <summary>
        /// The ka hk end byte
        /// </summary>
        byte[] ahakEndByte = new byte[13] { 0x3c, 0x41, 0x48, 0x41, 0x64, 0x3e, 0x3c, 0x41, 0x48, 0x41, 0x4b, 0x6c, 0x3e };

        /// <summary>
        /// The ka hk interval byte
        /// </summary>
        byte[] ahakIntervalByte = new byte[22] { 0x3C, 0x41, 0x48, 0x41, 0x64, 0x3E, 0x41, 0x48, 0x41, 0x64, 0x5F, 0x30, 0x38, 0x6B, 0x30, 0x38, 0x62, 0x31, 0x30, 0x32, 0x34, 0x3A };

        /// <summary>
        /// The ka hk start byte
        /// </summary>
        byte[] ahakStartByte = new byte[25] { 0x3C, 0x41, 0x48, 0x41, 0x4B, 0x4c, 0x3E, 0xDB, 0x01, 0x41, 0x48, 0x41, 0x64, 0x5F, 0x30, 0x38, 0x6B, 0x30, 0x38, 0x62, 0x31, 0x30, 0x32, 0x34, 0x3A };

        /// <summary>
        /// Initializes a new instance of the <see cref="DeviceService" /> class.
        /// </summary>
        /// <param name="comm">The comm.</param>
        public DeviceService(ICommunication comm)
        {
            // `communication` is declared in the base class. It is kept so the same connection
            // object is used for this service's lifetime.
            communication = comm;
            // Only HandleReceivedData is attached here. The other Handle methods use the same
            // listByte, smallPackageSB and record counters, so two handlers fed the same stream
            // would mix their bytes in one buffer.
            communication.RaiseReceivedDataEvent += HandleReceivedData;
        }

        /// <summary>
        /// Handles the received data.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">DataEventArgs类型</param>
        public override void HandleReceivedData(object sender, DataEventModel e)
        {
            try
            {
                // Raw bytes are kept beside the text because the calibration, real-time and
                // fallback branches read bytes at offsets or forward the bytes themselves.
                listByte.AddRange(e.Data.ToList());//16进制字节
                byte[] AwabByte = new byte[6] { 0x3C, 0x41, 0x57, 0x41, 0x48, 0x3E };
                // Counts how often a six-byte marker appears anywhere in the accumulated bytes.
                // Only the last fallback branch uses this count, and only when the text has no
                // complete package.
                int awabCount = ByteHelper.GetIndexByByteArray(listByte.ToArray(), 0, AwabByte).ToList().Count();
                // The text buffer grows with every chunk until a branch below clears or trims it.
                // Each branch that handles a reply is responsible for clearing it.
                smallPackageSB.Append(Encoding.Default.GetString(e.Data));
                string dataStr = smallPackageSB.ToString();

                // Only the first start tag and the first end tag are found. Their order decides
                // whether the buffer starts with a stale tail or with a whole package.
                int count0 = dataStr.IndexOf("<Package>");
                int count1 = dataStr.IndexOf("</Package>");
                //包头和包尾都有
                if (count0 != -1 && count1 != -1)
                {
                    // An end tag before the first start tag means the buffer begins with the rest
                    // of an earlier package. That tail is dropped and nothing else is parsed on
                    // this call.
                    if (count0 > count1)
                    {
                        // 10 is the length of "</Package>". For example, with the end tag at
                        // position 5 the first 15 characters go, and the text from the next start
                        // tag on is kept for the next chunk. Only the text buffer is trimmed here.
                        string startStr = dataStr.Remove(0, count1 + 10);
                        smallPackageSB.Clear();
                        smallPackageSB.Append(startStr);
                    }
                    else
                    {
                        //快速噪声等级 <AWAB>样本
                        if (dataStr.Contains("AWAB"))
                        {
                            // Splitting on "[name];" makes element 1 the text after the first
                            // marker, which holds the field names. listKey is cleared only inside
                            // this test. When a reply has no name section, listKey keeps the names
                            // of the previous reply and the values below are paired with them.
                            string[] keyArray = dataStr.Split(new string[] { "[name];" }, StringSplitOptions.RemoveEmptyEntries);
                            if (keyArray.Length > 1)
                            {
                                listKey.Clear();
                                // This test recurs throughout the method. DeviceModel 3002 with
                                // fmTypeSelectIndex 1 is read like 2001, and 3002 with index 0 is
                                // read like 3001. For any other model listKey stays empty after
                                // the Clear, and no pairs are built.
                                if (DeviceModel == DeviceModelType.QUANOFEN2001.ToString() || (DeviceModel == DeviceModelType.QUANOFEN3002.ToString() && fmTypeSelectIndex == 1))//2001单独处理 2001 3002
                                {
                                    // The name text stops at the first "<AWAB>". AnalysisHelper
                                    // then builds the name list from it.
                                    string splitStr = keyArray[1].Split(new string[] { "<AWAB>" }, StringSplitOptions.RemoveEmptyEntries)[0];
                                    listKey = AnalysisHelper.GetFieldBy2001LeqtSerial(splitStr);//处理频率
                                }
                                else if (DeviceModel == DeviceModelType.QUANOFEN3001.ToString() || (DeviceModel == DeviceModelType.QUANOFEN3002.ToString() && fmTypeSelectIndex == 0))//3001 3002
                                {
                                    // Plain comma split that keeps empty pieces. Those pieces
                                    // still take up a position, so names and values stay aligned,
                                    // and the loop skips them by name.
                                    listKey = keyArray[1].Split(new string[] { "<AWAB>" }, StringSplitOptions.RemoveEmptyEntries)[0].Split(',').ToList();//仪器核心型号如果存在历史数据差异需要区分
                                }
                                else if (DeviceModel == DeviceModelType.QUANOFEN6256.ToString())//有实际log数据
                                {
                                    // Spaces are removed and empty pieces dropped, so "Leq,
                                    // Lmax,,L5" gives Leq, Lmax and L5. The remaining positions
                                    // must line up one to one with the 6256 values.
                                    listKey = keyArray[1].Replace(" ", "").Split(new string[] { "<AWAB>" }, StringSplitOptions.RemoveEmptyEntries)[0].Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries).ToList();
                                }
                            }
                            // The value section follows "[data];". Value i is paired with name i
                            // purely by position, so a reply with fewer values than names throws
                            // and is swallowed by the outer catch.
                            string[] valueArray = dataStr.Split(new string[] { "[data];" }, StringSplitOptions.RemoveEmptyEntries);
                            if (valueArray.Length > 1)
                            {
                                listValue.Clear();
                                string valueStr = string.Empty;
                                string keyStr = string.Empty;
                                // Each name/value pair goes into its own one-entry dictionary. A
                                // repeated name therefore cannot make Dictionary.Add throw, and
                                // the list keeps the order of the reply.
                                List<Dictionary<string, string>> list = new List<Dictionary<string, string>> { };
                                if (DeviceModel == DeviceModelType.QUANOFEN6256.ToString())
                                {
                                    // For 6256 the "<AWAB>;" tag is removed, the text is cut at
                                    // "</Data>", and the rest is split on commas. Empty pieces are
                                    // kept so positions match the names.
                                    listValue = valueArray[1].Replace("<AWAB>;", "").Split(new string[] { "</Data>" }, StringSplitOptions.RemoveEmptyEntries)[0].Split(',').ToList();
                                    for (int i = 0; i < listKey.Count; i++)
                                    {
                                        // Skipping an empty name still advances i, so the next
                                        // name is paired with the next value.
                                        if (string.IsNullOrEmpty(listKey[i])) continue;

                                        valueStr = listKey[i];
                                        // The 6256 layout puts octave bands at positions 9–19 (11
                                        // values) and third-octave bands at 20–54 (35 values). The
                                        // suffix keeps a label such as "1kHz" distinct when it
                                        // appears in both bands; a name at position 12 becomes
                                        // "1kHz_1/1oct".
                                        if (i >= 9 && i <= 19)
                                        {
                                            valueStr += "_1/1oct";
                                        }
                                        else if (i >= 20 && i <= 54)
                                        {
                                            valueStr += "_1/3oct";
                                        }
                                        //time增加保留1位小数
                                        if (i == 0)
                                        {
                                            // The first value has the form "x;y". Only the part
                                            // after the first ';' is parsed and shown with one
                                            // decimal, so "a;12.34" gives "12.3".
                                            keyStr = Convert.ToDouble(listValue[i].Split(new char[] { ';' })[1]).ToString("0.0");
                                        }
                                        else
                                        {
                                            keyStr = Convert.ToDouble(listValue[i]).ToString("0.0");
                                        }
                                        Dictionary<string, string> listDic = new Dictionary<string, string> { };
                                        listDic.Add(valueStr, keyStr);
                                        list.Add(listDic);
                                    }
                                }
                                else if (DeviceModel == DeviceModelType.QUANOFEN2001.ToString() || DeviceModel == DeviceModelType.QUANOFEN3001.ToString() || DeviceModel == DeviceModelType.QUANOFEN3002.ToString())
                                {
                                    // For 2001, 3001 and 3002 the values end before ",<AWAB>" and
                                    // are split on commas, one per name position.
                                    listValue = valueArray[1].Split(new string[] { ",<AWAB>" }, StringSplitOptions.RemoveEmptyEntries)[0].Split(',').ToList();
                                    for (int i = 0; i < listKey.Count(); i++)
                                    {
                                        // The "Freq." column is skipped by name, and with it the
                                        // value at the same position.
                                        if (string.IsNullOrEmpty(listKey[i]) || listKey[i] == "Freq.") continue;

                                        valueStr = listKey[i].Trim();
                                        keyStr = string.Empty;
                                        Dictionary<string, string> list2 = new Dictionary<string, string> { };
                                        // The first value is split on ';'. Only when it really
                                        // holds a ';' is the part after it used; otherwise it
                                        // falls through to the plain parse below.
                                        string[] time = listValue[i].Split(new char[] { ';' });
                                        if (i == 0 && time.Length > 1)
                                        {
                                            if (DeviceModel == DeviceModelType.QUANOFEN2001.ToString() || (DeviceModel == DeviceModelType.QUANOFEN3002.ToString() && fmTypeSelectIndex == 1))
                                            {
                                                keyStr = Convert.ToDouble(listValue[i].Split(new char[] { ';' })[1]).ToString("0.0");
                                            }
                                            else
                                            {
                                                // In the 3001-style layout, names starting with v or
                                                // d in either case are multiplied by 1000 and shown
                                                // with four decimals, so "0.0123" becomes "12.3000".
                                                // Other names keep their value with four decimals.
                                                if (valueStr.First().ToString().ToLower() == "v" || valueStr.First().ToString().ToLower() == "d")
                                                {
                                                    keyStr = (Convert.ToDouble(listValue[i].Split(new char[] { ';' })[1]) * 1000).ToString("0.0000");
                                                }
                                                else
                                                {
                                                    keyStr = (Convert.ToDouble(listValue[i].Split(new char[] { ';' })[1])).ToString("0.0000");
                                                }
                                            }
                                        }
                                        else
                                        {
                                            if (DeviceModel == DeviceModelType.QUANOFEN2001.ToString() || (DeviceModel == DeviceModelType.QUANOFEN3002.ToString() && fmTypeSelectIndex == 1))
                                            {
                                                // The 2001-style layout keeps values as read, with
                                                // one decimal and no scaling.
                                                keyStr = (Convert.ToDouble(listValue[i])).ToString("0.0");
                                            }
                                            else
                                            {
                                                if (valueStr.First().ToString().ToLower() == "v" || valueStr.First().ToString().ToLower() == "d")
                                                {
                                                    keyStr = (Convert.ToDouble(listValue[i]) * 1000).ToString("0.0000");
                                                }
                                                else
                                                {
                                                    keyStr = Convert.ToDouble(listValue[i]).ToString("0.0000");
                                                }
                                            }
                                        }
                                        // `list2` here is the local dictionary declared in this
                                        // loop, not the name list field.
                                        list2.Add(valueStr, keyStr);
                                        list.Add(list2);

                                    }
                                }

                                // One event carries the whole reply. The list can be empty, for
                                // example when listKey holds no names.
                                OnDealedDataEvent(new ResultModel { listDic = list });
                            }
                            // Both buffers are cleared once the package is handled, even when it
                            // had no data section, so a reply holding only names is not kept.
                            smallPackageSB.Clear();
                            listByte.Clear();



                        }
                        //快速噪声保存 <AWAD>样本
                        else if (dataStr.Contains("AWAD"))
                        {
                            // The same name/value handling as AWAB, but for the 2001 and 3001
                            // layouts the name text is cut at the first '<'.
                            string[] keyArray = dataStr.Split(new string[] { "[name];" }, StringSplitOptions.RemoveEmptyEntries);
                            if (keyArray.Length > 1)
                            {
                                listKey.Clear();
                                string splitStr = keyArray[1].Split('<')[0];
                                if (DeviceModel == DeviceModelType.QUANOFEN2001.ToString() || (DeviceModel == DeviceModelType.QUANOFEN3002.ToString() && fmTypeSelectIndex == 1))//2001单独处理 2001 3002
                                {
                                    // 2001 layout: the helper builds the names from the text
                                    // before the first '<'.
                                    listKey = AnalysisHelper.GetFieldBy2001LeqtSerial(splitStr);//处理频率
                                }
                                else if (DeviceModel == DeviceModelType.QUANOFEN3001.ToString() || (DeviceModel == DeviceModelType.QUANOFEN3002.ToString() && fmTypeSelectIndex == 0))//3001 3002
                                {
                                    // 3001 layout: the names are expanded against the band labels
                                    // in ListFieldHz by AnalysisHelper.
                                    listKey = AnalysisHelper.AnalysisOCTFieldByInstantSerial(splitStr, ListFieldHz);//处理频段
                                }
                                else if (DeviceModel == DeviceModelType.QUANOFEN6256.ToString())//有实际log数据
                                {
                                    // 6256 names are cleaned as in the AWAB branch: spaces
                                    // removed, empty pieces dropped.
                                    listKey = keyArray[1].Replace(" ", "").Split(new string[] { "<AWAD>" }, StringSplitOptions.RemoveEmptyEntries)[0].Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries).ToList();
                                }
                            }
                            string[] valueArray = dataStr.Split(new string[] { "[data];" }, StringSplitOptions.RemoveEmptyEntries);
                            if (valueArray.Length > 1)
                            {
                                listValue.Clear();
                                string valueStr = string.Empty;
                                string keyStr = string.Empty;
                                List<Dictionary<string, string>> list = new List<Dictionary<string, string>> { };
                                if (DeviceModel == DeviceModelType.QUANOFEN6256.ToString())
                                {
                                    // 6256 values: the "<AWAD>;" tag is removed, the text is cut
                                    // at "</Data>", and the rest is split on commas.
                                    listValue = valueArray[1].Replace("<AWAD>;", "").Split(new string[] { "</Data>" }, StringSplitOptions.RemoveEmptyEntries)[0].Split(',').ToList();
                                    for (int i = 0; i < listKey.Count; i++)
                                    {
                                        if (string.IsNullOrEmpty(listKey[i])) continue;

                                        valueStr = listKey[i];
                                        // The AWAD layout has fewer leading fields than AWAB.
                                        // Octave bands sit at positions 3–13 and third-octave
                                        // bands at 14–48.
                                        if (i >= 3 && i <= 13)
                                        {
                                            valueStr += "_1/1oct";
                                        }
                                        else if (i >= 14 && i <= 48)
                                        {
                                            valueStr += "_1/3oct";
                                        }
                                        //time增加保留1位小数
                                        if (i == 0)
                                        {
                                            // As in AWAB, only the part of the first value after
                                            // ';' is used, with one decimal.
                                            keyStr = Convert.ToDouble(listValue[i].Split(new char[] { ';' })[1]).ToString("0.0");
                                        }
                                        else
                                        {
                                            keyStr = Convert.ToDouble(listValue[i]).ToString("0.0");
                                        }
                                        Dictionary<string, string> listDic = new Dictionary<string, string> { };
                                        listDic.Add(valueStr, keyStr);
                                        list.Add(listDic);
                                    }
                                }
                                else if (DeviceModel == DeviceModelType.QUANOFEN2001.ToString() || DeviceModel == DeviceModelType.QUANOFEN3001.ToString() || DeviceModel == DeviceModelType.QUANOFEN3002.ToString())
                                {
                                    // For 2001/3001/3002 the values end before ",<AWAD>".
                                    listValue = valueArray[1].Split(new string[] { ",<AWAD>" }, StringSplitOptions.RemoveEmptyEntries)[0].Split(',').ToList();
                                    for (int i = 0; i < listKey.Count(); i++)
                                    {
                                        // Unlike the AWAB branch, "Freq." is not skipped here. Its
                                        // value is parsed and reported like any other.
                                        if (string.IsNullOrEmpty(listKey[i])) continue;

                                        valueStr = listKey[i].Trim();
                                        Dictionary<string, string> list2 = new Dictionary<string, string> { };
                                        string[] time = listValue[i].Split(new char[] { ';' });
                                        // The first value is split on ';' only when it holds one,
                                        // as in AWAB.
                                        if (i == 0 && time.Length > 1)
                                        {
                                            if (DeviceModel == DeviceModelType.QUANOFEN2001.ToString() || (DeviceModel == DeviceModelType.QUANOFEN3002.ToString() && fmTypeSelectIndex == 1))
                                            {
                                                keyStr = Convert.ToDouble(listValue[i].Split(new char[] { ';' })[1]).ToString("0.0");
                                            }
                                            else
                                            {
                                                // No ×1000 scaling in this branch. The 3001-style
                                                // values are shown with four decimals as read.
                                                keyStr = (Convert.ToDouble(listValue[i].Split(new char[] { ';' })[1])).ToString("0.0000");
                                            }
                                        }
                                        else
                                        {
                                            if (DeviceModel == DeviceModelType.QUANOFEN2001.ToString() || (DeviceModel == DeviceModelType.QUANOFEN3002.ToString() && fmTypeSelectIndex == 1))
                                            {
                                                // 2001-style values are shown with one decimal.
                                                keyStr = (Convert.ToDouble(listValue[i])).ToString("0.0");
                                            }
                                            else
                                            {
                                                keyStr = Convert.ToDouble(listValue[i]).ToString("0.0000");
                                            }
                                        }
                                        // One single-entry dictionary per pair keeps duplicates
                                        // and order, as above.
                                        list2.Add(valueStr, keyStr);
                                        list.Add(list2);
                                    }
                                }
                                OnDealedDataEvent(new ResultModel { listDic = list });
                            }
                            smallPackageSB.Clear();
                            listByte.Clear();
                        }
                        //噪声频谱 AWAA加单独处理 如果device model为3401则可以公用AWAA
                        else if (dataStr.Contains("AWAA"))
                        {
                            // Values come from the raw text. Names come from the text with
                            // "(exp1s)" removed, so names carrying that tag match the fixed name
                            // lists.
                            string[] valueArray = dataStr.Split(new string[] { "[data];" }, StringSplitOptions.RemoveEmptyEntries);
                            string[] keyArray = dataStr.Replace("(exp1s)", "").Split(new string[] { "[name];" }, StringSplitOptions.RemoveEmptyEntries);
                            //通用噪声谱不分第3版本和之前所有2001的都一样
                            if (DeviceModel == DeviceModelType.QUANOFEN6256.ToString())
                            {
                                // fmTypeSelectIndex picks the 6256 name layout. Index 0 has
                                // semicolon-separated groups of names; index 1 has one flat comma
                                // list.
                                if (fmTypeSelectIndex == 0)
                                {
                                    //处理名字头
                                    if (keyArray.Length > 1)
                                    {
                                        listKey.Clear();
                                        // The name section runs to "</Data>" and is cut into
                                        // groups at each ';'. The group decides the suffix of each
                                        // of its names.
                                        string[] fields = keyArray[1].Split(new string[] { "</Data>" }, StringSplitOptions.RemoveEmptyEntries)[0].Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
                                        foreach (string item in fields)
                                        {
                                            string[] arrItem = item.Replace(" ", "").Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                                            // The test runs after spaces are removed. For example,
                                            // the group "VLwk, 80Hz" becomes "VLwk_low" and
                                            // "80Hz_low".
                                            if (list3.Intersect(arrItem).Count() > 0)//低频5个
                                            {
                                                foreach (string item2 in arrItem)
                                                {
                                                    listKey.Add($"{item2}_low");
                                                }
                                            }
                                            else if (list4.Intersect(arrItem).Count() > 0)//振动频普
                                            {
                                                foreach (string item2 in arrItem)
                                                {
                                                    listKey.Add($"{item2}_vib");
                                                }
                                            }
                                            else if (item.Contains("VLwh,awh"))
                                            {
                                                // The "VLwh,awh" group adds a key for each of its
                                                // values, so the later keys keep theirs.
                                                listKey.AddRange(arrItem);
                                            }
                                            else
                                            {
                                                // Groups matching neither list keep their names as
                                                // read.
                                                listKey.AddRange(arrItem);
                                            }
                                        }
                                    }
                                    //处理数据部分
                                    if (valueArray.Length > 1)
                                    {
                                        listValue.Clear();
                                        List<Dictionary<string, string>> list = new List<Dictionary<string, string>> { };
                                        // The data text runs to "<AWAA>" and is cut at ';'. Group
                                        // 0 is skipped because the loop starts at 1. The remaining
                                        // groups are joined in order, so value i lines up with
                                        // listKey[i].
                                        string[] dataStr1 = valueArray[1].Split(new string[] { "<AWAA>" }, StringSplitOptions.RemoveEmptyEntries)[0].Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
                                        for (int i = 1; i < dataStr1.Length; i++)
                                        {
                                            listValue.AddRange(dataStr1[i].Split(','));
                                        }
                                        string keyStr = string.Empty;
                                        string valueStr = string.Empty;
                                        Dictionary<string, string> dic = new Dictionary<string, string> { };
                                        // The fixed set of low-frequency names accepted when
                                        // CommandType is "2". Names are compared with their "_low"
                                        // suffix still on.
                                        List<string> keys1 = new List<string> { "VLwk_low", "VLwm_low", "VLwz_low", "VLwx_low", "VLap_low", "VLBL_low", "VLwu_low", "315Hz_low", "250Hz_low", "200Hz_low", "160Hz_low", "125Hz_low", "100Hz_low", "80Hz_low", "63Hz_low", "50Hz_low", "40Hz_low", "31.5Hz_low", "25Hz_low", "20Hz_low", "16Hz_low", "12.5Hz_low", "10Hz_low", "8Hz_low", "6.3Hz_low", "5Hz_low", "4Hz_low", "3.15Hz_low", "2.5Hz_low", "2Hz_low", "1.6Hz_low", "1.25Hz_low", "1Hz_low", "0.8Hz_low", "0.63Hz_low", "0.5Hz_low", "0.4Hz_low" };
                                        List<string> keys2 = new List<string> { };
                                        // If the header holds "20kHz_vib", the upper vibration
                                        // band set is used; otherwise the lower one. Both sets
                                        // list 35 names, and only names in the chosen set pass for
                                        // CommandType "3".
                                        if (listKey.Contains("20kHz_vib"))
                                        {
                                            keys2 = new List<string> { "VAP_vib", "VBL_vib", "20kHz_vib", "16kHz_vib", "12k5Hz_vib", "10kHz_vib", "8kHz_vib", "6.3kHz_vib", "5kHz_vib", "4kHz_vib", "3k15Hz_vib", "2.5kHz_vib", "2kHz_vib", "1.6kHz_vib", "1k25Hz_vib", "1kHz_vib", "800Hz_vib", "630Hz_vib", "500Hz_vib", "400Hz_vib", "315Hz_vib", "250Hz_vib", "200Hz_vib", "160Hz_vib", "125Hz_vib", "100Hz_vib", "80Hz_vib", "63Hz_vib", "50Hz_vib", "40Hz_vib", "31.5Hz_vib", "25Hz_vib", "20Hz_vib", "16Hz_vib", "12.5Hz_vib" };
                                        }
                                        else
                                        {
                                            keys2 = new List<string> { "VAP_vib", "VBL_vib", "2.5kHz_vib", "2kHz_vib", "1.6kHz_vib", "1k25Hz_vib", "1kHz_vib", "800Hz_vib", "630Hz_vib", "500Hz_vib", "400Hz_vib", "315Hz_vib", "250Hz_vib", "200Hz_vib", "160Hz_vib", "125Hz_vib", "100Hz_vib", "80Hz_vib", "63Hz_vib", "50Hz_vib", "40Hz_vib", "31.5Hz_vib", "25Hz_vib", "20Hz_vib", "16Hz_vib", "12.5Hz_vib", "10Hz_vib", "8Hz_vib", "6.3Hz_vib", "5Hz_vib", "4Hz_vib", "3.15Hz_vib", "2.5Hz_vib", "2Hz_vib", "1.6Hz_vib" };
                                        }
                                        for (int i = 0; i < listKey.Count(); i++)
                                        {
                                            if (string.IsNullOrEmpty(listKey[i])) continue;

                                            string valueStr1 = string.Empty;
                                            dic = new Dictionary<string, string>();
                                            // The suffix is removed only for the name shown, so
                                            // "80Hz_low" is reported as "80Hz(dB)". The filters
                                            // below still compare the suffixed name.
                                            valueStr = listKey[i].Trim().Replace("_low", "").Replace("_vib", "");
                                            // Every value is parsed, with three decimals, before
                                            // the filter decides whether it is kept. A bad value
                                            // in a column that would be dropped still ends the
                                            // whole reply through the outer catch.
                                            keyStr = Convert.ToDouble(listValue[i]).ToString("0.000");
                                            // CommandType selects the kind of result: "0" the
                                            // names in list1, "1" the names in list2, "2" the
                                            // low-frequency set, "3" the vibration set. With any
                                            // other CommandType no pairs are added.
                                            if (CommandType == "0")
                                            {
                                                // list1 holds names without suffix, so a name that
                                                // was given "_low" or "_vib" does not match here.
                                                if (list1.Contains(listKey[i].Trim()))
                                                {
                                                    valueStr1 = "(dB)";
                                                    dic.Add(valueStr + valueStr1, keyStr);
                                                    list.Add(dic);
                                                }
                                            }
                                            else if (CommandType == "1")
                                            {
                                                if (list2.Contains(listKey[i].Trim()))
                                                {
                                                    // Units follow the name group: the V names in mm/s,
                                                    // the a names in m/s^2, the D names in mm.
                                                    if (valueStr == "Vpeak" || valueStr == "Vrms" || valueStr == "VP-P")
                                                    {
                                                        valueStr1 = "(mm/s)";
                                                    }
                                                    else if (valueStr == "apeak" || valueStr == "arms" || valueStr == "aP-P")

                                                    {
                                                        valueStr1 = "(m/s^2)";
                                                    }
                                                    else if (valueStr == "Dpeak" || valueStr == "Drms" || valueStr == "DP-P")
                                                    {
                                                        valueStr1 = "(mm)";
                                                    }
                                                    else
                                                    {
                                                        valueStr1 = "(dB)";
                                                    }
                                                    dic.Add(valueStr + valueStr1, keyStr);
                                                    list.Add(dic);
                                                }
                                            }
                                            else if (CommandType == "2")
                                            {
                                                if (keys1.Contains(listKey[i].Trim()))
                                                {
                                                    valueStr1 = "(dB)";
                                                    dic.Add(valueStr + valueStr1, keyStr);
                                                    list.Add(dic);
                                                }
                                            }
                                            else if (CommandType == "3")
                                            {
                                                if (keys2.Contains(listKey[i].Trim()))
                                                {
                                                    valueStr1 = "(m/s^2)";
                                                    dic.Add(valueStr + valueStr1, keyStr);
                                                    list.Add(dic);
                                                }
                                            }
                                        }
                                        // One event carries the filtered list for the whole reply.
                                        OnDealedDataEvent(new ResultModel { listDic = list });
                                    }
                                }
                                else if (fmTypeSelectIndex == 1)
                                {
                                    if (keyArray.Length > 1)
                                    {
                                        listKey.Clear();
                                        // Names are the comma list between "[name];" and
                                        // ",<AWAA>;".
                                        string[] dataStr1 = keyArray[1].Split(new string[] { ",<AWAA>;" }, StringSplitOptions.RemoveEmptyEntries)[0].Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                                        listKey = dataStr1.ToList();
                                    }
                                    if (valueArray.Length > 1)
                                    {
                                        listValue.Clear();
                                        List<Dictionary<string, string>> list = new List<Dictionary<string, string>> { };
                                        // Values: the "<AWAA>;" tag is removed, the text is cut at
                                        // "</Data>", and the rest is split on commas. Position i
                                        // holds the value for name i.
                                        string[] dataStr1 = valueArray[1].Replace("<AWAA>;", "").Split(new string[] { "</Data>" }, StringSplitOptions.RemoveEmptyEntries)[0].Split(',');
                                        listValue = dataStr1.ToList();
                                        string valueStr = string.Empty;
                                        string keyStr = string.Empty;
                                        Dictionary<string, string> list2 = new Dictionary<string, string> { };
                                        for (int i = 0; i < listKey.Count(); i++)
                                        {
                                            // A name is skipped when its value holds a line break.
                                            if (string.IsNullOrEmpty(listKey[i]) || listValue[i].Contains("\r\n")) continue;

                                            try
                                            {
                                                list2 = new Dictionary<string, string> { };
                                                valueStr = listKey[i].Trim() + "(dB)";
                                                // Value 0 has the form "x;y" and only the part after
                                                // ';' is used. Every value is shown with one
                                                // decimal.
                                                keyStr = i == 0 ? Convert.ToDouble(listValue[i].Split(new char[] { ';' })[1]).ToString("0.0") : Convert.ToDouble(listValue[i]).ToString("0.0");
                                                #region 给UI添加返回值
                                                if (CommandType == "0")
                                                {
                                                    // CommandType "0" keeps the first nine positions,
                                                    // 0–8.
                                                    if (i < 9)
                                                    {
                                                        list2.Add(valueStr, keyStr);
                                                        list.Add(list2);
                                                    }
                                                }
                                                else if (CommandType == "1")
                                                {
                                                    // CommandType "1" keeps positions 9–19, but only
                                                    // when the tenth name is "16kHz". Otherwise nothing
                                                    // is kept.
                                                    if (listKey[9].Trim() == "16kHz")
                                                    {
                                                        if (i >= 9 && i <= 19)
                                                        {
                                                            list2.Add(valueStr, keyStr);
                                                            list.Add(list2);
                                                        }
                                                    }
                                                }
                                                else if (CommandType == "2")
                                                {

                                                    // CommandType "2" keeps 35 positions starting where
                                                    // "25kHz" sits: 9–43 when it is tenth, 20–54 when it
                                                    // is 21st. listKey[20] is read only when the tenth
                                                    // name differs, and a header with fewer names throws
                                                    // there.
                                                    if (listKey[9].Trim() == "25kHz")
                                                    {
                                                        if (i >= 9 && i <= 43)
                                                        {
                                                            list2.Add(valueStr, keyStr);
                                                            list.Add(list2);
                                                        }
                                                    }
                                                    else if (listKey[20].Trim() == "25kHz")
                                                    {
                                                        if (i >= 20 && i <= 54)
                                                        {
                                                            list2.Add(valueStr, keyStr);
                                                            list.Add(list2);
                                                        }
                                                    }
                                                }
                                                #endregion
                                            }
                                            catch (Exception)
                                            {
                                                // The rethrow reaches the outer catch of the method.
                                                // One bad entry therefore stops the whole reply,
                                                // with no event raised and both buffers kept.
                                                throw;
                                            }
                                        }
                                        OnDealedDataEvent(new ResultModel { listDic = list });
                                    }
                                }
                            }
                            //3401和上一版的区别是 3401保存值没有\n
                            else if (DeviceModel == DeviceModelType.QUANOFEN3401.ToString())
                            {
                                //处理名字头
                                if (keyArray.Length > 1)
                                {
                                    listKey.Clear();
                                    string[] fields = keyArray[1].Split(new string[] { "</Data>" }, StringSplitOptions.RemoveEmptyEntries)[0].Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
                                    foreach (string item in fields)
                                    {
                                        string[] arrItem = item.Replace(" ", "").Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                                        // The 3401 layout flattens all name groups in order and
                                        // adds no suffixes.
                                        listKey.AddRange(arrItem);
                                    }
                                }
                                //处理数据部分
                                if (valueArray.Length > 1)
                                {
                                    listValue.Clear();
                                    string valueStr = string.Empty;
                                    string keyStr = string.Empty;
                                    Dictionary<string, string> dic = new Dictionary<string, string> { };
                                    List<Dictionary<string, string>> list = new List<Dictionary<string, string>> { };
                                    string[] dataStr1 = valueArray[1].Split(new string[] { "<AWAA>" }, StringSplitOptions.RemoveEmptyEntries)[0].Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
                                    // Group 0 of the data is skipped, as for 6256.
                                    for (int i = 1; i < dataStr1.Length; i++)
                                    {
                                        // 只上传所选通道的数据
                                        if ((passWayNum == 0 && i > 4) || (passWayNum == 1 && (i <= 4 || i > 8)) || (passWayNum == 2 && (i < 9 || i > 12)) || (passWayNum == 3 && (i < 13 || i > 16)))
                                        {
                                            continue;
                                        }
                                        listValue.AddRange(dataStr1[i].Split(','));
                                    }
                                    for (int i = 0; i < listKey.Count(); i++)
                                    {
                                        if (string.IsNullOrEmpty(listKey[i])) continue;

                                        string valueStr1 = string.Empty;
                                        // Each entry has its own empty catch below. A value
                                        // missing at position i, or one that cannot be parsed,
                                        // drops only that entry and the loop goes on.
                                        try
                                        {
                                            dic = new Dictionary<string, string> { };
                                            valueStr = listKey[i].Trim();
                                            // The value is parsed before the name is checked. An
                                            // unreadable value in a skipped column therefore ends
                                            // in the catch instead of the continue, with the same
                                            // outcome.
                                            keyStr = Convert.ToDouble(listValue[i]).ToString("0.0000");
                                            // These columns are never reported for 3401.
                                            if (valueStr == "VLwh" || valueStr == "awh" || valueStr == "Freq.")
                                            {
                                                continue;
                                            }
                                            #region 给UI添加返回值
                                            if (CommandType == "0")
                                            {
                                                // For 3401, list1 values are labelled m/s^2 rather
                                                // than dB.
                                                if (list1.Contains(listKey[i].Trim()))
                                                {
                                                    dic.Add(valueStr + "(m/s^2)", keyStr);
                                                    list.Add(dic);
                                                }
                                            }
                                            else if (CommandType == "1")
                                            {
                                                if (list2.Contains(listKey[i].Trim()))
                                                {
                                                    if (valueStr == "Vpeak" || valueStr == "Vrms" || valueStr == "VP-P")
                                                    {
                                                        valueStr1 = "(mm/s)";
                                                    }
                                                    else if (valueStr == "apeak" || valueStr == "arms" || valueStr == "aP-P")
                                                    {
                                                        valueStr1 = "(m/s^2)";
                                                    }
                                                    else if (valueStr == "Dpeak" || valueStr == "Drms" || valueStr == "DP-P")
                                                    {
                                                        valueStr1 = "(mm)";
                                                    }
                                                    else
                                                    {
                                                        valueStr1 = "(dB)";
                                                    }
                                                    dic.Add(valueStr + valueStr1, keyStr);
                                                    list.Add(dic);
                                                }
                                            }
                                            else if (CommandType == "2")
                                            {
                                                // CommandType "2" keeps every remaining name that is
                                                // in neither list1 nor list2, all labelled m/s^2.
                                                if (!list1.Contains(listKey[i].Trim()) && !list2.Contains(listKey[i].Trim()))
                                                {
                                                    dic.Add(valueStr + "(m/s^2)", keyStr);
                                                    list.Add(dic);
                                                }
                                            }
                                            #endregion
                                        }
                                        catch (Exception)
                                        {
                                        }
                                    }
                                    // One event per reply, as in the other layouts.
                                    OnDealedDataEvent(new ResultModel { listDic = list });
                                }
                            }
                            // The AWAA buffers are cleared whatever the model. For models other
                            // than 6256 and 3401 nothing is raised.
                            smallPackageSB.Clear();
                            listByte.Clear();
                        }
                        //指令回包头
                        else if (!dataStr.Contains("AWAA"))
                        {
                            #region 校准
                            // For 6256 and 3401, each reply carries a five-digit block number
                            // after "AWAF", then one byte, then the block's 256 data bytes.
                            if (DeviceModel == DeviceModelType.QUANOFEN6256.ToString() || DeviceModel == DeviceModelType.QUANOFEN3401.ToString())
                            {
                                ResultModel model = new ResultModel();

                                #region 2101D处理校准微秒
                                // The position is taken in the text but used as an offset into
                                // listByte. This holds only while each byte decodes to exactly one
                                // character.
                                int wParaN = dataStr.IndexOf("AWAF") + 4;
                                // The five ASCII digits are read as the block number, so "00512"
                                // gives 512.
                                int wParaNnum = Convert.ToInt32(Encoding.Default.GetString(listByte.Skip(wParaN).Take(5).ToArray()));
                                // One byte after the digits is skipped, then up to 256 bytes are
                                // taken. There are fewer if the buffer ends sooner.
                                byte[] valueByte = listByte.Skip(wParaN + 6).Take(256).ToArray();//获取2001传过来的数据        
                                // NUL bytes are dropped from the text passed on.
                                model.Content = Encoding.Default.GetString(valueByte).Replace("\0", "");
                                if (CommandType == "校准信息")
                                {
                                    // All 256 bytes equal to 0xFF marks the block as empty.
                                    if (valueByte.Min() == 0xff)
                                    {
                                        model.ShowData = false;
                                        #region NEWHandleReceivedDataBy2026
                                        // Each calibration range is 256 blocks wide. An empty
                                        // block in 0x300–0x3FF jumps to 1024 (0x400), in
                                        // 0x400–0x4FF to 1280 (0x500), and in 0x500–0x5FF ends the
                                        // read.
                                        if (wParaNnum >= 0x300 && wParaNnum <= 0x3ff)
                                        {
                                            model.SendCommand = true;
                                            model.SendCommandCode = "AWAF01024";
                                        }
                                        else if (wParaNnum >= 0x400 && wParaNnum <= 0x4ff)
                                        {
                                            model.SendCommand = true;
                                            model.SendCommandCode = "AWAF01280";
                                        }
                                        else if (wParaNnum >= 0x500 && wParaNnum <= 0x5ff)
                                        {
                                            model.SendCommand = false;
                                            model.SendCommandEnd = true;
                                        }
                                        #endregion
                                    }
                                    else
                                    {
                                        #region NEWHandleReceivedDataBy2026
                                        // A filled block at or past 0x5FF ends the read. Any other
                                        // filled block asks for the next block number.
                                        if (wParaNnum >= 0x5ff)
                                        {
                                            model.SendCommandEnd = true;
                                        }
                                        else
                                        {
                                            model.SendCommand = true;
                                            if (wParaNnum < 0x3E7)
                                            {
                                                // Blocks below 999 get the "AWAF00" prefix: block
                                                // 512 leads to "AWAF00513". From 999 on the prefix
                                                // is "AWAF0": block 999 leads to "AWAF01000".
                                                model.SendCommandCode = "AWAF00" + (wParaNnum + 1);
                                            }
                                            else
                                            {
                                                model.SendCommandCode = "AWAF0" + (wParaNnum + 1);
                                            }
                                        }
                                        #endregion
                                        model.ShowData = true;
                                    }
                                }
                                else if (CommandType == "统计结果")
                                {
                                    // 14435 is the last block number still followed by another
                                    // request. A block at or past it ends the read below.
                                    if (wParaNnum < 14435)
                                    {
                                        int index = 0; //总包计数
                                        model.SendCommand = true;
                                        if (valueByte.Min() == 0xff)
                                        {
                                            model.ShowData = false;
                                            // An empty block jumps to the start of the next
                                            // 256-block range: 700 → (700 / 256 + 1) × 256 = 768.
                                            // A filled block just moves on by one.
                                            index = (wParaNnum / 256 + 1) * 256;
                                        }
                                        else
                                        {
                                            model.ShowData = true;
                                            index = wParaNnum + 1;
                                        }
                                        // Below 10000 the number is padded with zeros to five
                                        // digits (512 gives "AWAF00512"). From 10000 up, the five
                                        // digits come from the number itself.
                                        if (index < 10000)
                                        {
                                            model.SendCommandCode = "AWAF" + index.ToString("00000");
                                        }
                                        else
                                        {
                                            model.SendCommandCode = "AWAF" + index;
                                        }
                                    }
                                    if (wParaNnum >= 14435)
                                    {
                                        model.SendCommand = false;
                                        model.SendCommandEnd = true;
                                    }
                                }
                                #endregion
                                // This branch clears `listByte`, as the AWAB, AWAD and AWAA
                                // branches do. The 2001/3001/3002 branch below works on the text
                                // buffers alone.
                                OnDealedDataEvent(model);
                                // listByte is cleared after the event, so the bytes read above
                                // belong to this reply only.
                                listByte.Clear();
                                smallPackageSB.Clear();
                            }
                            #endregion
                            #region 6238专用
                            else if (DeviceModel == DeviceModelType.QUANOFEN2001.ToString() || DeviceModel == DeviceModelType.QUANOFEN3001.ToString() || DeviceModel == DeviceModelType.QUANOFEN3002.ToString())
                            {
                                //拼接包
                                bigPackageSB.Append(dataStr.Substring(0, count1 + 9));
                                // bigPackageSB collects the text of each package up to its end tag
                                // across calls. The records are parsed from the joined text once
                                // enough has gathered.
                                string limitSumData = bigPackageSB.ToString().Trim();
                                ResultModel model = new ResultModel();
                                // The last "AWAF0" in the text is used. The test needs index > 0,
                                // so a code at the very start of the text counts as not found.
                                int index = dataStr.LastIndexOf("AWAF0");
                                if (index > 0)
                                {
                                    // The four digits after "AWAF0" are the block number. Block
                                    // 1023 is followed by the request "AWAF01024", and numbers at
                                    // or past 0xFFF (4095) end the read.
                                    int i1 = Convert.ToInt32(dataStr.Substring(index + 5, 4));
                                    if (i1 < 0xFFF)
                                    {
                                        // Five characters are taken starting 10 after the code. If
                                        // every one of them encodes back to 0xFF, the read ends.
                                        if (Encoding.Default.GetBytes(dataStr.Substring(index + 10, 5)).Min() == 0xff)//没数据了
                                        {
                                            model.SendCommand = false;
                                            model.SendCommandEnd = true;
                                        }
                                        else
                                        {
                                            model.SendCommand = true;
                                            model.SendCommandCode = "AWAF0" + (i1 + 1);
                                        }
                                    }
                                    else if (i1 >= 0xFFF)
                                    {
                                        model.SendCommandEnd = true;
                                    }
                                    // Splitting on "Name" and subtracting one estimates how many
                                    // records the joined text holds. Parsing waits until there are
                                    // at least two, or until the read has ended.
                                    int data_count = limitSumData.Split(new string[] { "Name" }, StringSplitOptions.RemoveEmptyEntries).Length - 1;
                                    if (data_count >= 2 || model.SendCommandEnd)
                                    {
                                        // Everything before the last "</Package>" is parsed. The
                                        // text after it is kept in bigPackageSB as the start of
                                        // the next package.
                                        string[] commentArray = limitSumData.Split(new string[] { "</Package>" }, StringSplitOptions.RemoveEmptyEntries);
                                        string surplusStr = commentArray[commentArray.Length - 1];
                                        string noticeStr = limitSumData.Replace(surplusStr, "");
                                        model = AnalysisHelper.GetModelByStringNewSerial(noticeStr, model);
                                        bigPackageSB.Clear();
                                        bigPackageSB.Append(surplusStr);
                                    }
                                    OnDealedDataEvent(model);
                                    smallPackageSB.Clear();
                                    // Text after the end tag is put back in smallPackageSB, so a
                                    // following package that arrived in the same chunk is not
                                    // lost.
                                    smallPackageSB.Append(dataStr.Substring(count1 + 9, dataStr.Length - (count1 + 9)));
                                }
                                else
                                {
                                    // With no block code, the read counts as ended and all joined
                                    // text is parsed at once.
                                    model.SendCommand = false;
                                    model.SendCommandEnd = true;
                                    model = AnalysisHelper.GetModelByStringNewSerial(limitSumData, model);
                                    OnDealedDataEvent(model);
                                }
                            }
                            #endregion
                        }
                    }
                }
                //实时数据 2001 <AWAG>XXX</Data>  3001 <AWAJ>
                else if (dataStr.Contains("<AWAG>") || dataStr.Contains("<AWAJ>"))
                {
                    // Real-time replies are sent on as text decoded from the bytes received, not
                    // from the text buffer.
                    OnDealedDataEvent(new ResultModel { Content = Encoding.Default.GetString(listByte.ToArray()) });
                    listByte.Clear();
                    smallPackageSB.Clear();
                }
                else if (dataStr.Contains("<AWAV>") || dataStr.Contains("<AWAP>"))
                {

                    // These replies are sent on as raw bytes. Both buffers are cleared after the
                    // event.
                    OnDealedDataEvent(new ResultModel { listByte = listByte });
                    smallPackageSB.Clear();
                    listByte.Clear();
                }
                else if (dataStr.Contains("<AWAU>"))
                {
                    // These replies carry both the text and the bytes.
                    OnDealedDataEvent(new ResultModel { Content = dataStr, listByte = listByte });
                    smallPackageSB.Clear();
                    listByte.Clear();
                }
                else if (dataStr.Contains("AWAm_04"))
                {
                    // This code only signals that the package sequence is finished, with no data.
                    OnDealedDataEvent(new ResultModel { PackageEndFlag = true });
                    smallPackageSB.Clear();
                    listByte.Clear();
                }
                else if (awabCount > 0)
                {
                    // This fallback forwards raw bytes (AWAH screens) and drops their text too, so
                    // the text buffer does not grow by a screen with every poll.
                    OnDealedDataEvent(new ResultModel { listByte = listByte, });
                    smallPackageSB.Clear();
                    listByte.Clear();
                }

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 操作记录读回
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void HandleReceivedDataByOperation(object sender, DataEventModel e)
        {
            try
            {
                // Operation records are handled as text only; listByte is not used.
                string newStr = Encoding.Default.GetString(e.Data);
                smallPackageSB.Append(newStr);
                string dataStr = smallPackageSB.ToString();
                int countEnd = dataStr.IndexOf("/Package");
                // The check waits for the "/Package" tag; the "Package" test always holds once it
                // is there.
                if (dataStr.Contains("Package") && dataStr.Contains("/Package"))
                {
                    ResultModel model = new ResultModel();
                    int index = dataStr.LastIndexOf("AWAF0");
                    if (index > 0)
                    {
                        // The four digits after "AWAF0" are the block number. Below 0x7FF (2047)
                        // the next block is asked for unless its data is all 0xFF; from 2047 on
                        // the read ends.
                        int i1 = Convert.ToInt32(dataStr.Substring(index + 5, 4));
                        if (i1 < 0x7FF)
                        {
                            if (Encoding.Default.GetBytes(dataStr.Substring(index + 10, 5)).Min() == 0xff)//没数据了
                            {
                                model.SendCommand = false;
                                model.SendCommandEnd = true;
                            }
                            else
                            {
                                model.SendCommand = true;
                                model.SendCommandCode = "AWAF0" + (i1 + 1);
                            }
                        }
                        else if (i1 >= 0x7FF)
                        {
                            model.SendCommandEnd = true;
                        }
                        int start = dataStr.IndexOf(":") + 1;
                        // NULs are removed, the text is cut after the first ':', the closing tags
                        // are removed, and the rest is split on '!' into one entry per operation
                        // record.
                        model.listOperation = dataStr.Replace("\0", "").Remove(0, start).Replace("</Data></Package>", "").Split(new char[] { '!' }).ToList();
                        OnDealedDataEvent(model);
                        // The text is cleared only when a block code was found. Without one it
                        // keeps growing until a later chunk brings one.
                        smallPackageSB.Clear();
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// 时间历程处理读数据库
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">The e.</param>
        public void HandleReceivedDataByTimeCourse(object sender, DataEventModel e)
        {
            try
            {
                // Bytes and text are both kept. The header and the record values are read from the
                // bytes, and the block code from the text.
                listByte.AddRange(e.Data.ToList());//16进制字节
                string str1 = Encoding.Default.GetString(e.Data);
                smallPackageSB.Append(str1);
                string dataStr = smallPackageSB.ToString();
                if (dataStr.Contains("Package") && dataStr.Contains("/Package"))
                {
                    int index = dataStr.LastIndexOf("AWAF");
                    // A reply with no "AWAF" after position 0 returns without clearing, so the
                    // next chunk is appended to it.
                    if (!(index > 0)) return;
                    bool end = false;
                    ResultModel model = new ResultModel();
                    List<string> list = new List<string> { };
                    // Five digits after "AWAF" give the block number. It decides the next request
                    // at the end of the method.
                    int i1 = Convert.ToInt32(dataStr.Substring(index + 4, 5));
                    // The lowest byte of the ten characters starting 31 after the code. 0xFF means
                    // every one is 0xFF, and the package is treated as holding no records.
                    int a1 = Encoding.Default.GetBytes(dataStr.Substring(index + 31, 10)).Min();
                    // Step is the width of one value in bytes: 2 for the 2001 layout, 4 for 3001.
                    // splitStr is the label that starts a header package.
                    if (DeviceModel == DeviceModelType.QUANOFEN2001.ToString())
                    {
                        Step = 2;
                        splitStr = "Lp-t:";
                    }
                    else if (DeviceModel == DeviceModelType.QUANOFEN3001.ToString())
                    {
                        Step = 4;
                        splitStr = "Vib.-t:";
                    }
                    else if (DeviceModel == DeviceModelType.QUANOFEN3002.ToString())
                    {
                        // For 3002 the label in the text decides the layout. DeviceType records
                        // it, so later packages without a label are decoded the same way. If
                        // neither label appears, Step and splitStr keep their previous values.
                        if (dataStr.IndexOf("Lp-t:") >= 0)
                        {
                            Step = 2;
                            splitStr = "Lp-t:";
                            DeviceType = DeviceModelType.QUANOFEN2001.ToString();
                        }
                        else if (dataStr.IndexOf("Vib.-t:") >= 0)
                        {
                            Step = 4;
                            splitStr = "Vib.-t:";
                            DeviceType = DeviceModelType.QUANOFEN3001.ToString();
                        }
                    }
                    // A text that splits on the label into two or more parts is a header package.
                    // Any other text is treated as a data package.
                    string[] limitArray = dataStr.Split(new string[] { splitStr }, StringSplitOptions.RemoveEmptyEntries);
                    if (limitArray.Length >= 2)
                    {
                        string[] exArray1 = limitArray[1].Split(new string[] { "\t" }, StringSplitOptions.RemoveEmptyEntries);//header+label
                        string[] intervalArray = exArray1[0].Split(new string[] { " Interval" }, StringSplitOptions.RemoveEmptyEntries);
                        if (intervalArray.Length == 2)
                        {
                            string intervalStr = intervalArray[0];
                            // For example, the header "X Interval=0.5s" gives "X" and "0.5": the
                            // part after '=' with the "s" removed.
                            string intervalStr1 = intervalArray[1].Split('=')[1].Replace("s", "");
                            list.Add(intervalStr);
                            list.Add(intervalStr1);
                        }
                        string[] exArray = exArray1[1].Split(',');
                        
                        int count = exArray.ToList().IndexOf("a_peak");
                        
                        if (exArray.Length >= 9 && count >= 0)
                        {
                            // When the nine vibration columns arrive grouped by quantity (a, v,
                            // d), their names are rewritten grouped by statistic (rms, peak, p-p).
                            // The values in the records are read in that renamed order.
                            if (exArray[count] == "a_peak" && exArray[count + 1] == "a_rms" && exArray[count + 2] == "a_p-p" && exArray[count + 3] == "v_peak" && exArray[count + 4] == "v_rms" && exArray[count + 5] == "v_p-p" && exArray[count + 6] == "d_peak" && exArray[count + 7] == "d_rms" && exArray[count + 8] == "d_p-p")
                            {
                                exArray[count] = "a_rms";
                                exArray[count + 1] = "v_rms";
                                exArray[count + 2] = "d_rms";
                                exArray[count + 3] = "a_peak";
                                exArray[count + 4] = "v_peak";
                                exArray[count + 5] = "d_peak";
                                exArray[count + 6] = "a_p-p";
                                exArray[count + 7] = "v_p-p";
                                exArray[count + 8] = "d_p-p";
                            }
                        }
                        foreach (string item in exArray)
                        {
                            // The helper returns a list when a name stands for several band
                            // columns, and null for a single column, which is added as is.
                            List<string> list2 = AnalysisHelper.GetOCTFieldByTimeCourseSerial(item, ListFieldHz);
                            //为空 就是string类型
                            if (list2 != null)
                            {
                                list.AddRange(list2);
                            }
                            else
                            {
                                list.Add(item);
                            }
                        }
                        // fieldCount is the number of values in one record, and it fixes the
                        // record width below. A value of 1 or less leaves listConstValue unset and
                        // no field list is sent.
                        fieldCount = list.Count - 2;// count-2 为减去时间和size
                        if (fieldCount > 1)
                        {
                            model.NoEnd = true;
                            // A new row buffer is started for each header. Values of a record
                            // split across data packages carry over in it from one call to the
                            // next.
                            listConstValue = new List<double> { };
                            model.listTimeCourseField = list;
                        }
                        #region 取出记录总数
                        byte[] byteArr2 = new byte[256];
                        // The 256 bytes after the header's block code are copied, and bytes
                        // 250–253 hold the record total. BitConverter reads them in the machine's
                        // byte order.
                        Buffer.BlockCopy(listByte.ToArray(), (index + 10), byteArr2, 0, 256);
                        RecordAddCount = 0;
                        RecordCount = BitConverter.ToInt32(new byte[] { byteArr2[250], byteArr2[251], byteArr2[252], byteArr2[253] }, 0);
                        #endregion
                    }
                    else if (a1 != 0xff)// a1代表是不是有数据     
                    {
                        // Bytes per record: for example, fieldCount 3 × Step 2 = 6 bytes.
                        int num = fieldCount * Step;
                        byte[] byteArray = listByte.ToArray();

                        model.listTimeCourseValue = new List<List<double>>();
                        #region 1 确认值的位置
                        byte[] bLimit1 = new byte[] { 0x3A, 0x0D, 0x0A };
                        // The values start right after the first place the three-byte marker
                        // occurs in the buffer.
                        int valueIndex = Convert.ToInt32(ByteHelper.GetIndexByByteArray(byteArray, 0, bLimit1).First());//锁的位置
                        byte[] bLimit5 = new byte[] { 0x3c, 0x2f, 0x44, 0x61, 0x74, 0x61, 0x3E, 0x3c, 0x2f, 0x50, 0x61, 0x63, 0x6b, 0x61, 0x67, 0x65, 0x3e };
                        int endIndex = Convert.ToInt32(ByteHelper.GetIndexByByteArray(byteArray, 0, bLimit5).First());//锁的位置
                        // The length is counted back from the end of the buffer. It assumes the
                        // 17-byte closing marker ends the buffer, and endIndex is not part of the
                        // count.
                        int byteLength = (byteArray.Length - bLimit5.Length - valueIndex - bLimit1.Length);
                        byte[] byteArray3 = new byte[byteLength];
                        Buffer.BlockCopy(byteArray, valueIndex + bLimit1.Length, byteArray3, 0, byteLength);//
                        #endregion
                        #region 切【一条时间历程值】长度 2=fieldColunt*Step
                        // The values are cut into record-sized blocks. A block that would run past
                        // the end is not read.
                        for (int i = 0; i < byteArray3.Length; i += num)
                        {
                            if ((num + i) > byteArray3.Length) break;
                            byte[] byteArray4 = new byte[num];

                            Buffer.BlockCopy(byteArray3, i, byteArray4, 0, num);//
                            // A block of only zero bytes is skipped.
                            if (byteArray4.Max() == 0x0)//无值说明已读完
                            {
                                continue;
                            }
                            #region 增加每段数据 非3401
                            byte[] finByteArray = new byte[] { 0xff, 0xff };
                            // A block that holds two 0xFF bytes in a row anywhere is skipped as a
                            // whole.
                            int counFin2 = ByteHelper.GetIndexByByteArray(byteArray4, 0, finByteArray).Count();
                            if (counFin2 > 0)
                            {
                                continue;
                            }
                            // Each record block is read one value at a time, Step bytes each.
                            for (int j = 0; j < byteArray4.Length; j += Step)
                            {
                                double dVaule = 0;
                                byte[] timeByteArry = new byte[Step];
                                Buffer.BlockCopy(byteArray4, j, timeByteArry, 0, Step);//
                                try
                                {
                                    if (DeviceModel == DeviceModelType.QUANOFEN2001.ToString())
                                    {
                                        // For 2001, a 16-bit integer in tenths: raw 655 gives
                                        // 65.5.
                                        dVaule = Convert.ToDouble(BitConverter.ToInt16(timeByteArry, 0)) / 10;
                                    }
                                    else if (DeviceModel == DeviceModelType.QUANOFEN3001.ToString())
                                    {
                                        // For 3001, a 4-byte float rounded to nine decimals.
                                        dVaule = Math.Round(BitConverter.ToSingle(timeByteArry, 0), 9);
                                    }
                                    else if (DeviceModel == DeviceModelType.QUANOFEN3002.ToString())
                                    {
                                        if (DeviceType == DeviceModelType.QUANOFEN2001.ToString())
                                        {
                                            dVaule = Convert.ToDouble(BitConverter.ToInt16(timeByteArry, 0)) / 10;
                                        }
                                        else if (DeviceType == DeviceModelType.QUANOFEN3001.ToString())
                                        {
                                            dVaule = Math.Round(BitConverter.ToSingle(timeByteArry, 0), 9);
                                        }
                                    }
                                    listConstValue.Add(dVaule);
                                }
                                catch
                                {
                                    // A value that cannot be decoded is stored as 0, so the row
                                    // keeps its width.
                                    listConstValue.Add(0);
                                }
                                // A row is complete once it holds fieldCount values. It is then
                                // added to the model and counted against RecordCount.
                                if (listConstValue.Count == fieldCount)
                                {
                                    model.listTimeCourseValue.Add(listConstValue);
                                    listConstValue = new List<double>();
                                    RecordAddCount++;
                                }
                                // Reading stops as soon as the number of rows added equals the
                                // record total from the header, even in the middle of a block.
                                if (RecordCount == RecordAddCount)
                                {
                                    end = true;
                                    break;
                                }
                            }
                            if (end) break;
                            #endregion
                        }
                        #endregion
                    }

                    #region 设置仪器停止致纹路
                    // Block 0 means the first reply. It is answered with a request for block 4096.
                    if (i1 != 0)
                    {
                        if (i1 < 0x37FF)
                        {
                            // If the block had no data or all records are read, the read jumps to
                            // the next 256-block range and PackageEndFlag is set.
                            if (a1 == 0xff || end)//或者RecordCount==RecordAddCount
                            {
                                if (i1 >= 0x37FF)
                                {
                                    model.NoEnd = true;
                                    model.SendCommand = false;
                                    model.SendCommandEnd = true;
                                }
                                else
                                {
                                    model.SendCommand = true;
                                    model.PackageEndFlag = true;
                                    // For example, 4100 → (4100 / 256 + 1) × 256 = 17 × 256 =
                                    // 4352, and the request becomes "AWAF04352".
                                    int i2 = (i1 / 256 + 1) * 256;
                                    // Below 0x270F (9999) the number is prefixed "AWAF0", giving
                                    // five digits for four-digit numbers. From 9999 on the number
                                    // already has five digits and gets "AWAF".
                                    if (i2 < 0x270F)
                                    {
                                        model.SendCommandCode = "AWAF0" + i2;
                                    }
                                    else
                                    {
                                        model.SendCommandCode = "AWAF" + i2;
                                    }
                                }
                            }
                            else//没达到最大值正常发
                            {
                                model.SendCommand = true;
                                // A block with data is followed by the next block in turn, with
                                // the same prefix rule.
                                if (i1 < 0x270F)
                                {
                                    model.SendCommandCode = "AWAF0" + (i1 + 1);
                                }
                                else
                                {
                                    model.SendCommandCode = "AWAF" + (i1 + 1);
                                }
                            }
                        }
                        else if (i1 >= 0x37FF)
                        {
                            // From 0x37FF (14335) on, the read ends.
                            model.NoEnd = true;
                            model.SendCommandEnd = true;
                        }
                    }
                    else//第一次
                    {
                        model.SendCommand = true;
                        model.SendCommandCode = "AWAF04096";
                    }
                    #endregion
                    OnDealedDataEvent(model);
                    // Only the text is cleared here; listByte keeps every chunk received by this
                    // method.
                    smallPackageSB.Clear();
                }
            }
            catch (Exception ex)
            {
                // Unlike the other handlers, this one passes failures on to the code that raised
                // the receive event, with both buffers kept.
                throw ex;
            }
        }

        /// <summary>
        /// 3301处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">The e.</param>
        public void HandleReceivedDataBy3301(object sender, DataEventModel e)
        {
            // Bytes are appended before the try, so a failure below still leaves them in the
            // buffer.
            listByte.AddRange(e.Data.ToArray());//接收数据
            try
            {
                #region 1 rs232
                // The reply must be exactly 0x240 (576) bytes. If more bytes arrive than that, the
                // test no longer matches and the buffer is not cleared by this branch.
                if (CommandType == "3F" && listByte.Count == 0x240)
                {
                    OnDealedDataEvent(new ResultModel { listByte = listByte });
                    listByte.Clear();
                }
                #endregion
                #region 2  获取特定截面数据
                else if (CommandType == "Monitor" && listByte.Count >= 0x6C0)
                {
                    StringBuilder sb3401 = new StringBuilder();
                    List<byte> byteList3401 = new List<byte>();
                    // 27 frames of 64 bytes make 0x6C0 (1728). Each frame loses its first 4 bytes,
                    // leaving 27 × 60 = 1620. The first 0x61C (1564) of those are passed on.
                    for (int i = 0; i < 27; i++)
                    {
                        byte[] byteArr3401 = listByte.Skip(i * 64).Take(64).ToArray().Skip(4).Take(60).ToArray();
                        byteList3401.AddRange(byteArr3401);
                    }
                    OnDealedDataEvent(new ResultModel { listByte = byteList3401.Take(0x61C).ToList() });
                    // Only the 1728 bytes used are removed. Any surplus stays as the start of the
                    // next set of frames.
                    listByte.RemoveRange(0, 0x6C0);
                }
                #endregion
                #region 3  获取数据管理数据
                else if (CommandType == "DataManage" && listByte.Count == 0x4480)
                {
                    List<byte> byteList3401 = new List<byte>();
                    // 0x112 (274) frames of 64 make 0x4480 (17536) bytes. Without the 4-byte
                    // headers that leaves 16440 bytes, of which the first 0x4000 (16384) are
                    // passed on.
                    for (int i = 0; i < 0x112; i++)
                    {
                        byte[] byteArr3401 = listByte.Skip(i * 64).Take(64).ToArray().Skip(4).Take(60).ToArray();
                        byteList3401.AddRange(byteArr3401);
                    }
                    OnDealedDataEvent(new ResultModel { listByte = byteList3401.Take(0x4000).ToList() });
                    listByte.Clear();
                }
                #endregion
                #region 4  设备参数、校准接收一个包2240
                else if ((CommandType == "DeviceInfo" || CommandType == "CalibrationManage" || CommandType == "PointManage") && listByte.Count == (0x23 * 0x40))
                {
                    StringBuilder sbNablog = new StringBuilder();
                    List<byte> byteList3401 = new List<byte>();
                    // 0x23 (35) frames make 2240 bytes. Without the headers that leaves 2100, of
                    // which 0x800 (2048) are passed on, with every 60-byte piece also decoded as
                    // gb2312 text.
                    for (int i = 0; i < 0x23; i++)
                    {
                        byte[] byteArr3401 = listByte.Skip(i * 64).Take(64).ToArray().Skip(4).Take(60).ToArray();
                        byteList3401.AddRange(byteArr3401);
                        string str1 = Encoding.GetEncoding("gb2312").GetString(byteArr3401);
                        sbNablog.Append(str1);
                    }
                    OnDealedDataEvent(new ResultModel { Content = sbNablog.ToString(), listByte = byteList3401.Take(0x800).ToList() });
                    listByte.Clear();
                }
                #endregion
            }
            catch
            {

            }
        }

        /// <summary>
        /// 01接受数据处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">The e.</param>
        public void HandleReceivedDataBy2026(object sender, DataEventModel e)
        {
            listByte.AddRange(e.Data.ToArray());//接收数据
            try
            {
                #region 8-启动状态执行
                // The CommandType number is also the exact reply length here. The byte before the
                // last is checked, and anything other than 0x3F counts as success; the same
                // pattern holds for 10, 11, 12 and 21. A longer reply no longer matches, and the
                // buffer is not cleared.
                if (CommandType == "9" && listByte.Count == 9)
                {

                    if (listByte[7] != 0x3f)
                    {
                        OnDealedDataEvent(new ResultModel { successStatus = true });
                    }
                    else
                    {
                        OnDealedDataEvent(new ResultModel { successStatus = false });
                    }
                    listByte.Clear();
                }
                #endregion
                #region 9-开始测量
                else if (CommandType == "10" && listByte.Count == 10)
                {
                    if (listByte[8] != 0x3f)
                    {
                        OnDealedDataEvent(new ResultModel { successStatus = true });
                    }
                    else
                    {
                        OnDealedDataEvent(new ResultModel { successStatus = false });
                    }
                    listByte.Clear();
                }
                #endregion
                #region 0A-暂停测量
                else if (CommandType == "11" && listByte.Count == 11)
                {
                    if (listByte[9] != 0x3f)
                    {
                        OnDealedDataEvent(new ResultModel { successStatus = true });
                    }
                    else
                    {
                        OnDealedDataEvent(new ResultModel { successStatus = false });
                    }
                    listByte.Clear();
                }
                #endregion
                #region 0B-继续测量
                else if (CommandType == "12" && listByte.Count == 12)
                {
                    if (listByte[10] != 0x3f)
                    {
                        OnDealedDataEvent(new ResultModel { successStatus = true });
                    }
                    else
                    {
                        OnDealedDataEvent(new ResultModel { successStatus = false });
                    }
                    listByte.Clear();
                }
                #endregion
                #region 0E-停止测量
                else if (CommandType == "21" && listByte.Count == 21)
                {
                    if (listByte[19] != 0x3f)
                    {
                        OnDealedDataEvent(new ResultModel { successStatus = true });
                    }
                    else
                    {
                        OnDealedDataEvent(new ResultModel { successStatus = false });
                    }
                    listByte.Clear();
                }
                #endregion
                #region 4-根目录读回
                else if (CommandType == "AHAO")
                {
                    // Waits for a seven-byte closing marker. The text between the first '>' and
                    // the following '<' is kept, with NULs turned into ';' separators; if that
                    // split fails, the whole decoded text is sent.
                    byte[] back = new byte[] { 0x3c, 0x2f, 0x41, 0x48, 0x41, 0x4f, 0x3e };
                    int count = ByteHelper.GetIndexByByteArray(listByte.ToArray(), 0, back).ToList().Count();
                    if (count > 0)
                    {
                        string newStr = Encoding.Default.GetString(listByte.ToArray());
                        try
                        {
                            newStr = newStr.Split(new char[] { '>' })[1].Split(new char[] { '<' })[0].Replace("\0", ";");
                        }
                        catch (Exception)
                        {
                        }
                        OnDealedDataEvent(new ResultModel { Content = newStr });
                        listByte.Clear();
                    }
                }
                #endregion
                #region 读回文件
                else if (CommandType == "AHAKL")
                {
                    // Positions of each 25-byte start marker in the buffer. They are removed only
                    // once more than 1200 bytes are held, and then the first 1024 bytes are passed
                    // on.
                    List<long> indexList = ByteHelper.GetIndexByByteArray(listByte.ToArray(), 0, ahakStartByte).ToList();
                    if (indexList.Count > 0 && listByte.Count > 1200)
                    {
                        for (int i = indexList.Count - 1; i >= 0; i--)
                        {
                            // Markers are removed from last to first, so the positions still to be
                            // removed do not shift.
                            listByte.RemoveRange((int)indexList[i], ahakStartByte.Length);
                        }
                        List<byte> back = listByte.Take(1024).ToList();
                        OnDealedDataEvent(new ResultModel { listByte = back });
                        listByte.RemoveRange(0, 1024);
                    }
                    // The interval markers are 22 bytes, each followed by a 1024-byte block.
                    List<long> indexList2 = ByteHelper.GetIndexByByteArray(listByte.ToArray(), 0, ahakIntervalByte).ToList();
                    if (indexList2.Count > 1)
                    {
                        // The last interval marker is not processed because its 1024-byte block
                        // may still be arriving. The blocks are handed on in arrival order; each
                        // one removed moves the later markers 22 + 1024 bytes nearer the start.
                        for (int i = 0; i < indexList2.Count - 1; i++)
                        {
                            int startIndex = (int)indexList2[i] - i * (22 + 1024);
                            List<byte> back = listByte.Skip(startIndex + 22).Take(1024).ToList();
                            OnDealedDataEvent(new ResultModel { listByte = back });
                            listByte.RemoveRange(startIndex, 22 + 1024);
                        }
                    }
                }
                #endregion
                #region 读回后要求关闭设备
                else if (CommandType == "AHAKl")
                {
                    // "AHAKl" differs from "AHAKL" only in case; the string comparison tells them
                    // apart. The first sign of the 13-byte end marker reports success and clears
                    // the buffer.
                    List<long> indexList = ByteHelper.GetIndexByByteArray(listByte.ToArray(), 0, ahakEndByte).ToList();
                    if (indexList.Count > 0)
                    {
                        OnDealedDataEvent(new ResultModel { successStatus = true });
                        listByte.Clear();
                    }
                }
                #endregion

                #region 更换路径
                else if (CommandType == "根目录")
                {
                    // The buffer is not cleared here, so each event carries every byte received so
                    // far.
                    OnDealedDataEvent(new ResultModel { listByte = listByte });
                }
                else if (CommandType == "更换路径")
                {
                    //<AHAC_ERR >更换路径失败
                    //<AHAC_OK >成功
                    if (listByte.Count >= 10)
                    {
                        // The first ten bytes are compared with the failure reply and the first
                        // eight with the success reply. Either way the buffer is cleared once ten
                        // bytes are held, so a reply matching neither raises nothing.
                        if (listByte[0] == 0x3c && listByte[1] == 0x41 && listByte[2] == 0x48 && listByte[3] == 0x41 && listByte[4] == 0x43 && listByte[5] == 0x5f && listByte[6] == 0x45 && listByte[7] == 0x52 && listByte[8] == 0x52 && listByte[9] == 0x3e)
                        {
                            OnDealedDataEvent(new ResultModel { successStatus = false });
                        }
                        else if (listByte[0] == 0x3c && listByte[1] == 0x41 && listByte[2] == 0x48 && listByte[3] == 0x41 && listByte[4] == 0x43 && listByte[5] == 0x5f && listByte[6] == 0x4f && listByte[7] == 0x4b)
                        {
                            OnDealedDataEvent(new ResultModel { successStatus = true });
                        }
                        listByte.Clear();
                    }
                }
                else if (CommandType == "删除文件")
                {
                    if (listByte.Count >= 10)
                    {
                        //<AHADE_ERR> 删除文件失败
                        //<AHADE_OK> 成功
                        if (listByte[0] == 0x3c && listByte[1] == 0x41 && listByte[2] == 0x48 && listByte[3] == 0x41 && listByte[4] == 0x45 && listByte[5] == 0x5f && listByte[6] == 0x45 && listByte[7] == 0x52 && listByte[8] == 0x52 && listByte[9] == 0x3e)
                        {
                            OnDealedDataEvent(new ResultModel { successStatus = false });
                        }
                        else if (listByte[0] == 0x3c && listByte[1] == 0x41 && listByte[2] == 0x48 && listByte[3] == 0x41 && listByte[4] == 0x45 && listByte[5] == 0x5f && listByte[6] == 0x4f && listByte[7] == 0x4b)
                        {
                            OnDealedDataEvent(new ResultModel { successStatus = true });
                        }
                        listByte.Clear();
                    }
                }
                else if (CommandType == "读回指定文件")
                {
                    // The reply is passed on as received and the buffer is cleared after the
                    // event.
                    OnDealedDataEvent(new ResultModel { listByte = listByte });
                    listByte.Clear();
                }
                #endregion
            }
            catch
            {

            }
        }
    }
}
