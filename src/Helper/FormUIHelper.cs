/*
 * Static helpers for a WinForms application that uses DevExpress controls: they size and find
 * forms, read and write editor values by exact control type, fill and query trees, lists, checked
 * lists and combos, open file, colour and font dialogs, and build grid columns and bands from
 * GridColumnModel lists. Several list helpers share state through the control's Tag. A setter
 * stores the source table and column names there, and the matching getter casts the Tag back, so
 * the setter must run first. Grid work usually runs from InitGridColumn or a banded variant,
 * through SetGridStyle, to SetGridDataSource and the row and cell accessors. Wait forms live in
 * the static CurrentAppInfo fields WF and WF2, and each Show call closes the current one before
 * creating another.
 */
using BriraZo.BaseForm;
using BriraZo.Model;
using DevExpress.Data;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraBars;
using System.ComponentModel;
using Microsoft.VisualBasic;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;

namespace BriraZo.Helper
{
    #region FormUIHelper
    /// <summary>
    /// Every member is static, so state kept between calls lives only in control Tags, event
    /// subscriptions and the CurrentAppInfo wait-form fields.
    /// </summary>
    public class FormUIHelper
    {
        #region 1. 窗口相关方法

        /// <summary>
        /// 设置窗口的宽度高度为屏幕的百分比，设置窗口位置居中
        /// </summary>
        /// <param name="form"></param>
        /// <param name="douWidthRate"></param>
        /// <param name="douHeightRate"></param>
        public static void SetFormSizeAndLocationCenter(Form form, double douWidthRate, double douHeightRate)
        {
            // A rate of zero or below returns without touching the form. The size is taken from
            // the working area, which excludes the taskbar, but centring uses the full screen
            // bounds. With a 1920×1040 working area, 1920×1080 bounds and rates 0.8 and 0.8, the
            // form becomes 1536×832 at (192, 124), since 960 − 768 = 192 and 540 − 416 = 124.
            if ((douWidthRate <= 0) || (douHeightRate <= 0))
                return;
            //获取屏幕宽度
            Rectangle ScreenArea = Screen.GetWorkingArea(form);
            //获取窗口宽度
            int width = Convert.ToInt16(ScreenArea.Width * douWidthRate);
            //获取窗口高度
            int height = Convert.ToInt16(ScreenArea.Height * douHeightRate);            
            //设置窗口大小
            form.Size = new Size(width, height);
            //设置窗口边界和位置
            form.SetBounds(Screen.GetBounds(form).Width / 2 - form.Width / 2, Screen.GetBounds(form).Height / 2 - form.Height / 2, form.Width, form.Height, BoundsSpecified.Location);
        }

