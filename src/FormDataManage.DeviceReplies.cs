/*
 * Handles decoded device replies on the data-management form. Each handler adds parsed results to
 * the form's shared lists, sends any follow-up command, and on the final reply binds the collected
 * data to the function tree and closes the wait form. The general handler branches on the button
 * stored in OnExecuteBtn. Read-data replies become ResultModel rows in listModel and operation
 * replies become raw text rows. Any other run builds time-course rows as field/value dictionaries
 * in listDic, which are flushed block by block into listDicModel. The QUANOFEN6256 handler buffers
 * text in resultBuilder until the end, and the 3301 handler steps a read command through four
 * requests before parsing the collected bytes.
 */
#region Using Directives

using BriraZo.Helper;
using BriraZo.Model;
using BriraZo.Service;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraCharts;

#endregion Using Directives
using Aspose.Cells;
namespace BriraZo
{
    public partial class FormDataManage : Form
    {
        /// <summary>
        /// 设备服务原因发生的事件
        /// </summary>
        /// <param name="sender">发件人.</param>
        /// <param name="e">电子.</param>
        private void DeviceService_RaiseDealedDataEvent(Object sender, ResultModel e)
        {
            // Detaches the field-selector handler; it is reattached only by a reply carrying
            // SendCommandEnd, so it cannot run while the lists are still being filled. Removing
            // with a new delegate instance works because delegates compare by target and method,
            // and removing one that is not attached does nothing.
            this.fmShowField.EditValueChanged -= new System.EventHandler(this.fmShowField_EditValueChanged);
            // Stamps the time of the latest reply on every call, including replies that carry no
            // data.
            ExecutionTime = DateTime.Now;
            try
            {
                //数据管理读取数据时AHAI200/QUANOFEN300都是这个接收
                if (OnExecuteBtn == btnReadData.Name)
                {
                    // A read reply either carries a batch in listResultModel or is itself one
                    // record; in both cases only hourly (24H) runs or records with an A_peak or
                    // LpeakdBZ value are kept.
                    if (e.ShowData && !string.IsNullOrEmpty(e.Run))
                    {
                        if (e.listResultModel != null && e.listResultModel.Count > 0)
                        {
                            foreach (var model in e.listResultModel)
                            {
                                // Batch records are added without the duplicate check that single
                                // records get below.
                                if ((model.RunMdoel == "24H,hourly" || model.A_peak != null) || model.LpeakdBZ != null)
                                {
                                    this.listModel.Add(model);
                                }
                            }
                        }
                        else
                        {
                            if (e.RunMdoel == "24H,hourly" || e.A_peak != null || e.LpeakdBZ != null)
                            {
                                // 过滤掉做重
                                int count = this.listModel.Where(c => c.Run == e.Run && c.RunMdoel == e.RunMdoel).Count();
                                // A single record is dropped when listModel already holds one with
                                // the same Run and RunMdoel, so a repeated reply for the same run
                                // does not produce a second row.
                                if (count == 0)
                                {
                                    this.listModel.Add(e);
                                }
                            }
                        }

                    }
                    //命令操作完毕
                    if (e.SendCommandEnd)
                    {
                        // In serial mode the final reply clears the raw byte list and both package
                        // builders and unsubscribes the read handler, so later bytes from the port
                        // are not fed into this finished read.
                        if (SeriaModel == "串口通信")
                        {
                            //执行结束后清空.
                            DeviceService.listByte.Clear();
                            DeviceService.bigPackageSB.Clear();
                            DeviceService.smallPackageSB.Clear();
                            SerialService.RaiseReceivedDataEvent -= DeviceService.HandleReceivedData;
                        }
                        // Stamps each collected record with the device type chosen in the form; a
                        // model not listed here leaves DeviceType unchanged.
                        foreach (var item in this.listModel)
                        {
                            if (DeviceModel == DeviceModelType.QUANOFEN2001.ToString())
                            {
                                item.DeviceType = DeviceModelType.QUANOFEN2001.ToString();
                            }
                            else if (DeviceModel == DeviceModelType.QUANOFEN3001.ToString())
                            {
                                item.DeviceType = DeviceModelType.QUANOFEN3001.ToString();
                            }
                            else if (DeviceModel == DeviceModelType.QUANOFEN3002.ToString())
                            {
                                // A QUANOFEN3002 record is tagged as QUANOFEN2001 when it is an
                                // hourly run or has no A_peak, A_rms or A_PP, so it is shown with
                                // the field layout of that model.
                                if (item.RunMdoel == "24H,hourly")
                                {
                                    item.DeviceType = DeviceModelType.QUANOFEN2001.ToString();
                                }
                                else
                                {
                                    if (item.A_peak == null && item.A_rms == null && item.A_PP == null)
                                    {
                                        item.DeviceType = DeviceModelType.QUANOFEN2001.ToString();
                                    }
                                    else
                                    {
                                        item.DeviceType = DeviceModelType.QUANOFEN3002.ToString();
                                    }
                                }
                            }
                        }

                        //判断是否存在昼夜监测，如果存在解析并放入列表
                        var listTemp = this.listModel.Where(c => c.RunMdoel == "24H,hourly").ToList();
                        // Hourly runs carry a text table in Content; each one is parsed into one
                        // dictionary per row and stored in listDicModel under its Run value.
                        if (listTemp.Count > 0)
                        {
                            foreach (var item in listTemp)
                            {
                                string conentTemp = item.Content;
                                List<Dictionary<string, string>> listTemp1 = new List<Dictionary<string, string>>();
                                // NUL characters are removed before splitting on CRLF; the table
                                // starts at the first line containing "hh:", and the loop reads
                                // that header line plus the 24 lines after it.
                                var listStrTemp = conentTemp.Replace("\0", "").Split(new string[] { "\r\n" }, StringSplitOptions.None).ToList();
                                int indexTemp = listStrTemp.FindIndex(c => c.Contains("hh:"));
                                for (int i = indexTemp; i < indexTemp + 25; i++)
                                {
                                    // A line that fails to parse (index out of range, no colon, no
                                    // header read yet, fewer values than fields) is skipped
                                    // silently, so one bad line drops only its own row.
                                    try
                                    {
                                        // Each line is split on ':' into a label and a
                                        // space-separated value list; empty entries left by
                                        // repeated spaces are removed.
                                        string[] mapTemp = listStrTemp[i].Split(new char[] { ':' });
                                        var listValuTemp = mapTemp[1].Split(new char[] { ' ' }).ToList();
                                        listValuTemp.RemoveAll(c => string.IsNullOrEmpty(c));
                                        // The header line defines the column names, with "SD(dB)"
                                        // shortened to "SD"; the lines after it map their values
                                        // to those names by position.
                                        if (mapTemp[0] == "hh")
                                        {
                                            List<string> listFieldTemp = new List<string>();
                                            foreach (var fieldTemp in listValuTemp)
                                            {
                                                string fieldTemp1 = fieldTemp;
                                                if (fieldTemp == "SD(dB)")
                                                {
                                                    fieldTemp1 = "SD";
                                                }
                                                listFieldTemp.Add(fieldTemp1);
                                            }
                                            item.listAllDayField = listFieldTemp;
                                        }
                                        else
                                        {
                                            Dictionary<string, string> mapTemp1 = new Dictionary<string, string>();
                                            mapTemp1.Add("Time", mapTemp[0]);
                                            for (int ix = 0; ix < item.listAllDayField.Count; ix++)
                                            {
                                                // Example: with fields [A, B], the line "01: 45.2dB
                                                // 50.1dB" gives {Time: "01", A: "45.2", B: "50.1"}.
                                                mapTemp1.Add(item.listAllDayField[ix], listValuTemp[ix].Replace("dB", ""));
                                            }
                                            listTemp1.Add(mapTemp1);
                                        }

                                    }
                                    catch
                                    {
                                    }
                                }
                                var tempListModelModel = new Dictionary<string, List<Dictionary<string, string>>>();
                                tempListModelModel.Add(item.Run, listTemp1);
                                this.listDicModel.Add(tempListModelModel);
                            }

                        }


                        // Collapsing the panel is a UI change, so it is queued on the form's
                        // thread with BeginInvoke.
                        this.BeginInvoke(new MethodInvoker(() =>
                        {
                            this.splitContainerControl1.CollapsePanel = SplitCollapsePanel.Panel2;
                        }));
                    }
                }
                else if (OnExecuteBtn == btnOperation.Name)
                {
                    // Operation replies: each non-empty text entry becomes a ResultModel that
                    // holds only Content.
                    string year = DateTime.Now.Year.ToString();
                    if (e.listOperation != null)
                    {
                        foreach (var item in e.listOperation)
                        {
                            if (string.IsNullOrEmpty(item))
                            {
                                continue;
                            }
                            else
                            {
                                // Encoding.Default.GetBytes followed by Min() == 255 means every
                                // byte is 0xFF, so entries made only of 0xFF bytes are skipped.
                                if (Encoding.Default.GetBytes(item).Min() == 255)
                                {
                                    continue;
                                }
                                // An entry holding several records is split on the current year;
                                // Split removes the year, so it is put back in front of each
                                // piece. Example: with year Y, "Y a Y b" gives "Y a " and "Y b".
                                var listTemp = item.Split(new string[] { year }, StringSplitOptions.RemoveEmptyEntries);
                                if (listTemp.Length > 1)
                                {
                                    foreach (var temp in listTemp)
                                    {
                                        this.listModel.Add(new ResultModel() { Content = year + temp });
                                    }
                                }
                                else
                                {
                                    this.listModel.Add(new ResultModel() { Content = item });
                                }


                            }

                        }
                    }
                    //命令操作完毕
                    if (e.SendCommandEnd)
                    {
                        // In serial mode the operation reader is unsubscribed; the grid is then
                        // rebuilt and the panels restored on the UI thread.
                        if (SeriaModel == "串口通信")
                        {
                            SerialService.RaiseReceivedDataEvent -= DeviceService.HandleReceivedDataByOperation;
                        }

                        this.BeginInvoke(new MethodInvoker(() =>
                        {
                            InitGridAndBindGrid(new ResultModel());
                            this.splitContainerControl1.CollapsePanel = SplitCollapsePanel.None;
                        }));
                    }
                }
                else
                {
                    // Time-course replies: in serial mode the raw byte list is cleared on every
                    // reply, not only on the last one.
                    if (SeriaModel == "串口通信")
                    {
                        DeviceService.listByte.Clear();
                    }


                    //历程数据分页数据装换
                    if (e.NoEnd)
                    {

                        // NoEnd starts a new block. The rows collected so far are stored in
                        // listDicModel under the first value of the first row, normally its Time
                        // entry added first. listDic and the field list are then reset, so the
                        // next reply must supply new headers.
                        var tempListModelModel = new Dictionary<string, List<Dictionary<string, string>>>();

                        if (this.listDic.Count > 0)
                        {
                            tempListModelModel.Add(this.listDic[0].FirstOrDefault().Value, this.listDic);
                            this.listDicModel.Add(tempListModelModel);
                            this.listDic = new List<Dictionary<string, string>>();
                            this.listTimeCourseField = new List<string>();
                        }
                    }
                    // A reply with a non-empty field list replaces the current header; replies
                    // without one keep using the previous header.
                    if (e.listTimeCourseField != null && e.listTimeCourseField.Count > 0)
                    {
                        this.listTimeCourseField = e.listTimeCourseField;
                    }
                    // Field layout: index 0 holds the running time, index 1 the sample interval,
                    // and indexes from 2 name the values. Field i takes item[i - 2], and index 1
                    // itself never becomes a column.
                    if (e.listTimeCourseValue != null && e.listTimeCourseValue.Count > 0 && this.listTimeCourseField != null && this.listTimeCourseField.Count > 0)
                    {
                        foreach (var item in e.listTimeCourseValue)
                        {
                            Dictionary<string, string> temp = new Dictionary<string, string>();
                            for (int i = 0; i < this.listTimeCourseField.Count; i++)
                            {
                                try
                                {
                                    // The first row of a block takes the start time with '-'
                                    // replaced by '/'. Each later row adds the interval to the
                                    // time held in field 0 and writes the result back, so the time
                                    // advances row by row.
                                    if (i == 0)
                                    {
                                        if (this.listDic.Count == 0)
                                        {
                                            this.listTimeCourseField[0] = this.listTimeCourseField[0].Replace("-", "/");
                                            temp.Add("Time", this.listTimeCourseField[0]);
                                        }
                                        else
                                        {
                                            double interval = 0;
                                            // Interval example: "1min" gives 1 × 60000 = 60000 ms
                                            // and a bare "5" gives 5 × 1000 = 5000 ms, so with "5"
                                            // the third row is 10 s after the first.
                                            if (this.listTimeCourseField[1].Contains("min"))
                                            {
                                                interval = Convert.ToDouble(this.listTimeCourseField[1].Replace("min", "").Trim()) * 60000;
                                            }
                                            else
                                            {
                                                interval = Convert.ToDouble(this.listTimeCourseField[1]) * 1000;
                                            }
                                            DateTime dt = StringHelper.StringToDateTime(this.listTimeCourseField[0]).AddMilliseconds(interval);//间隔转化为毫秒后累加
                                            var nextTime = dt.ToString("yyyy/MM/dd HH:mm:ss fff");
                                            this.listTimeCourseField[0] = nextTime;
                                            temp.Add("Time", nextTime);
                                        }
                                    }
                                    else if (i > 1)
                                    {
                                        //当不包含时
                                        if (i - 2 >= item.Count)
                                        {
                                            // A value row shorter than the header fills its
                                            // missing fields with "0".
                                            temp.Add(this.listTimeCourseField[i], "0");
                                        }
                                        else
                                        {
                                            // Counter fields are left out of the row, though their
                                            // positions in item are still used up.
                                            var listField = new List<string>() { "RUN times", "Pause times", "Overload times" };
                                            if (!listField.Contains(this.listTimeCourseField[i]))
                                            {
                                                temp.Add(this.listTimeCourseField[i], item[i - 2].ToString());
                                            }
                                        }
                                    }
                                }
                                catch
                                {
                                }
                            }
                            this.listDic.Add(temp);
                        }
                    }
                    // A package end that is not the final reply closes the current block the same
                    // way NoEnd does.
                    if (!e.SendCommandEnd && e.PackageEndFlag)
                    {
                        var tempListModelModel = new Dictionary<string, List<Dictionary<string, string>>>();

                        if (this.listDic.Count > 0)
                        {
                            tempListModelModel.Add(this.listDic[0].FirstOrDefault().Value, this.listDic);
                            this.listDicModel.Add(tempListModelModel);
                            this.listDic = new List<Dictionary<string, string>>();
                            this.listTimeCourseField = new List<string>();
                        }
                    }
                    //命令操作完毕
                    if (e.SendCommandEnd)
                    {
                        if (SeriaModel == "串口通信")
                        {
                            SerialService.RaiseReceivedDataEvent -= DeviceService.HandleReceivedDataByTimeCourse;
                        }

                        this.BeginInvoke(new MethodInvoker(() =>
                        {
                            this.splitContainerControl1.CollapsePanel = SplitCollapsePanel.Panel2;
                        }));
                    }
                }

                //发送命令
                if (e.SendCommand)
                {
                    // A reply that asks for another command gets it sent over the serial port in
                    // serial mode, otherwise as a USB report.
                    if (SeriaModel == "串口通信")
                    {
                        SendCommand(e.SendCommandCode);
                    }
                    else
                    {
                        // The USB report is 65 bytes. Byte 0 is zero, byte 1 is fixed, bytes 2–5
                        // hold the command code as a 32-bit integer in machine byte order, bytes
                        // 6–8 are fixed and the rest stay zero. Example: code 300 gives bytes 2–5
                        // = 0x2C 0x01 0x00 0x00 on a little-endian machine.
                        var arry = BitConverter.GetBytes(Convert.ToInt32(e.SendCommandCode));
                        var sendCommand = new byte[65];
                        sendCommand[0] = 0;
                        sendCommand[1] = 0x46;
                        sendCommand[2] = arry[0];
                        sendCommand[3] = arry[1];
                        sendCommand[4] = arry[2];
                        sendCommand[5] = arry[3];
                        sendCommand[6] = 0x00;
                        sendCommand[7] = 0x04;
                        sendCommand[8] = 0x00;
                        SendCommandUSB(sendCommand);
                    }
                }

                if (e.SendCommandEnd)
                {
                    // Final reply: the selector handler is reattached exactly once, after the
                    // per-reply detaches above.
                    this.fmShowField.EditValueChanged += new System.EventHandler(this.fmShowField_EditValueChanged);
                    //换算d_peak、d_rms、d_p-p的单位
                    foreach (var item in this.listDicModel)
                    {
                        foreach (var value in item)
                        {
                            foreach (var value1 in value.Value)
                            {
                                // Every d_peak, d_rms and d_p-p value in all blocks of
                                // listDicModel is multiplied by 1000, e.g. "0.0125" becomes
                                // "12.5"; a value that is not a number throws into the outer
                                // catch.
                                if (value1.Keys.Contains("d_peak"))
                                {
                                    value1["d_peak"] = (Convert.ToDouble(value1["d_peak"]) * 1000).ToString();
                                }
                                if (value1.Keys.Contains("d_rms"))
                                {
                                    value1["d_rms"] = (Convert.ToDouble(value1["d_rms"]) * 1000).ToString();
                                }
                                if (value1.Keys.Contains("d_p-p"))
                                {
                                    value1["d_p-p"] = (Convert.ToDouble(value1["d_p-p"]) * 1000).ToString();
                                }
                            }
                        }
                    }
                    //创建树列表的数据
                    var temp3 = CreateTreeListDataTable();
                    // The tree table is built on the calling thread and only the binding is queued
                    // on the UI thread. The tree takes its hierarchy from the ID and ParentId
                    // columns and expands its first node.
                    this.BeginInvoke(new MethodInvoker(() =>
                    {
                        this.Enabled = true;
                        this.timer1.Enabled = false;
                        FormUIHelper.CloseWaitForm();
                        this.functionTreeList.BeginUpdate();
                        this.functionTreeList.DataSource = temp3;
                        this.functionTreeList.KeyFieldName = "ID";
                        this.functionTreeList.ParentFieldName = "ParentId";
                        this.functionTreeList.Nodes[0].Expanded = true;
                        this.functionTreeList.EndUpdate();
                        if (OnExecuteBtn == btnReadData.Name || OnExecuteBtn == btnOperation.Name)
                        {
                            // The no-data warning needs a final reply that requests no further
                            // command; read and operation runs check listModel, while time-course
                            // runs check listDicModel.
                            if (!e.SendCommand && e.SendCommandEnd && listModel.Count == 0)
                            {
                                FormUIHelper.ShowMessage("提示信息：没有查询到数据!", MessageType.Warning);
                            }
                        }
                        else
                        {
                            if (!e.SendCommand && e.SendCommandEnd && this.listDicModel.Count == 0)
                            {
                                FormUIHelper.ShowMessage("提示信息：没有查询到数据!", MessageType.Warning);
                            }
                        }



                    }));
                }

            }
            catch
            {
                // Any exception in the handler re-enables the form, closes the wait form and
                // reports a generic error.
                this.Enabled = true;
                FormUIHelper.CloseWaitForm();
                FormUIHelper.ShowMessage("错误信息：查询过程中出现未知错误.", MessageType.Error);
            }

        }

