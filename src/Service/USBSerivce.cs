/*
 * Turns the USB packets of one device response into ResultModel events. HandleReceivedData appends
 * each packet to listByte and waits until the count reaches the number expected for the current
 * commandAddress. Small command codes then hand the raw packets to ByteHelper, and codes 1 and 5
 * are read as gb2312 text. Codes above 100 are paged reads whose address lives in commandAddress:
 * the handler decodes the page by DeviceModel, advances the address, and tells the caller through
 * SendCommand, SendCommandCode and SendCommandEnd what to request next. The fields sb, isEnd,
 * Step, DeviceType, fieldCount and RecordCount carry state from one page to the next.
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
    public class USBSerivce : ProductBase
    {
        /// <summary>
        /// Holds the text of a record whose "Name" start has arrived but whose end has not. This
        /// carries a partial record from one page to the next in the 0x0800–0xFFF range.
        /// </summary>
        public StringBuilder sb = new StringBuilder();
        /// <summary>
        /// HandleReceivedData only appends to this list. Dispatch compares its total Count with
        /// each command's packet count, so a reply is recognised only when the list holds exactly
        /// that many packets.
        /// </summary>
        public List<byte[]> listByte = new List<byte[]>();
        public List<double> listValue = new List<double>();
        /// <summary>
        /// 是否已读取完最后一个包
        /// </summary>
        public bool isEnd = false;
        /// <summary>
        /// 设备型号
        /// </summary>
        private string DeviceModel;
        /// <summary>
        /// 记录条目总数
        /// </summary>
        private int RecordCount;
        /// <summary>
        /// 已读记录计数
        /// </summary>
        private int RecordAddCount;
        /// <summary>
        /// 通道数量
        /// </summary>
        public int fieldCount;
        /// <summary>
        /// 设备类型
        /// </summary>
        private string DeviceType;
        /// <summary>
        /// 是否特定机型(QUANOFEN6256,QUANOFEN3401)
        /// </summary>
        public bool specialModel;
        /// <summary>
        /// 记录数据步长
        /// </summary>
        private int Step;
        public USBSerivce(USBICommunication comm)
        {
            // DeviceModel is read from settings once, here. Every decoding branch below compares
            // against this copy, so a later change to the setting does not reach an existing
            // instance.
            DeviceModel = Properties.Settings.Default.SelectModel;
            usbCommunication = comm;
            // Subscribing in the constructor means each packet raised by comm reaches
            // HandleReceivedData, on whatever thread the link raises its event.
            usbCommunication.RaiseReceivedDataEvent += HandleReceivedData;
        }


        /// <summary>
        /// Set by the caller to the command just sent. Values 0 to 17 select a fixed reply size.
        /// Values above 100 are a paged-read address, which the handler advances by itself on each
        /// page.
        /// </summary>
        public int commandAddress;

        /// <summary>
        /// Passed to AnalysisHelper.GetFieldByDecomposeStrUSB when the channel names in a
        /// time-course header are split into fields.
        /// </summary>
        public List<string> ListFieldHz = new List<string> { "16kHz", "12k5Hz", "10kHz", "8kHz", "6.3kHz", "5kHz", "4kHz", "3k15Hz", "2.5kHz", "2kHz",
           "1.6kHz", "1k25Hz", "1kHz", "800Hz", "630Hz", "500Hz", "400Hz", "315Hz", "250Hz", "200Hz", "160Hz", "125Hz", "100Hz", "80Hz", "63Hz",
           "50Hz", "40Hz", "31.5Hz", "25Hz", "20Hz", "16Hz", "12.5Hz", "10Hz", "8.0Hz", "6.3Hz", "5.0Hz", "4.0Hz"};

        public override void HandleReceivedData(object sender, DataEventModel e)
        {
            try
            {
                // The count after appending picks the branch: 1 packet for codes 1 and 11, 2 for
                // 4, 3 for 17, 6 for 3, 9 for 10, 13 for 2, 16 for 12, and 18 for 0, 5, 6 and
                // paged reads, with larger counts further down. A code whose count is never
                // reached raises nothing. A count that matches but belongs to another code also
                // raises nothing.
                listByte.Add(e.Data);
                if (listByte.Count == 1)
                {
                    if (commandAddress == 1)
                    {
                        byte[] temp = new byte[6];
                        // The code 1 reply is six bytes from offset 5 of the first packet. The
                        // same offset 5 starts the 60-byte payload in every branch below.
                        Buffer.BlockCopy(listByte[0], 5, temp, 0, 6);
                        string v = Encoding.GetEncoding("gb2312").GetString(temp);
                        OnDealedDataEvent(new ResultModel() { Content = v });
                    }
                    else if (commandAddress == 11)
                    {
                        OnDealedDataEvent(new ResultModel() { listByte = ByteHelper.GetByteByOrigin(listByte) });
                    }
                }
                else if (listByte.Count == 2)
                {
                    if (commandAddress == 4)
                    {
                        OnDealedDataEvent(new ResultModel() { listByte = ByteHelper.GetByteByOrigin(listByte) });
                    }
                }
                else if (listByte.Count == 3)
                {
                    if (commandAddress == 17)
                    {
                        OnDealedDataEvent(new ResultModel() { listByte = ByteHelper.GetByteByOrigin(listByte) });
                    }
                }
                else if (listByte.Count == 6)
                {
                    if (commandAddress == 3)
                    {
                        OnDealedDataEvent(new ResultModel() { listByte = ByteHelper.GetByteByOrigin(listByte) });
                    }
                }
                else if (listByte.Count == 9)
                {
                    if (commandAddress == 10)
                    {
                        OnDealedDataEvent(new ResultModel() { listByte = ByteHelper.GetByteByOrigin(listByte) });
                    }
                }
                else if (listByte.Count == 13)
                {
                    if (commandAddress == 2)
                    {
                        OnDealedDataEvent(new ResultModel() { listByte = ByteHelper.GetByteByOrigin(listByte) });
                    }
                }
                else if (listByte.Count == 16)
                {
                    if (commandAddress == 12)
                    {
                        OnDealedDataEvent(new ResultModel() { listByte = ByteHelper.GetByteByOrigin(listByte) });
                    }
                }
                else if (listByte.Count == 18)
                {
                    if (commandAddress == 0 || commandAddress == 6)
                    {
                        // Codes 0 and 6 also pass the packets themselves in listByteArray. This is
                        // the same listByte instance, not a copy, so later appends are visible
                        // through it.
                        OnDealedDataEvent(new ResultModel() { listByte = ByteHelper.GetByteByOrigin(listByte), listByteArray = listByte });
                    }
                    else if (commandAddress == 5)
                    {
                        // 18 packets of 60 payload bytes give 1080 bytes, and they are joined in
                        // arrival order.
                        List<byte> listByteCalibration = new List<byte>();
                        foreach (var item in listByte)
                        {
                            byte[] temp = new byte[60];
                            Buffer.BlockCopy(item, 5, temp, 0, 60);
                            listByteCalibration.AddRange(temp);
                        }
                        // Decoded as one text, so a character whose two bytes fall in two packets
                        // stays whole.
                        string v = Encoding.GetEncoding("gb2312").GetString(listByteCalibration.ToArray());
                        OnDealedDataEvent(new ResultModel() { Content = v, listByte = listByteCalibration });
                    }
                    else if (commandAddress > 100)
                    {
                        ResultModel resultModel = new ResultModel();
                        // st is taken before the increment, so the range tests below use the page
                        // just read. Adding 0x400 moves the next request on by 4 in st. Example:
                        // 196608 gives st 768, and the next address is 197632, whose /256 is 772.
                        int st = commandAddress / 256;
                        commandAddress += 0x400;
                        // Only the two models named here use this text-page path. They raise no
                        // event when st falls outside 768–1535 and 1536–14335. Any DeviceModel
                        // outside both groups raises nothing for paged reads.
                        if (DeviceModel == DeviceModelType.QUANOFEN6256.ToString() ||
                           DeviceModel == DeviceModelType.QUANOFEN3401.ToString())
                        {
                            if (st >= 768 && st <= 1535)
                            {
                                List<byte> listTemp = new List<byte>();
                                foreach (var item in listByte)
                                {
                                    byte[] temp = new byte[60];
                                    Buffer.BlockCopy(item, 5, temp, 0, 60);
                                    listTemp.AddRange(temp);
                                }
                                // Only the first 1024 of the 1080 payload bytes are used. Erased (0xFF) bytes
                                // decode as U+F8F5 on Windows' code page 936 and as U+00FF under Mono.
                                string wavestatus = Encoding.Default.GetString(listTemp.Take(1024).ToArray()).Replace("\uF8F5", "").Replace("\u00FF", "").Replace("\0", "");
                                // ShowData tells the caller whether any text is left after the
                                // erased and zero bytes are removed. A fully erased page still
                                // produces an event, so the caller can go on to the next address.
                                if (wavestatus.Length > 0)
                                {
                                    resultModel.ShowData = true;
                                    resultModel.Content = wavestatus;
                                }
                                else
                                {
                                    resultModel.ShowData = false;
                                }
                                // The test uses the advanced address. Reading st 1532 makes the
                                // next address 1536, which is past 1535, so that read sets
                                // SendCommandEnd and ends the run.
                                if (commandAddress / 256 <= 1535)
                                {
                                    resultModel.SendCommand = true;
                                    resultModel.SendCommandCode = commandAddress.ToString();
                                }
                                else
                                {
                                    resultModel.SendCommand = false;
                                    resultModel.SendCommandEnd = true;
                                }
                                OnDealedDataEvent(resultModel);
                            }
                            else if (st >= 1536 && st <= 14335)
                            {
                                List<byte> listTemp = new List<byte>();
                                foreach (var item in listByte)
                                {
                                    byte[] temp = new byte[60];
                                    Buffer.BlockCopy(item, 5, temp, 0, 60);
                                    listTemp.AddRange(temp);
                                }
                                // Erased (0xFF) bytes decode as U+F8F5 on Windows' code page 936 and as
                                // U+00FF under Mono; both are dropped.
                                string wavestatus = Encoding.Default.GetString(listTemp.Take(1024).ToArray()).Replace("\uF8F5", "").Replace("\u00FF", "").Replace("\0", "");
                                if (wavestatus.Length > 0)
                                {
                                    resultModel.ShowData = true;
                                    resultModel.Content = wavestatus;
                                }
                                else
                                {
                                    resultModel.ShowData = false;
                                }
                                // Same rule up to 14335: a read at st 14332 advances to 14336, so
                                // it is the last page requested.
                                if (commandAddress / 256 <= 14335)
                                {
                                    resultModel.SendCommand = true;
                                    resultModel.SendCommandCode = commandAddress.ToString();
                                }
                                else
                                {
                                    resultModel.SendCommand = false;
                                    resultModel.SendCommandEnd = true;
                                }
                                OnDealedDataEvent(resultModel);
                            }
                        }
                        else
                        {
                            if (DeviceModel == DeviceModelType.QUANOFEN2001.ToString() ||
                                DeviceModel == DeviceModelType.QUANOFEN3001.ToString() ||
                                DeviceModel == DeviceModelType.QUANOFEN3002.ToString())
                            {
                                // Created for every page of these three models, so
                                // listTimeCourseValue is empty rather than null when no record is
                                // decoded.
                                resultModel.listTimeCourseValue = new List<List<double>>();
                                //获取操作记录(波形状态)
                                if (st >= 0x0400 && st <= 0x7FF)//1024                                     
                                {
                                    StringBuilder stringBuilderString = new StringBuilder();
                                    List<string> listOperation = new List<string>();
                                    foreach (var item in listByte)
                                    {
                                        // A payload starting with four 0xFF bytes marks the end of
                                        // the stored operations. Packets after it are not read,
                                        // and SendCommandEnd stops further requests.
                                        if (item[5] == 0xFF && item[6] == 0xFF && item[7] == 0xFF && item[8] == 0xFF)
                                        {
                                            resultModel.SendCommandEnd = true;
                                            break;
                                        }
                                        byte[] temp = new byte[60];
                                        Buffer.BlockCopy(item, 5, temp, 0, 60);
                                        string v = Encoding.Default.GetString(temp);
                                        stringBuilderString.Append(v);
                                    }
                                    string operationString = stringBuilderString.ToString();
                                    // Entries are NUL-separated. Runs of NULs and the padding at
                                    // the end of a payload yield empty pieces, and those are
                                    // dropped.
                                    string[] array = operationString.Split('\0');
                                    foreach (var item in array)
                                    {
                                        if (!string.IsNullOrEmpty(item))
                                        {
                                            listOperation.Add(item);
                                        }
                                    }
                                    resultModel.listOperation = listOperation;
                                    if (resultModel.SendCommandEnd)
                                    {
                                        resultModel.SendCommand = false;
                                    }
                                    else
                                    {
                                        // With no end marker, the next address is requested while
                                        // its st stays at most 0x7FF (2047).
                                        if (commandAddress / 256 <= 0x7FF)
                                        {
                                            resultModel.SendCommand = true;
                                            resultModel.SendCommandCode = commandAddress.ToString();
                                        }
                                        else
                                        {
                                            resultModel.SendCommand = false;
                                        }
                                    }
                                    OnDealedDataEvent(resultModel);
                                }
                                else if (st >= 0x0800 && st <= 0xFFF)//2048
                                {
                                    // Set when at least one packet payload is all 0xFF; the branch
                                    // below takes this as the close of the stored runs.
                                    bool isRun = false;
                                    //获取传输包
                                    foreach (var item in listByte)
                                    {
                                        byte[] temp = new byte[60];
                                        Buffer.BlockCopy(item, 5, temp, 0, 60);
                                        // A Min of 0xFF means every byte is 0xFF. Such payloads
                                        // add no text and only set isRun.
                                        if (temp.Min() != 0xFF)
                                        {
                                            string v = Encoding.Default.GetString(temp);
                                            sb.Append(v);
                                        }
                                        else
                                        {
                                            isRun = true;
                                        }
                                    }
                                    // sb may already hold the tail of a record from the previous
                                    // page, so stringResult can span pages. NULs are removed
                                    // before splitting.
                                    string stringResult = sb.ToString().Replace("\0", "");
                                    // Splitting on "Name" removes that marker, so each piece has
                                    // it put back before parsing. Example: "NameA..NameB.." gives
                                    // two pieces. The first is parsed now, and the second waits in
                                    // sb for the next page.
                                    string[] arr = stringResult.Split(new string[] { "Name" }, StringSplitOptions.RemoveEmptyEntries);
                                    // A single piece is parsed only once an erased payload has
                                    // been seen, because until then more of its text may still
                                    // arrive.
                                    if (isRun && arr.Count() == 1)
                                    {
                                        //最后一个包，只存在一次才返回
                                        resultModel = AnalysisHelper.GetModelByStringUSB("Name" + arr[0], resultModel);
                                        if (resultModel.Run != null)
                                        {
                                            resultModel.ShowData = true;
                                        }
                                        sb.Clear();
                                    }
                                    else if (arr.Count() == 2)
                                    {
                                        resultModel = AnalysisHelper.GetModelByStringUSB("Name" + arr[0], resultModel);
                                        resultModel.ShowData = true;
                                        sb.Clear();
                                        sb.Append("Name" + arr[1]);
                                    }
                                    else if (arr.Count() > 2)
                                    {
                                        // With three or more pieces, all but the last are parsed
                                        // into listResultModel, and Run is stamped with the
                                        // current time. The last piece stays in sb.
                                        resultModel.listResultModel = new List<ResultModel>();
                                        for (int i = 0; i <= arr.Length - 1; i++)
                                        {
                                            if (i == arr.Length - 1)
                                            {
                                                sb.Clear();
                                                sb.Append("Name" + arr[i]);
                                            }
                                            else
                                            {
                                                ResultModel temp = new ResultModel();
                                                temp = AnalysisHelper.GetModelByStringUSB("Name" + arr[i], temp);
                                                resultModel.listResultModel.Add(temp);
                                                resultModel.Run = DateTime.Now.ToString();
                                                resultModel.ShowData = true;
                                            }
                                        }
                                    }
                                    // The next address is requested while its st is at most 4095.
                                    // Past that, a lone remaining piece is parsed and the run
                                    // ends.
                                    if (commandAddress / 256 <= 4095)
                                    {
                                        resultModel.SendCommand = true;
                                        resultModel.SendCommandCode = commandAddress.ToString();
                                    }
                                    else
                                    {
                                        if (arr.Count() == 1)
                                        {
                                            resultModel = AnalysisHelper.GetModelByStringUSB("Name" + arr[0], resultModel);
                                            resultModel.ShowData = true;
                                        }
                                        resultModel.SendCommand = false;
                                        resultModel.SendCommandEnd = true;
                                    }
                                    OnDealedDataEvent(resultModel);
                                }
                                else if (st >= 0x1000 && st <= 14436)
                                {
                                    // Becomes true once RecordCount records have been counted. It
                                    // ends all three parse loops and moves the address on to the
                                    // next block.
                                    bool bRunEnd = false;
                                    List<long> listIndex = new List<long>();
                                    List<string> listFieldTemp = new List<string>();

                                    StringBuilder stringBuilder = new StringBuilder();
                                    List<byte> listByteTemp = new List<byte>();
                                    foreach (var item in listByte)
                                    {
                                        byte[] temp = new byte[60];
                                        Buffer.BlockCopy(item, 5, temp, 0, 60);
                                        listByteTemp.AddRange(temp);
                                    }
                                    // The 1080-byte payload of the 18 packets, in order. All
                                    // marker and separator positions below are offsets into it.
                                    byte[] bArray = listByteTemp.ToArray();

                                    // The model fixes Step, the byte width of one value: 2 for a
                                    // 16-bit integer and 4 for a single-precision float, as
                                    // decoded further down.
                                    if (DeviceModel == DeviceModelType.QUANOFEN2001.ToString())
                                    {
                                        Step = 2;
                                        byte[] bPlaceholder = new byte[] { 0x4C, 0x70, 0x2D, 0x74 };
                                        listIndex = ByteHelper.GetIndexByByteArray(bArray, 0, bPlaceholder).ToList(); ;
                                    }
                                    else if (DeviceModel == DeviceModelType.QUANOFEN3001.ToString())
                                    {
                                        Step = 4;
                                        byte[] bPlaceholder = new byte[] { 0x56, 0x69, 0x62, 0x2E };
                                        listIndex = ByteHelper.GetIndexByByteArray(bArray, 0, bPlaceholder).ToList(); ;
                                    }
                                    else if (DeviceModel == DeviceModelType.QUANOFEN3002.ToString())
                                    {
                                        //Lp-t显示为2001
                                        byte[] bPlaceholder = new byte[] { 0x4C, 0x70, 0x2D, 0x74 };
                                        listIndex = ByteHelper.GetIndexByByteArray(bArray, 0, bPlaceholder).ToList(); ;
                                        // DeviceType records which of the two layouts a
                                        // QUANOFEN3002 page used. When neither marker is found,
                                        // the values from an earlier header page stay in force for
                                        // later pages.
                                        if (listIndex.Count <= 0)
                                        {
                                            //Vib.显示为3001
                                            bPlaceholder = new byte[] { 0x56, 0x69, 0x62, 0x2E };
                                            listIndex = ByteHelper.GetIndexByByteArray(bArray, 0, bPlaceholder).ToList();
                                            if (listIndex.Count > 0)
                                            {
                                                Step = 4;
                                                DeviceType = DeviceModelType.QUANOFEN3001.ToString();
                                            }
                                        }
                                        else
                                        {
                                            Step = 2;
                                            DeviceType = DeviceModelType.QUANOFEN2001.ToString();
                                        }
                                    }

                                    // Only a page holding the header marker updates the field
                                    // list, fieldCount and RecordCount. Pages without it reuse the
                                    // values from the last header seen.
                                    if (listIndex.Count > 0)
                                    {
                                        // NoEnd is set on a header page unless the previous page
                                        // left isEnd true.
                                        if (isEnd == false)
                                            resultModel.NoEnd = true;
                                        // The header text runs from the first marker up to the
                                        // first occurrence of the second four-byte marker. First()
                                        // throws if that marker is absent, and the outer catch
                                        // then ends the handler without an event.
                                        int start = Convert.ToInt32(listIndex.First());
                                        byte[] stepByte = new byte[] { 0x56, 0x42, 0x61, 0x74 };     //和Step没任何关系
                                        int end = Convert.ToInt32(ByteHelper.GetIndexByByteArray(bArray, 0, stepByte).First());

                                        int length = end - start;
                                        byte[] bGetResultArr = new byte[length];
                                        Buffer.BlockCopy(bArray, start, bGetResultArr, 0, length);
                                        string stResult = Encoding.Default.GetString(bGetResultArr);

                                        // RecordAddCount restarts at 0. RecordCount is read from
                                        // payload bytes 250–253 as an Int32 in the platform byte
                                        // order, which is little-endian on x86.
                                        RecordAddCount = 0;
                                        byte[] bTemp2 = new byte[] { bArray[250], bArray[251], bArray[252], bArray[253] };
                                        RecordCount = BitConverter.ToInt32(bTemp2, 0);

                                        // The header is tab-separated. The first part holds the
                                        // time and the interval, and the second holds the
                                        // comma-separated channel names.
                                        string[] arrResult = stResult.Split(new string[] { "\t" }, StringSplitOptions.RemoveEmptyEntries);
                                        string[] arrResultHead = arrResult[0].Split(new string[] { " Interval" }, StringSplitOptions.RemoveEmptyEntries);
                                        if (arrResultHead.Length == 2)
                                        {
                                            // Example: a head such as "Start:12:00 Interval=1s"
                                            // gives time "12:00" and interval "1". These two are
                                            // always the first entries of the field list.
                                            string time = arrResultHead[0].Split(new string[] { "t:" }, StringSplitOptions.RemoveEmptyEntries)[1];
                                            string format = arrResultHead[1].Split('=')[1].Replace("s", "");
                                            listFieldTemp.Add(time);
                                            listFieldTemp.Add(format);
                                        }

                                        string[] arrResultHz = arrResult[1].Split(',');
                                        // When the nine a/v/d names appear in peak, rms, p-p order
                                        // for each measure, they are rewritten so the three rms
                                        // names come first, then the peaks, then the p-p names.
                                        int arrResultHzIndex = arrResultHz.ToList().IndexOf("a_peak");
                                        if (arrResultHz.Length >= 9 && arrResultHzIndex >= 0)
                                        {
                                            if (arrResultHz[arrResultHzIndex] == "a_peak" &&
                                                arrResultHz[arrResultHzIndex + 1] == "a_rms" &&
                                                arrResultHz[arrResultHzIndex + 2] == "a_p-p" &&
                                                arrResultHz[arrResultHzIndex + 3] == "v_peak" &&
                                                arrResultHz[arrResultHzIndex + 4] == "v_rms" &&
                                                arrResultHz[arrResultHzIndex + 5] == "v_p-p" &&
                                                arrResultHz[arrResultHzIndex + 6] == "d_peak" &&
                                                arrResultHz[arrResultHzIndex + 7] == "d_rms" &&
                                                arrResultHz[arrResultHzIndex + 8] == "d_p-p")
                                            {
                                                arrResultHz[arrResultHzIndex] = "a_rms";
                                                arrResultHz[arrResultHzIndex + 1] = "v_rms";
                                                arrResultHz[arrResultHzIndex + 2] = "d_rms";
                                                arrResultHz[arrResultHzIndex + 3] = "a_peak";
                                                arrResultHz[arrResultHzIndex + 4] = "v_peak";
                                                arrResultHz[arrResultHzIndex + 5] = "d_peak";
                                                arrResultHz[arrResultHzIndex + 6] = "a_p-p";
                                                arrResultHz[arrResultHzIndex + 7] = "v_p-p";
                                                arrResultHz[arrResultHzIndex + 8] = "d_p-p";
                                            }
                                        }
                                        foreach (var item in arrResultHz)
                                        {
                                            // A name that GetFieldByDecomposeStrUSB expands
                                            // against ListFieldHz contributes the returned list.
                                            // Otherwise the name is kept as it is.
                                            List<string> result = AnalysisHelper.GetFieldByDecomposeStrUSB(item, ListFieldHz);
                                            if (result != null)
                                            {
                                                listFieldTemp.AddRange(result);
                                            }
                                            else
                                            {
                                                listFieldTemp.Add(item);
                                            }
                                        }
                                        // The first two entries are the time and interval from the
                                        // head, so fieldCount counts only the value columns. It is
                                        // a field, so later pages without a header use it too.
                                        fieldCount = listFieldTemp.Count - 2;
                                        resultModel.listTimeCourseField = listFieldTemp;
                                    }

                                    byte[] separator = new byte[] { 0x3A, 0x0D, 0x0A };//:\r\n
                                    // Each separator opens a block of binary records, and all
                                    // separators in the page are found up front.
                                    var listIndexSeparator = ByteHelper.GetIndexByByteArray(bArray, 0, separator);
                                    List<long> listTimeCourseValueIndexKV = listIndexSeparator.ToList();
                                    Dictionary<int, int> indexDictionary = new Dictionary<int, int>();
                                    for (int i = 0; i < listTimeCourseValueIndexKV.Count; i++)
                                    {
                                        int start = Convert.ToInt32(listTimeCourseValueIndexKV[i] + separator.Length);
                                        // A block runs from just after its separator to just after
                                        // the next one, or to the end of bArray. Example:
                                        // separators at 100 and 300 in 1080 bytes give blocks
                                        // 103–303 and 303–1080.
                                        int end = i + 1 == listTimeCourseValueIndexKV.Count ? bArray.Count() : Convert.ToInt32(listTimeCourseValueIndexKV[i + 1] + separator.Length);
                                        indexDictionary.Add(start, end);
                                    }

                                    foreach (var item in indexDictionary)
                                    {
                                        int length = item.Value - item.Key;
                                        byte[] bGetResultArr = new byte[length];
                                        Buffer.BlockCopy(bArray, item.Key, bGetResultArr, 0, length);
                                        // One record is fieldCount values of Step bytes each, so
                                        // 10 fields of 2 bytes make 20-byte records. A trailing
                                        // piece shorter than a record is left unread.
                                        int step = fieldCount * Step;
                                        for (int i = 0; i < length; i += step)
                                        {
                                            //解析数据包长度不匹配,返回空
                                            if (step + i > length)
                                            {
                                                break;
                                            }
                                            byte[] temp = new byte[step];
                                            Buffer.BlockCopy(bGetResultArr, i, temp, 0, step);
                                            // An all-zero record, any 0xFF 0xFF pair, or any pair
                                            // of spaces in the record ends the current block.
                                            if (temp.Max() == 0x00)
                                            {
                                                break;
                                            }
                                            byte[] placeholderFF = new byte[] { 0xFF, 0xFF };
                                            int index1 = ByteHelper.GetIndexByByteArray(temp, 0, placeholderFF).Count();
                                            if (index1 > 0)
                                            {
                                                break;
                                            }
                                            byte[] placeholder20 = new byte[] { 0x20, 0x20 };
                                            int index2 = ByteHelper.GetIndexByByteArray(temp, 0, placeholder20).Count();
                                            if (index2 > 0)
                                            {
                                                break;
                                            }
                                            List<double> data = new List<double>();
                                            // Each Step-byte slice becomes one value according to
                                            // the model, or according to DeviceType for
                                            // QUANOFEN3002. A slice that fails to convert counts
                                            // as 0.
                                            for (int v = 0; v < temp.Length; v += Step)
                                            {
                                                double d = 0.0;
                                                byte[] r = new byte[Step];
                                                Buffer.BlockCopy(temp, v, r, 0, Step);
                                                try
                                                {
                                                    if (DeviceModel == DeviceModelType.QUANOFEN2001.ToString())
                                                    {
                                                        // Example: bytes 0x2C 0x01 read as 300 on a
                                                        // little-endian machine, giving 30.0.
                                                        d = Convert.ToDouble(BitConverter.ToInt16(r, 0)) / 10;
                                                    }
                                                    else if (DeviceModel == DeviceModelType.QUANOFEN3001.ToString())
                                                    {
                                                        // Floats are rounded to nine decimal places.
                                                        d = Math.Round(Convert.ToDouble(BitConverter.ToSingle(r, 0)), 9);
                                                    }
                                                    else if (DeviceModel == DeviceModelType.QUANOFEN3002.ToString())
                                                    {
                                                        if (DeviceType == DeviceModelType.QUANOFEN2001.ToString())
                                                        {
                                                            d = Convert.ToDouble(BitConverter.ToInt16(r, 0)) / 10;
                                                        }
                                                        else if (DeviceType == DeviceModelType.QUANOFEN3001.ToString())
                                                        {
                                                            d = Math.Round(Convert.ToDouble(BitConverter.ToSingle(r, 0)), 9);
                                                        }
                                                    }
                                                    data.Add(d);
                                                }
                                                catch
                                                {
                                                    data.Add(0);
                                                }
                                                // A full record is added unless Enumerable.Max
                                                // returns NaN, which for doubles happens only when
                                                // every value is NaN. Dropped records still count
                                                // toward RecordCount.
                                                if (fieldCount == data.Count)
                                                {
                                                    if (!double.IsNaN(data.Max()))
                                                    {
                                                        resultModel.listTimeCourseValue.Add(data);
                                                    }
                                                    data = new List<double>();
                                                    RecordAddCount++;
                                                }
                                                // Reaching RecordCount closes the run. The three
                                                // breaks then leave the value, record and block
                                                // loops in turn.
                                                if (RecordCount == RecordAddCount)
                                                {
                                                    bRunEnd = true;
                                                    break;
                                                }
                                            }
                                            if (bRunEnd)
                                            {
                                                break;
                                            }
                                        }
                                        if (bRunEnd)
                                        {
                                            break;
                                        }
                                    }
                                    // A block also counts as finished when the page has neither a
                                    // header marker nor a separator.
                                    if (bRunEnd || (listIndex.Count == 0 && listTimeCourseValueIndexKV.Count == 0))
                                    {
                                        // Moves the address to the next multiple of 0x10000, which
                                        // puts st on the next multiple of 256. Example: 0x100400
                                        // gives 0x110000, which is st 4352.
                                        commandAddress = (commandAddress / 0x100 / 0x100 + 0x1) * 0x100 * 0x100;
                                        if (commandAddress / 256 >= 14436)
                                        {
                                            // Past st 14436 the run ends. Otherwise isEnd and
                                            // PackageEndFlag report the finished block, and the
                                            // new address is requested.
                                            resultModel.NoEnd = true;
                                            resultModel.SendCommand = false;
                                            resultModel.SendCommandEnd = true;
                                        }
                                        else
                                        {
                                            isEnd = true;
                                            resultModel.SendCommand = true;
                                            resultModel.PackageEndFlag = true;
                                            resultModel.SendCommandCode = commandAddress.ToString();
                                        }
                                    }
                                    else
                                    {
                                        // Mid-block, the address was already advanced by 0x400
                                        // above and is requested as it is. isEnd is cleared, so
                                        // the next header page sets NoEnd.
                                        if (commandAddress / 256 > 14436)
                                        {
                                            resultModel.SendCommand = false;
                                            resultModel.SendCommandEnd = true;
                                        }
                                        else
                                        {
                                            isEnd = false;
                                            resultModel.SendCommand = true;
                                            resultModel.PackageEndFlag = bRunEnd;
                                            resultModel.SendCommandCode = commandAddress.ToString();
                                        }
                                    }
                                    OnDealedDataEvent(resultModel);
                                }
                            }
                        }
                    }
                }
                else if (listByte.Count == 24)
                {
                    if (commandAddress == 9)
                    {
                        OnDealedDataEvent(new ResultModel() { listByte = ByteHelper.GetByteByOrigin(listByte) });
                    }
                }
                else if (listByte.Count == 35)
                {
                    if (commandAddress == 7)
                    {
                        OnDealedDataEvent(new ResultModel() { listByte = ByteHelper.GetByteByOrigin(listByte) });
                    }
                }
                else if (listByte.Count == 36)
                {
                    if (commandAddress == 16)
                    {
                        OnDealedDataEvent(new ResultModel() { listByte = ByteHelper.GetByteByOrigin(listByte) });
                    }
                }
                else if (listByte.Count == 40)
                {
                    if (commandAddress == 14)
                    {
                        OnDealedDataEvent(new ResultModel() { listByte = ByteHelper.GetByteByOrigin(listByte) });
                    }
                }
                else if (listByte.Count == 44)
                {
                    if (commandAddress == 0x08)
                    {
                        OnDealedDataEvent(new ResultModel() { listByte = ByteHelper.GetByteByOrigin(listByte) });
                    }
                }
                else if (listByte.Count == 135)
                {
                    if (commandAddress == 0x0F)
                    {
                        OnDealedDataEvent(new ResultModel() { listByte = ByteHelper.GetByteByOrigin(listByte) });
                    }
                }
                else if (listByte.Count == 137)
                {
                    // The remaining codes wait for larger packet counts, up to 137 for code 13.
                    // Any exception in the handler is swallowed, so a malformed reply raises no
                    // event.
                    if (commandAddress == 13)
                    {
                        OnDealedDataEvent(new ResultModel() { listByte = ByteHelper.GetByteByOrigin(listByte) });
                    }
                }


            }
            catch (Exception ex) { };
        }
    }
}
