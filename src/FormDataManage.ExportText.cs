/*
 * Exports the measurement results on the data-management form to a text file the user picks,
 * writing each record followed by a dashed separator line. The device model decides the source:
 * two models read whole text blocks from listResultContent, while every other model rebuilds the
 * text line by line from each listModel entry's Content. Both paths refuse to export when there is
 * no data or when the data came from an imported document. Both also show a wait form while
 * writing and close it on either success or failure before showing the result message.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BriraZo.Helper;
using BriraZo.Model;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using Aspose.Cells;

namespace BriraZo
{
    public partial class FormDataManage : Form
    {
        /// <summary>
        /// 新数据格式的返照方法
        /// 1、导出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOutputFile_Click(object sender, EventArgs e)
        {
            // Export is only allowed when the last action was reading data; any other state falls
            // to the warning at the end.
            if (OnExecuteBtn == btnReadData.Name)
            {
                // Only these two models use listResultContent; any other model value takes the
                // listModel branch.
                if (DeviceModel == DeviceModelType.QUANOFEN6256.ToString() ||
                    DeviceModel == DeviceModelType.QUANOFEN3401.ToString())
                {
                    #region QUANOFEN6256、QUANOFEN3401后期自动化程序数据导出
                    if (listResultContent.Count <= 0)
                    {
                        FormUIHelper.ShowMessage("没有找到需要导出的内容，请读取数据后再进行导出操作！",
                            MessageType.Warning);
                        return;
                    }

                    // Data loaded from a document is not exported again, even when records are
                    // present.
                    if (ImportFlag)
                    {
                        FormUIHelper.ShowMessage("展示的数据是从文档导入的，不需要重复导出", MessageType.Warning);
                        return;
                    }

                    // A null or empty name means the dialog was cancelled, so nothing is written.
                    string fileName = FormUIHelper.SaveFileNameDialog(FileExpandName.Txt);
                    if (string.IsNullOrEmpty(fileName))
                        return;

                    try
                    {
                        // Every exit after this point closes the wait form before any message
                        // appears, so it never stays open behind a dialog.
                        FormUIHelper.ShowWaitForm("提示信息", "请稍等，正在导出中......");
                        var sb = new StringBuilder();
                        foreach (var item in listResultContent)
                        {
                            // No line break is inserted between an item and the dashes, so the
                            // separator starts on its own line only if the item already ends with
                            // one.
                            sb.Append(item + "------------------------------------------------------------------------------------------------------------------\r\n");
                        }

                        // The whole text is written in one call using the system ANSI code page,
                        // not UTF-8. An existing file is overwritten, so its earlier contents are
                        // replaced by the records.
                        File.WriteAllText(fileName, sb.ToString(), Encoding.Default);
                        FormUIHelper.CloseWaitForm();
                        FormUIHelper.ShowMessage("导出成功!", MessageType.Info);
                    }
                    catch (Exception e1)
                    {
                        FormUIHelper.CloseWaitForm();
                        FormUIHelper.ShowMessage("导出文件时出现错误，请尝试重新导出！", MessageType.Error);
                    }
                    #endregion
                }
                else
                {
                    #region QUANOFEN3001、QUANOFEN6252旧程序测量结果导出
                    if (listModel.Count <= 0)
                    {
                        FormUIHelper.ShowMessage("没有找到需要导出的内容，请读取数据后再进行导出操作！",
                            MessageType.Warning);
                        return;
                    }

                    if (ImportFlag)
                    {
                        FormUIHelper.ShowMessage("展示的数据是从文档导入的，不需要重复导出", MessageType.Warning);
                        return;
                    }

                    string fileName = FormUIHelper.SaveFileNameDialog(FileExpandName.Txt);
                    if (string.IsNullOrEmpty(fileName))
                        return;

                    try
                    {
                        FormUIHelper.ShowWaitForm("提示信息", "请稍等，正在导出中......");
                        // An existing file is emptied first, so the records appended below
                        // replace its earlier contents.
                        File.Create(fileName).Close();

                        // Each record is appended in its own write, so a failure partway through
                        // leaves the earlier records in the file.
                        for (int i = 0; i < listModel.Count; i++)
                        {
                            // Splitting on CRLF with empty entries removed drops blank lines: for
                            // example, "A\r\n\r\n  B\r\n" becomes the two lines "A" and "B" after
                            // trimming.
                            List<string> listgroupContent =
                                listModel[i].Content.Split(new[] { "\r\n" },
                                        StringSplitOptions.RemoveEmptyEntries)
                                    .ToList();
                            var sb = new StringBuilder();

                            for (int j = 0; j < listgroupContent.Count; j++)
                            {
                                // Trimming removes leading and trailing spaces, so any indentation
                                // in the stored content is lost in the export.
                                string item = listgroupContent[j].Trim();

                                sb.Append(item + "\r\n");
                            }

                            // One separator follows the lines of each record, matching the layout
                            // of the other branch.
                            sb.Append("------------------------------------------------------------------------------------------------------------------\r\n");
                            File.AppendAllText(fileName, sb.ToString(), Encoding.Default);
                        }

                        FormUIHelper.CloseWaitForm();
                        FormUIHelper.ShowMessage("导出成功!", MessageType.Info);
                    }
                    catch (Exception e1)
                    {
                        FormUIHelper.CloseWaitForm();
                        FormUIHelper.ShowMessage("导出文件时出现错误，请尝试重新导出！", MessageType.Error);
                    }
                    #endregion
                }
            }
            else
            {
                // The message states that only measurement results can be exported to the
                // original-format document.
                FormUIHelper.ShowMessage("导出失败：只有测量结果才能导出原始格式文档!", MessageType.Warning);
            }

        }
    }
}