        /// <summary>
        /// 设备服务原因发生了关于ahai 6256事件
        /// </summary>
        /// <param name="sender">发件人.</param>
        /// <param name="e">电子.</param>
        private void DeviceService_RaiseDealedDataEventByQUANOFEN6256(Object sender, ResultModel e)
        {
            // Same detach as the general handler; it is reattached only when the final reply
            // arrives.
            this.fmShowField.EditValueChanged -= new System.EventHandler(this.fmShowField_EditValueChanged);
            ExecutionTime = DateTime.Now;
            if (e.ShowData)
            {
                // The Content of each data reply is appended to resultBuilder; parsing waits until
                // the final reply.
                resultBuilder.Append(e.Content);
            }

            if (e.SendCommand)
            {
                if (SeriaModel == "串口通信")
                {
                    SendCommand(e.SendCommandCode);
                }
                else
                {
                    var arry = BitConverter.GetBytes(Convert.ToInt32(e.SendCommandCode));
                    var sendCommand = new byte[65];
                    sendCommand[0] = 0;
                    sendCommand[1] = 0x46;
                    sendCommand[2] = arry[0];
                    sendCommand[3] = arry[1];
                    sendCommand[4] = arry[2];
                    sendCommand[5] = arry[3];
                    sendCommand[6] = 0x00;
                    sendCommand[7] = 0x04;
                    sendCommand[8] = 0x00;
                    SendCommandUSB(sendCommand);
                }

            }

            if (e.SendCommandEnd)
            {
                try
                {
                    this.fmShowField.EditValueChanged += new System.EventHandler(this.fmShowField_EditValueChanged);
                    // The buffered text is split on "Name". Segments without "Model" are dropped,
                    // anything from "%-dB(" onward is cut off, and "Name" is put back in front.
                    // Example: "…Name X Model Y rest%-dB(z" yields "Name X Model Y rest".
                    var listTemp = resultBuilder.ToString().Split(new string[] { "Name" }, StringSplitOptions.None);
                    foreach (var temp in listTemp)
                    {
                        // A specific character is removed from each segment before the checks.
                        string strTemp = temp.Replace("\uF8F5", "");
                        if (!strTemp.Contains("Model"))
                        {
                            continue;
                        }
                        if (strTemp.Contains("%-dB("))
                        {
                            strTemp = strTemp.Split(new string[] { "%-dB(" }, StringSplitOptions.RemoveEmptyEntries)[0];
                        }
                        if (!string.IsNullOrEmpty(strTemp))
                        {
                            this.listResultContent.Add("Name" + strTemp);
                        }
                    }
                    // Runs after listResultContent is filled; the UI step below then reads
                    // listTableBy6256 for the empty check and binds treeDataTable.
                    Split6256OriginContentToDataTable();
                    this.BeginInvoke(new MethodInvoker(() =>
                    {
                        this.Enabled = true;
                        this.timer1.Enabled = false;
                        FormUIHelper.CloseWaitForm();
                        // The warning is shown before binding, so the tree is still bound when
                        // nothing was found.
                        if (this.listTableBy6256.Count <= 0)
                        {
                            FormUIHelper.ShowMessage("提示信息：没有查询到数据!", MessageType.Warning);
                        }

                        this.functionTreeList.BeginUpdate();
                        this.functionTreeList.DataSource = this.treeDataTable;
                        this.functionTreeList.KeyFieldName = "ID";
                        this.functionTreeList.ParentFieldName = "ParentId";
                        this.functionTreeList.Nodes[0].Expanded = true;
                        this.functionTreeList.EndUpdate();
                    }));
                }
                catch (Exception ex)
                {
                    // A parse error re-enables the form, stops timer1, closes the wait form and
                    // shows the exception message.
                    this.Enabled = true;
                    this.timer1.Enabled = false;
                    FormUIHelper.CloseWaitForm();
                    FormUIHelper.ShowMessage("解析数据时出现异常,异常原因：" + ex.Message, MessageType.Error);
                }
            }
        }