        /// <summary>
        /// 检测窗体是否是打开状态
        /// </summary>
        /// <param name="form"></param>
        /// <param name="formName"></param>
        /// <param name="formTag"></param>
        public static bool CheckFormIsOpened(Form form,string formName,string formTag)
        {
            // Scans the MDI children in order and stops at the first one whose Name and Tag text
            // both match. Only that child is brought to the front, so a caller can reuse the open
            // window instead of opening a second copy. An MDI parent with no children returns
            // false.
            bool result = false;
            for (int i = 0; i < form.MdiChildren.Length; i++)
            {
                string name = form.MdiChildren[i].Name;
                string tag = string.Empty;
                object objTag = form.MdiChildren[i].Tag;
                // A Tag that StringHelper.ObjectIsNullOrEmpty reports as empty compares as "", so
                // passing formTag "" finds an untagged child with the given name.
                if (StringHelper.ObjectIsNullOrEmpty(objTag))
                    objTag = "";
                tag = objTag.ToString();
                if (name == formName && tag == formTag)
                {
                    result = true;
                    form.MdiChildren[i].BringToFront();
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// 检查窗体是否打开
        /// </summary>
        /// <param name="forms"></param>
        /// <param name="formName"></param>
        /// <returns></returns>
        public static bool CheckFormIsOpened(Form[] forms, string formName, ref Form formOpened)
        {
            // Unlike the MDI overload, this one matches on Name only and ignores Tag. The first
            // match is written to formOpened. When nothing matches, or the array is null or empty,
            // false is returned and formOpened keeps the value the caller passed in.
            bool result = false;
            if (forms == null || forms.Length == 0)
                return result;
            foreach (var form in forms)
            {
                string name = form.Name;
                if (formName==name)
                {
                    formOpened = form;
                    result = true;
                    break;
                }
            }
            return result;
        }

        #endregion

        #region 2. 控件相关方法

        #region 2.1 通用方法

        /// <summary>
        /// 获取窗体下的控件
        /// </summary>
        /// <param name="form"></param>
        /// <param name="controlName"></param>
        /// <returns></returns>
        public static bool FindControl(Form form,string controlName, ref System.Windows.Forms.Control control)
        {
            // An empty name returns false before any search. Otherwise control is written only
            // when a match exists, so on failure it keeps the caller's value.
            bool result = false;
            if (string.IsNullOrEmpty(controlName))
                return result;
            // With searchAllChildren set to true, Find descends through every nested container, so
            // a control inside a panel or tab page is found as well. When several controls share
            // the name, the first entry Find returns is used.
            System.Windows.Forms.Control[] listControls = form.Controls.Find(controlName, true);
            if (listControls == null || listControls.Length == 0)
                return result;
            control = listControls[0];
            return true;
        }

        /// <summary>
        /// 获取用户控件下的控件
        /// </summary>
        /// <param name="userControl"></param>
        /// <param name="controlName"></param>
        /// <param name="control"></param>
        /// <returns></returns>
        public static bool FindControl(UserControl userControl, string controlName, ref Control control)
        {
            // Same search as the Form overload but rooted at a UserControl: nested containers are
            // searched, and the ref argument is set only on success.
            bool result = false;
            if (string.IsNullOrEmpty(controlName))
                return result;
            Control[] controls = userControl.Controls.Find(controlName, true);
            if (controls == null || controls.Length == 0)
                return result;
            control = controls[0];
            return true;
        }

        /// <summary>
        /// 获取控件的值
        /// </summary>
        /// <param name="control"></param>
        /// <returns></returns>
        public static object GetControlValue(System.Windows.Forms.Control control)
        {
            // Returns null for a null control or for any type not listed below. The result is the
            // editor's natural value: text for the text boxes and ButtonEdit, a DateTime for
            // DateEdit, a decimal for CalcEdit and SpinEdit, and the raw EditValue for LookUpEdit
            // and MemoEdit.
            object value = null;
            if (control == null)
                return value;
            // Dispatch uses the exact lower-cased full type name, so a class derived from one of
            // these editors matches no case and yields null. A LabelControl is likewise not read
            // here, although SetControlValue writes to one.
            string controlName = control.GetType().FullName.Trim().ToLower();
            switch (controlName)
            {
                case "system.windows.forms.textbox":
                    System.Windows.Forms.TextBox txt1 = (System.Windows.Forms.TextBox)control;
                    value = txt1.Text;
                    break;
                case "devexpress.xtraeditors.textedit":
                    TextEdit txt2 = (TextEdit)control;
                    value = txt2.Text;
                    break;
                // A CheckEdit turns its state into text through its Tag, which must hold two parts
                // separated by '|'. The first part is returned when the box is checked and the
                // second when it is not. With Tag "Y|N" a checked box yields "Y" and an unchecked
                // one "N"; an empty Tag yields null.
                case "devexpress.xtraeditors.checkedit":
                    CheckEdit chk1 = (CheckEdit)control;
                    object objCheckTag = chk1.Tag;
                    if (StringHelper.ObjectIsNullOrEmpty(objCheckTag))
                    { }
                    else
                    {
                        string[] listCheckTags = objCheckTag.ToString().Split('|');
                        bool isChecked = chk1.Checked;
                        if (isChecked)
                        {
                            //选中
                            value = listCheckTags[0];
                        }
                        else
                        {
                            value = listCheckTags[1];
                        }
                    }
                    break;
                case "devexpress.xtraeditors.dateedit":
                    DateEdit dbEdit = (DateEdit)control;
                    value =dbEdit.DateTime;
                    break;
                case "devexpress.xtraeditors.comboboxedit":
                    ComboBoxEdit cb = (ComboBoxEdit)control;
                    // ComboBoxEdit values come from GetComboBoxEditValue, which returns the key or
                    // row value behind the selected index rather than the displayed text.
                    value = GetComboBoxEditValue(cb);
                    break;
                case "devexpress.xtraeditors.lookupedit":
                    LookUpEdit lue = (LookUpEdit)control;
                    value = lue.EditValue;
                    break;
                case "devexpress.xtraeditors.calcedit":
                    CalcEdit cl=(CalcEdit)control;
                    value = cl.Value;
                    break;
                case "devexpress.xtraeditors.spinedit":
                    SpinEdit se = (SpinEdit)control;
                    value = se.Value;
                    break;
                case "devexpress.xtraeditors.buttonedit":
                    ButtonEdit be = (ButtonEdit)control;
                    value = be.Text;
                    break;
                case "devexpress.xtraeditors.memoedit":
                    MemoEdit me = (MemoEdit)control;
                    value = me.EditValue;
                    break;
            }
            return value;
        }

        /// <summary>
        /// 设置控件的值
        /// </summary>
        /// <param name="control"></param>
        /// <param name="controlValue"></param>
        public static void SetControlValue(System.Windows.Forms.Control control, object controlValue)
        {
            // A null control returns at once. Controls are matched by their exact type name as in
            // GetControlValue, so unlisted or derived types are left unchanged without error.
            if (control == null)
                return;
            // A null value is replaced by "" before dispatch, so text editors are cleared and the
            // conversions below receive an empty string instead of null.
            if (controlValue == null)
                controlValue = "";
            string controlName = control.GetType().FullName.Trim().ToLower();
            switch (controlName)
            {
                case "system.windows.forms.textbox":
                    System.Windows.Forms.TextBox txt1 = (System.Windows.Forms.TextBox)control;
                    txt1.Text = controlValue.ToString();
                    break;
                case "devexpress.xtraeditors.labelcontrol":
                    LabelControl lab1 = (LabelControl)control;
                    lab1.Text = controlValue.ToString();
                    break;
                case "devexpress.xtraeditors.memoedit":
                    MemoEdit me=(MemoEdit)control;
                    me.Text = controlValue.ToString();
                    break;
                case "devexpress.xtraeditors.textedit":
                    TextEdit txt2 = (TextEdit)control;
                    txt2.Text = controlValue.ToString();
                    break;
                // CheckEdit takes a boolean here through StringHelper.ObjectToBool, falling back
                // to false, so a value it cannot convert unchecks the box. This does not use the
                // "checked|unchecked" Tag strings that GetControlValue returns.
                case "devexpress.xtraeditors.checkedit":
                    CheckEdit chk1 = (CheckEdit)control;
                    bool value = StringHelper.ObjectToBool(controlValue, false);
                    chk1.Checked = value;
                    break;
                case "devexpress.xtraeditors.calcedit":
                    CalcEdit calc = (CalcEdit)control;
                    // CalcEdit and, below, SpinEdit convert through ObjectToDecimal with 0 as the
                    // fallback, so a null input, which became "", sets them to zero.
                    decimal number = StringHelper.ObjectToDecimal(controlValue,0.00M);
                    calc.Value = number;
                    break;
                case "devexpress.xtraeditors.buttonedit":
                    ButtonEdit be = (ButtonEdit)control;
                    be.Text = controlValue.ToString();
                    break;
                case "devexpress.xtraeditors.spinedit":
                    SpinEdit se = (SpinEdit)control;
                    se.Value = StringHelper.ObjectToDecimal(controlValue, 0.00M);
                    break;
            }
        }

        /// <summary>
        /// 设置控件是否可用，通常根据界面按钮的状态来设置(直接窗体)
        /// 如果搜索的话，窗体下需要另外继续深度遍历
        /// </summary>
        /// <param name="form"></param>
        /// <param name="enabledValue"></param>
        /// <param name="removeControlNames"></param>
        public static void SetControlEnabled(Form form,string[] removeControlNames, bool enabledValue = false)
        {
            // Passes the form on as a plain Control so the overload below does the work. That
            // overload visits only the form's direct children.
            System.Windows.Forms.Control parentControl = form;
            SetControlEnabled(parentControl, removeControlNames, enabledValue);
        }

        /// <summary>
        /// 设置控件是否可用
        /// </summary>
        /// <param name="parentControl"></param>
        /// <param name="removeControlNames"></param>
        /// <param name="enabledValue"></param>
        public static void SetControlEnabled(System.Windows.Forms.Control parentControl, string[] removeControlNames,bool enabledValue = false)
        {
            // A null or empty exclusion array becomes an empty list, so Contains below needs no
            // null check. Names are compared exactly with Control.Name, so "btnSave" does not
            // exclude "BtnSave".
            List<string> listExcepts = null;
            if (removeControlNames == null || removeControlNames.Length == 0)
            {
                listExcepts = new List<string>();
            }
            else
            {
                listExcepts = removeControlNames.ToList();
            }
            // Only the immediate children of parentControl are visited. A container that reaches
            // the last branch has Enabled set, which in WinForms also disables everything inside
            // it. A container whose name is excluded keeps all of its children untouched.
            foreach (System.Windows.Forms.Control ctrl in parentControl.Controls)
            {
                string controlName = ctrl.Name;
                if (listExcepts.Contains(controlName))
                    continue;
                //剔除Label
                if ((ctrl is System.Windows.Forms.Label) || (ctrl is LabelControl))
                {
                    continue;
                }
                else if (ctrl is BaseEdit)
                {
                    //所有编辑控件
                    DevExpress.XtraEditors.BaseEdit edit = (BaseEdit)ctrl;
                    // DevExpress editors are made read-only instead of disabled, so their content
                    // stays visible and selectable. Passing enabledValue true clears ReadOnly
                    // again.
                    edit.Properties.ReadOnly = (!enabledValue);
                }
                else if (ctrl is GridControl)
                {                    
                    GridControl gridControl = (GridControl)ctrl;
                    // Only a GridView default view is handled. Every column is switched by name
                    // through SetGridColumnAllowUpdate, which also greys read-only cells with
                    // ButtonFace and restores the default colour when they become editable.
                    if (gridControl.DefaultView is GridView)
                    {
                        GridView gridView = (GridView)gridControl.DefaultView;
                        List<string> listColumnNames = GetGridColumnNames(gridView);
                        SetGridColumnAllowUpdate(gridView, listColumnNames.ToArray(), enabledValue);
                    }
                }
                else
                {
                    ctrl.Enabled = enabledValue;
                }
            }
        }

        #endregion

        #region 2.2 交互操作方法

        /// <summary>
        /// 弹出消息框
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        public static DialogResult ShowMessage(string message)
        {
            // Delegates with type Info and no header or footer text, so a short message appears in
            // the standard box titled 提示 with an OK button.
            return ShowMessage(message, MessageType.Info,null,null);
        }

        /// <summary>
        /// 弹出消息框
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        public static DialogResult ShowMessage(string message, MessageType messageType,string headerData=null,string bottomData=null)
        {
            DialogResult result = DialogResult.OK;
            bool isForm = false;
            // Lines are counted by splitting on Environment.NewLine only, so a message that uses
            // bare "\n" counts as one line. More than ten lines switches to FormMessageBox: an
            // 11-line message goes to the form and a 10-line message goes to MessageBox.
            int messageLines = message.Split(new string[] { Environment.NewLine }, StringSplitOptions.None).Length;
            if (messageLines > 10)
            {
                isForm = true;
            }
            // Any non-empty header or bottom text also forces the custom form, because the
            // standard MessageBox has no place to show it.
            if (!string.IsNullOrEmpty(headerData) || !string.IsNullOrEmpty(bottomData))
            {
                isForm = true;
            }
            if (isForm)
            {
                if (!string.IsNullOrEmpty(headerData))
                    headerData = headerData.Trim();
                if (!string.IsNullOrEmpty(bottomData))
                    bottomData = bottomData.Trim();
                // Only the form path trims the message, header and bottom text. The MessageBox
                // path shows the message exactly as passed.
                FormMessageBox formMessageBox = new FormMessageBox(message.Trim(), messageType, headerData, bottomData);
                result = formMessageBox.ShowDialog();
            }
            else
            {
                // Question is the only type that offers Yes and No. Its default is No (Button2),
                // so pressing Enter answers No, and callers should test the result for
                // DialogResult.Yes. An enum value with no case shows nothing and returns OK.
                switch (messageType)
                {
                    case MessageType.Info:
                        result = MessageBox.Show(message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;
                    case MessageType.Warning:
                        result = MessageBox.Show(message, "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                    case MessageType.Error:
                        result = MessageBox.Show(message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case MessageType.Question:
                        result = MessageBox.Show(message, "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                        break;
                }
            }
            return result;
        }

        /// <summary>
        /// 弹出消息窗体
        /// </summary>
        /// <param name="message"></param>
        /// <param name="messageType"></param>
        /// <param name="headerData"></param>
        /// <param name="bottomData"></param>
        /// <returns></returns>
        public static DialogResult ShowMessageForm(string message, MessageType messageType, string headerData = null, string bottomData = null)
        {
            // Always uses FormMessageBox whatever the line count, and passes all strings through
            // untrimmed, unlike ShowMessage.
            FormMessageBox formMessageBox = new FormMessageBox(message, messageType, headerData, bottomData);
            DialogResult result = formMessageBox.ShowDialog();
            return result;
        }

        /// <summary>
        /// 设置控件的提示信息
        /// </summary>
        /// <param name="control">控件控件</param>
        /// <param name="toolTipController"></param>
        /// <param name="tipMessage">提示信息</param>
        /// <param name="tipTitle">提示标题</param>
        /// <param name="iconType">提示图标</param>
        public static void RegisterControlToolTip(DevExpress.XtraEditors.BaseControl control, DevExpress.Utils.ToolTipController toolTipController, string tipMessage, string tipTitle = null, DevExpress.Utils.ToolTipIconType iconType = ToolTipIconType.None)
        {
            // A null controller or control returns without change. The title and icon are assigned
            // as given, even null or None, so they replace any earlier tooltip title or icon on
            // the control.
            if (toolTipController == null || control == null)
                return;
            control.ToolTipController = toolTipController;
            control.ToolTip = tipMessage;
            control.ToolTipTitle = tipTitle;
            control.ToolTipIconType = iconType;
        }

        #endregion

        #region 2.3 大文件下载

        /// <summary>
        /// 下载大文件
        /// </summary>
        /// <param name="url"></param>
        /// <param name="fileName"></param>
        public static void DownloadBigFile(string url, string fileName)
        {
            // Streams the HTTP response to fileName in 1024-byte chunks on the calling thread.
            // FileMode.Create overwrites an existing file. Application.DoEvents runs before each
            // write and after each read so the UI keeps repainting while the reads block. The
            // catch rethrows unchanged, so network and file errors reach the caller with their
            // original stack.
            float percent = 0;
            try
            {
                HttpWebRequest Myrq = (HttpWebRequest)WebRequest.Create(url);
                HttpWebResponse myrp = (HttpWebResponse)Myrq.GetResponse();
                long totalBytes = myrp.ContentLength;
                Stream st = myrp.GetResponseStream();
                Stream so = new FileStream(fileName, FileMode.Create);
                long totalDownloadedByte = 0;
                byte[] by = new byte[1024];
                // The first Read happens before the loop and the next at the end of each pass. A
                // Read returning 0 marks the end of the stream and ends the loop, so an empty
                // response creates an empty file.
                int osize = st.Read(by, 0, (int)by.Length);
                while (osize > 0)
                {
                    totalDownloadedByte = osize + totalDownloadedByte;
                    System.Windows.Forms.Application.DoEvents();
                    so.Write(by, 0, osize);
                    osize = st.Read(by, 0, (int)by.Length);

                    percent = (float)totalDownloadedByte / (float)totalBytes * 100;
                    System.Windows.Forms.Application.DoEvents();
                }
                so.Close();
                st.Close();
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        #endregion 

        #region 2.4 工具栏操作

        /// <summary>
        /// 查找工具栏元素
        /// </summary>
        /// <param name="toolBar"></param>
        /// <param name="tsmiName"></param>
        /// <param name="tsi"></param>
        /// <returns></returns>
        public static bool FindToolItem(ToolStrip toolBar,string tsmiName, ref ToolStripItem tsi)
        {
            // A null toolbar or empty name returns false. With searchAllChildren set to true,
            // items inside drop-downs are also found. The first match is written to tsi only on
            // success.
            bool result = false;
            if (toolBar == null || string.IsNullOrEmpty(tsmiName))
                return result;
            // Items.Find matches on the item's Name property, not its displayed Text.
            ToolStripItem[] tsis = toolBar.Items.Find(tsmiName, true);
            if (tsis == null || tsis.Length == 0)
                return result;
            result = true;
            tsi = tsis[0];
            return result;
        }

        /// <summary>
        /// 设置工具栏下拉菜单的值
        /// </summary>
        /// <param name="tcombo"></param>
        /// <param name="selectedValue"></param>
        public static void SetToolItemComboBoxValue(ToolStripComboBox tcombo,string selectedValue)
        {
            // Expects tcombo.Tag to be an object[] holding the data table, the value column name
            // and the text column name, in that order. A null Tag or an empty selectedValue
            // returns without change. With Tag {table, "Code", "Name"} and selectedValue "A1", the
            // row with Code 'A1' supplies its Name text as the item to select.
            if (tcombo == null || string.IsNullOrEmpty(selectedValue))
                return;
            if (tcombo.Tag == null)
                return;
            object[] tags = (object[])tcombo.Tag;
            DataTable dataTableSource = (DataTable)tags[0];
            string columnValue = tags[1].ToString();
            string columnText = tags[2].ToString();
            // Single quotes are doubled so the value stays inside the DataTable.Select string
            // literal: the value a'b becomes Code = 'a''b'. When no row matches, the selection is
            // left as it was.
            DataRow[] rows = dataTableSource.Select(columnValue + " = '" + selectedValue.Replace("'", "''") + "'");
            if (rows.Length == 0)
                return;
            string labText = rows[0][columnText].ToString();
            // The selection is made by text, so the combo's items must be the text-column strings
            // taken from the same table.
            tcombo.SelectedItem = labText;
        }

        /// <summary>
        /// 设置工具栏元素是否可见
        /// </summary>
        /// <param name="toolBar"></param>
        /// <param name="tsiName"></param>
        /// <param name="enabledValue"></param>
        public static void SetToolItemVisible(ToolStrip toolBar,string tsiName,bool enabledValue)
        {
            // Searches nested items as well. A missing name is ignored. Whatever the parameter's
            // name, the flag sets Visible, so false hides the item rather than disabling it.
            ToolStripItem[] tsi = toolBar.Items.Find(tsiName, true);
            if (tsi.Length == 0)
                return;
            tsi[0].Visible=enabledValue;
        }

        /// <summary>
        /// 设置菜单元素的文本属性
        /// </summary>
        /// <param name="toolBar"></param>
        /// <param name="tsiName"></param>
        /// <param name="text"></param>
        public static void SetToolItemText(ToolStrip toolBar, string tsiName, string text)
        {
            // Uses the same nested lookup as SetToolItemVisible. Only the first item with that
            // name has its Text changed, and a missing name does nothing.
            ToolStripItem[] tsi = toolBar.Items.Find(tsiName, true);
            if (tsi.Length == 0)
                return;
            tsi[0].Text = text;
        }

        /// <summary>
        /// 设置菜单元素文本的颜色
        /// </summary>
        /// <param name="toolBar"></param>
        /// <param name="tsiName"></param>
        /// <param name="foreColor"></param>
        public static void SetToolItemForeColor(ToolStrip toolBar, string tsiName, Color foreColor)
        {
            // Sets the text colour of the first item with that name; a missing name does nothing.
            ToolStripItem[] tsi = toolBar.Items.Find(tsiName, true);
            if (tsi.Length == 0)
                return;
            tsi[0].ForeColor = foreColor;
        }

        /// <summary>
        /// 设置菜单元素的图片
        /// </summary>
        /// <param name="toolBar"></param>
        /// <param name="imageList"></param>
        /// <param name="tsiName"></param>
        /// <param name="imageKey"></param>
        public static void SetToolItemImage(ToolStrip toolBar, ImageList imageList, string tsiName, string imageKey)
        {
            // Wraps the single name and key in a one-entry dictionary so the batch overload does
            // the work.
            Dictionary<string, string> dicTsImageKeys = new Dictionary<string, string>();
            dicTsImageKeys.Add(tsiName, imageKey);
            SetToolItemImage(toolBar, imageList, dicTsImageKeys);
        }

        /// <summary>
        /// 设置菜单栏元素的图片
        /// </summary>
        /// <param name="toolBar"></param>
        /// <param name="imageList"></param>
        /// <param name="dicImageKey"></param>
        public static void SetToolItemImage(ToolStrip toolBar,ImageList imageList,Dictionary<string,string> dicImageKey)
        {
            // The toolbar's ImageList is replaced first because an item's ImageKey is resolved
            // against its owner's list. Only ToolStripButton items receive a key, and only when
            // imageList holds an image under it. Names not found are skipped silently.
            toolBar.ImageList = imageList;
            foreach (KeyValuePair<string, string> item in dicImageKey)
            {
                string tsiName = item.Key;
                string imageKey = item.Value;
                ToolStripItem[] result = toolBar.Items.Find(tsiName, true);
                if (result == null || result.Length == 0)
                {
                    continue;
                }
                else if (result[0] is ToolStripButton)
                {
                    // Drop-down buttons, labels and other item kinds fail the type test above and
                    // keep their current image.
                    ToolStripButton tsi = (ToolStripButton)result[0];
                    Image img = imageList.Images[imageKey];
                    // Checking the image first avoids setting a key that would draw no image.
                    if (img != null)
                    {
                        tsi.ImageKey = imageKey;
                    }
                }
            }
        }
        #endregion

        #region 2.5 树控件操作

        /// <summary>
        /// 根据条件查找ListTreeNode
        /// </summary>
        /// <param name="dataTable"></param>
        /// <param name="vlaueColumnName"></param>
        /// <param name="textColumnName"></param>
        /// <param name="parentValueColumnName"></param>
        /// <param name="firstSelect"></param>
        /// <returns></returns>
        private static List<TreeNode> GetListTreeNode(DataTable dataTable,string vlaueColumnName,string textColumnName,string parentValueColumnName,string firstSelect,bool isShowCode=false)
        {
            // Builds one tree level from the rows matched by firstSelect, then recurses with a
            // filter on the parent column for each row's children. With rows (1, A, parent 0) and
            // (2, B, parent 1) and firstSelect "ParentID = '0'", node 1 'A' receives child 2 'B'.
            // Returns null, not an empty list, when the table is null or empty or nothing matches.
            List<TreeNode> nodes = null;
            if (dataTable == null||!(dataTable.Rows.Count>0))
                return nodes;
            // firstSelect is a DataTable.Select expression. An empty string selects every row,
            // which with a parent column set would place every row at the top level and again
            // under its parent.
            DataRow[] rows = dataTable.Select(firstSelect);
            if (rows == null || rows.Length == 0)
                return nodes;
            nodes = new List<TreeNode>();
            for (int i = 0; i < rows.Length; i++)
            {
                object objValueColumnValue = rows[i][vlaueColumnName];
                object objTextColumnValue = rows[i][textColumnName];
                // A row whose value or text is empty is skipped together with its whole subtree,
                // because children are looked up only from nodes that were created.
                if (StringHelper.ObjectIsNullOrEmpty(objValueColumnValue))
                    continue;
                if (StringHelper.ObjectIsNullOrEmpty(objTextColumnValue))
                    continue;
                TreeNode node = new TreeNode();
                node.Name = objValueColumnValue.ToString();
                node.Text = objTextColumnValue.ToString();
                // With isShowCode the value is shown in parentheses before the text, so value 12
                // and text Sales give "(12)Sales". Name and Tag keep the raw value for later
                // lookups such as FindTreeNode by name.
                if (isShowCode)
                    node.Text = "(" + objValueColumnValue.ToString() + ")" + objTextColumnValue.ToString();
                node.Tag = objValueColumnValue;
                // An empty parentValueColumnName gives a flat list of the firstSelect rows. The
                // parent links must form a tree: a row that is its own ancestor would be selected
                // again at every level, and the recursion would not end.
                if (!string.IsNullOrEmpty(parentValueColumnName))
                {
                    // Quotes in the value are doubled so it stays a valid literal. The comparison
                    // is textual, so parent values must be stored as the same text as the key, for
                    // example "10" and not "10.0".
                    string nextSelect = parentValueColumnName + " = '" + objValueColumnValue.ToString().Replace("'", "''") + "'";
                    List<TreeNode> listChildren = GetListTreeNode(dataTable, vlaueColumnName, textColumnName, parentValueColumnName, nextSelect,isShowCode);
                    if (listChildren != null && listChildren.Count > 0)
                    {
                        for (int j = 0; j < listChildren.Count; j++)
                        {
                            TreeNode nodeChild = listChildren[j];
                            node.Nodes.Add(nodeChild);
                        }
                    }
                }
                nodes.Add(node);
            }
            return nodes;
        }

        /// <summary>
        /// 给树控件设置数据源
        /// </summary>
        /// <param name="tree"></param>
        /// <param name="dataTable"></param>
        /// <param name="valueColumnName"></param>
        /// <param name="textColumnName"></param>
        /// <param name="parentValueColumnName"></param>
        /// <param name="firstSelect"></param>
        public static void SetTreeViewDataSource(TreeView tree, DataTable dataTable, string valueColumnName, string textColumnName, string parentValueColumnName, string firstSelect)
        {
            // A null tree or an empty table returns before clearing, so the old nodes stay. A
            // non-empty table whose selection matches nothing clears the tree and leaves it empty.
            // isShowCode keeps its default of false here, so no code prefix is shown.
            if (tree == null)
                return;
            if (dataTable == null || !(dataTable.Rows.Count > 0))
                return;
            tree.Nodes.Clear();
            List<TreeNode> nodes = GetListTreeNode(dataTable, valueColumnName, textColumnName, parentValueColumnName, firstSelect);
            if (nodes == null || !(nodes.Count > 0))
                return;
            foreach (TreeNode node in nodes)
            {
                // Only the top-level nodes are expanded; deeper levels stay collapsed until the
                // user opens them.
                node.Expand();
                tree.Nodes.Add(node);
            }
        }

        /// <summary>
        /// 给父节点设置数据源
        /// </summary>
        /// <param name="node"></param>
        /// <param name="dataTable"></param>
        /// <param name="valueColumnName"></param>
        /// <param name="textColumnName"></param>
        /// <param name="parentValueColumnName"></param>
        /// <param name="firstSelect"></param>
        public static void SetTreeNodeDataSource(TreeNode node, DataTable dataTable, string valueColumnName, string textColumnName, string parentValueColumnName, string firstSelect,bool isShowCode=false)
        {
            // Fills the children of one existing node, for example when a branch is loaded on
            // demand. A null node or an empty table returns before the children are cleared, so
            // existing children are kept in those cases.
            if (node == null)
                return;
            if (dataTable == null || !(dataTable.Rows.Count > 0))
                return;
            // Old children are removed before the new ones are built, so calling this twice does
            // not duplicate the branch.
            node.Nodes.Clear();
            List<TreeNode> nodes = GetListTreeNode(dataTable, valueColumnName, textColumnName, parentValueColumnName, firstSelect, isShowCode);
            if (nodes == null || !(nodes.Count > 0))
                return;
            foreach (TreeNode childNode in nodes)
            {
                node.Nodes.Add(childNode);
            }
        }

        /// <summary>
        ///  创建一个树结节
        /// </summary>
        /// <param name="nodeName"></param>
        /// <param name="nodeText"></param>
        /// <param name="tag"></param>
        /// <param name="imageKey"></param>
        /// <param name="selectedImageKey"></param>
        /// <returns></returns>
        public static TreeNode CreateTreeNode(string nodeName, string nodeText, object tag, string imageKey, string selectedImageKey)
        {
            TreeNode node = new TreeNode
            {
                Name = nodeName,
                Text = nodeText,
                Tag = tag,
                ImageKey = imageKey,
                SelectedImageKey = selectedImageKey
            };
            return node;
        }

        /// <summary>
        /// 递归设置父树节点的勾选状态
        /// </summary>
        /// <param name="node"></param>
        public static void SetTreeNodeCheckedToParent(TreeNode node, bool isChecked, bool isRecursion)
        {
            // Sets node first and then its parent. With isRecursion the call continues from the
            // grandparent, which in turn sets its own parent, so every ancestor ends up with
            // isChecked. Without recursion only node and its direct parent change. The parent is
            // set whatever the states of its other children are.
            if (node == null)
                return;
            // Node is written only when its state differs; its parent, below, is written without
            // that test.
            if (node.Checked != isChecked)
                node.Checked = isChecked;
            TreeNode parentNode = node.Parent;
            if (parentNode == null)
                return;
            parentNode.Checked = isChecked;
            if (isRecursion)
            {
                SetTreeNodeCheckedToParent(parentNode.Parent, isChecked, isRecursion);
            }
        }

        /// <summary>
        /// 递归设置子树节点的勾选状态
        /// </summary>
        /// <param name="node"></param>
        public static void SetTreeNodeCheckedToChild(TreeNode node,bool isChecked, bool isRecursion)
        {
            // Without recursion only node and its direct children change. With recursion every
            // descendant is set. Each child is assigned in the loop, and its guarded check in the
            // recursive call then finds it already set.
            if (node == null)
                return;
            if (node.Checked != isChecked)
                node.Checked = isChecked;
            TreeNodeCollection childs = node.Nodes;
            if (childs == null || !(childs.Count > 0))
                return;
            foreach (TreeNode childNode in childs)
            {
                // The child is set before the recursive call, so its subtree is updated only after
                // the child itself has changed.
                childNode.Checked = isChecked;
                if (isRecursion)
                {
                    SetTreeNodeCheckedToChild(childNode, isChecked, isRecursion);
                }
            }
        }

        /// <summary>
        /// 递归获取tree中已经选中的节点对象
        /// </summary>
        /// <param name="node"></param>
        /// <param name="isChecked">节点是否选中</param>
        /// <param name="isSelectedLeaf">选中树结节</param>
        /// <param name="isRecursion">是否递归</param>
        /// <returns></returns>
        public static List<TreeNode> GetTreeNodeChecked(TreeNode node, bool isChecked, bool isSelectedLeaf, bool isRecursion)
        {
            // Returns null only for a null node. With isSelectedLeaf the node is examined alone: a
            // leaf in the wanted state is returned, and a node with children gives an empty list
            // without its descendants being searched. Otherwise the node and then its children are
            // tested. Passing isChecked false collects unchecked nodes instead.
            List<TreeNode> nodeChecked = null;
            //循环遍历找出被选中的子节点.只获取CheckBox被选中的节点，不获取获得焦点的节点
            if (node == null)
                return nodeChecked;
            nodeChecked = new List<TreeNode>();
            if (isSelectedLeaf)
            {
                if (!(node.Nodes.Count > 0))
                {
                    if (node.Checked == isChecked)
                    {
                        nodeChecked.Add(node);
                    }
                }
            }
            else
            {
                // In non-leaf mode the node itself is added first, so the result starts with the
                // root whenever the root's state matches.
                if (node.Checked == isChecked)
                {
                    nodeChecked.Add(node);
                }
                if (node.Nodes.Count > 0)
                {
                    foreach (TreeNode childNode in node.Nodes)
                    {
                        bool tmpChecked = childNode.Checked;
                        if (!isRecursion && isChecked == tmpChecked)
                        {
                            // Without recursion matching children are added here. With recursion
                            // the recursive call adds them.
                            nodeChecked.Add(childNode);
                        }
                        if (isRecursion)
                        {
                            // Each child's own match is added inside this recursive call, followed
                            // by its matching descendants, so the result is in pre-order: parent,
                            // child, grandchild, then the next child.
                            List<TreeNode> childChecked = GetTreeNodeChecked(childNode, isChecked, isSelectedLeaf, isRecursion);
                            if (childChecked != null && childChecked.Count > 0)
                            {
                                foreach (TreeNode item in childChecked)
                                {
                                    nodeChecked.Add(item);
                                }
                            }
                        }
                    }
                }
            }
            return nodeChecked;
        }      

        /// <summary>
        /// 获取TreeView所有节点被选中的节点对象集合
        /// </summary>
        /// <param name="tree"></param>
        /// <returns></returns>
        public static List<TreeNode> GetTreeViewChecked(TreeView tree, bool isChecked, bool isSelectedLeaf, bool isRecursion)
        {
            // Returns null for a null or empty tree. Otherwise it returns a list, possibly empty,
            // that joins each root's results in root order.
            List<TreeNode> listCheckedNode=null;
            if (tree == null || !(tree.Nodes.Count > 0))
                return listCheckedNode;
            listCheckedNode = new List<TreeNode>();
            foreach (TreeNode node in tree.Nodes)
            {
                List<TreeNode> nodeCheckd=GetTreeNodeChecked(node, isChecked, isSelectedLeaf, isRecursion);
                // Roots with no matches give an empty list and are skipped. InsertRange at the
                // current Count appends, so the order is kept.
                if (nodeCheckd == null || !(nodeCheckd.Count > 0))
                {
                    continue;
                }
                else               
                    listCheckedNode.InsertRange(listCheckedNode.Count,nodeCheckd);
            }
            return listCheckedNode;
        }

        /// <summary>
        /// 递归查找树结节对象
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        private static TreeNode FindTreeNode(TreeNode node, string nodeName, string nodeText, object nodeTag, List<string> previousNodeName = null)
        {
            // Depth-first pre-order search from node. A node matches when its Name equals
            // nodeName, where given, and its Text contains nodeText, where given. IndexOf(string)
            // compares case-sensitively and culture-sensitively. With both blank, the first node
            // visited matches.
            TreeNode treeNode = null;
            string searchNodeName = node.Name;
            string searchNodeText = node.Text;
            object searchNodeTag = node.Tag;
            bool isNodeName = true;
            if (!string.IsNullOrEmpty(nodeName))
            {
                if (searchNodeName == nodeName)
                {
                    isNodeName = true;
                }
                else
                {
                    isNodeName = false;
                }
            }
            bool isNodeText = true;
            if (!string.IsNullOrEmpty(nodeText))
            {
                // Substring match: nodeText "Sal" finds a node whose text is "(12)Sales".
                int index = searchNodeText.IndexOf(nodeText);
                if (index > -1)
                {
                    isNodeText = true;
                }
                else
                {
                    isNodeText = false;
                }
            }
            // The flag holds the combined name-and-text result; the exclusion list below can still
            // clear it.
            var isNodeTag = isNodeName & isNodeText;
            if (isNodeTag)
            {
                // previousNodeName lets a caller step to the next hit. A match whose Name is
                // already listed is passed over, and the search continues into its children.
                // Adding each found name to the list and searching again walks through all matches
                // in tree order.
                if (previousNodeName != null && previousNodeName.Contains(node.Name))
                {
                    isNodeTag = false;
                }
            }
            if (isNodeTag)
            {
                return node;
            }
            //判断是否包含子树结节
            foreach (TreeNode tn in node.Nodes)
            {
                // The first hit in a child's subtree ends the search, so later siblings are not
                // examined.
                treeNode = FindTreeNode(tn, nodeName, nodeText, nodeTag, previousNodeName);
                if (treeNode != null)
                    return treeNode;
            }
            return treeNode;
        }

        /// <summary>
        ///  查找树结节对象
        /// </summary>
        /// <param name="tree"></param>
        /// <returns></returns>
        public static TreeNode FindTreeNode(TreeView tree, string nodeName, string nodeText, object nodeTag, List<string> previousNodeName = null)
        {
            // Searches the roots in order and returns the first hit. Returns null when nothing
            // matches or the tree has no nodes.
            TreeNode treeNode = null;
            foreach (TreeNode node in tree.Nodes)
            {
                treeNode = FindTreeNode(node, nodeName, nodeText, nodeTag, previousNodeName);
                if (treeNode != null)
                {
                    return treeNode;
                }
            }
            return treeNode;
        }

        /// <summary>
        /// 获取图片索引
        /// </summary>
        /// <param name="imageList"></param>
        /// <param name="imageKey"></param>
        /// <returns></returns>
        public static int GetImageIndexByKey(ImageList imageList, string imageKey)
        {
            // Returns -1 for a null list, an empty key or a key that is not present. Otherwise it
            // returns the position of the first key equal to imageKey, compared case-sensitively,
            // which can then be set as an ImageIndex.
            int index = -1;
            if (imageList == null || string.IsNullOrEmpty(imageKey))
            {
                return index;
            }
            int len = imageList.Images.Keys.Count;
            for (int i = 0; i <len; i++)
            {
                string key= imageList.Images.Keys[i];
                if (imageKey == key)
                {
                    index = i;
                    break;
                }
            }
            return index;
        }            

        #endregion

        #region 2.6 列表控件操作
        /// <summary>
        /// 设置列表控件数据源
        /// </summary>
        /// <param name="listView"></param>
        /// <param name="dataColumnName"></param>
        /// <param name="displayColumnName"></param>
        public static void SetListViewDataSource(ListView listView, DataTable dataTable, string dataColumnName, string displayColumnName)
        {
            // Returns without change for a null list, a null table or a blank column name; the
            // list is cleared only after these checks pass. Each row becomes an item showing the
            // data value and the display value, with the DataRow in Tag and the data value as
            // Name.
            if (listView == null)
                return;
            if (dataTable == null)
                return;
            if (string.IsNullOrEmpty(dataColumnName)||string.IsNullOrEmpty(displayColumnName))
                return;            
            listView.Items.Clear();
            foreach (DataRow dr in dataTable.Rows)
            {
                object dataObj = dr[dataColumnName];
                object displayObj = dr[displayColumnName];
                if (StringHelper.ObjectIsNullOrEmpty(dataObj))
                    continue;
                // Name serves as the duplicate key: Find looks it up among top-level items only
                // (false), so a later row with a value already present is skipped, and the first
                // row with that value is the one shown.
                ListViewItem[] items= listView.Items.Find(dataObj.ToString(),false);
                if(items!=null && items.Length > 0)
                    continue;
                // ToString on a DBNull display value gives "", so a missing display value shows as
                // a blank second column.
                ListViewItem itemView = new ListViewItem(new string[] { dataObj.ToString(), displayObj.ToString() });
                itemView.Tag = dr;
                itemView.Name = dataObj.ToString();
                listView.Items.Add(itemView);
            }
        }

        /// <summary>
        /// 获取列表控件的值
        /// </summary>
        /// <param name="listView"></param>
        /// <returns></returns>
        public static string GetListViewSelectedText(ListView listView, int columnIndex, string split, ref int itemCount)
        {
            // Returns "" when nothing is selected. Otherwise the text of subitem columnIndex of
            // each selected item is joined with split, in the order of the selection collection.
            // Index 0 is the item's own text. Two selected items showing "A" and "B" with split
            // "," give "A,B".
            var listViewItems = listView.SelectedItems;
            if (!(listViewItems.Count > 0))
                return string.Empty;
            List<string> listValues = new List<string>();
            foreach (ListViewItem item in listViewItems)
            {                
                string value = item.SubItems[columnIndex].Text;
                listValues.Add(value);
            }
            // string.Join with an empty split concatenates the values directly, so "A" and "B"
            // give "AB".
            string str = string.Join(split, listValues.ToArray());
            return str;
        } 
        #endregion

        #region 2.7 文件对话框操作
        /// <summary>
        /// 获取窗体的文件过滤
        /// </summary>
        /// <param name="listFileExpandName"></param>
        /// <returns></returns>
        private static string GetFileFilter(List<FileExpandName> listFileExpandName)
        {
            // The filter is built in a fixed order, whatever the order of the list. For [Xlsx,
            // Xls] the result is "Excel 97-2003 文件|*.xls|Excel文件|*.xlsx|所有文件|*.*".
            // FileExpandName.All matches no entry and yields the all-files filter alone.
            StringBuilder sb = new StringBuilder();
            IList<string> listFilee = new List<string>();
            if (listFileExpandName.Contains(FileExpandName.Doc))
                listFilee.Add("Word 97-2003 文件|*.doc");
            if (listFileExpandName.Contains(FileExpandName.Docx))
                listFilee.Add("Word文件|*.docx");
            if (listFileExpandName.Contains(FileExpandName.Gif))
                listFilee.Add("Gif文件|*.gif");
            if (listFileExpandName.Contains(FileExpandName.Jpg))
                listFilee.Add("Jpg文件|*.jpg");
            if (listFileExpandName.Contains(FileExpandName.Jpeg))
                listFilee.Add("Jpeg文件|*.Jpeg");
            if (listFileExpandName.Contains(FileExpandName.Png))
                listFilee.Add("Png文件|*.Png");
            if (listFileExpandName.Contains(FileExpandName.Pdm))
                listFilee.Add("PowerDesigner文件|*.pdm");
            if (listFileExpandName.Contains(FileExpandName.Pdf))
                listFilee.Add("PDF文件|*.pdf");
            if (listFileExpandName.Contains(FileExpandName.Txt))
                listFilee.Add("Txt文件|*.txt");
            if (listFileExpandName.Contains(FileExpandName.Csv))
                listFilee.Add("Csv文件|*.csv");
            if (listFileExpandName.Contains(FileExpandName.Sql))
                listFilee.Add("Sql文件|*.sql");
            if (listFileExpandName.Contains(FileExpandName.Xml))
                listFilee.Add("Xml文件|*.xml");
            if (listFileExpandName.Contains(FileExpandName.Xls))
                listFilee.Add("Excel 97-2003 文件|*.xls");
            if (listFileExpandName.Contains(FileExpandName.Xlsx))
                listFilee.Add("Excel文件|*.xlsx");
            if (listFileExpandName.Contains(FileExpandName.Dll))
                listFilee.Add("Dll文件|*.dll");
            if (listFileExpandName.Contains(FileExpandName.Mdb))
                listFilee.Add("Mdb文件|*.mdb");
            if (listFileExpandName.Contains(FileExpandName.Swf))
                listFilee.Add("Swf文件|*.swf");
            if (listFileExpandName.Contains(FileExpandName.Bak))
                listFilee.Add("Bak文件|*.bak");
            if (listFileExpandName.Contains(FileExpandName.Db))
                listFilee.Add("SQLite文件|*.db");
            if (listFileExpandName.Contains(FileExpandName.Cst))
                listFilee.Add("Code Smith模板文件|*.cst");
            // The all-files entry is always added last, so the result is never empty and the
            // callers' IsNullOrEmpty check always passes.
            listFilee.Add("所有文件|*.*");
            // Description and pattern are already joined by '|' inside each entry. The loop joins
            // entries with '|' too and leaves it off after the last, which gives the alternating
            // description|pattern layout that the Filter property expects.
            for (int i = 0; i < listFilee.Count; i++)
            {
                string tempEle = listFilee[i];
                if (i == listFilee.Count - 1)
                {
                    sb.Append(tempEle);
                }
                else
                {
                    sb.Append(tempEle + "|");
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// 弹出选择目录对话框，返回选定的目录
        /// </summary>
        /// <returns></returns>
        public static string OpenFolderDialog()
        {
            // Returns the chosen folder, or "" when the dialog is closed without OK.
            string folderName = string.Empty;
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            DialogResult dr = fbd.ShowDialog();
            if (dr == DialogResult.OK)
            {
                folderName = fbd.SelectedPath;
            }
            return folderName;
        }

        /// <summary>
        ///  弹出选择文件对话框，返回选定的文件列表，如果是多选则以分号分隔文件名
        /// </summary>
        /// <param name="isMultiSelect"></param>
        /// <returns></returns>
        public static string OpenFileNameDialog(bool isMultiSelect)
        {
            // FileExpandName.All produces only the all-files filter in GetFileFilter.
            return OpenFileNameDialog(isMultiSelect, FileExpandName.All);
        }

        /// <summary>
        /// 弹出选择文件对话框，返回选定的文件列表，如果是多选则以分号分隔文件名
        /// </summary>
        /// <param name="isMultiSelect"></param>
        /// <returns></returns>
        public static string OpenFileNameDialog(bool isMultiSelect, FileExpandName fileExpandName)
        {
            // Wraps the single extension in a list for the list overload.
            List<FileExpandName> listFileExpandName = new List<FileExpandName>();
            listFileExpandName.Add(fileExpandName);
            return OpenFileNameDialog(isMultiSelect, listFileExpandName);
        }

        /// <summary>
        /// 弹出选择文件对话框，返回选定的文件列表，如果是多选则以分号分隔文件名
        /// </summary>
        /// <param name="isMultiSelect"></param>
        /// <param name="fileExpandNames"></param>
        /// <returns></returns>
        public static string OpenFileNameDialog(bool isMultiSelect, List<FileExpandName> fileExpandNames)
        {
            // CheckFileExists rejects typed names that do not exist, and RestoreDirectory restores
            // the process's current directory after the dialog closes. On OK, a multiple selection
            // is joined with ';', as in C:\a.txt;C:\b.txt, and a single selection is one full
            // path. Cancel returns "".
            string fileName = string.Empty;
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Title = "打开文件";
            ofd.RestoreDirectory = true;
            ofd.AddExtension = true;
            ofd.CheckFileExists = true;
            //开启多选
            ofd.Multiselect = isMultiSelect;
            string fileFilter = GetFileFilter(fileExpandNames);
            if (!string.IsNullOrEmpty(fileFilter))
                ofd.Filter = fileFilter;
            // Only OK fills the result; any other dialog result leaves fileName as "".
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                if (isMultiSelect)
                {
                    // A path that itself contains ';' cannot be told apart from a separator once
                    // joined; the list-returning variant below avoids that.
                    fileName = string.Join(";", ofd.FileNames);
                }
                else
                {
                    fileName = ofd.FileName;
                }
            }
            return fileName;
        }

        /// <summary>
        /// 弹出选择文件对话框，返回选定的文件列表，如果是多选则以分号分隔文件名
        /// </summary>
        /// <param name="isMultiSelect"></param>
        /// <param name="fileFilter"></param>
        /// <returns></returns>
        public static string OpenFileNameDialog(bool isMultiSelect, string fileFilter)
        {
            // Same dialog as the list overload, but fileFilter is used as given. An empty value
            // leaves the dialog's default filter, and a malformed one makes the Filter setter
            // throw ArgumentException.
            string fileName = string.Empty;
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Title = "打开文件";
            ofd.RestoreDirectory = true;
            ofd.AddExtension = true;
            ofd.CheckFileExists = true;
            //开启多选
            ofd.Multiselect = isMultiSelect;
            // The filter string must alternate description and pattern, as in
            // "Text|*.txt|All|*.*".
            if (!string.IsNullOrEmpty(fileFilter))
                ofd.Filter = fileFilter;
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                if (isMultiSelect)
                {
                    fileName = string.Join(";", ofd.FileNames);
                }
                else
                {
                    fileName = ofd.FileName;
                }
            }
            return fileName;
        }

        /// <summary>
        /// 弹出选择文件对话框，返回选定的文件列表
        /// </summary>
        /// <param name="isMultiSelect"></param>
        /// <param name="fileFilter"></param>
        /// <returns></returns>
        public static List<string> OpenFileNameDialogMultiple(bool isMultiSelect, string fileFilter)
        {
            // Returns each chosen path as its own list entry instead of a joined string, and an
            // empty list on cancel.
            List<string> listFileName = new List<string>();
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Title = "打开文件";
            ofd.RestoreDirectory = true;
            ofd.AddExtension = true;
            ofd.CheckFileExists = true;
            //开启多选
            ofd.Multiselect = isMultiSelect;
            if (!string.IsNullOrEmpty(fileFilter))
                ofd.Filter = fileFilter;
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                // FileNames also holds the single path when isMultiSelect is false, so one loop
                // covers both modes.
                foreach (string itemFile in ofd.FileNames)
                {
                    listFileName.Add(itemFile);
                }
            }
            return listFileName;
        }

        /// <summary>
        /// 弹出保存文件对话框，返回文件的完全路径
        /// </summary>
        /// <returns></returns>
        public static string SaveFileNameDialog(string defaultFileName = null)
        {
            // Delegates with FileExpandName.All, so the save dialog offers only the all-files
            // filter.
            return SaveFileNameDialog(FileExpandName.All, defaultFileName);
        }

        /// <summary>
        /// 弹出保存文件对话框，返回文件的完全路径
        /// </summary>
        /// <returns></returns>
        public static string SaveFileNameDialog(FileExpandName fileExpandName, string defaultFileName = null)
        {
            // Wraps the single extension in a list for the list overload.
            List<FileExpandName> listFileExpandName = new List<FileExpandName>();
            listFileExpandName.Add(fileExpandName);
            return SaveFileNameDialog(listFileExpandName, defaultFileName);
        }

        /// <summary>
        /// 弹出保存文件对话框，返回文件的完全路径
        /// </summary>
        /// <param name="defaultFileName"></param>
        /// <returns></returns>
        public static string SaveFileNameDialog(List<FileExpandName> fileExpandNames, string defaultFileName = null)
        {
            // AddExtension appends the active filter's extension when the user types a name
            // without one. Returns the full path on OK and "" on any other result.
            string fileName = string.Empty;
            SaveFileDialog ofd = new SaveFileDialog();
            ofd.Title = "保存文件";
            ofd.RestoreDirectory = true;
            ofd.AddExtension = true;
            // A defaultFileName, when given, pre-fills the name box; it may include a folder.
            if (!string.IsNullOrEmpty(defaultFileName))
            {
                ofd.FileName = defaultFileName;
            }
            string fileFilter = GetFileFilter(fileExpandNames);
            if (!string.IsNullOrEmpty(fileFilter))
                ofd.Filter = fileFilter;
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                fileName = ofd.FileName;
            }
            return fileName;
        }

        /// <summary>
        /// 弹出保存文件对话框，返回文件的完全路径
        /// </summary>
        /// <param name="defaultFileName"></param>
        /// <returns></returns>
        public static string SaveFileNameDialog(List<FileExpandName> fileExpandNames, string defaultFileName, ref FileExpandName fileExpandName)
        {
            // Reports the chosen type through fileExpandName, based on the returned path's
            // extension lower-cased without the dot, so report.CSV sets Csv. Only txt and csv are
            // recognised. Any other extension, or a cancelled dialog, leaves the caller's value
            // unchanged.
            string fileName = string.Empty;
            SaveFileDialog ofd = new SaveFileDialog();
            ofd.Title = "保存文件";
            ofd.RestoreDirectory = true;
            ofd.AddExtension = true;
            if (!string.IsNullOrEmpty(defaultFileName))
            {
                ofd.FileName = defaultFileName;
            }
            string fileFilter = GetFileFilter(fileExpandNames);
            if (!string.IsNullOrEmpty(fileFilter))
                ofd.Filter = fileFilter;
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                fileName = ofd.FileName;
                FileInfo fi = new FileInfo(fileName);
                // FileInfo.Extension keeps the leading dot, so ".Txt" becomes "txt" after Replace,
                // Trim and ToLower. A name with no extension gives "".
                string extension = fi.Extension.Replace(".", "").Trim().ToLower();
                if (extension == "txt")
                {
                    fileExpandName = FileExpandName.Txt;
                }
                else if (extension == "csv")
                {
                    fileExpandName = FileExpandName.Csv;
                }
            }
            return fileName;
        }
        #endregion

        #region 2.8 颜色和字体控件
        /// <summary>
        /// 弹出选择颜色对话框，返回选取的颜色，如果取消则返回默认颜色
        /// </summary>
        /// <returns></returns>
        public static Color OpenColorDialog()
        {
            // Returns Color.Transparent when the user cancels, so callers can test for that value.
            Color color = Color.Transparent;
            ColorDialog colorDialog = new ColorDialog();
            colorDialog.AllowFullOpen = true;
            // FullOpen shows the custom-colour panel from the start, and AllowFullOpen keeps the
            // button that opens it available.
            colorDialog.FullOpen = true;
            colorDialog.ShowHelp = true;
            // Any result other than Cancel counts as a choice, so the dialog's Color is taken in
            // those cases.
            if (!(colorDialog.ShowDialog() == System.Windows.Forms.DialogResult.Cancel))
            {
                color = colorDialog.Color;
            }
            return color;
        }

        /// <summary>
        /// 弹出选择字体对话框，返回选择的字体，如果取消则返回null
        /// </summary>
        /// <returns></returns>
        public static Font OpenFontDialog()
        {
            // Returns null on cancel, so callers must test the result before applying it.
            Font font = null;
            FontDialog fontDialog = new FontDialog();
            fontDialog.AllowScriptChange = true;
            // ShowColor lets the user pick a text colour, but only the Font is returned, so that
            // colour choice is not passed back.
            fontDialog.ShowColor = true;
            if (!(fontDialog.ShowDialog() == DialogResult.Cancel))
            {
                font = fontDialog.Font;
            }
            return font;
        }
        #endregion

        #region 2.9 剪贴板控件
        /// <summary>
        /// 获取剪贴板中的内容
        /// </summary>
        /// <returns></returns>
        public static string ClipBoardGetText()
        {
            // Clipboard access requires an STA thread, as the normal WinForms UI thread is.
            // GetText returns "" when the clipboard holds no text.
            string text = Clipboard.GetText();
            return text;
        }

        /// <summary>
        /// 设置剪贴板中的内容
        /// </summary>
        /// <param name="text"></param>
        public static void ClipBoardSetText(string text)
        {
            // Null or empty text is ignored because Clipboard.SetText rejects it with an
            // exception; in that case the clipboard keeps its old content.
            if (string.IsNullOrEmpty(text))
                return;
            Clipboard.SetText(text);
        }
        #endregion

        #region 2.10 复选列表控件

        /// <summary>
        /// 设置复选列表控件的数据源
        /// </summary>
        /// <param name="cbxList"></param>
        /// <param name="dataSource"></param>
        /// <param name="valueColumnName"></param>
        /// <param name="textColumnName"></param>
        public static void SetCheckBoxListDataSource(CheckedListBoxControl cbxList, DataTable dataSource, string valueColumnName, string textColumnName,string selectedValues)
        {
            // Returns without change for a null control or table. Binds the table and stores a
            // List<object> of the table, the value column and the text column in Tag, in that
            // order, which SetCheckBoxListValue and GetCheckBoxListValue read back by index.
            if (cbxList == null || dataSource == null)
                return;
            cbxList.DataSource = dataSource;
            cbxList.ValueMember = valueColumnName;
            cbxList.DisplayMember = textColumnName;
            cbxList.Refresh();
            List<object> tag=new List<object>();
            tag.Add(dataSource);
            tag.Add(valueColumnName);
            tag.Add(textColumnName);
            // Tag must be written before the call below, which returns early when Tag is empty.
            cbxList.Tag = tag;
            // The initial checks come from selectedValues in the default comma-separated form.
            SetCheckBoxListValue(cbxList, selectedValues);
        }

        /// <summary>
        /// 设置复选列表控件的选定值
        /// </summary>
        /// <param name="cbxList"></param>
        /// <param name="selectedValues"></param>
        /// <param name="split"></param>
        public static void SetCheckBoxListValue(CheckedListBoxControl cbxList, string selectedValues, string split = ",")
        {
            // Only adds checks: listed items are checked and every other item keeps its state. A
            // null control, empty selectedValues or an empty Tag return without change.
            if (cbxList == null)
                return;
            if (string.IsNullOrEmpty(selectedValues))
                return;
            object objTag = cbxList.Tag;
            if (StringHelper.ObjectIsNullOrEmpty(objTag))
                return;
            List<object> tag = (List<object>)objTag;
            DataTable dataTable = (DataTable)tag[0];
            string valueColumnName = tag[1].ToString();
            string textColumnName = tag[2].ToString();
            // split is broken into characters, so ",;" accepts either character as a separator.
            // "1,3" checks the items whose values are 1 and 3. Parts are not trimmed, so "1, 3"
            // would look for " 3" and leave item 3 unchecked.
            List<string> listValues = selectedValues.Split(split.ToArray()).ToList();
            int itemCount = cbxList.ItemCount;
            for (int i = 0; i < itemCount; i++)
            {
                object itemValueObj=cbxList.GetItemValue(i);
                if (StringHelper.ObjectIsNullOrEmpty(itemValueObj))
                    continue;
                string itemValue=itemValueObj.ToString();
                // The comparison uses the item value's string form, so an integer key column
                // matches "1" but a decimal 1.00 matches only "1.00".
                if (listValues.Contains(itemValue))
                {
                    cbxList.SetItemCheckState(i, CheckState.Checked);
                }
            }           
        }

        /// <summary>
        /// 获取复选列表控件的值
        /// </summary>
        /// <param name="cbxList"></param>
        /// <param name="split"></param>
        /// <returns></returns>
        public static string GetCheckBoxListValue(CheckedListBoxControl cbxList, string split = ",")
        {
            // Returns "" for a null control, when nothing is checked or when Tag is empty. Checked
            // rows whose values are 1 and 3 give "1,3", in the order of the CheckedItems
            // collection.
            string result = string.Empty;
            if (cbxList == null)
                return result;
            DevExpress.XtraEditors.BaseCheckedListBoxControl.CheckedItemCollection items = cbxList.CheckedItems;
            if (!(items.Count > 0))
                return result;
            object objTag = cbxList.Tag;
            if (StringHelper.ObjectIsNullOrEmpty(objTag))
                return result;
            List<object> tag = (List<object>)objTag;
            DataTable dataTable = (DataTable)tag[0];
            string valueColumnName = tag[1].ToString();
            string textColumnName = tag[2].ToString();           
            List<string> listValues=new List<string>();
            foreach (object itemObj in items)
            {
                // Each checked item is a DataRowView because the source is a DataTable. The value
                // column is read from its underlying row, which is why SetCheckBoxListDataSource
                // must have bound a table and stored the column name in Tag.
                DataRowView dr = (DataRowView)itemObj;
                string itemValue = dr.Row[valueColumnName].ToString();  
                listValues.Add(itemValue);
            }
            result = string.Join(split, listValues.ToArray());
            return result;
        }
        #endregion

        #region 2.11 组合列表控件

        /// <summary>
        /// 获取ComboBoxEdit控件的值
        /// </summary>
        /// <param name="comboBox"></param>
        /// <returns></returns>
        public static object GetComboBoxEditValue(ComboBoxEdit comboBox)
        {
            // Returns null for a null combo or an empty Tag. For an unrecognised Tag, no
            // selection, or an empty value, it returns "" instead, so callers get either null or a
            // non-null value.
            object result = null;
            if (comboBox == null)
                return result;
            object objTag = comboBox.Tag;
            if (StringHelper.ObjectIsNullOrEmpty(objTag))
                return result;
            // Two Tag shapes are accepted, and both are indexed by the selected position, so the
            // combo's items must be in the same order as the rows or pairs they came from.
            int selectedIndex = comboBox.SelectedIndex;
            List<object> listTags = (comboBox.Tag as List<object>);
            if (listTags != null)
            {
                DataTable dataTable = (DataTable)listTags[0];
                string valueMember = listTags[1].ToString();
                string displayMember = listTags[2].ToString();
                // With a List<object> Tag holding a table, a value member and a display member,
                // the selected index picks the table row, and that row's value column is returned.
                if (!(selectedIndex < 0))
                    result = dataTable.Rows[selectedIndex][valueMember];
            }
            else
            {
                // With a List<KeyValuePair<string,string>> Tag, the selected index picks the pair
                // and its Key is returned; the Value is presumably what the combo displays.
                List<KeyValuePair<string, string>> listTags2 = (comboBox.Tag as List<KeyValuePair<string, string>>);
                if (listTags2 != null)
                {
                    if (!(selectedIndex < 0))
                    {
                        result = listTags2[selectedIndex].Key;
                    }
                }
            }
            // A DBNull or blank cell comes back as "", so callers can call ToString on the result
            // without a null check.
            if (StringHelper.ObjectIsNullOrEmpty(result))
                result = "";
            return result;
        }

        /// <summary>
        /// 设置下拉列表的项目数量
        /// </summary>
        /// <param name="comboBox"></param>
        /// <param name="count"></param>
        public static void SetComboBoxEditShowCount(ComboBoxEdit comboBox,int count)
        {
            // DropDownRows is the number of items shown before the drop-down list scrolls.
            if (comboBox == null)
                return;
            comboBox.Properties.DropDownRows = count;
        }

        /// <summary>
        /// 设置组合表格控件的数据源
        /// </summary>
        /// <param name="lue"></param>
        /// <param name="dataSource"></param>
        /// <param name="valueColumnName"></param>
        /// <param name="textColumnName"></param>
        public static void SetComboGridDataSource(LookUpEdit lue,DataTable dataSource,string valueColumnName,string textColumnName,string nullText)
        {
            // Returns without change for a null editor. Old columns are cleared and the old source
            // detached before one lookup column is added for each table column, so the drop-down
            // shows every field, with the header and footer hidden.
            if (lue == null)
                return;
            lue.Properties.Columns.Clear();
            lue.Properties.DataSource = null;
            foreach (DataColumn column in dataSource.Columns)
            {
                string columnName = column.ColumnName;
                // Each column is shown under its field name, in table column order.
                lue.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo(columnName));
            }
            lue.Properties.DataSource = dataSource;
            lue.Properties.ValueMember = valueColumnName;
            lue.Properties.DisplayMember = textColumnName;
            lue.Properties.ShowHeader = false;
            lue.Properties.ShowFooter = false;
            if (!string.IsNullOrEmpty(nullText))
            {
                // nullText is applied only when non-empty; otherwise the editor keeps its previous
                // NullText.
                lue.Properties.NullText = nullText;
            }
        }

        /// <summary>
        /// 按照值属性选中组合列表控件的行
        /// </summary>
        /// <param name="lue"></param>
        /// <param name="selectedValue"></param>
        public static void SetComboGridSelectedValue(LookUpEdit lue, string selectedValue)
        {
            // Finds the first row whose value column, read as a string, equals selectedValue. The
            // cell's typed value is then assigned, so an integer key column receives an int rather
            // than the string. No match leaves EditValue unchanged.
            DataTable dataSource = (DataTable)lue.Properties.DataSource;
            string valueColumnName = lue.Properties.ValueMember;
            int selectedIndex = -1;
            int rowCount = dataSource.Rows.Count;
            // The search is linear and stops at the first match, so with duplicate values the
            // earliest row wins.
            for (int i = 0; i < rowCount; i++)
            {
                DataRow dr= dataSource.Rows[i];
                string drValue = dr[valueColumnName].ToString();
                if (selectedValue == drValue)
                {
                    selectedIndex = i;
                    break;
                }
            }
            if (selectedIndex > -1)
            {
                // The found row's value is assigned as the edit value, which selects that row.
                lue.EditValue = dataSource.Rows[selectedIndex][valueColumnName];
            }
        }

        /// <summary>
        /// 获取组合表格控件的选中值
        /// </summary>
        /// <param name="lue"></param>
        /// <returns></returns>
        public static object GetComboGridSelectedValue(LookUpEdit lue)
        {
            // Returns the raw EditValue, which is null when nothing is selected, or null for a
            // null editor.
            object value = null;
            if (lue == null)
                return value;
            value = lue.EditValue;
            return value;
        }

        /// <summary>
        /// 设置下拉列表复选列表控件的数据源
        /// </summary>
        /// <param name="combo"></param>
        /// <param name="dicSource"></param>
        /// <param name="defaultValues"></param>
        public static void SetComboCheckBoxListDataSource(CheckedComboBoxEdit combo,Dictionary<string, string> dicSource,string defaultValues=null,string defaultTexts=null)
        {
            // Returns without change for a null combo or an empty dictionary. Otherwise the items
            // are rebuilt from the dictionary: each key becomes an item value and each dictionary
            // value its description.
            if (combo == null)
                return;
            if (dicSource == null || dicSource.Count == 0)
                return;
            combo.Properties.Items.Clear();
            List<string> listDefaultValue = new List<string>();
            if (!StringHelper.ObjectIsNullOrEmpty(defaultValues))
            {
                // defaultValues is split on commas and each part trimmed, so "A, B" checks the
                // items with keys A and B.
                listDefaultValue = defaultValues.Split(new char[] { ',' }).Select(c => c.Trim()).ToList();
            }
            foreach (KeyValuePair<string, string> item in dicSource)
            {
                bool isChecked= listDefaultValue.Contains(item.Key);
                if (isChecked)
                {
                    combo.Properties.Items.Add(item.Key, item.Value, CheckState.Checked, true);
                }
                else
                {
                    combo.Properties.Items.Add(item.Key, item.Value, CheckState.Unchecked, true);
                }               
            }
            // Here Tag holds a one-element list containing the dictionary, not the three-element
            // table shape used by the checked list box helpers.
            List<object> tag = new List<object>();
            tag.Add(dicSource);
            combo.Tag = tag;          
            // Text editing is turned off, so the value changes only through the check list.
            combo.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            int rowCount = dicSource.Count;
            // The drop-down shows at most 10 rows: 15 entries give 10 and 4 entries give 4.
            if (dicSource.Count > 10)
            {
                rowCount=10;
            }
            combo.Properties.DropDownRows = rowCount;
        }

        /// <summary>
        /// 获取组合复选列表控件的值
        /// </summary>
        /// <param name="combo"></param>
        /// <returns></returns>
        public static string GetComboCheckBoxListValue(CheckedComboBoxEdit combo)
        {
            // Returns "" for a null combo or an empty selection.
            if (combo == null)
                return string.Empty;
            object value = combo.EditValue;
            if (StringHelper.ObjectIsNullOrEmpty(value))
            {
                return string.Empty;
            }
            else
            {
                // EditValue holds the checked values joined by the editor's separator. Each part
                // is trimmed and the parts rejoined with a bare comma, so "A, B" becomes "A,B",
                // the form that SetComboCheckBoxListValue and SetComboCheckBoxListDataSource
                // accept.
                List<string> listValue = value.ToString().Split(new char[] { ',' }).ToList();
                listValue = listValue.Select(x => x.Trim()).ToList();
                string result = string.Join(",", listValue.ToArray());
                return result;
            }
        }

        /// <summary>
        /// 设置组合复选列表控件的值
        /// </summary>
        /// <param name="combo"></param>
        /// <param name="values"></param>
        /// <param name="split"></param>
        public static void SetComboCheckBoxListValue(CheckedComboBoxEdit combo, string values,string texts=null, string split = ",")
        {
            // A null combo returns at once. Every item is set explicitly, so an item matched by
            // neither list is unchecked; a null or empty values and texts therefore clear all
            // checks. SetCheckBoxListValue, by contrast, only adds checks.
            if (combo == null)
                return;
            List<string> listValues = new List<string>();
            if (!string.IsNullOrEmpty(values))
            {
                // All spaces are removed before splitting, so "A, B" checks A and B. A value that
                // itself contains spaces can no longer match.
                values = values.Replace(" ", "");
                listValues = values.Split(split.ToArray()).ToList();
            }
            List<string> listTexts = new List<string>();
            if (!string.IsNullOrEmpty(texts))
            {                
                // texts is split but not trimmed. Its parts are compared with the item's Value,
                // not its description.
                listTexts = texts.Split(split.ToCharArray()).ToList();
            }
            foreach (CheckedListBoxItem item in combo.Properties.Items)
            {
                string itemValue = item.Value.ToString();
                bool isChecked = listValues.Contains(itemValue);
                if(!isChecked)
                {
                    // An item counts as checked when either list names it.
                    isChecked=listTexts.Contains(itemValue);
                }
                if (isChecked)
                {
                    item.CheckState = CheckState.Checked;
                }
                else
                {
                    item.CheckState = CheckState.Unchecked;
                }
            }
        }      

        /// <summary>
        /// 设置下拉列表控件显示数量
        /// </summary>
        /// <param name="comboBox"></param>
        /// <param name="count"></param>
        public static void SetComboCheckBoxListShowCount(CheckedComboBoxEdit comboBox, int count)
        {
            // Limits the number of rows the drop-down shows before it scrolls; a null combo is
            // ignored.
            if (comboBox == null)
                return;
            comboBox.Properties.DropDownRows = count;
        }
        #endregion     

        #region 2.12 Gird控件
        /// <summary>
        /// 时间格式化
        /// </summary>
        /// <param name="dateEdit"></param>
        /// <param name="formatString"></param>
        public static void FormatDateEdit(DateEdit dateEdit, string formatString)
        {
            // The same pattern drives display, editing and the input mask, so "yyyy-MM-dd" shows,
            // edits and accepts dates only in that layout.
            dateEdit.Properties.DisplayFormat.FormatString = formatString;
            dateEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            dateEdit.Properties.EditFormat.FormatString = formatString;
            dateEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            // A pattern the date mask cannot use makes typing fail even though display still
            // works, so only date and time patterns should be passed.
            dateEdit.Properties.Mask.EditMask = formatString;
        }

        /// <summary>
        /// 绑定网格的复选框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void riCheckEdit_QueryCheckStateByValue(object sender, DevExpress.XtraEditors.Controls.QueryCheckStateByValueEventArgs e)
        {
            // Maps a cell value to a check state for the grid check editors. When either
            // ValueChecked or ValueUnchecked is unset, the value's text is compared with True,
            // Yes, 1 and False, No, 0. Otherwise it must equal the ValueChecked text exactly to
            // show as checked. Every unmatched value shows as unchecked.
            string tableValue = string.Empty;
            string tableValueChecked = string.Empty;
            string tableValueUnChecked = string.Empty;
            DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit checkEdit = sender as DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit;
            if (checkEdit == null)
                return;
            if (checkEdit.ValueChecked != null)
            {
                tableValueChecked = checkEdit.ValueChecked.ToString();
            }
            if (checkEdit.ValueUnchecked != null)
            {
                tableValueUnChecked = checkEdit.ValueUnchecked.ToString();
            }
            if (e.Value != null)
            {
                tableValue = e.Value.ToString();
            }
            else
            {
                // A null cell reads as "False" and so shows as unchecked.
                tableValue = "False";
            }
            // Example of the fallback: a bool true cell gives "True" and shows as checked, while a
            // decimal 1.00 gives "1.00" and shows as unchecked.
            if (StringExtend.IsNullOrEmpty(tableValueChecked) || StringExtend.IsNullOrEmpty(tableValueUnChecked))
            {
                switch (tableValue)
                {
                    case "True":
                    case "Yes":
                    case "1":
                        e.CheckState = CheckState.Checked;
                        break;
                    case "False":
                    case "No":
                    case "0":
                        e.CheckState = CheckState.Unchecked;
                        break;
                    default:
                        e.CheckState = CheckState.Unchecked;
                        break;
                }
            }
            else
            {
                // Both sides are compared as strings, so ValueChecked "Y" matches a cell holding
                // "Y" but not "y".
                if (tableValue == tableValueChecked)
                {
                    e.CheckState = CheckState.Checked;
                }
                else if (tableValue == tableValueUnChecked)
                {
                    e.CheckState = CheckState.Unchecked;
                }
                else
                {
                    e.CheckState = CheckState.Unchecked;
                }
            }
            // Handled stops the editor's own value mapping from overriding the state set here.
            e.Handled = true;
        }

        /// <summary>
        /// 弹出菜单单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void ms_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Copies the focused cell's value as text when the 复制单元格 item is clicked.
            // SourceControl is the control the menu was opened on, and it is cast to GridControl,
            // so this handler fits only menus attached to grids. A null source does nothing.
            Control controlSource= ((ContextMenuStrip)sender).SourceControl;
            if(controlSource!=null)
            {
                GridView gv= (GridView)((GridControl)controlSource).DefaultView;
                if (gv == null || !(gv.RowCount > 0))
                    return;
                // Items are told apart by their Text, so the menu item must carry exactly 复制单元格
                // for the copy to happen. Empty grids and empty values are ignored.
                if (e.ClickedItem.Text == "复制单元格")
                {
                    object value= gv.GetFocusedValue();
                    if (!StringHelper.ObjectIsNullOrEmpty(value))
                    {
                        Clipboard.SetDataObject(value.ToString());
                    }
                }
            }
        }
        #region GridColumn

        /// <summary>
        /// 初始化GridColumn
        /// </summary>
        /// <param name="gridView"></param>
        /// <param name="gridColumns"></param>
        public static void InitGridColumn(GridView gridView, List<GridColumnModel> gridColumns, bool isCleanColumn = false)
        {
            // Creates one column per model and picks its cell editor from EditType. Name and
            // FieldName both take ColumnID, so ColumnID must match a field in the bound data. New
            // columns are appended to those already in the view unless isCleanColumn is set.
            if (gridView == null || gridColumns == null)
                return;
            if (isCleanColumn)
            {
                gridView.Columns.Clear();
            }
            // If any model asks for word wrap, the whole header row becomes 40 pixels high with
            // HTML header drawing, for every column and not only that one.
            bool existsWordWrap = gridColumns.Any(c => c.IsWordWrap == true);
            if (existsWordWrap)
            {
                gridView.ColumnPanelRowHeight = 40;
                gridView.OptionsView.AllowHtmlDrawHeaders = true;
                gridView.Appearance.HeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
                gridView.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            }
            gridView.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            foreach (GridColumnModel columnInfo in gridColumns)
            {
                //columnWidth
                string columnWidth = columnInfo.Width;
                int width = StringHelper.ObjectToInt(columnWidth, 0);
                GridColumnEditType editType = columnInfo.EditType;
                // fixedStyle stays None for every branch, so no column is pinned to either side.
                FixedStyle fixedStyle = FixedStyle.None;
                if (editType == GridColumnEditType.TextBox)
                {
                    //文本编辑框
                    GridColumn column = new GridColumn();
                    column.Name = columnInfo.ColumnID;
                    column.FieldName = columnInfo.ColumnID;
                    column.Caption = columnInfo.ColumnText;
                    column.OptionsColumn.AllowEdit = true;
                    column.Fixed = fixedStyle;
                    column.Visible = !StringHelper.ObjectToBool(columnInfo.IsHidden, false);
                    if (width > 0)
                        column.Width = width;
                    string formatString = columnInfo.CFormatString;                    
                    // A memo editor shows TextMemoLines lines. AutoHeight false lets the row
                    // height, not the editor, decide how tall the cell is.
                    if (columnInfo.IsTextMemo)
                    {
                        RepositoryItemMemoEdit memo = new RepositoryItemMemoEdit();
                        memo.AutoHeight = false;
                        int lineCount = columnInfo.TextMemoLines;
                        memo.LinesCount = lineCount;
                        column.ColumnEdit = memo;
                    }
                    gridView.Columns.Add(column);
                    // Numeric columns get CFormatString as a custom display format, when one is
                    // given, and right alignment. DateTime and Date columns get the fixed patterns
                    // yyyy-MM-dd HH:mm:ss and yyyy-MM-dd.
                    if (columnInfo.DataType == SystemDataType.Int || columnInfo.DataType == SystemDataType.Decimal || columnInfo.DataType == SystemDataType.Double || columnInfo.DataType == SystemDataType.Long)
                    {
                        //判断数值类型
                        if (!StringExtend.IsNullOrEmpty(formatString))
                        {
                            column.DisplayFormat.FormatString = formatString;
                            column.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                        }
                        if (column.AppearanceCell != null)
                        {
                            column.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                        }
                    }
                    else if (columnInfo.DataType == SystemDataType.DateTime)
                    {
                        column.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm:ss";
                        column.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
                    }
                    else if (columnInfo.DataType == SystemDataType.Date)
                    {
                        column.DisplayFormat.FormatString = "yyyy-MM-dd";
                        column.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
                    }
                }
                else if (editType == GridColumnEditType.DropDownList)
                {
                    //绑定下拉列
                    RepositoryItemLookUpEdit lookUp = new RepositoryItemLookUpEdit();
                    lookUp.DataSource = columnInfo.ItemDataSource;
                    lookUp.ValueMember = columnInfo.ItemValueColumnName;
                    lookUp.DisplayMember = columnInfo.ItemTextColumnName;
                    lookUp.DropDownRows = 10;
                    // The source and members are assigned before this test, but when
                    // ItemTextColumnName is empty the exception ends the whole call. Columns added
                    // for earlier models stay in the view.
                    if (StringExtend.IsNullOrEmpty(columnInfo.ItemTextColumnName))
                        throw new Exception(string.Format("下拉列:{0}未设置数据源，加载数据显示值出错", columnInfo.ColumnText));
                    // The drop-down lists the text column, plus ItemTextColumnOther when it is
                    // given, in which case BestFit sizes the columns to their content.
                    lookUp.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
                    new DevExpress.XtraEditors.Controls.LookUpColumnInfo(columnInfo.ItemTextColumnName, columnInfo.ItemTextColumnText, 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None)});
                    if (!string.IsNullOrEmpty(columnInfo.ItemTextColumnOther))
                    {
                        lookUp.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
                    new DevExpress.XtraEditors.Controls.LookUpColumnInfo(columnInfo.ItemTextColumnOther, columnInfo.ItemTextColumnOtherText, 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None)});
                        lookUp.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFit;
                    }
                    GridColumn column = new GridColumn();
                    column.Name = columnInfo.ColumnID;
                    column.FieldName = columnInfo.ColumnID;
                    column.Caption = columnInfo.ColumnText;
                    column.OptionsColumn.AllowEdit = true;
                    column.ColumnEdit = lookUp;
                    column.Fixed = fixedStyle;
                    column.Visible = !StringHelper.ObjectToBool(columnInfo.IsHidden, false);
                    if (width > 0)
                        column.Width = width;
                    gridView.Columns.Add(column);
                }
                else if (editType == GridColumnEditType.GridLookUpEdit)
                {
                    //组合带下拉列表形式
                    RepositoryItemGridLookUpEdit gridLookUp = new RepositoryItemGridLookUpEdit();
                    gridLookUp.DataSource = columnInfo.ItemDataSource;
                    gridLookUp.DisplayMember = columnInfo.ItemTextColumnName;
                    // MultiSelect lets several rows be ticked. PopulateViewColumns creates one
                    // view column per source field, and the value column must be among them
                    // because the Columns lookup is used to hide it.
                    gridLookUp.View.OptionsSelection.MultiSelect = true;
                    gridLookUp.View.GridControl.Width = 200;
                    gridLookUp.View.GridControl.Height = 200;
                    gridLookUp.PopulateViewColumns();
                    gridLookUp.View.Columns[columnInfo.ItemValueColumnName].Visible = false;
                    //处理全选
                    GridCheckMarksSelection selection = new GridCheckMarksSelection(gridLookUp);
                    gridLookUp.Tag = selection;
                    GridColumn column = new GridColumn();
                    column.Name = columnInfo.ColumnID;
                    column.FieldName = columnInfo.ColumnID;
                    column.Caption = columnInfo.ColumnText;
                    column.OptionsColumn.AllowEdit = true;
                    column.ColumnEdit = gridLookUp;
                    column.Fixed = fixedStyle;
                    column.Visible = !StringHelper.ObjectToBool(columnInfo.IsHidden, false);
                    if (width > 0)
                        column.Width = width;
                    gridView.Columns.Add(column);
                }
                else if (editType == GridColumnEditType.CheckBox)
                {
                    //绑定网格的复选框
                    RepositoryItemCheckEdit checkEdit = new RepositoryItemCheckEdit();
                    // These values feed riCheckEdit_QueryCheckStateByValue, attached below, which
                    // compares the cell text with them. Leaving either one unset falls back to the
                    // True, Yes and 1 style values.
                    checkEdit.ValueChecked = columnInfo.CheckValueChecked;
                    checkEdit.ValueUnchecked = columnInfo.CheckValueUnchecked;
                    checkEdit.QueryCheckStateByValue += riCheckEdit_QueryCheckStateByValue;
                    GridColumn column = new GridColumn();
                    column.Name = columnInfo.ColumnID;
                    column.FieldName = columnInfo.ColumnID;
                    column.Caption = columnInfo.ColumnText;
                    column.OptionsColumn.AllowEdit = true;
                    column.ColumnEdit = checkEdit;
                    column.Fixed = fixedStyle;
                    column.Visible = !StringHelper.ObjectToBool(columnInfo.IsHidden, false);
                    if (width > 0)
                        column.Width = width;
                    gridView.Columns.Add(column);
                }
                else if (editType == GridColumnEditType.DateEdit)
                {
                    //绑定日期（DevEx控件使用）
                    string formatString = columnInfo.CFormatString;
                    // Typing is disabled, so dates can only be picked from the calendar. The
                    // column's own display format repeats CFormatString and is forced to
                    // yyyy-MM-dd for Date data.
                    RepositoryItemDateEdit dateEdit = new RepositoryItemDateEdit();
                    dateEdit.VistaDisplayMode = DevExpress.Utils.DefaultBoolean.True;
                    dateEdit.VistaEditTime = DevExpress.Utils.DefaultBoolean.True;
                    dateEdit.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
                    dateEdit.DisplayFormat.FormatString = formatString;
                    dateEdit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
                    dateEdit.EditMask = formatString;
                    dateEdit.Mask.EditMask = formatString;
                    dateEdit.AutoHeight = false;
                    GridColumn column = new GridColumn();
                    column.Name = columnInfo.ColumnID;
                    column.FieldName = columnInfo.ColumnID;
                    column.Caption = columnInfo.ColumnText;
                    column.OptionsColumn.AllowEdit = true;
                    column.ColumnEdit = dateEdit;
                    column.Fixed = fixedStyle;
                    column.DisplayFormat.FormatString = formatString;
                    column.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
                    if (columnInfo.DataType == SystemDataType.Date)
                    {
                        column.DisplayFormat.FormatString = "yyyy-MM-dd";
                        column.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
                    }
                    column.Visible = !StringHelper.ObjectToBool(columnInfo.IsHidden, false);
                    if (width > 0)
                        column.Width = width;
                    gridView.Columns.Add(column);
                }
                else if (editType == GridColumnEditType.Image)
                {
                    //绑定图片（DevEx控件使用）
                    DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit pictureEdit = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
                    pictureEdit.Name = "riPictureEdit" + columnInfo.ColumnID;
                    pictureEdit.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
                    GridColumn column = new GridColumn();
                    column.Name = columnInfo.ColumnID;
                    column.FieldName = columnInfo.ColumnID;
                    column.Caption = columnInfo.ColumnText;
                    column.ColumnEdit = pictureEdit;
                    column.Fixed = fixedStyle;
                    column.Visible = !StringHelper.ObjectToBool(columnInfo.IsHidden, false);
                    if (width > 0)
                    {
                        column.Width = width;
                    }
                    gridView.Columns.Add(column);
                }
                else if (editType == GridColumnEditType.ImageList)
                {
                    // ItemDataSource must have CodeID and CodeName columns. Each row becomes an
                    // item whose value is the CodeID cell, whose text is CodeName and whose image
                    // is the SmallImageList image keyed by the CodeID text. IndexOf gives -1 for a
                    // missing key, so that item shows no image. The checked-list filter popup lets
                    // users filter by several codes at once.
                    RepositoryItemImageComboBox repositoryItemImageComboBox = new RepositoryItemImageComboBox();
                    repositoryItemImageComboBox.AutoHeight = false;
                    repositoryItemImageComboBox.SmallImages = columnInfo.SmallImageList;
                    repositoryItemImageComboBox.LargeImages = columnInfo.LargeImageList;                   
                    for (int i = 0; i < columnInfo.ItemDataSource.Rows.Count;i++)
                    { 
                        DataRow dr =columnInfo.ItemDataSource.Rows[i];
                        int idx = columnInfo.SmallImageList.Images.Keys.IndexOf(dr["CodeID"].ToString());
                        repositoryItemImageComboBox.Items.Add(new ImageComboBoxItem
                        {
                            Description = dr["CodeName"].ToString(),
                            Value = dr["CodeID"],
                            ImageIndex = idx
                        });
                    }
                    GridColumn gridColumn = new GridColumn();
                    gridColumn.Name = columnInfo.ColumnID;
                    gridColumn.FieldName = columnInfo.ColumnID;
                    gridColumn.Caption = columnInfo.ColumnText;
                    gridColumn.ColumnEdit = repositoryItemImageComboBox;//图片设置
                    gridColumn.Fixed = fixedStyle;
                    gridColumn.OptionsFilter.FilterPopupMode = DevExpress.XtraGrid.Columns.FilterPopupMode.CheckedList;
                    gridColumn.Visible = !StringHelper.ObjectToBool(columnInfo.IsHidden, false);
                    if (width > 0)
                        gridColumn.Width = width;
                    gridView.Columns.Add(gridColumn);
                }
                else if (editType == GridColumnEditType.SpinEdit)
                {
                    GridColumn column = new GridColumn();
                    column.Name = columnInfo.ColumnID;
                    column.FieldName = columnInfo.ColumnID;
                    column.Caption = columnInfo.ColumnText;
                    column.OptionsColumn.AllowEdit = true;
                    column.Fixed = fixedStyle;
                    column.Visible = !StringHelper.ObjectToBool(columnInfo.IsHidden, false);
                    if (width > 0)
                        column.Width = width;
                    string formatString = columnInfo.CFormatString;
                    // Int columns accept 0 to 9999 through a regex mask of one to four digits, and
                    // IntPercent accepts −999 to 9999 with an optional minus sign. Decimal and
                    // Double use a 0.01 step, with CFormatString as both format and mask when
                    // given, otherwise n2, which is two decimals with group separators. Any other
                    // data type gets a plain column with the default editor.
                    if (columnInfo.DataType == SystemDataType.Int)
                    {
                        //正整数
                        DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit spinEdit = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
                        spinEdit.IsFloatValue = false;
                        spinEdit.Increment = 1;
                        spinEdit.MinValue = 0;
                        spinEdit.MaxValue = 9999;
                        spinEdit.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
                        spinEdit.Mask.EditMask = @"\d{1,4}?";
                        column.ColumnEdit = spinEdit;
                    }
                    else if (columnInfo.DataType == SystemDataType.Decimal || columnInfo.DataType == SystemDataType.Double)
                    {
                        //带小数点的数值
                        DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit spinEdit = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
                        spinEdit.IsFloatValue = true;
                        spinEdit.Increment = 0.01M;
                        // UseMaskAsDisplayFormat makes the idle cell show the same formatting as
                        // the cell being edited.
                        spinEdit.Mask.UseMaskAsDisplayFormat = true;
                        if (!StringExtend.IsNullOrEmpty(formatString))
                        {
                            spinEdit.DisplayFormat.FormatString = formatString;
                            spinEdit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                            spinEdit.EditMask = formatString;
                            spinEdit.Mask.EditMask = formatString;
                        }
                        else
                        {
                            spinEdit.Mask.EditMask = "n2";
                        }
                        column.ColumnEdit = spinEdit;
                    }
                    else if (columnInfo.DataType == SystemDataType.IntPercent)
                    {
                        //可为负数的整数
                        DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit spinEdit = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
                        spinEdit.IsFloatValue = false;
                        spinEdit.Increment = 1;
                        spinEdit.MinValue = -999;
                        spinEdit.MaxValue = 9999;
                        spinEdit.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
                        spinEdit.Mask.EditMask = @"-?\d{1,4}?"; //负数
                        column.ColumnEdit = spinEdit;
                    }
                    //数值右对齐
                    if (columnInfo.DataType == SystemDataType.Int || columnInfo.DataType == SystemDataType.Decimal || columnInfo.DataType == SystemDataType.Double || columnInfo.DataType == SystemDataType.Long)
                    {
                        // Long appears in this test although no spin editor is created for it, so
                        // a Long column is right-aligned with the default editor. IntPercent is
                        // not in the test and keeps the default alignment.
                        if (column.AppearanceCell != null)
                        {
                            column.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                        }
                    }
                    gridView.Columns.Add(column);
                }
                else if (editType == GridColumnEditType.CalcEdit)
                {
                    //CalcEdit新控件使用
                    GridColumn column = new GridColumn();
                    column.Name = columnInfo.ColumnID;
                    column.FieldName = columnInfo.ColumnID;
                    column.Caption = columnInfo.ColumnText;
                    column.OptionsColumn.AllowEdit = true;
                    column.Fixed = fixedStyle;
                    column.Visible = !StringHelper.ObjectToBool(columnInfo.IsHidden, false);
                    if (width > 0)
                        column.Width = width;
                    // The regex mask accepts one to nine digits, so neither a sign nor a decimal
                    // point can be typed.
                    DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit calcEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit();
                    calcEdit.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
                    calcEdit.Mask.EditMask = @"\d{1,9}?";
                    column.ColumnEdit = calcEdit;
                    //数值右对齐
                    if (columnInfo.DataType == SystemDataType.Int || columnInfo.DataType == SystemDataType.Decimal || columnInfo.DataType == SystemDataType.Double || columnInfo.DataType == SystemDataType.Long)
                    {
                        if (column.AppearanceCell != null)
                        {
                            column.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                        }
                    }
                    gridView.Columns.Add(column);
                }
                else if (editType == GridColumnEditType.Button)
                {
                    GridColumn gridColumn = new GridColumn();
                    gridColumn.Name = columnInfo.ColumnID;
                    gridColumn.FieldName = columnInfo.ColumnID;
                    gridColumn.Caption = columnInfo.ColumnText;
                    gridColumn.OptionsColumn.AllowEdit = true;
                    gridColumn.Fixed = fixedStyle;
                    gridColumn.Visible = !StringHelper.ObjectToBool(columnInfo.IsHidden, false);
                    if (width > 0)
                        gridColumn.Width = width;
                    // HideTextEditor shows only the glyph button, captioned with the column text,
                    // so the cell acts as a button. No ButtonClick handler is attached here.
                    RepositoryItemButtonEdit buttonEdit = new RepositoryItemButtonEdit();
                    buttonEdit.AutoHeight = false;
                    buttonEdit.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
                    EditorButton button = new EditorButton();
                    button.Kind = ButtonPredefines.Glyph;
                    button.Caption = columnInfo.ColumnText;
                    button.Visible = true;
                    buttonEdit.Buttons.Clear();
                    buttonEdit.Buttons.Add(button);
                    gridColumn.ColumnEdit = buttonEdit;
                    gridView.Columns.Add(gridColumn);
                }
                else if (editType == GridColumnEditType.ButtonEdit)
                {
                    GridColumn gridColumn = new GridColumn();
                    gridColumn.Name = columnInfo.ColumnID;
                    gridColumn.FieldName = columnInfo.ColumnID;
                    gridColumn.Caption = columnInfo.ColumnText;
                    gridColumn.OptionsColumn.AllowEdit = true;
                    gridColumn.Fixed = fixedStyle;
                    gridColumn.Visible = !StringHelper.ObjectToBool(columnInfo.IsHidden, false);
                    if (width > 0)
                        gridColumn.Width = width;
                    // Keeps the editable text area together with the editor's default button.
                    RepositoryItemButtonEdit buttonEdit = new RepositoryItemButtonEdit();
                    gridColumn.ColumnEdit = buttonEdit;
                    gridView.Columns.Add(gridColumn);
                }
                else if (editType == GridColumnEditType.LookUpEdit)
                {
                    //搜索型的下拉控件,主要依据列名查询
                    GridColumn gridColumn = gridView.Columns[columnInfo.ColumnID];
                    // An existing column with this ColumnID is reused, and only its search list's
                    // source and members are refreshed, so running InitGridColumn again rebinds
                    // the list without a duplicate column. A reused column's editor must already
                    // be a RepositoryItemSearchLookUpEdit for the assignments below to work.
                    if (gridColumn == null)
                    {
                        gridColumn = new GridColumn();
                        gridColumn.Name = columnInfo.ColumnID;
                        gridColumn.FieldName = columnInfo.ColumnID;
                        gridColumn.Caption = columnInfo.ColumnText;
                        gridColumn.OptionsColumn.AllowEdit = true;
                        gridColumn.Fixed = fixedStyle;
                        gridColumn.Visible = !StringHelper.ObjectToBool(columnInfo.IsHidden, false);
                        if (width > 0)
                            gridColumn.Width = width;
                        RepositoryItemSearchLookUpEdit lookUpEdit = new RepositoryItemSearchLookUpEdit();
                        lookUpEdit.DataSource = columnInfo.ItemDataSource;
                        lookUpEdit.ValueMember = columnInfo.ItemValueColumnName;
                        lookUpEdit.DisplayMember = columnInfo.ItemTextColumnName;
                        // ItemTextColumnName may list several names separated by commas. With two
                        // or more, auto-population is turned off and exactly those columns appear
                        // in the search popup, so "Code,Name" shows Code and Name. A single name
                        // leaves auto-population on.
                        List<string> listCloumnNames = columnInfo.ItemTextColumnName.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries).ToList();
                        if (listCloumnNames.Count > 1)
                        {                           
                            lookUpEdit.View.OptionsBehavior.AutoPopulateColumns = false;                           
                            foreach (string item in listCloumnNames)
                            {                                
                                lookUpEdit.View.Columns.AddVisible(item, item);
                            }
                        }
                        // NullText 请选择 is shown for null values and, through
                        // NullValuePromptShowForEmptyValue, for empty values too. The clear button
                        // is hidden, so a chosen value can only be replaced, not removed.
                        lookUpEdit.NullText = "请选择";
                        lookUpEdit.NullValuePromptShowForEmptyValue = true;
                        lookUpEdit.ShowFooter = false;
                        lookUpEdit.ShowClearButton = false;
                        gridColumn.ColumnEdit = lookUpEdit;
                        gridView.Columns.Add(gridColumn);
                    }
                    else
                    {                      
                        DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit lookUpEdit = gridColumn.ColumnEdit as RepositoryItemSearchLookUpEdit;
                        lookUpEdit.DataSource = columnInfo.ItemDataSource;
                        lookUpEdit.ValueMember = columnInfo.ItemValueColumnName;
                        lookUpEdit.DisplayMember = columnInfo.ItemTextColumnName;
                    }
                }
                else if (editType == GridColumnEditType.LinkLabel)
                {
                    GridColumn gridColumn = new GridColumn();
                    gridColumn.Name = columnInfo.ColumnID;
                    gridColumn.FieldName = columnInfo.ColumnID;
                    gridColumn.Caption = columnInfo.ColumnText;
                    gridColumn.OptionsColumn.AllowEdit = true;
                    gridColumn.Fixed = fixedStyle;
                    gridColumn.Visible = !StringHelper.ObjectToBool(columnInfo.IsHidden, false);
                    if (width > 0)
                        gridColumn.Width = width;
                    // A memo editor drawn blue and underlined makes the cell look like a link, and
                    // RowAutoHeight lets long text wrap onto taller rows. The cell appearance is
                    // set after the column is added, so the editor and the idle cell use the same
                    // style.
                    RepositoryItemMemoEdit memoEdit = new RepositoryItemMemoEdit();
                    gridColumn.ColumnEdit = memoEdit;
                    memoEdit.Appearance.Font = new Font("宋体", 9, FontStyle.Underline);
                    memoEdit.Appearance.ForeColor = Color.Blue;
                    gridView.OptionsView.RowAutoHeight = true;
                    gridView.Columns.Add(gridColumn);
                    gridColumn.AppearanceCell.Font = new Font("宋体", 9, FontStyle.Underline);
                    gridColumn.AppearanceCell.ForeColor = Color.Blue;
                }
                else if (editType == GridColumnEditType.Expression)
                {
                    GridColumn column = new GridColumn();
                    column.Name = columnInfo.ColumnID;
                    column.FieldName = columnInfo.ColumnID;
                    column.Caption = columnInfo.ColumnText;
                    column.OptionsColumn.AllowEdit = true;
                    column.Fixed = fixedStyle;
                    column.Visible = !StringHelper.ObjectToBool(columnInfo.IsHidden, false);
                    if (width > 0)
                        column.Width = width;
                    // The column is unbound: its values come from ExpressionValue evaluated on
                    // each row. It is typed Integer for Int and Long, Decimal for Decimal, and
                    // keeps the default type otherwise. Tag records the edit type name,
                    // "Expression", so other code can tell computed columns apart.
                    if (columnInfo.DataType == SystemDataType.Int || columnInfo.DataType == SystemDataType.Long)
                    {
                        column.UnboundType = DevExpress.Data.UnboundColumnType.Integer;
                    }
                    else if (columnInfo.DataType == SystemDataType.Decimal)
                    {
                        column.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
                    }
                    column.UnboundExpression = columnInfo.ExpressionValue;
                    column.Tag = editType.ToString();
                    gridView.Columns.Add(column);
                }
                else if (editType == GridColumnEditType.RadioGroup)
                {
                    GridColumn gridColumn = new GridColumn();
                    gridColumn.Name = columnInfo.ColumnID;
                    gridColumn.FieldName = columnInfo.ColumnID;
                    gridColumn.Caption = columnInfo.ColumnText;
                    gridColumn.OptionsColumn.AllowEdit = true;
                    gridColumn.Fixed = fixedStyle;
                    gridColumn.Visible = !StringHelper.ObjectToBool(columnInfo.IsHidden, false);
                    if (width > 0)
                        gridColumn.Width = width;
                    // The radio buttons are laid out four per row. Values are stored as the CodeID
                    // text, so the bound field is compared as a string, and ItemDataSource must
                    // provide CodeID and CodeName.
                    RepositoryItemRadioGroup rdioGroup = new RepositoryItemRadioGroup();
                    rdioGroup.Columns = 4;
                    foreach (DataRow dr in columnInfo.ItemDataSource.Rows)
                    {
                        string enumValue = dr["CodeID"].ToString();
                        string enumText = dr["CodeName"].ToString();
                        rdioGroup.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem { Description = enumText, Value = enumValue });
                    }
                    gridColumn.ColumnEdit = rdioGroup;
                    gridView.Columns.Add(gridColumn);
                }
                else if (editType == GridColumnEditType.ProgressBar)
                {
                    GridColumn gridColumn = new GridColumn();
                    gridColumn.Name = columnInfo.ColumnID;
                    gridColumn.FieldName = columnInfo.ColumnID;
                    gridColumn.Caption = columnInfo.ColumnText;                    
                    gridColumn.OptionsColumn.AllowEdit = true;
                    gridColumn.Fixed = fixedStyle;
                    gridColumn.Visible = !StringHelper.ObjectToBool(columnInfo.IsHidden, false);
                    if (width > 0)
                        gridColumn.Width = width;
                    // Range, title, percent view and colours come from the model. The flat style
                    // with UseDefaultLookAndFeel false stops the application skin from replacing
                    // the start and end colours.
                    RepositoryItemProgressBar progressBar = new RepositoryItemProgressBar()
                    {
                        Minimum = columnInfo.Minimum,
                        Maximum = columnInfo.Maximum,
                        ShowTitle = columnInfo.ShowTitle,
                        PercentView = columnInfo.PercentView,
                        StartColor = columnInfo.StartColor,
                        EndColor = columnInfo.EndColor,
                        ProgressViewStyle = DevExpress.XtraEditors.Controls.ProgressViewStyle.Solid                        
                    };
                    progressBar.LookAndFeel.Style = LookAndFeelStyle.Flat;
                    progressBar.LookAndFeel.UseDefaultLookAndFeel = false;
                    gridColumn.ColumnEdit = progressBar;
                    gridView.Columns.Add(gridColumn);
                }
                else if (editType == GridColumnEditType.PopupContainerEdit)
                {
                }
            }
        }