        /// <summary>
        /// 设备服务原因发生了关于3301事件
        /// </summary>
        /// <param name="sender">发件人.</param>
        /// <param name="e">电子.</param>
        private void DeviceService_RaiseDealedDataEventBy3301(Object sender, ResultModel e)
        {
            ExecutionTime = DateTime.Now;
            // Every reply's bytes are kept in listResultByteBy3301, and bytes 1–4 of
            // sendCommandBy3301, the command last sent, decide the next step.
            listResultByteBy3301.AddRange(e.listByte);

            //第一次发送校验成功的命令
            if (sendCommandBy3301[1] == 0x00 && sendCommandBy3301[2] == 0x00 && sendCommandBy3301[3] == 0x03 && sendCommandBy3301[4] == 0x20)
            {
                //发送存储结果命令
                sendCommandBy3301[0] = 0x41;
                // Reply to the first request: the command is rewritten with byte 0 set to 0x41 and
                // byte 2 to 0x40 and sent again. The next branches repeat this with 0x80 and 0xC0,
                // so four replies are collected in order.
                sendCommandBy3301[1] = 0x00;
                sendCommandBy3301[2] = 0x40;
                sendCommandBy3301[3] = 0x03;
                sendCommandBy3301[4] = 0x20;
                sendCommandBy3301[5] = 0x00;
                sendCommandBy3301[6] = 0x40;
                sendCommandBy3301[7] = 0x00;
                SendSerialCommandByUSBCode("DataManage", sendCommandBy3301);
            }
            //发送存储结果命令 read result
            else if (sendCommandBy3301[1] == 0x00 && sendCommandBy3301[2] == 0x40 && sendCommandBy3301[3] == 0x03 && sendCommandBy3301[4] == 0x20)
            {
                // Reply to the 0x40 request: the 0x80 request is sent next.
                sendCommandBy3301[0] = 0x41;
                sendCommandBy3301[1] = 0x00;
                sendCommandBy3301[2] = 0x80;
                sendCommandBy3301[3] = 0x03;
                sendCommandBy3301[4] = 0x20;
                sendCommandBy3301[5] = 0x00;
                sendCommandBy3301[6] = 0x40;
                sendCommandBy3301[7] = 0x00;
                SendSerialCommandByUSBCode("DataManage", sendCommandBy3301);
            }
            else if (sendCommandBy3301[1] == 0x00 && sendCommandBy3301[2] == 0x80 && sendCommandBy3301[3] == 0x03 && sendCommandBy3301[4] == 0x20)
            {
                // Reply to the 0x80 request: the 0xC0 request is sent, and its reply triggers the
                // parsing below.
                sendCommandBy3301[0] = 0x41;
                sendCommandBy3301[1] = 0x00;
                sendCommandBy3301[2] = 0xC0;
                sendCommandBy3301[3] = 0x03;
                sendCommandBy3301[4] = 0x20;
                sendCommandBy3301[5] = 0x00;
                sendCommandBy3301[6] = 0x40;
                sendCommandBy3301[7] = 0x00;
                SendSerialCommandByUSBCode("DataManage", sendCommandBy3301);
            }
            else if (sendCommandBy3301[1] == 0x00 && sendCommandBy3301[2] == 0xC0 && sendCommandBy3301[3] == 0x03 && sendCommandBy3301[4] == 0x20)
            {
                // After the reply to the 0xC0 request, all collected bytes are parsed;
                // listDicModel is replaced, while listModel keeps what it already held.
                listDicModel = new List<Dictionary<string, List<Dictionary<string, string>>>>();
                byte[] nameTemp = new byte[] { 0x4E, 0x61, 0x6D, 0x65 };
                // Records are located by a four-byte marker; each runs from one marker to the
                // next, the last one to the end of the buffer. Example: markers at 0, 120 and 300
                // in 450 bytes give 0–120, 120–300 and 300–450 (end exclusive).
                var listIndex = ByteHelper.GetIndexByByteArray(listResultByteBy3301.ToArray(), 0, nameTemp).ToList();
                Dictionary<int, int> dic = new Dictionary<int, int>();
                for (int i = 0; i < listIndex.Count; i++)
                {
                    int start = Convert.ToInt32(listIndex[i]);
                    int end = (i + 1) == listIndex.Count ? this.listResultByteBy3301.Count() : Convert.ToInt32(listIndex[i + 1]);
                    dic.Add(start, end);
                }
                foreach (var item in dic)
                {
                    // A record that fails at any step is skipped without affecting the others.
                    try
                    {
                        byte[] arrayTempPart1 = null;
                        byte[] arrayTempPart2 = null;
                        var tempListModelModel = new Dictionary<string, List<Dictionary<string, string>>>();
                        var arrayTemp = this.listResultByteBy3301.Skip(item.Key).Take(item.Value - item.Key).ToArray();
                        byte[] DoseTemp = new byte[] { 0x44, 0x6F, 0x73, 0x65 };
                        // A second four-byte marker divides the record: bytes before it are the
                        // summary and bytes from it on are the time course. Without that marker
                        // the whole record is summary.
                        var listIndexTemp = ByteHelper.GetIndexByByteArray(arrayTemp, 0, DoseTemp).ToList();
                        //没有查找到对应的结果
                        if (listIndexTemp.Count == 0)
                        {
                            arrayTempPart1 = arrayTemp;
                        }
                        else
                        {

                            var index = Convert.ToInt32(listIndexTemp.First());
                            arrayTempPart1 = arrayTemp.Take(index).ToArray();
                            arrayTempPart2 = arrayTemp.Skip(index).Take(arrayTemp.Length - index).ToArray();
                        }
                        if (arrayTempPart1 != null)
                        {
                            // The summary bytes are decoded as GB2312 and turned into a
                            // ResultModel by AnalysisHelper.GetModelBy3301.
                            string strTemp1 = Encoding.GetEncoding("gb2312").GetString(arrayTempPart1);
                            ResultModel result = new ResultModel();
                            result = AnalysisHelper.GetModelBy3301(strTemp1, result);
                            this.listModel.Add(result);
                        }
                        if (arrayTempPart2 != null)
                        {
                            byte[] endTemp = new byte[] { 0x65, 0x73, 0x0D, 0x0A };
                            // The text header of the time-course part ends at the first match of a
                            // four-byte terminator, which is kept in the header; the bytes after
                            // it are binary rows.
                            var index = Convert.ToInt32(ByteHelper.GetIndexByByteArray(arrayTempPart2, 0, endTemp).First()) + endTemp.Length;
                            var arrayTemp1 = arrayTempPart2.Take(index).ToArray();
                            var arrayTemp2 = arrayTempPart2.Skip(index).Take(arrayTempPart2.Length - index).ToArray();

                            //解析下面的历程.
                            var listStrTemp = Encoding.GetEncoding("gb2312").GetString(arrayTemp1).Split(new char[] { ';' }).ToList();
                            // The header is split on ';' and the number after the colon in its
                            // first item is the row count. A count of zero or less skips this
                            // record's time course, while its summary stays in listModel.
                            int countTemp = Convert.ToInt32(listStrTemp[0].Split(new string[] { ":" }, StringSplitOptions.RemoveEmptyEntries)[1]);
                            if (countTemp <= 0)
                            {
                                continue;
                            }
                            // The remaining header items are field names: the first one drops the
                            // text up to "hh:mm:ss" and its spaces, and the others drop CRLF.
                            List<string> listFieldTemp = new List<string>();
                            for (int i = 1; i < listStrTemp.Count; i++)
                            {
                                //去掉开头的字段前的时间段
                                if (i == 1)
                                {
                                    listFieldTemp.Add(listStrTemp[i].Split(new string[] { "hh:mm:ss" }, StringSplitOptions.RemoveEmptyEntries)[1].Replace(" ", ""));
                                }
                                else
                                {
                                    listFieldTemp.Add(listStrTemp[i].Replace("\r\n", ""));
                                }
                            }
                            // Row boundaries come from CRLF positions in the binary part; the loop
                            // stops once countTemp rows are found.
                            byte[] temptemp = new byte[2] { 0x0D, 0x0A };
                            var listIndexTemp1 = ByteHelper.GetIndexByByteArray(arrayTemp2, 0, temptemp).ToList();
                            Dictionary<int, int> dic1 = new Dictionary<int, int>();
                            int rowStart = 0;
                            for (int i = 0; i < listIndexTemp1.Count; i++)
                            {
                                if (dic1.Count + 1 > countTemp)
                                {
                                    break;
                                }
                                int crlfPos = Convert.ToInt32(listIndexTemp1[i]);
                                // A CRLF pair inside the 41 bytes of row data is not a row end.
                                if (crlfPos - rowStart < 41)
                                {
                                    continue;
                                }
                                // Example: with rowStart 0, a CRLF at 20 is skipped as data, while
                                // one at 41 ends a row starting at 0, and the next row starts at
                                // 43.
                                dic1.Add(rowStart, crlfPos + 1);
                                rowStart = crlfPos + 2;
                            }
                            listDic = new List<Dictionary<string, string>>();
                            foreach (var temp in dic1)
                            {
                                List<double> listValue = new List<double>();
                                // Each row is read as 41 bytes: 5 date bytes plus 18 two-byte
                                // values (5 + 18 × 2 = 41).
                                var resultTemp = arrayTemp2.Skip(temp.Key).Take(41).ToArray();
                                // The decimal text of byte 0 is prefixed with "20" to form the
                                // year; bytes 1–4 are month, day, hour and minute.
                                DateTime dateTemp = new DateTime(Convert.ToInt32("20" + resultTemp[0].ToString()), resultTemp[1], resultTemp[2], resultTemp[3], resultTemp[4], 0);//秒数固定为0秒
                                for (int i = 0; i < 18; i++)
                                {
                                    var arrayTempTemp = resultTemp.Skip(5 + i * 2).Take(2).ToArray();
                                    // Each value is a signed 16-bit integer in machine byte order
                                    // divided by 10, e.g. bytes 0xD2 0x01 give 466 and then 46.6.
                                    listValue.Add(Convert.ToDouble(BitConverter.ToInt16(arrayTempTemp, 0)) / 10);
                                }
                                Dictionary<string, string> temp1 = new Dictionary<string, string>();
                                temp1.Add("Time", dateTemp.ToString());
                                // Values map to fields by position. Counter fields are left out
                                // but still use their value slot, and every other name gets "(dB)"
                                // appended.
                                for (int i = 0; i < listFieldTemp.Count; i++)
                                {
                                    if (listFieldTemp[i] == "RUN times" || listFieldTemp[i] == "Pause times" || listFieldTemp[i] == "Overload times")
                                    {

                                    }
                                    else
                                        temp1.Add(listFieldTemp[i] + "(dB)", listValue[i].ToString());
                                }

                                listDic.Add(temp1);
                            }

                            //添加进最后结果
                            tempListModelModel.Add(this.listDic.FirstOrDefault().FirstOrDefault().Value, this.listDic);
                            // The block is stored under the first row's first value, normally its
                            // Time entry.
                            this.listDicModel.Add(tempListModelModel);
                        }
                    }
                    catch
                    {
                    }
                }

                //创建树列表的数据
                var temp3 = CreateTreeListDataTableBy3301();

                // Binding follows the general handler: the form is re-enabled, timer1 stopped, the
                // wait form closed and the tree bound on the UI thread.
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    this.Enabled = true;
                    this.timer1.Enabled = false;
                    FormUIHelper.CloseWaitForm();
                    this.functionTreeList.BeginUpdate();
                    this.functionTreeList.DataSource = temp3;
                    this.functionTreeList.KeyFieldName = "ID";
                    this.functionTreeList.ParentFieldName = "ParentId";
                    this.functionTreeList.Nodes[0].Expanded = true;
                    this.functionTreeList.EndUpdate();
                    // Here only the read-data button uses listModel for the empty check; any other
                    // button checks listDicModel.
                    if (OnExecuteBtn == btnReadData.Name)
                    {
                        if (!e.SendCommand && e.SendCommandEnd && listModel.Count == 0)
                        {
                            FormUIHelper.ShowMessage("提示信息：没有查询到数据!", MessageType.Warning);
                        }
                    }
                    else
                    {
                        if (!e.SendCommand && e.SendCommandEnd && this.listDicModel.Count == 0)
                        {
                            FormUIHelper.ShowMessage("提示信息：没有查询到数据!", MessageType.Warning);
                        }
                    }
                }));
            }
        }
    }
}