        /// <summary>
        /// 网格界面自定义子分组表头
        /// </summary>
        /// <param name="bandedGridView"></param>
        /// <param name="gridColumns"></param>
        public static void InitGridColumn(BandedGridView bandedGridView, List<GridColumnModel> gridColumns, bool isCleanColumn = false)
        {
            // Builds the header bands first and then the columns. Models whose ColumnParentID is
            // exactly "Root" become top bands, and models whose parent is a top band's ColumnID
            // become its sub-bands; deeper levels are not created. isCleanColumn removes both
            // columns and bands.
            if (bandedGridView == null || gridColumns == null)
                return;
            if (isCleanColumn)
            {
                bandedGridView.Columns.Clear();
                bandedGridView.Bands.Clear();
            }
            // Any word-wrap model raises the whole header row to 40 pixels with HTML header
            // drawing enabled.
            bool existsWordWrap = gridColumns.Any(c => c.IsWordWrap == true);
            if (existsWordWrap)
            {
                bandedGridView.ColumnPanelRowHeight = 40;
                bandedGridView.OptionsView.AllowHtmlDrawHeaders = true;
                bandedGridView.Appearance.HeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            }
            bandedGridView.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            //创建表头（两级分组）
            bandedGridView.BeginUpdate();
            // Repainting and data processing are suspended while the bands are added, and the
            // matching End calls follow the band loop.
            bandedGridView.BeginDataUpdate();
            Dictionary<string, GridBand> dicGridBands = new Dictionary<string, GridBand>();
            // The match on "Root" is case-sensitive here, unlike the lower-cased comparison in
            // InitGridColumnToAdv.
            List<GridColumnModel> listBandGridColumns = gridColumns.Where(c => c.ColumnParentID == "Root").ToList();
            foreach (GridColumnModel rootGridColumn in listBandGridColumns)
            {
                string firstID = rootGridColumn.ColumnID;
                string firstText = rootGridColumn.ColumnText;
                FixedStyle fixedStyle = FixedStyle.None;
                GridBand mainBand = new GridBand();
                mainBand.Name = firstID;
                mainBand.Caption = firstText;
                // Band widths go through Convert.ToInt32, so a band model's Width must be numeric
                // text or null (null gives 0). Column widths below tolerate blank text through
                // ObjectToInt.
                mainBand.Width = Convert.ToInt32(rootGridColumn.Width);
                mainBand.Visible = !StringHelper.ObjectToBool(rootGridColumn.IsHidden, false);
                mainBand.Fixed = fixedStyle;
                mainBand.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                mainBand.OptionsBand.AllowMove = true;
                // Each band is registered under its ColumnID so that the column loop can find it.
                // A ColumnID that appears twice among band models makes Add throw.
                dicGridBands.Add(firstID, mainBand);
                //判断是否有子对象，如果有子对象，对象的ParentID=mainBand.Name
                List<GridColumnModel> listBandChilds = gridColumns.Where(c => c.ColumnParentID == firstID).ToList();
                foreach (GridColumnModel bandGridColumn in listBandChilds)
                {
                    string secondID = bandGridColumn.ColumnID;
                    string secondText = bandGridColumn.ColumnText;
                    FixedStyle secondFixedStyle = FixedStyle.None;
                    GridBand subBand = new GridBand();
                    subBand.Name = secondID;
                    subBand.Caption = secondText;
                    subBand.Width = Convert.ToInt32(bandGridColumn.Width);
                    subBand.Visible = !StringHelper.ObjectToBool(bandGridColumn.IsHidden, false);
                    subBand.Fixed = secondFixedStyle;
                    subBand.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                    subBand.OptionsBand.AllowMove = true;
                    mainBand.Children.Add(subBand);
                    dicGridBands.Add(secondID, subBand);
                }
                bandedGridView.Bands.Add(mainBand);
            }
            bandedGridView.EndDataUpdate();
            bandedGridView.EndUpdate();

            //创建列并放入所属表头
            foreach (GridColumnModel columnInfo in gridColumns)
            {
                //columnWidth
                string columnWidth = columnInfo.Width;
                // Every model, including the band models, goes through this loop, so a band model
                // whose EditType matches a branch also produces a column.
                int width = StringHelper.ObjectToInt(columnWidth, 0);
                GridColumnEditType editType = columnInfo.EditType;
                FixedStyle fixedStyle = FixedStyle.None;
                BandedGridColumn column = null;
                if (editType == GridColumnEditType.TextBox)
                {
                    //文本编辑框
                    column = new BandedGridColumn();
                    column.Name = columnInfo.ColumnID;
                    column.FieldName = columnInfo.ColumnID;
                    column.Caption = columnInfo.ColumnText;
                    column.OptionsColumn.AllowEdit = true;
                    column.Fixed = fixedStyle;
                    column.Visible = !StringHelper.ObjectToBool(columnInfo.IsHidden, false);
                    if (width > 0)
                        column.Width = width;
                    if (columnInfo.IsTextMemo)
                    {
                        RepositoryItemMemoEdit memo = new RepositoryItemMemoEdit();
                        memo.AutoHeight = false;
                        int lineCount = columnInfo.TextMemoLines;
                        memo.LinesCount = lineCount;
                        column.ColumnEdit = memo;
                    }
                    bandedGridView.Columns.Add(column);
                    if (columnInfo.DataType == SystemDataType.Int || columnInfo.DataType == SystemDataType.Decimal || columnInfo.DataType == SystemDataType.Double || columnInfo.DataType == SystemDataType.Long)
                    {
                        //数值右对齐
                        if (column.AppearanceCell != null)
                        {
                            column.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                        }
                    }
                    else if (columnInfo.DataType == SystemDataType.DateTime)
                    {
                        column.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm:ss";
                        column.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
                    }
                    else if (columnInfo.DataType == SystemDataType.Date)
                    {
                        column.DisplayFormat.FormatString = "yyyy-MM-dd";
                        column.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
                    }
                    else
                    {
                        //设置表头显示居中
                        column.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                        // For types other than numbers and dates, the HAlign text is compared with
                        // the enum names Near and Far. Any other text keeps the default cell
                        // alignment.
                        if (columnInfo.HAlign == DevExpress.Utils.HorzAlignment.Near.ToString())
                        {
                            column.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
                        }
                        else if (columnInfo.HAlign == DevExpress.Utils.HorzAlignment.Far.ToString())
                        {
                            column.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                        }
                    }
                    bandedGridView.Columns.Add(column);
                }
                else if (editType == GridColumnEditType.DropDownList)
                {
                    //绑定下拉列
                    RepositoryItemLookUpEdit lookUp = new RepositoryItemLookUpEdit();
                    lookUp.DataSource = columnInfo.ItemDataSource;
                    lookUp.ValueMember = columnInfo.ItemValueColumnName;
                    lookUp.DisplayMember = columnInfo.ItemTextColumnName;
                    lookUp.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
                    new DevExpress.XtraEditors.Controls.LookUpColumnInfo(columnInfo.ItemTextColumnName, columnInfo.ItemTextColumnText, 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None)});
                    column = new BandedGridColumn();
                    column.Name = columnInfo.ColumnID;
                    column.FieldName = columnInfo.ColumnID;
                    column.Caption = columnInfo.ColumnText;
                    column.OptionsColumn.AllowEdit = true;
                    column.ColumnEdit = lookUp;
                    column.Fixed = fixedStyle;
                    column.Visible = !StringHelper.ObjectToBool(columnInfo.IsHidden, false);
                    if (width > 0)
                        column.Width = width;
                    bandedGridView.Columns.Add(column);
                }
                else if (editType == GridColumnEditType.CheckBox)
                {
                    //绑定网格的复选框
                    RepositoryItemCheckEdit checkEdit = new RepositoryItemCheckEdit();
                    checkEdit.ValueChecked = columnInfo.CheckValueChecked;
                    checkEdit.ValueUnchecked = columnInfo.CheckValueUnchecked;
                    checkEdit.QueryCheckStateByValue += riCheckEdit_QueryCheckStateByValue;
                    column = new BandedGridColumn();
                    column.Name = columnInfo.ColumnID;
                    column.FieldName = columnInfo.ColumnID;
                    column.Caption = columnInfo.ColumnText;
                    column.OptionsColumn.AllowEdit = true;
                    column.ColumnEdit = checkEdit;
                    column.Fixed = fixedStyle;
                    column.Visible = !StringHelper.ObjectToBool(columnInfo.IsHidden, false);
                    if (width > 0)
                        column.Width = width;
                    // GroupIndex 0 makes the view group its rows by this check column.
                    column.GroupIndex = 0;
                    bandedGridView.Columns.Add(column);
                }
                else if (editType == GridColumnEditType.DateEdit)
                {
                    //绑定日期（DevEx控件使用）
                    string formatString = columnInfo.CFormatString;
                    RepositoryItemDateEdit dateEdit = new RepositoryItemDateEdit();
                    dateEdit.VistaDisplayMode = DevExpress.Utils.DefaultBoolean.True;
                    dateEdit.VistaEditTime = DevExpress.Utils.DefaultBoolean.True;
                    dateEdit.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
                    dateEdit.DisplayFormat.FormatString = formatString;
                    dateEdit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
                    dateEdit.EditMask = formatString;
                    dateEdit.Mask.EditMask = formatString;
                    dateEdit.AutoHeight = false;
                    column = new BandedGridColumn();
                    column.Name = columnInfo.ColumnID;
                    column.FieldName = columnInfo.ColumnID;
                    column.Caption = columnInfo.ColumnText;
                    column.OptionsColumn.AllowEdit = true;
                    column.ColumnEdit = dateEdit;
                    column.Fixed = fixedStyle;
                    column.DisplayFormat.FormatString = formatString;
                    column.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
                    if (columnInfo.DataType == SystemDataType.Date)
                    {
                        column.DisplayFormat.FormatString = "yyyy-MM-dd";
                        column.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
                    }
                    column.Visible = !StringHelper.ObjectToBool(columnInfo.IsHidden, false);
                    if (width > 0)
                        column.Width = width;
                    bandedGridView.Columns.Add(column);
                }
                else if (editType == GridColumnEditType.Image)
                {
                    //绑定图片（DevEx控件使用）
                    DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit pictureEdit = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
                    pictureEdit.Name = "riPictureEdit" + columnInfo.ColumnID;
                    pictureEdit.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
                    column = new BandedGridColumn();
                    column.Name = columnInfo.ColumnID;
                    column.FieldName = columnInfo.ColumnID;
                    column.Caption = columnInfo.ColumnText;
                    column.ColumnEdit = pictureEdit;
                    column.Fixed = fixedStyle;
                    column.Visible = !StringHelper.ObjectToBool(columnInfo.IsHidden, false);
                    if (width > 0)
                    {
                        column.Width = width;
                    }
                    bandedGridView.Columns.Add(column);
                }
                else if (editType == GridColumnEditType.SpinEdit)
                {
                    column = new BandedGridColumn();
                    column.Name = columnInfo.ColumnID;
                    column.FieldName = columnInfo.ColumnID;
                    column.Caption = columnInfo.ColumnText;
                    column.OptionsColumn.AllowEdit = true;
                    column.Fixed = fixedStyle;
                    column.Visible = !StringHelper.ObjectToBool(columnInfo.IsHidden, false);
                    if (width > 0)
                        column.Width = width;
                    if (columnInfo.DataType == SystemDataType.Int)
                    {
                        DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit spinEdit = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
                        spinEdit.IsFloatValue = false;
                        spinEdit.Increment = 1;
                        spinEdit.MinValue = 0;
                        spinEdit.MaxValue = 9999;
                        spinEdit.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
                        spinEdit.Mask.EditMask = @"\d{1,4}?";
                        column.ColumnEdit = spinEdit;
                    }
                    else if (columnInfo.DataType == SystemDataType.Decimal || columnInfo.DataType == SystemDataType.Double)
                    {
                        DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit spinEdit = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
                        //带小数点的数值
                        spinEdit.IsFloatValue = true;
                        spinEdit.Increment = 0.01M;
                        spinEdit.Mask.UseMaskAsDisplayFormat = true;
                        // With any CFormatString the mask becomes "p", a percentage format,
                        // instead of using the format string itself. Without one the mask is n2.
                        if (!string.IsNullOrEmpty(columnInfo.CFormatString))
                        {
                            spinEdit.Mask.EditMask = "p";
                        }
                        else
                        {
                            spinEdit.Mask.EditMask = "n2";
                        }
                        column.ColumnEdit = spinEdit;
                    }
                    //数值右对齐
                    if (columnInfo.DataType == SystemDataType.Int || columnInfo.DataType == SystemDataType.Decimal || columnInfo.DataType == SystemDataType.Double || columnInfo.DataType == SystemDataType.Long)
                    {
                        if (column.AppearanceCell != null)
                        {
                            column.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                        }
                    }
                    bandedGridView.Columns.Add(column);
                }
                else if (editType == GridColumnEditType.Button)
                {
                    column = new BandedGridColumn();
                    column.Name = columnInfo.ColumnID;
                    column.FieldName = columnInfo.ColumnID;
                    column.Caption = columnInfo.ColumnText;
                    column.OptionsColumn.AllowEdit = true;
                    column.Fixed = fixedStyle;
                    column.Visible = !StringHelper.ObjectToBool(columnInfo.IsHidden, false);
                    if (width > 0)
                        column.Width = width;
                    RepositoryItemButtonEdit buttonEdit = new RepositoryItemButtonEdit();
                    buttonEdit.AutoHeight = false;
                    buttonEdit.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
                    EditorButton button = new EditorButton();
                    button.Kind = ButtonPredefines.Glyph;
                    button.Caption = columnInfo.ColumnText;
                    button.Visible = true;
                    buttonEdit.Buttons.Clear();
                    buttonEdit.Buttons.Add(button);
                    column.ColumnEdit = buttonEdit;
                    bandedGridView.Columns.Add(column);
                }
                else if (editType == GridColumnEditType.LinkLabel)
                {
                    column = new BandedGridColumn();
                    column.Name = columnInfo.ColumnID;
                    column.FieldName = columnInfo.ColumnID;
                    column.Caption = columnInfo.ColumnText;
                    column.OptionsColumn.AllowEdit = true;
                    column.Fixed = fixedStyle;
                    column.Visible = !StringHelper.ObjectToBool(columnInfo.IsHidden, false);
                    if (width > 0)
                        column.Width = width;
                    RepositoryItemMemoEdit memoEdit = new RepositoryItemMemoEdit();
                    column.ColumnEdit = memoEdit;
                    memoEdit.Appearance.Font = new Font("宋体", 9, FontStyle.Underline);
                    memoEdit.Appearance.ForeColor = Color.Blue;
                    bandedGridView.OptionsView.RowAutoHeight = true;
                    bandedGridView.Columns.Add(column);
                    column.AppearanceCell.Font = new Font("宋体", 9, FontStyle.Underline);
                    column.AppearanceCell.ForeColor = Color.Blue;
                }
                else if (editType == GridColumnEditType.RadioGroup)
                {
                    column = new BandedGridColumn();
                    column.Name = columnInfo.ColumnID;
                    column.FieldName = columnInfo.ColumnID;
                    column.Caption = columnInfo.ColumnText;
                    column.OptionsColumn.AllowEdit = true;
                    column.Fixed = fixedStyle;
                    column.Visible = !StringHelper.ObjectToBool(columnInfo.IsHidden, false);
                    if (width > 0)
                        column.Width = width;
                    RepositoryItemRadioGroup rdioGroup = new RepositoryItemRadioGroup();
                    rdioGroup.Columns = 4;
                    foreach (DataRow dr in columnInfo.ItemDataSource.Rows)
                    {
                        string enumValue = dr["CodeID"].ToString();
                        string enumText = dr["CodeName"].ToString();
                        rdioGroup.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem { Description = enumText, Value = enumValue });
                    }
                    column.ColumnEdit = rdioGroup;
                    bandedGridView.Columns.Add(column);
                }
                else if (editType == GridColumnEditType.ProgressBar)
                {
                    column = new BandedGridColumn();
                    column.Name = columnInfo.ColumnID;
                    column.FieldName = columnInfo.ColumnID;
                    column.Caption = columnInfo.ColumnText;
                    column.OptionsColumn.AllowEdit = true;
                    column.Fixed = fixedStyle;
                    column.Visible = !StringHelper.ObjectToBool(columnInfo.IsHidden, false);
                    if (width > 0)
                        column.Width = width;
                    RepositoryItemProgressBar progressBar = new RepositoryItemProgressBar()
                    {
                        Minimum = columnInfo.Minimum,
                        Maximum = columnInfo.Maximum,
                        ShowTitle = columnInfo.ShowTitle,
                        PercentView = columnInfo.PercentView,
                        StartColor = columnInfo.StartColor,
                        EndColor = columnInfo.EndColor,
                        ProgressViewStyle = DevExpress.XtraEditors.Controls.ProgressViewStyle.Solid
                    };
                    // This progress bar uses the Skin style, unlike the flat style chosen in the
                    // GridView builder.
                    progressBar.AppearanceFocused.BackColor2 = Color.Black;
                    progressBar.LookAndFeel.Style = LookAndFeelStyle.Skin;
                    progressBar.LookAndFeel.UseDefaultLookAndFeel = false;
                    column.ColumnEdit = progressBar;
                    bandedGridView.Columns.Add(column);
                }
                //判断是否有子对象，如果没有子对象，加入
                bool existsChild = gridColumns.Any(c => c.ColumnParentID == columnInfo.ColumnID);
                // Models that are parents of other models are left out of this step. Every other
                // column is placed in the band registered under its own ColumnID. When no band has
                // that ID, TryGetValue gives null and the column gets no owner band.
                if (!existsChild && bandedGridView.Columns[columnInfo.ColumnID] != null)
                {
                    GridBand parentBand = null;
                    dicGridBands.TryGetValue(columnInfo.ColumnID, out parentBand);
                    //将子加入父列
                    bandedGridView.Columns[columnInfo.ColumnID].OwnerBand = parentBand;
                }               
            }
        }

        /// <summary>
        /// 网格界面自定义子分组表头
        /// </summary>
        /// <param name="advBandedGridView"></param>
        /// <param name="gridColumns"></param>
        public static void InitGridColumnToAdv(AdvBandedGridView advBandedGridView, List<GridColumnModel> gridColumns, bool isCleanColumn = false)
        {
            // Separates band models (Type "Band") from column models (Type "Column"), builds two
            // levels of bands, then creates one column per column model and places it in the band
            // named by its ColumnParentID. isCleanColumn clears columns only; existing bands stay.
            if (advBandedGridView == null || gridColumns == null)
                return;
            if (isCleanColumn)
            {
                advBandedGridView.Columns.Clear();
            }
            bool existsWordWrap = gridColumns.Any(c => c.IsWordWrap == true);
            if (existsWordWrap)
            {
                advBandedGridView.ColumnPanelRowHeight = 40;
                advBandedGridView.OptionsView.AllowHtmlDrawHeaders = true;
                advBandedGridView.Appearance.HeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            }
            advBandedGridView.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center; //表头居中显示
            //创建表头（两级分组）
            List<GridColumnModel> listBands = gridColumns.Where(c => c.Type == "Band").ToList();
            // The dictionary is keyed by ColumnID with ordinary case-sensitive lookup. The parent
            // lookup for columns therefore needs the exact case, even though band matching above
            // compares lower-cased IDs.
            Dictionary<string, GridBand> dicGridBands = new Dictionary<string, GridBand>();
            advBandedGridView.BeginUpdate();
            advBandedGridView.BeginDataUpdate();
            // Parent IDs are lower-cased before comparison, so "Root" and "ROOT" both mark
            // top-level bands. Child lookups compare both IDs lower-cased.
            List<GridColumnModel> listBandGridColumns = listBands.Where(c => c.ColumnParentID.ToLower() == "root").ToList();
            foreach (GridColumnModel rootGridColumn in listBandGridColumns)
            {
                string firstID = rootGridColumn.ColumnID;
                string firstText = rootGridColumn.ColumnText;
                FixedStyle fixedStyle = FixedStyle.None;
                GridBand mainBand = new GridBand();
                mainBand.Name = firstID;
                if (!string.IsNullOrEmpty(firstText))
                    mainBand.Caption = firstText;
                else
                    mainBand.OptionsBand.ShowCaption = false;
                // The band width is parsed with Convert.ToInt32, so the model's Width must be
                // numeric text or null.
                mainBand.Width = Convert.ToInt32(rootGridColumn.Width);
                mainBand.MinWidth = 10;
                mainBand.Visible = !StringHelper.ObjectToBool(rootGridColumn.IsHidden, false);
                mainBand.Fixed = fixedStyle;
                mainBand.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                mainBand.OptionsBand.AllowMove = true;
                // AutoFillDown lets a band with no sub-bands stretch down over the header rows
                // left empty below it. FixedWidth on the top band keeps it from being resized when
                // other bands change.
                mainBand.AutoFillDown = true;
                mainBand.OptionsBand.FixedWidth = true;
                dicGridBands.Add(firstID, mainBand);
                //判断是否有子对象，如果有子对象，对象的ParentID=mainBand.Name
                List<GridColumnModel> listBandChilds = listBands.Where(c => c.ColumnParentID.ToLower() == firstID.ToLower()).ToList();
                foreach (GridColumnModel bandGridColumn in listBandChilds)
                {
                    string secondID = bandGridColumn.ColumnID;
                    string secondText = bandGridColumn.ColumnText;
                    FixedStyle secondFixedStyle = FixedStyle.None;
                    GridBand subBand = new GridBand();
                    subBand.Name = secondID;
                    if (!string.IsNullOrEmpty(secondText))
                        subBand.Caption = secondText;
                    else
                        subBand.OptionsBand.ShowCaption = false;
                    subBand.Width = Convert.ToInt32(bandGridColumn.Width);
                    subBand.MinWidth = 10;
                    subBand.Visible = !StringHelper.ObjectToBool(bandGridColumn.IsHidden, false);
                    subBand.Fixed = secondFixedStyle;
                    subBand.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                    subBand.OptionsBand.AllowMove = true;
                    subBand.AutoFillDown = true;
                    mainBand.Children.Add(subBand);
                    dicGridBands.Add(secondID, subBand);
                }
                advBandedGridView.Bands.Add(mainBand);
            }
            advBandedGridView.EndDataUpdate();
            advBandedGridView.EndUpdate();

            //创建列并放入所属表头
            List<GridColumnModel> listColumns = gridColumns.Where(c => c.Type == "Column").ToList();
            // Columns are built in model order. Columns that share a band are arranged by
            // RowIndex, set further down.
            foreach (GridColumnModel columnInfo in listColumns)
            {
                //columnWidth
                string columnWidth = columnInfo.Width;
                int width = StringHelper.ObjectToInt(columnWidth, 0);
                GridColumnEditType editType = columnInfo.EditType;
                FixedStyle fixedStyle = FixedStyle.None;
                // The shared properties are set once before the branch. An empty ColumnText hides
                // the header caption instead of showing an empty one.
                BandedGridColumn column = new BandedGridColumn();
                column.Name = columnInfo.ColumnID;
                column.FieldName = columnInfo.ColumnID;
                if (!string.IsNullOrEmpty(columnInfo.ColumnText))
                    column.Caption = columnInfo.ColumnText;
                else
                    column.OptionsColumn.ShowCaption = false;
                column.OptionsColumn.AllowEdit = true;
                column.Fixed = fixedStyle;
                column.Visible = !StringHelper.ObjectToBool(columnInfo.IsHidden, false);
                if (width > 0)
                    column.Width = width;
                // FixedWidth keeps each column at its given width when the view resizes.
                column.OptionsColumn.FixedWidth = true;
                if (editType == GridColumnEditType.TextBox)
                {
                    //文本编辑框                    
                    if (columnInfo.IsTextMemo)
                    {
                        RepositoryItemMemoEdit memo = new RepositoryItemMemoEdit();
                        memo.AutoHeight = false;
                        int lineCount = columnInfo.TextMemoLines;
                        memo.LinesCount = lineCount;
                        column.ColumnEdit = memo;
                    }
                    // Numbers are right-aligned, dates get fixed patterns, and every other type
                    // has its header centred.
                    advBandedGridView.Columns.Add(column);
                    if (columnInfo.DataType == SystemDataType.Int || columnInfo.DataType == SystemDataType.Decimal || columnInfo.DataType == SystemDataType.Double || columnInfo.DataType == SystemDataType.Long)
                    {
                        //数值右对齐
                        if (column.AppearanceCell != null)
                        {
                            column.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                        }
                    }
                    else if (columnInfo.DataType == SystemDataType.DateTime)
                    {
                        column.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm:ss";
                        column.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
                    }
                    else if (columnInfo.DataType == SystemDataType.Date)
                    {
                        column.DisplayFormat.FormatString = "yyyy-MM-dd";
                        column.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
                    }
                    else
                    {
                        //设置表头显示居中
                        column.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                    }
                    advBandedGridView.Columns.Add(column);
                }
                else if (editType == GridColumnEditType.DropDownList)
                {
                    //绑定下拉列
                    RepositoryItemLookUpEdit lookUp = new RepositoryItemLookUpEdit();
                    lookUp.DataSource = columnInfo.ItemDataSource;
                    lookUp.ValueMember = columnInfo.ItemValueColumnName;
                    lookUp.DisplayMember = columnInfo.ItemTextColumnName;
                    lookUp.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
                    new DevExpress.XtraEditors.Controls.LookUpColumnInfo(columnInfo.ItemTextColumnName, columnInfo.ItemTextColumnText, 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None)});
                    column.ColumnEdit = lookUp;
                    advBandedGridView.Columns.Add(column);
                }
                else if (editType == GridColumnEditType.CheckBox)
                {
                    //绑定网格的复选框
                    RepositoryItemCheckEdit checkEdit = new RepositoryItemCheckEdit();
                    checkEdit.ValueChecked = columnInfo.CheckValueChecked;
                    checkEdit.ValueUnchecked = columnInfo.CheckValueUnchecked;
                    checkEdit.QueryCheckStateByValue += riCheckEdit_QueryCheckStateByValue;
                    column.ColumnEdit = checkEdit;
                    // GroupIndex 0 makes the view group its rows by this check column.
                    column.GroupIndex = 0;
                    advBandedGridView.Columns.Add(column);
                }
                else if (editType == GridColumnEditType.DateEdit)
                {
                    //绑定日期（DevEx控件使用）
                    string formatString = columnInfo.CFormatString;
                    RepositoryItemDateEdit dateEdit = new RepositoryItemDateEdit();
                    dateEdit.VistaDisplayMode = DevExpress.Utils.DefaultBoolean.True;
                    dateEdit.VistaEditTime = DevExpress.Utils.DefaultBoolean.True;
                    dateEdit.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
                    dateEdit.DisplayFormat.FormatString = formatString;
                    dateEdit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
                    dateEdit.EditMask = formatString;
                    dateEdit.Mask.EditMask = formatString;
                    dateEdit.AutoHeight = false;
                    column.ColumnEdit = dateEdit;
                    column.DisplayFormat.FormatString = formatString;
                    column.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
                    if (columnInfo.DataType == SystemDataType.Date)
                    {
                        column.DisplayFormat.FormatString = "yyyy-MM-dd";
                        column.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
                    }
                    advBandedGridView.Columns.Add(column);
                }
                else if (editType == GridColumnEditType.Image)
                {
                    //绑定图片（DevEx控件使用）
                    DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit pictureEdit = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
                    pictureEdit.Name = "riPictureEdit" + columnInfo.ColumnID;
                    pictureEdit.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
                    column.ColumnEdit = pictureEdit;
                    advBandedGridView.Columns.Add(column);
                }
                else if (editType == GridColumnEditType.SpinEdit)
                {
                    if (columnInfo.DataType == SystemDataType.Int)
                    {
                        DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit spinEdit = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
                        spinEdit.IsFloatValue = false;
                        spinEdit.Increment = 1;
                        spinEdit.MinValue = 0;
                        spinEdit.MaxValue = 9999;
                        spinEdit.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
                        spinEdit.Mask.EditMask = @"\d{1,4}?";
                        column.ColumnEdit = spinEdit;
                    }
                    else if (columnInfo.DataType == SystemDataType.Decimal || columnInfo.DataType == SystemDataType.Double)
                    {
                        DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit spinEdit = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
                        //带小数点的数值
                        spinEdit.IsFloatValue = true;
                        spinEdit.Increment = 0.01M;
                        spinEdit.Mask.UseMaskAsDisplayFormat = true;
                        spinEdit.Mask.EditMask = "n2";
                        column.ColumnEdit = spinEdit;
                    }
                    //数值右对齐
                    if (columnInfo.DataType == SystemDataType.Int || columnInfo.DataType == SystemDataType.Decimal || columnInfo.DataType == SystemDataType.Double || columnInfo.DataType == SystemDataType.Long)
                    {
                        if (column.AppearanceCell != null)
                        {
                            column.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                        }
                    }
                    advBandedGridView.Columns.Add(column);
                }
                else if (editType == GridColumnEditType.Button)
                {
                    RepositoryItemButtonEdit buttonEdit = new RepositoryItemButtonEdit();
                    buttonEdit.AutoHeight = false;
                    buttonEdit.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
                    EditorButton button = new EditorButton();
                    button.Kind = ButtonPredefines.Glyph;
                    button.Caption = columnInfo.ColumnText;
                    button.Visible = true;
                    buttonEdit.Buttons.Clear();
                    buttonEdit.Buttons.Add(button);
                    column.ColumnEdit = buttonEdit;
                    advBandedGridView.Columns.Add(column);
                }
                else if (editType == GridColumnEditType.LinkLabel)
                {
                    RepositoryItemMemoEdit memoEdit = new RepositoryItemMemoEdit();
                    column.ColumnEdit = memoEdit;
                    memoEdit.Appearance.Font = new Font("宋体", 9, FontStyle.Underline);
                    memoEdit.Appearance.ForeColor = Color.Blue;
                    advBandedGridView.OptionsView.RowAutoHeight = true;
                    advBandedGridView.Columns.Add(column);
                    column.AppearanceCell.Font = new Font("宋体", 9, FontStyle.Underline);
                    column.AppearanceCell.ForeColor = Color.Blue;
                }
                else if (editType == GridColumnEditType.RadioGroup)
                {
                    RepositoryItemRadioGroup rdioGroup = new RepositoryItemRadioGroup();
                    rdioGroup.Columns = 4;
                    foreach (DataRow dr in columnInfo.ItemDataSource.Rows)
                    {
                        string enumValue = dr["CodeID"].ToString();
                        string enumText = dr["CodeName"].ToString();
                        rdioGroup.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem { Description = enumText, Value = enumValue });
                    }
                    column.ColumnEdit = rdioGroup;
                    advBandedGridView.Columns.Add(column);
                }
                else if (editType == GridColumnEditType.ProgressBar)
                {
                    RepositoryItemProgressBar progressBar = new RepositoryItemProgressBar()
                    {
                        Minimum = columnInfo.Minimum,
                        Maximum = columnInfo.Maximum,
                        ShowTitle = columnInfo.ShowTitle,
                        PercentView = columnInfo.PercentView,
                        StartColor = columnInfo.StartColor,
                        EndColor = columnInfo.EndColor,
                        ProgressViewStyle = DevExpress.XtraEditors.Controls.ProgressViewStyle.Solid
                    };
                    progressBar.AppearanceFocused.BackColor2 = Color.Black;
                    progressBar.LookAndFeel.Style = LookAndFeelStyle.Flat;
                    progressBar.LookAndFeel.UseDefaultLookAndFeel = false;
                    column.ColumnEdit = progressBar;
                    advBandedGridView.Columns.Add(column);
                }
                // An edit type with no branch above still gets the plain column prepared earlier,
                // so every column model ends up in the view.
                if (advBandedGridView.Columns[columnInfo.ColumnID] == null)
                    advBandedGridView.Columns.Add(column);
                //设置列所在的行
                if (columnInfo.RowIndex > 0)
                {
                    // RowIndex places the column on a later line inside its band. 0 or below keeps
                    // the first line.
                    advBandedGridView.Columns[columnInfo.ColumnID].RowIndex = columnInfo.RowIndex;
                }
                GridBand parentBand = null;
                string parentID = columnInfo.ColumnParentID;
                // A ColumnParentID with no registered band leaves parentBand null, so the column
                // has no owner band.
                dicGridBands.TryGetValue(parentID, out parentBand);
                //将子加入父列
                advBandedGridView.Columns[columnInfo.ColumnID].OwnerBand = parentBand;               
            }
        }       

        /// <summary>
        /// 设置网格外观
        /// </summary>
        /// <param name="gridView"></param>
        /// <param name="gridStyle"></param>
        public static void SetGridStyle(GridView gridView, GridStyle gridStyle, GridOptionModel gridOption = null)
        {
            // A null view returns at once. The List style makes every column read-only, and it
            // applies only to columns that exist now, so it should run after InitGridColumn.
            if (gridView == null)
                return;
            // In List style the editor show mode is set to Click, but gridOption, when given,
            // overrides it below.
            if (gridStyle == GridStyle.List)
            {
                gridView.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.Click;
                foreach (GridColumn item in gridView.Columns)
                {
                    item.OptionsColumn.AllowEdit = false;
                }
            }
            if (gridOption != null)
            {
                if (gridOption.RowHeight > 0)
                {
                    gridView.RowHeight = gridOption.RowHeight;
                }
                gridView.OptionsSelection.MultiSelect = gridOption.MultiSelect;
                gridView.OptionsDetail.ShowDetailTabs = gridOption.ShowDetailTabs;
                gridView.OptionsView.ShowGroupPanel = gridOption.ShowGroupPanel;
                // Automatic column width is switched off whenever options are given, so columns
                // keep the widths set by InitGridColumn and the view scrolls horizontally.
                gridView.OptionsView.ColumnAutoWidth = false;
                gridView.OptionsView.RowAutoHeight = gridOption.RowAutoHeight;
                gridView.IndicatorWidth = gridOption.IndicatorWidth;
                gridView.OptionsView.ShowAutoFilterRow = gridOption.ShowAutoFilterRow;
                gridView.OptionsCustomization.AllowFilter = gridOption.AllowFilter;
                gridView.OptionsCustomization.AllowSort = gridOption.AllowSort;
                // GridEditorShowMode values without a case map to the DevExpress default mode.
                DevExpress.Utils.EditorShowMode editorShowMode = DevExpress.Utils.EditorShowMode.Default;
                if (gridOption.EditorShowMode == GridEditorShowMode.Click)
                {
                    editorShowMode = DevExpress.Utils.EditorShowMode.Click;
                }
                else if (gridOption.EditorShowMode == GridEditorShowMode.MouseDown)
                {
                    editorShowMode = DevExpress.Utils.EditorShowMode.MouseDown;
                }
                else if (gridOption.EditorShowMode == GridEditorShowMode.MouseDownFocused)
                {
                    editorShowMode = DevExpress.Utils.EditorShowMode.MouseDownFocused;
                }
                else if (gridOption.EditorShowMode == GridEditorShowMode.MouseUp)
                {
                    editorShowMode = DevExpress.Utils.EditorShowMode.MouseUp;
                }
                gridView.OptionsBehavior.EditorShowMode = editorShowMode;
                // The handler below is attached only when the auto-filter row is shown.
                if (gridOption.ShowAutoFilterRow)
                {
                    gridView.CalcRowHeight += new RowHeightEventHandler(gridView_CalcRowHeight);
                }
            }
        }

        /// <summary>
        /// Gives the auto-filter row a height of -1 so that it follows the grid's default rather
        /// than a custom RowHeight; other rows keep the calculated height.
        /// </summary>
        private static void gridView_CalcRowHeight(object sender, RowHeightEventArgs e)
        {
            if (e.RowHandle == GridControl.AutoFilterRowHandle) 
            e.RowHeight = -1;
        }

        /// <summary>
        /// 设置网格外观
        /// </summary>
        /// <param name="bandedGridView"></param>
        /// <param name="gridStyle"></param>
        public static void SetGridStyle(BandedGridView bandedGridView, GridStyle gridStyle,GridOptionModel gridOption=null)
        {
            // Same settings as the GridView overload, except that the group panel option also
            // controls whether grouping is allowed, and column headers are always hidden at the
            // end.
            if (bandedGridView == null)
                return;
            if (gridStyle == GridStyle.List)
            {
                bandedGridView.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.Click;
                foreach (GridColumn item in bandedGridView.Columns)
                {
                    item.OptionsColumn.AllowEdit = false;
                }
            }
            if (gridOption != null)
            {
                if (gridOption.RowHeight > 0)
                {
                    bandedGridView.RowHeight = gridOption.RowHeight;
                }
                bandedGridView.OptionsSelection.MultiSelect = gridOption.MultiSelect;
                bandedGridView.OptionsDetail.ShowDetailTabs = gridOption.ShowDetailTabs;
                bandedGridView.OptionsView.ShowGroupPanel = gridOption.ShowGroupPanel;
                // Hiding the group panel also blocks grouping from the column menu, so the two
                // options stay consistent.
                bandedGridView.OptionsCustomization.AllowGroup = gridOption.ShowGroupPanel;
                bandedGridView.OptionsView.ColumnAutoWidth = false;
                bandedGridView.OptionsView.RowAutoHeight = gridOption.RowAutoHeight;
                bandedGridView.IndicatorWidth = gridOption.IndicatorWidth;
                bandedGridView.OptionsView.ShowAutoFilterRow = gridOption.ShowAutoFilterRow;
                bandedGridView.OptionsCustomization.AllowFilter = gridOption.AllowFilter;
                bandedGridView.OptionsCustomization.AllowSort = gridOption.AllowSort;
                DevExpress.Utils.EditorShowMode editorShowMode = DevExpress.Utils.EditorShowMode.Default;
                if (gridOption.EditorShowMode == GridEditorShowMode.Click)
                {
                    editorShowMode = DevExpress.Utils.EditorShowMode.Click;
                }
                else if (gridOption.EditorShowMode == GridEditorShowMode.MouseDown)
                {
                    editorShowMode = DevExpress.Utils.EditorShowMode.MouseDown;
                }
                else if (gridOption.EditorShowMode == GridEditorShowMode.MouseDownFocused)
                {
                    editorShowMode = DevExpress.Utils.EditorShowMode.MouseDownFocused;
                }
                else if (gridOption.EditorShowMode == GridEditorShowMode.MouseUp)
                {
                    editorShowMode = DevExpress.Utils.EditorShowMode.MouseUp;
                }
                bandedGridView.OptionsBehavior.EditorShowMode = editorShowMode;
                if (gridOption.ShowAutoFilterRow)
                {
                    bandedGridView.CalcRowHeight += new RowHeightEventHandler(gridView_CalcRowHeight);
                }
            }
            // The headers are hidden even when gridOption is null, so a banded view shows only its
            // band headers.
            bandedGridView.OptionsView.ShowColumnHeaders = false;
        }
        #endregion

        #region Grid数据绑定

        /// <summary>
        /// GridControl绑定数据源
        /// </summary>
        /// <param name="gridControl"></param>
        /// <param name="dataTable"></param>
        public static void SetGridDataSource(GridControl gridControl, DataTable dataTable)
        {
            // A null control returns at once. isRefresh is taken before rebinding. The view must
            // already have shown rows and the new table must be non-empty for focus to be reset,
            // as follows.
            if (gridControl == null)
                return;
            bool isRefresh = false;
            if (gridControl.DefaultView != null && gridControl.DefaultView.DataRowCount > 0)
                isRefresh = true;
            gridControl.DataSource = dataTable;
            gridControl.Refresh();
            //设置默认焦点的行             
            if (gridControl.DefaultView is GridView)
            {
                //判断是否是刷新
                if (dataTable != null & isRefresh)
                {
                    // Setting the focused row handle to -1 leaves no row focused after a reload,
                    // so the focused-row handlers of the previous data do not fire on the new
                    // first row.
                    if (dataTable.Rows.Count > 0)
                    {
                        DevExpress.XtraGrid.Views.Grid.GridView gridView = (DevExpress.XtraGrid.Views.Grid.GridView)gridControl.DefaultView;
                        gridView.FocusedRowHandle = -1;
                    }
                }
            }
        }

        /// <summary>
        /// GridControl绑定数据源（list）
        /// </summary>
        /// <param name="gridControl"></param>
        /// <param name="list"></param>
        /// <param name="listToDataTable">是否转化为表数据</param>        
        public static BindingList<T> SetGridDataSource<T>(GridControl gridControl, List<T> list,string selectColumnNames=null,bool listToDataTable=true) 
        {
            // The returned BindingList is filled only in the direct-binding path. In the DataTable
            // paths it stays empty, so callers should use it only when listToDataTable is false.
            BindingList<T> bindingLists = new BindingList<T>();
            if (gridControl == null)
            {
                return bindingLists;
            }
            // The default path converts the list through GetTableByList, keeping only the
            // comma-separated selectColumnNames when they are given, and then binds the table.
            if (listToDataTable)
            {
                DataTable dataTable = GetTableByList<T>(list, selectColumnNames);
                SetGridDataSource(gridControl, dataTable);
            }
            else
            {
                if (gridControl.DefaultView is GridView)
                {
                    DevExpress.XtraGrid.Views.Grid.GridView gridView = (DevExpress.XtraGrid.Views.Grid.GridView)gridControl.DefaultView;
                    // Master-detail mode is turned off so that collection properties on T do not
                    // appear as expandable detail views. Binding the BindingList means grid edits
                    // write into the list's objects, and adding to or removing from the returned
                    // list updates the grid.
                    gridView.OptionsDetail.EnableMasterViewMode = false;
                    bindingLists = new BindingList<T>(list);
                    gridControl.DataSource = bindingLists;
                }
                else if (gridControl.DefaultView is BandedGridView)
                {
                    DevExpress.XtraGrid.Views.BandedGrid.BandedGridView gridView = (DevExpress.XtraGrid.Views.BandedGrid.BandedGridView)gridControl.DefaultView;
                    gridView.OptionsDetail.EnableMasterViewMode = false;
                    bindingLists = new BindingList<T>(list);
                    gridControl.DataSource = bindingLists;
                }
                else
                {
                    DataTable dataTable = GetTableByList<T>(list, selectColumnNames);
                    SetGridDataSource(gridControl, dataTable);
                }
            }            
            return bindingLists;
        }
       
        /// <summary>
        /// 将对象集转换为DataTable
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="listObject"></param>
        /// <returns></returns>
        public static DataTable GetTableByList<T>(List<T> listObject, string propertyNames,string filter=null)
        {
            // A null list throws. Columns follow the declared property order of T, not the order
            // of propertyNames, so "Age, Name" still gives Name before Age when Name is declared
            // first.
            if (listObject == null)
                throw new ArgumentNullException("GetTableByList.listObject");
            Type modelType = typeof(T);
            PropertyInfo[] pis = modelType.GetProperties();
            List<string> modelPropertys = new List<string>();
            // A null or empty propertyNames keeps every public property. Otherwise the names are
            // split on commas and trimmed, and names that match no property are ignored.
            if (string.IsNullOrEmpty(propertyNames))
            {
                foreach (PropertyInfo pi in pis)
                {
                    modelPropertys.Add(pi.Name);
                }
            }
            else
            {
                string[] propertyArray = propertyNames.Split(new char[] { ',' });
                foreach (string item in propertyArray)
                {
                    modelPropertys.Add(item.Trim());
                }
            }
            //1、获取列定义
            DataTable tableColumn = new DataTable();
            #region 构建查询列表
            // A read-only property named Item is skipped, while a writable one is kept.
            foreach (PropertyInfo pi in pis)
            {
                string propertyName = pi.Name;
                //父类公共的Item属性
                if (propertyName == "Item" && !pi.CanWrite) continue; 
                //只返回传入的属性
                bool isExists = modelPropertys.Contains(propertyName);
                //属性不存在继续
                if (!isExists)
                    continue;
                // The column type follows GetSystemDataType. Boolean and every unmapped type fall
                // through to string columns, so a bool is stored as "True" or "False".
                SystemDataType propertyType = GetSystemDataType(pi);
                if (propertyType == SystemDataType.Int)
                {
                    //普通数值：int
                    tableColumn.Columns.Add(propertyName, typeof(Int32));
                }
                else if (propertyType == SystemDataType.Long)
                {
                    //长型整数
                    tableColumn.Columns.Add(propertyName, typeof(Int64));
                }
                else if (propertyType == SystemDataType.Double)
                {
                    //数值型
                    tableColumn.Columns.Add(propertyName, typeof(Double));
                }
                else if (propertyType == SystemDataType.Decimal)
                {
                    //金额类型
                    tableColumn.Columns.Add(propertyName, typeof(decimal));
                }
                else if (propertyType == SystemDataType.DateTime)
                {
                    tableColumn.Columns.Add(propertyName, typeof(DateTime));
                }
                else if (propertyType == SystemDataType.Bytes)
                {                    
                    tableColumn.Columns.Add(propertyName, typeof(byte[]));
                }
                else
                {
                    //默认为字符
                    tableColumn.Columns.Add(propertyName, typeof(string));
                }
            }
            //2：将对象转化为DataRow
            foreach (T structObject in listObject)
            {
                //创建行-》字段集合
                DataRow tableRow = tableColumn.NewRow();
                // Properties are read through the element's runtime type, so a list declared as a
                // base type still reads the properties its objects actually have.
                foreach (DataColumn dc in tableColumn.Columns)
                {
                    string dcName = dc.ColumnName;
                    PropertyInfo pi = structObject.GetType().GetProperty(dcName);
                    object value = pi.GetValue(structObject, null);
                    // Null and empty values are not written, so those cells stay DBNull; an empty
                    // string therefore becomes DBNull too.
                    if (!StringHelper.ObjectIsNullOrEmpty(value))
                    {
                        //获取值填写为row中的值
                        tableRow[dcName] = value;
                    }
                }
                //添加行集合
                tableColumn.Rows.Add(tableRow);
            }
            #endregion
            DataTable dataTable = null;
            // Without a filter a copy of the table is returned. With one, GetTableBySelect applies
            // it as a DataTable.Select expression, for example "Age > 30".
            if (string.IsNullOrEmpty(filter))
            {
                dataTable = tableColumn.Copy();
            }
            else
            {
                dataTable = GetTableBySelect(tableColumn, filter);
            }           
            return dataTable;
        }

        /// <summary>
        /// 获取系统数据生成DataTable类型
        /// </summary>
        /// <param name="pi"></param>
        /// <returns></returns>
        public static SystemDataType GetSystemDataType(PropertyInfo pi)
        {
            // Returns SystemDataType.Null for any type without a case, such as float, short or
            // Guid. A null property info throws.
            SystemDataType result = SystemDataType.Null;
            //属性为null，则抛出异常
            if (pi == null)
                throw new ArgumentNullException("pi");
            Type propertyType = null;
            //原始类型
            Type orginType = pi.PropertyType;
            //如果类型是Nullable类，则取其对于的原始数据类型
            if (orginType.IsGenericType && orginType.GetGenericTypeDefinition().Equals(typeof(Nullable<>)))
            {
                // Nullable<T> is unwrapped first, so int? maps to Int just as int does.
                NullableConverter nullableConverter = new NullableConverter(orginType);
                propertyType = nullableConverter.UnderlyingType;
            }
            else
            {
                propertyType = pi.PropertyType;
            }
            //所属类的属性类型            
            string dataValueField = propertyType.Name.ToLower();
            // The match uses the lower-cased short type name: System.Int32 gives "int32" and
            // byte[] gives "byte[]".
            switch (dataValueField)
            {
                case "int32":
                    result = SystemDataType.Int;
                    break;
                case "int64":
                    result = SystemDataType.Long;
                    break;
                case "decimal":
                    result = SystemDataType.Decimal;
                    break;
                case "double":
                    result = SystemDataType.Double;
                    break;
                case "datetime":
                    result = SystemDataType.DateTime;
                    break;
                case "string":
                    result = SystemDataType.String;
                    break;
                case "boolean":
                    result = SystemDataType.Boolean;
                    break;
                case "byte[]":
                    result = SystemDataType.Bytes;
                    break;
            }
            return result;
        }

        /// <summary>
        /// 过滤DataTable中符合select的行，组成新的DataTable，查询条件遵循SQL语句。
        /// </summary>
        /// <param name="dataTable"></param>
        /// <param name="select"></param>
        /// <returns></returns>
        public static DataTable GetTableBySelect(DataTable dataTable, string select)
        {
            // Throws for a null table or an empty filter. The result is always a new table, never
            // the input.
            DataTable returnTable = null;
            if (dataTable == null)
                throw new ArgumentNullException("GetTableBySelect.dataTable");
            if (string.IsNullOrEmpty(select))
                throw new ArgumentNullException("GetTableBySelect.select");         
            DataRow[] foundRows = dataTable.Select(select);
            // CopyToDataTable throws on an empty sequence, so with no matches an empty clone with
            // the same columns is returned instead.
            if (foundRows.Length != 0)
            {
                returnTable = foundRows.CopyToDataTable();
            }
            else
            {
                returnTable = dataTable.Clone();
            }
            return returnTable;
        }

        /// <summary>
        /// 给gridView控件设置rowIndex
        /// </summary>
        public static void SetGridRowIndex(object sender, DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventArgs e)
        {
            // Meant for the view's CustomDrawRowIndicator event. Handle 0 shows "1". Group rows
            // have negative handles and keep their text. IndicatorWidth must be wide enough for
            // the largest number.
            if (e.Info.IsRowIndicator && e.RowHandle >= 0)
            {
                e.Info.DisplayText = (e.RowHandle + 1).ToString();
            }
        }

        /// <summary>
        /// 获取Gird选中行索引（可能有多个）
        /// </summary>
        /// <param name="gridView"></param>
        public static List<int> GetGridSelectedRows(GridView gridView)
        {
            // Returns an empty list, never null, when nothing is selected.
            List<int> listRowIndex=new List<int>();
            int[] rowLines = gridView.GetSelectedRows();
            if (rowLines == null || rowLines.Length == 0)
                return listRowIndex;
            listRowIndex = rowLines.ToList();
            return listRowIndex;
        }

        /// <summary>
        /// 获取Gird选中行索引（单选模式）
        /// </summary>
        /// <param name="gridView"></param>
        public static int GetGridSelectedRow(GridView gridView)
        {
            // Returns the first selected handle, or -1 when nothing is selected.
            int rowIndex = -1;
            List<int> listRowIndex = GetGridSelectedRows(gridView);
            if (listRowIndex == null || !(listRowIndex.Count > 0))
                return rowIndex;
            rowIndex = listRowIndex[0];
            int rowCount = gridView.RowCount;
            // A handle not below RowCount is reported as -1, so the result can always be used as a
            // visible row index or tested against -1.
            if (!(rowIndex < rowCount))
            {
                rowIndex = -1;
            }
            return rowIndex;
        }

        /// <summary>
        /// 获取Grid行数据
        /// </summary>
        /// <param name="gridView"></param>
        /// <param name="rowIndex"></param>
        public static T GetGridRowData<T>(GridView gridView, int rowIndex)
        {
            // The row object depends on the data source: a DataTable source gives DataRowView, and
            // a BindingList<T> source gives T, so T must match or the cast throws. A missing row
            // returns default(T).
            object obj = gridView.GetRow(rowIndex);
            if (StringHelper.ObjectIsNull(obj))
            {
                return default(T);
            }
            // The cast is a direct reference or unboxing cast, with no conversion between types.
            T t = (T)obj;
            return t;
        }

        /// <summary>
        /// 获取Grid中的值
        /// </summary>
        /// <param name="gridView"></param>
        /// <param name="rowIndex"></param>
        public static object GetGridCellValue( GridView gridView, int rowIndex,string columnName)
        {
            // Returns null for a null view, a negative handle, a blank name or an unknown column.
            // Columns[...] looks up by FieldName, which for columns built by InitGridColumn equals
            // the Name, both being ColumnID.
            object result = null;
            if (gridView == null || rowIndex < 0)
                return result;
            if (string.IsNullOrEmpty(columnName))
                return result;
            GridColumn column = gridView.Columns[columnName];
            if (column == null)
                return result;
            result = gridView.GetRowCellValue(rowIndex, columnName);
            return result;
        }

        /// <summary>
        /// 获取Grid中的整型值
        /// </summary>
        /// <param name="gridView"></param>
        /// <param name="rowIndex"></param>
        public static int GetGridCellValueInt(GridView gridView, int rowIndex, string columnName)
        {
            // A null or unconvertible value becomes 0 through ObjectToInt, so 0 cannot be told
            // apart from a missing cell.
            object value = GetGridCellValue(gridView, rowIndex, columnName);
            int result = StringHelper.ObjectToInt(value,0);
            return result;
        }

        /// <summary>
        /// 给表格指定单元格赋值
        /// </summary>
        /// <param name="gridView"></param>
        /// <param name="rowIndex"></param>
        public static void SetGridCellValue(GridView gridView, int rowIndex, string columnName,object cellValue)
        {
            // Writes through the view, so the value goes to the data source and the grid redraws;
            // an unknown field name is passed straight to the view.
            gridView.SetRowCellValue(rowIndex, columnName, cellValue);
        }

        /// <summary>
        /// 获取表格的所有列
        /// </summary>
        /// <param name="gridView"></param>
        public static List<string> GetGridColumnNames(GridView gridView)
        {
            // Returns column Names in collection order, or an empty list for a null view. Callers
            // that pass these names to Columns[...] rely on Name equalling FieldName.
            List<string> listColumnNames = new List<string>();
            if (gridView == null)
                return listColumnNames;
            foreach (GridColumn column in gridView.Columns)
            {
                listColumnNames.Add(column.Name);
            }
            return listColumnNames;
        }

        /// <summary>
        /// 设置列是否可见
        /// </summary>
        /// <param name="gridView"></param>
        /// <param name="statusValue"></param>
        public static void SetGridColumnAllowVisible(GridView gridView,string columnName, bool statusValue)
        {
            // A null view, a blank name or an unknown column leaves everything unchanged.
            if (gridView == null || string.IsNullOrEmpty(columnName))
            {
                return;
            }
            GridColumn column = gridView.Columns[columnName];
            if (column == null)
                return;
            column.Visible = statusValue;
        }

        /// <summary>
        /// 设置网格指定列是否允许编辑
        /// </summary>
        /// <param name="columnName"></param>
        /// <param name="statusValue"></param>
        public static void SetGridColumnAllowUpdate(GridView gridView, string columnName, bool statusValue)
        {
            // The lookup is by FieldName. Besides AllowEdit, read-only cells are painted
            // ButtonFace and editable ones get Color.Empty, which restores the appearance's
            // default.
            if (gridView == null || string.IsNullOrEmpty(columnName))
            {
                return;
            }
            GridColumn column = gridView.Columns[columnName];
            if (column == null)
                return;
            column.OptionsColumn.AllowEdit = statusValue;
            // The colour follows the edit state, so a read-only column stays visibly grey until it
            // is made editable again.
            if (statusValue)
            {
                SetGridColumnBackColor(gridView, columnName, Color.Empty);
            }
            else
            {
                SetGridColumnBackColor(gridView, columnName, SystemColors.ButtonFace);
            }            
        }

        /// <summary>
        /// 设置网格列是否允许编辑
        /// </summary>
        /// <param name="columnNames"></param>
        /// <param name="statusValue"></param>
        public static void SetGridColumnAllowUpdate(GridView gridView, string[] columnNames, bool statusValue)
        {
            // Applies the single-column rule to each name. A null view or an empty name list does
            // nothing.
            if (gridView == null || columnNames == null || columnNames.Length == 0)
            {
                return;
            }
            foreach (string columnName in columnNames)
            {
                SetGridColumnAllowUpdate(gridView, columnName, statusValue);
            }
        }

        /// <summary>
        /// 设置网格所有列是否允许编辑
        /// </summary>
        /// <param name="gridView"></param>
        /// <param name="statusValue"></param>
        public static void SetGridColumnAllowUpdateAll(GridView gridView, bool statusValue)
        {
            // Switches every column; each one is looked up again by its Name inside the
            // single-column overload.
            if (gridView == null)
                return;
            foreach (GridColumn column in gridView.Columns)
            {
                SetGridColumnAllowUpdate(gridView, column.Name, statusValue);
            }           
        }

        /// <summary>
        /// 设置网格列的背景色
        /// </summary>
        /// <param name="gridView"></param>
        /// <param name="columnName"></param>
        /// <param name="backColor"></param>
        public static void SetGridColumnBackColor(GridView gridView, string columnName,Color backColor)
        {
            // A null view, a blank name or an unknown column does nothing. Color.Empty clears the
            // override.
            if (gridView == null || string.IsNullOrEmpty(columnName))
            {
                return;
            }
            GridColumn column = gridView.Columns[columnName];
            if (column == null)
                return;
            column.AppearanceCell.BackColor = backColor;
        }

        /// <summary>
        /// 设置网格列的背景色
        /// </summary>
        /// <param name="gridView"></param>
        /// <param name="columnNames"></param>
        /// <param name="backColor"></param>
        public static void SetGridColumnBackColor(GridView gridView, string[] columnNames, Color backColor)
        {
            // Applies the colour to each named column; a null view or an empty list does nothing.
            if (gridView == null || columnNames == null || columnNames.Length == 0)
            {
                return;
            }
            foreach (string columnName in columnNames)
            {
                SetGridColumnBackColor(gridView, columnName, backColor);
            }
        }

        /// <summary>
        /// 设置网格中哪些列允许合并，未指定的列不合并
        /// </summary>
        /// <param name="columnNames"></param>
        /// <param name="statusValue"></param>
        public static void SetGridColumnAllowMerge(GridView gridView, string[] columnNames, bool statusValue)
        {
            // Returns without change for a null view or an empty list, so the empty list cannot be
            // used to turn merging off.
            if (gridView == null)
                return;
            if (columnNames == null || columnNames.Length == 0)
                return;
            List<string> listCloumrnNames = columnNames.ToList();
            // When enabled, cell merging is switched on for the view, and every unlisted column
            // has merging set to False. Listed columns keep their own AllowMerge setting. When
            // disabled, merging is switched off for the whole view.
            if (statusValue)
            {
                gridView.OptionsView.AllowCellMerge = true;
                foreach (GridColumn column in gridView.Columns)
                {
                    string columnName = column.Name;
                    bool isContains = listCloumrnNames.Contains(columnName);
                    if (!isContains)
                    {
                        column.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
                    }
                }
            }
            else
            {
                gridView.OptionsView.AllowCellMerge = false;
            }
        }

        /// <summary>
        /// 设置焦点列
        /// </summary>
        /// <param name="gridView"></param>
        /// <param name="columnName"></param>
        public static void SetGridColumnFocus(GridView gridView, string columnName)
        {
            // A null view or an unknown column leaves the focused column unchanged.
            if (gridView == null)
                return;
            GridColumn column = gridView.Columns[columnName];
            if (column == null)
                return;
            gridView.FocusedColumn = column;
        }

        /// <summary>
        /// 设置焦点行
        /// </summary>
        /// <param name="gridView"></param>
        /// <param name="rowIndex"></param>
        public static void SetGridSelectedRow(GridView gridView, int rowIndex)
        {
            // A negative index or one not below RowCount is ignored.
            if (gridView == null)
                return;
            if (rowIndex<0)
                return;
            if (!(rowIndex < gridView.RowCount))
                return;
            // Only row 0 is unselected before rowIndex is selected, so in multi-select mode
            // selections on other rows remain. The row is then both selected and focused.
            gridView.UnselectRow(0);
            gridView.SelectRow(rowIndex);
            gridView.FocusedRowHandle = rowIndex;
        }

        /// <summary>
        /// 添加Gird分组统计
        /// </summary>
        /// <param name="bandedGridView"></param>
        public static void InsertGridGroupSummaryItem(BandedGridView bandedGridView, string fieldName, string displayFormat, DevExpress.Data.SummaryItemType summaryItemType, bool showInGroupColumnFooter, string columnName)
        {
            // A null view or an empty field name throws.
            if (bandedGridView == null)
                throw new ArgumentNullException("bandedGridView");
            if (string.IsNullOrEmpty(fieldName))
                throw new ArgumentNullException("fieldName");
            DevExpress.XtraGrid.GridGroupSummaryItem summaryItem = new DevExpress.XtraGrid.GridGroupSummaryItem();
            summaryItem.FieldName = fieldName;
            if (!string.IsNullOrEmpty(displayFormat))
            {
                summaryItem.DisplayFormat = displayFormat;
            }
            summaryItem.SummaryType = summaryItemType;
            // With showInGroupColumnFooter the summary appears in the group footer under the
            // column found by columnName. Columns[...] looks up by field name, and an unknown name
            // gives null.
            if (showInGroupColumnFooter)
            {
                summaryItem.ShowInGroupColumnFooter = bandedGridView.Columns[columnName];
            }
            bandedGridView.GroupSummary.Add(summaryItem);
        }

        /// <summary>
        /// 数据网格上移
        /// </summary>
        /// <param name="gridView"></param>
        public static void SetGridRowUp(GridView gridView)
        {
            //获取焦点行索引
            int selectedRow = GetGridSelectedRow(gridView);
            //没有选中行或行索引为0，返回
            if (selectedRow <= 0)
                return;
            //获取当前行的值
            DataRow dr = gridView.GetDataRow(selectedRow);
            // Moves the focused row up by swapping the field values of the two DataRows; the rows
            // themselves do not move. The values are copied into a detached clone of the table and
            // then written crosswise. Focus follows, so moving row 3 leaves focus on row 2.
            DataRow dn = gridView.GetDataRow(selectedRow - 1);
            // Clone copies only the schema, so the scratch rows hold the values without touching
            // the bound table.
            DataTable dt = dr.Table.Clone();
            DataRow dr_New = dt.NewRow();
            dr_New.ItemArray = dr.ItemArray;
            dt.Rows.Add(dr_New);
            DataRow dn_New = dt.NewRow();
            dn_New.ItemArray = dn.ItemArray;
            dt.Rows.Add(dn_New);
            // Row 1 of the scratch table holds the upper neighbour's old values and goes into the
            // focused row; row 0 holds the focused row's values and goes into the neighbour.
            dr.ItemArray = dt.Rows[1].ItemArray;
            dn.ItemArray = dt.Rows[0].ItemArray;
            // Row 0 returns early above, so the focus never moves above the first row.
            gridView.FocusedRowHandle = selectedRow - 1;
        }

        /// <summary>
        /// 数据网格下移
        /// </summary>
        /// <param name="gridView"></param>
        public static void SetGridRowDown(GridView gridView)
        {
            //获取焦点行索引
            int selectedRow = GetGridSelectedRow(gridView);
            //没有选中行或已是最后一行，返回
            if (selectedRow < 0 || selectedRow >= gridView.RowCount - 1)
                return;
            //获取当前行的值
            DataRow dr = gridView.GetDataRow(selectedRow);
            // Mirrors the move up: swaps with the row below, and returns early for the last row or
            // when nothing is selected.
            DataRow dn = gridView.GetDataRow(selectedRow + 1);
            DataTable dt = dr.Table.Clone();
            DataRow dr_New = dt.NewRow();
            dr_New.ItemArray = dr.ItemArray;
            dt.Rows.Add(dr_New);
            DataRow dn_New = dt.NewRow();
            dn_New.ItemArray = dn.ItemArray;
            dt.Rows.Add(dn_New);
            // The same crosswise write as the move up, with the lower neighbour as row 1 of the
            // scratch table.
            dr.ItemArray = dt.Rows[1].ItemArray;
            dn.ItemArray = dt.Rows[0].ItemArray;
            gridView.FocusedRowHandle = selectedRow + 1;
        }

        /// <summary>
        /// 绑定树的数据
        /// </summary>
        /// <param name="treeList"></param>
        /// <param name="list"></param>
        public static void SetTreeListDataSource<T>(TreeList treeList, List<T> list,string keyFieldName,string parentFieldName,string previewFieldName,string rootValue)
        {
            // Nodes whose parent field equals rootValue become roots, and each node's KeyFieldName
            // value links it to its children's ParentFieldName. The preview field is shown as text
            // under each node when preview is enabled.
            treeList.DataSource = list;
            treeList.RootValue = rootValue;
            treeList.KeyFieldName = keyFieldName;
            treeList.ParentFieldName = parentFieldName;
            treeList.PreviewFieldName = previewFieldName;
            treeList.Refresh();                  
        }

        /// <summary>
        /// TreeList单元格复制
        /// </summary>
        /// <param name="treeList"></param>
        public static void CopyTreeCellValue(TreeList treeList, ContextMenuStrip msSource = null)
        {
            // Without msSource, a new menu with one copy item and its click handler replaces the
            // tree's menu. With msSource, a separator and the items 复制单元格 and 复制单品编码 are appended
            // to that menu, which becomes the tree's menu. No click handler is attached to it
            // here, so the caller handles those clicks.
            ContextMenuStrip ms = new ContextMenuStrip();
            if (msSource == null)
            {
                ms.Items.Add("复制单元格");
                ms.ItemClicked += msTree_ItemClicked;
                treeList.ContextMenuStrip = ms;
            }
            else
            {
                // "-" as item text creates a separator line in a ContextMenuStrip.
                msSource.Items.Add("-");
                msSource.Items.Add("复制单元格");
                msSource.Items.Add("复制单品编码");
                treeList.ContextMenuStrip = msSource;
            }
        }
        
        private static void msTree_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // The tree is taken from the menu's SourceControl; an empty tree does nothing.
            TreeList treeList = (TreeList)((ContextMenuStrip)sender).SourceControl;
            if (treeList == null || !(treeList.Nodes.Count > 0))
                return;
            if (e.ClickedItem.Text == "复制单元格")
            {
                // GetDisplayText returns the formatted value as shown in the cell, so the copied
                // text matches what the user sees, not the raw value.
                object value = treeList.FocusedNode.GetDisplayText(treeList.FocusedColumn.FieldName);
                if (!StringHelper.ObjectIsNullOrEmpty(value))
                {
                    Clipboard.SetDataObject(value);
                }
            }
        }

        /// <summary>
        /// 根据TreeNode获取Model
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="treeNode"></param>
        /// <returns></returns>
        public static T GetModelByTreeNode<T>(TreeListNode treeNode) where T : new()
        {
            // Returns default(T) for a null node. Otherwise each writable property of T is filled
            // from the node's field of the same name, so property names must match the TreeList's
            // field names. Values are assigned without conversion.
            if (treeNode == null)
                return default(T);
            T dataInfo = new T();
            Type dataType = dataInfo.GetType();
            PropertyInfo[] pis=dataType.GetProperties();
            foreach (PropertyInfo item in pis)
            {
                // Read-only properties are skipped, so calculated properties need no matching
                // field.
                if (item.CanWrite)
                {
                    object value = treeNode.GetValue(item.Name);
                    item.SetValue(dataInfo, value, null);
                }
            }
            return dataInfo;
        }

        /// <summary>
        /// 根据List<TreeNode>获取List<Model>
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="listTreeNode"></param>
        /// <returns></returns>
        public static List<T> GetListModelByTreeNode<T>(TreeListMultiSelection listTreeNode) where T : new()
        {
            // Returns an empty list for a null or empty selection; otherwise one model per
            // selected node, in selection order.
            if (listTreeNode == null || listTreeNode.Count == 0)
                return new List<T>();
            List<T> listDataInfo = new List<T>();
            foreach (TreeListNode node in listTreeNode)
            {
                listDataInfo.Add(GetModelByTreeNode<T>(node));
            }
            return listDataInfo;
        }

        #endregion

        #region 图标

        /// <summary>
        /// 获取图片索引
        /// </summary>
        /// <param name="imageList"></param>
        /// <param name="imageKey"></param>
        /// <returns></returns>
        public static int GetImageIndexByKey(DevExpress.Utils.ImageCollection imageList, string imageKey)
        {
            // Same case-sensitive linear search as the ImageList overload: the first equal key's
            // position, or -1 for a null collection, an empty key or no match.
            int index = -1;
            if (imageList == null || string.IsNullOrEmpty(imageKey))
            {
                return index;
            }
            int len = imageList.Images.Count;
            for (int i = 0; i < len; i++)
            {
                string key = imageList.Images.Keys[i];
                if (key == imageKey)
                {
                    index = i;
                    break;
                }
            }
            return index;
        }

        /// <summary>
        /// 没有头像
        /// </summary>
        /// <returns></returns>
        public static Image GetImageNoUser()
        {
            // Loads an embedded image by its full manifest name from the executing assembly. The
            // name must match exactly, or the stream is null. Image.FromStream needs the stream to
            // stay open while the image is in use, which holds here because the stream is never
            // closed.
            Assembly myAssembly = Assembly.GetExecutingAssembly(); //先获取主程序集
            Stream myStream = myAssembly.GetManifestResourceStream("NC.Control.WinForm.Images.NoUser.png");//载入资源图 
            StreamReader sr = new StreamReader(myStream); //读资源图
            Image img = Image.FromStream(sr.BaseStream); //载入图片
            return img;
        }

        /// <summary>
        /// 没有图片
        /// </summary>
        /// <returns></returns>
        public static Image GetImageNoImage()
        {
            // Same loading as GetImageNoUser with a different resource name; the stream stays open
            // for the image's lifetime.
            Assembly myAssembly = Assembly.GetExecutingAssembly(); //先获取主程序集
            Stream myStream = myAssembly.GetManifestResourceStream("NC.Control.WinForm.Images.NoImage.png");//载入资源图 
            StreamReader sr = new StreamReader(myStream); //读资源图
            Image img = Image.FromStream(sr.BaseStream); //载入图片
            return img;
        }

        #endregion

        #region 控件扩展方法

        #region 单选按钮列表（RadioButtonList）
        /// <summary>
        /// 设置单选按钮列表的数据源
        /// </summary>
        /// <param name="rbtnList"></param>
        /// <param name="dt"></param>
        /// <param name="valueColumnName"></param>
        /// <param name="textColumnName"></param>
        /// <param name="allowBlank"></param>
        public static void SetRadioButtonListDataSource(RadioGroup rbtnList, DataTable dt, string valueColumnName, string textColumnName, bool allowBlank)
        {
            // A null control returns at once. The table is copied into a schema clone so an
            // optional blank entry can go first without changing dt.
            if (rbtnList == null)
                return;            
            // Items are appended to the existing ones and nothing is cleared, so a second call
            // adds the entries again.
            DataTable tableNew = dt.Clone();
            if (allowBlank)
            {
                // Rows.Add fills columns by position: "" goes into the first column and 无 into the
                // second. The blank entry reads correctly only when valueColumnName and
                // textColumnName are those first two columns.
                tableNew.Rows.Add("","无");
            }
            foreach (DataRow dr in dt.Rows)
            {
                DataRow drNew=tableNew.NewRow();
                drNew.ItemArray = dr.ItemArray;
                tableNew.Rows.Add(drNew);
            }
            // Each row becomes a radio item with the value text as its value and the text column
            // as its caption.
            foreach (DataRow dr in tableNew.Rows)
            {
                string value = dr[valueColumnName].ToString();
                string text = dr[textColumnName].ToString();
                DevExpress.XtraEditors.Controls.RadioGroupItem rbtnItem=new DevExpress.XtraEditors.Controls.RadioGroupItem(value, text);
                rbtnList.Properties.Items.Add(rbtnItem);
            }
        }

        /// <summary>
        /// 获取单选按钮列表的选中值
        /// </summary>
        /// <param name="rbtnList"></param>
        /// <returns></returns>
        public static string GetRadioButtonListSelectedValue(RadioGroup rbtnList)
        {
            // Returns null when nothing is selected, or for a null control. An empty item value is
            // returned as "", so "" means the blank entry was chosen.
            string result = null;
            if (rbtnList == null)
                return result;
            int selectedIndex = rbtnList.SelectedIndex;
            if (selectedIndex > -1)
            {
                DevExpress.XtraEditors.Controls.RadioGroupItem selectedItem = rbtnList.Properties.Items[selectedIndex];
                object value = selectedItem.Value;
                if (StringHelper.ObjectIsNullOrEmpty( value))
                    value = "";
                result = value.ToString();
            }
            return result;
        }

        /// <summary>
        /// 设置单选按钮列表的选中值
        /// </summary>
        /// <param name="rbtnList"></param>
        /// <param name="selectedValue"></param>
        public static void SetRadioButtonListSelectedValue(RadioGroup rbtnList, string selectedValue)
        {
            // Selects the first item whose value text equals selectedValue. No match leaves the
            // current selection.
            if (rbtnList == null)
                return;
            int selectedIndex = -1;
            for (int i = 0; i < rbtnList.Properties.Items.Count; i++)
            {
                DevExpress.XtraEditors.Controls.RadioGroupItem item= rbtnList.Properties.Items[i];
                object objValue = item.Value;
                // Items with empty values are skipped, so passing "" cannot select the blank 无
                // entry added by SetRadioButtonListDataSource.
                if (StringHelper.ObjectIsNullOrEmpty(objValue))
                    continue;
                if (selectedValue == objValue.ToString())
                {
                    selectedIndex = i;
                    break;
                }
            }
            if (selectedIndex > -1)
                rbtnList.SelectedIndex = selectedIndex;
        }
        #endregion

        #region 文本框控件

        /// <summary>
        /// 设置文本框控件的水印
        /// </summary>
        /// <param name="textEdit"></param>
        /// <param name="waterMark"></param>
        public static void SetTextEditWaterMark(TextEdit textEdit, string waterMark)
        {
            // With ShowForEmptyValue the prompt appears for an empty string as well as for null,
            // so a cleared box shows the watermark.
            textEdit.Properties.NullValuePromptShowForEmptyValue = true;
            textEdit.Properties.NullValuePrompt = waterMark;
        }

        /// <summary>
        /// 清空文本框控件的水印
        /// </summary>
        /// <param name="textEdit"></param>
        public static void ClearTextEditWaterMark(TextEdit textEdit)
        {
            // The prompt is cleared only when the flag set by SetTextEditWaterMark is on, and the
            // flag itself stays set.
            if (textEdit.Properties.NullValuePromptShowForEmptyValue)
            {
                textEdit.Properties.NullValuePrompt = string.Empty;
            }
        }

        #endregion
        #endregion      

        #region 弹出框（灰色警告框）

        /// <summary>
        /// 显示MSG样式提示
        /// </summary>
        /// <param name="form"></param>
        /// <param name="title"></param>
        /// <param name="content"></param>
        /// <param name="delaySecond"></param>
        public static void ShowMSNPoup(Form form, string title, string content, int delaySecond = 5)
        {
            // A new AlertControl is created on each call and shows a fading alert in the
            // bottom-right corner relative to form.
            DevExpress.XtraBars.Alerter.AlertControl alert = new DevExpress.XtraBars.Alerter.AlertControl();
            // delaySecond is in seconds and AutoFormDelay in milliseconds: the default 5 gives
            // 5000 ms before the alert closes by itself.
            alert.AutoFormDelay = delaySecond * 1000;
            alert.FormShowingEffect = DevExpress.XtraBars.Alerter.AlertFormShowingEffect.FadeIn;
            alert.FormDisplaySpeed = DevExpress.XtraBars.Alerter.AlertFormDisplaySpeed.Fast;
            alert.FormLocation = DevExpress.XtraBars.Alerter.AlertFormLocation.BottomRight;
            alert.Show(form, title, content);
        }

        #endregion

        #region 等待窗体
        /// <summary>
        /// Closes any previous wait dialog before creating a new one, so only one is shown at a
        /// time. The new dialog is stored in CurrentAppInfo.WF, where SetTextWaitForm and
        /// CloseWaitForm find it.
        /// </summary>
        public static void ShowWaitForm(string title, string text)
        {
            //先卸载再显示，避免重复出现
            CloseWaitForm();
            // Per the WaitDialogForm constructor, text is passed as the caption (the changing
            // line) and title as the window title.
            CurrentAppInfo.WF = new DevExpress.Utils.WaitDialogForm(text,title);
        }

        /// <summary>
        /// Updates the caption of the current dialog; nothing happens when none has been created.
        /// </summary>
        public static void SetTextWaitForm(string text)
        {
            if (CurrentAppInfo.WF != null)
            {
                CurrentAppInfo.WF.SetCaption(text);
            }
        }

        /// <summary>
        /// Closes the dialog held in CurrentAppInfo.WF, if any. The field keeps its reference after
        /// closing.
        /// </summary>
        public static void CloseWaitForm()
        {
            if (CurrentAppInfo.WF != null)
            {
                CurrentAppInfo.WF.Close();
            }
        }

        /// <summary>
        /// Works like ShowWaitForm but for the second wait form, kept in CurrentAppInfo.WF2. Any
        /// earlier one is closed first.
        /// </summary>
        public static void ShowWaitForm2(string text,int count)
        {
            //先卸载再显示，避免重复出现
            CloseWaitForm2();
            CurrentAppInfo.WF2 = new WaitForm2(text,count);
        }

        /// <summary>
        /// Updates WF2's caption when a second wait form exists.
        /// </summary>
        public static void SetTextWaitForm2(string text)
        {
            if (CurrentAppInfo.WF2 != null)
            {
                CurrentAppInfo.WF2.SetCaption(text);
            }
        }

        /// <summary>
        /// Passes message to WF2 when a second wait form exists; otherwise nothing happens.
        /// </summary>
        public static void SetMessageWaitForm2(string message)
        {
            if (CurrentAppInfo.WF2 != null)
            {
                CurrentAppInfo.WF2.SetMessage(message);
            }
        }

        /// <summary>
        /// Closes WF2 if it exists; the field keeps its reference afterwards.
        /// </summary>
        public static void CloseWaitForm2()
        {
            if (CurrentAppInfo.WF2 != null)
            {
                CurrentAppInfo.WF2.Close();
            }
        }

        #endregion

        #region 弹出输入框

        /// <summary>
        /// 输入框
        /// </summary>
        /// <param name="title"></param>
        /// <param name="tips"></param>
        /// <returns></returns>
        public static string Prompt(string title, string tips)
        {
            // InputBox returns "" when the user cancels, so a cancelled prompt cannot be told
            // apart from an empty entry.
            string result = Microsoft.VisualBasic.Interaction.InputBox(tips, title);
            return result;
        }

        #endregion

        #endregion

        #endregion
    }
    #endregion

}
