using DevExpress.PivotGrid.CriteriaVisitors;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraSplashScreen;
using BriraZo.Helper;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace BriraZo.BaseForm
{
    /// <summary>
    /// 父类FORM 默认父类不能修改
    /// </summary>
    public class FormBase : XtraForm
    {
        #region 父类属性

        /// <summary>
        /// 1.用于检测函数执行时间
        /// </summary>
        private Stopwatch stopWatchTest = null;

        /// <summary>
        /// 1.用于检测函数执行时间
        /// </summary>
        public Stopwatch StopWatchTest
        {
            get
            {
                // Created on first read, so every caller gets the same stopwatch for this form.
                if (this.stopWatchTest == null)
                {
                    this.stopWatchTest = new Stopwatch();
                }
                return this.stopWatchTest;
            }
        }

        /// <summary>
        /// 2.ToolTip控件,用于在界面控件显示tips消息提示,实例化
        /// </summary>
        public ToolTipController ToolTipController
        {
            get
            {
                // Each read builds a new controller, so tooltips registered through it do not
                // share one instance.
                ToolTipController toolTipController = new ToolTipController();
                return toolTipController;
            }
        }

        /// <summary>
        /// 5.父窗体
        /// </summary>
        public Form FrameForm { get; set; }

        /// <summary>
        /// 6.登录用户ID
        /// </summary>
        private string authorID = string.Empty;

        /// <summary>
        /// 6.登录用户ID
        /// </summary>
        public string AuthorID
        {
            get { return this.authorID; }
            set { this.authorID = value; }
        }

        /// <summary>
        /// 7.登录用户名称
        /// </summary>
        private string authorName = string.Empty;

        /// <summary>
        /// 7.登录用户名称
        /// </summary>
        public string AuthorName
        {
            get { return this.authorName; }
            set { this.authorName = value; }
        }

        /// <summary>
        /// 10.访问用户权限
        /// </summary>
        private string accessPower = string.Empty;

        /// <summary>
        /// 10.访问用户权限
        /// </summary>
        public string AccessPower
        {
            get { return this.accessPower; }
            set { this.accessPower = value; }
        }

        /// <summary>
        /// 11.详细业务UI参数键值对集合,子窗体传递参数给父窗体
        /// </summary>
        private Dictionary<string, string> uiParams = null;

        /// <summary>
        /// 11.详细业务UI参数键值对集合,子窗体传递参数给父窗体
        /// </summary>
        public Dictionary<string, string> UIParams
        {
            // Never returns null: an empty dictionary is created on first read, even after null is
            // set.
            get
            {
                if (this.uiParams == null)
                {
                    this.uiParams = new Dictionary<string, string>();
                }
                return this.uiParams;
            }
            set
            {
                this.uiParams = value;
            }
        }

        /// <summary>
        /// 12.业务主键属性名称
        /// </summary>
        private string primaryKey = string.Empty;

        /// <summary>
        /// 12.业务主键属性名称
        /// </summary>
        public string PrimaryKey
        {
            get { return this.primaryKey; }
            set { this.primaryKey = value; }
        }

        /// <summary>
        /// 13.业务主键属性值,这个属性是在子窗体传递给父窗体
        /// </summary>
        private string primaryValue = string.Empty;

        /// <summary>
        /// 13.业务主键属性值,这个属性是在子窗体传递给父窗体
        /// </summary>
        public string PrimaryValue
        {
            get { return this.primaryValue; }
            set { this.primaryValue = value; }
        }

        /// <summary>
        /// 16.标识业务数据-->是否成功保存,此属性是在子窗体传递给父窗体
        /// </summary>
        private bool businessIsSaved = false;

        /// <summary>
        /// 16.标识业务数据-->是否成功保存,此属性是在子窗体传递给父窗体
        /// </summary>
        public bool BusinessIsSaved
        {
            get { return this.businessIsSaved; }
            set { this.businessIsSaved = value; }
        }

        /// <summary>
        /// 17.标识action方法-->是否执行完毕
        /// </summary>
        private bool actionIsExecuted = false;

        /// <summary>
        /// 17.标识action方法-->是否执行完毕
        /// </summary>
        public bool ActionIsExecuted
        {
            get { return this.actionIsExecuted; }
            set { this.actionIsExecuted = value; }
        }

        /// <summary>
        /// 30.单据FORM实例所包含业务的JSON字符串,用于将父窗体的业务数据传递给子类窗体业务子类窗体可以通过Newtonsoft类库的JsonHelper工具类反实例化需要的数据，但是为避免循环引用在序列化之前需要先获取子FORM的业务数据,并在反实例化子FORM的业务数据赋值个父FORM对象属性
        /// </summary>
        private string billFormInstanceString = string.Empty;

        /// <summary>
        /// 30.单据FORM实例所包含业务的JSON字符串,用于将父窗体的业务数据传递给子类窗体业务子类窗体可以通过Newtonsoft类库的JsonHelper工具类反实例化需要的数据，但是为避免循环引用在序列化之前需要先获取子FORM的业务数据,并在反实例化子FORM的业务数据赋值个父FORM对象属性
        /// </summary>
        public string BillFormInstanceString
        {
            get { return this.billFormInstanceString; }
            set { this.billFormInstanceString = value; }
        }

        #endregion

        #region 构造函数

        public FormBase()
        {
            this.InitializeComponent();
        }

        #endregion

        #region 设置窗体等待样式

        SplashScreenManager loadForm;
        protected SplashScreenManager LoadForm
        {
            get
            {
                // Created on first use and tied to the form found at that moment; later calls
                // reuse it.
                if (loadForm == null)
                { loadForm = new SplashScreenManager(base.FindForm(), typeof(WaitForm1), true, true); }
                return loadForm;
            }
        }
        /// <summary>
        /// 显示等待窗口
        /// </summary>
        public void ShowWaitForm1()
        {
            // Checks visibility first so a second show call does not open a second wait screen.
            if (!LoadForm.IsSplashFormVisible)
            {
                LoadForm.ShowWaitForm();
            }
        }

        /// <summary>
        /// 关闭等待窗口
        /// </summary>
        public void CloseWaitForm1()
        {
            // Closing only while visible keeps a repeat close from acting on a wait screen that is
            // already shut.
            if (LoadForm.IsSplashFormVisible)
            {
                LoadForm.CloseWaitForm();
            }
        }

        #endregion

        #region 底部子类需要重写的父类函数开始

        /// <summary>
        /// 1.获取与业务相关的的数据,并绑定到界面
        /// </summary>
        public virtual void LoadData()
        {

        }

        /// <summary>
        /// 2.主窗体TreeControl 绑定数据;这里绑定数据可以是静态的，也可以通过TreeControl的事件来动态加载
        /// </summary>
        public virtual void BindTree()
        {

        }

        /// <summary>
        /// 3.绑定GridControl数据
        /// </summary>
        public virtual void BindGrid()
        {

        }

        /// <summary>
        /// 4.根据界面上选中的的树形菜单或其他菜单绑定数据到界面
        /// </summary>
        public virtual void BindData()
        {

        }

        /// <summary>
        /// 1.收集界面数据
        /// </summary>
        public virtual void CollectData()
        {

        }

        /// <summary>
        /// 2.检测表体数据,为空说明无非法数据，否则给出提示性信息
        /// </summary>
        /// <returns></returns>
        public virtual MessageError CheckData()
        {
            // Null means no invalid data; a MessageError carries the message to show.
            return null;
        }

        /// <summary>
        /// 2.1检测表体数据,为空说明无非法数据，否则给出提示性信息
        /// </summary>
        /// <returns></returns>
        public virtual MessageError CheckData(int rowIndex)
        {
            return null;
        }

        /// <summary>
        /// 1.DevComponents.DotNetBar.Controls.ListViewEx 
        /// <para>ButtonItem控制事件</para>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void OnButtonClickEventHandler(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 2.DevComponents.DotNetBar.Controls.ListViewEx
        /// <para>ListView控制事件</para>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void OnListViewDragEnterEventHandler(object sender, DragEventArgs e)
        {

        }

        /// <summary>
        /// 3.DevComponents.DotNetBar.Controls.ListViewEx
        /// <para>ListView控制事件</para>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void OnListViewDragDropEventHandler(object sender, DragEventArgs e)
        {

        }

        /// <summary>
        /// 4.DevComponents.DotNetBar.Controls.ListViewEx
        /// <para>ListView控制事件</para>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void OnListViewItemDragEventHandler(object sender, ItemDragEventArgs e)
        {

        }

        /// <summary>
        /// 5.DevComponents.DotNetBar.Controls.ListViewEx
        /// <para>ListView控制事件</para>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void OnListViewDragLeaveEventHandler(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 6.DevComponents.DotNetBar.Controls.ListViewEx
        /// <para>ListView控制事件</para>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void OnListViewDragOverEventHandler(object sender, DragEventArgs e)
        {

        }

        /// <summary>
        /// 7.DevComponents.DotNetBar.Controls.ListViewEx
        /// <para>ListView控制事件</para>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void OnListViewMouseDownEventHandler(object sender, MouseEventArgs e)
        {

        }

        /// <summary>
        /// 8.DevComponents.DotNetBar.Controls.ListViewEx
        /// <para>ListView控制事件</para>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void OnListViewSelectedIndexChangedEventHandler(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 1.TBar工具栏处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void OnToolItemButtonClickEventHandler(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 2.树节点Check状态改变时处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void OnTreeAfterCheckEventHandler(object sender, TreeViewEventArgs e)
        {

        }

        /// <summary>
        /// 3.树节点Select状态改变时处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void OnTreeAfterSelectEventHandler(object sender, TreeViewEventArgs e)
        {

        }

        /// <summary>
        /// 4.树节点双击时触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void OnTreeDoubleClickEventHandler(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 1.ButtonEdit按钮触发触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void OnDevButtonClickEventHandler(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 2.ButtonEdit按钮触发触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void OnDevButtonEditButtonClickEventHandler(object sender, ButtonPressedEventArgs e)
        {

        }

        /// <summary>
        /// 3.ButtonEdit编辑内容改变触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void OnDevButtonEditEditValueChangedEventHandler(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 4.Check控件控件选中/不选中状态的变化委托
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void OnDevCheckEditCheckedChangedEventHandler(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 5.下拉列表ComboBoxEdit编辑内容改变触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void OnDevComboBoxEditSelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 6.下拉列表CheckedComboBoxEdit编辑内容改变触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void OnDevComboCheckBoxListEditValueChangedEventHandler(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 7.复选框CheckedListBoxControl在Item项被Check/UnCheck时触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void OnDevCheckBoxListItemCheckEventHandler(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
        {

        }

        /// <summary>
        /// 8.DataGrid单元格数据改变后触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void OnDevGridCellValueChangedEventHandler(object sender, CellValueChangedEventArgs e)
        {

        }

        /// <summary>
        /// 9.Grid列按钮ButtonEdit组件触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void OnDevGridColumnButtonEditButtonClickEventHandler(object sender, ButtonPressedEventArgs e)
        {

        }

        /// <summary>
        /// 10.自定义XtraGrid控件在它上面没有列显示时的情况（空）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void OnDevGridCustomDrawEmptyForegroundEventHandler(object sender, CustomDrawEventArgs e)
        {

        }

        /// <summary>
        /// 11.指定指示器中的单元格如何显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void OnDevGridCustomDrawRowIndicatorEventHandler(object sender, RowIndicatorCustomDrawEventArgs e)
        {

        }

        /// <summary>
        /// 12.在排序因列无效时引发，此事件允许你编写自己的比较程序来排序各行，然而如果你想调整显示的外观或行为，可使用OnCustomDrawColumnSortIndicator (ColumnView.OnCustomDrawColumnSortIndicator(ColumnViewInfo, Graphics, Rectangle))/OnCustomDrawColumnSortShape事件。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void OnDevGridCustomColumnSortEventHandler(object sender, CustomColumnSortEventArgs e)
        {

        }

        /// <summary>
        /// 13.双击XtraGrid是触发的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void OnDevGridDoubleClickEventHandler(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 14.定义选中行的状态在更改之后触发的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void OnDevGridFocusedRowChangedEventHandler(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {

        }

        /// <summary>
        /// 15.获取/设置非约束类型列单元格的数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void OnDevGridCustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {

        }

        /// <summary>
        /// 16.GridView增加表格后触发的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void OnDevGridInitNewRowEventHandler(object sender, InitNewRowEventArgs e)
        {

        }

        /// <summary>
        /// 17.XtraGrid在鼠标焦点按下时触发的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void OnDevGridMouseDownEventHandler(object sender, MouseEventArgs e)
        {

        }

        /// <summary>
        /// 18.XtraGrid在鼠标焦点移动时触发的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void OnDevGridMouseMoveEventHandler(object sender, MouseEventArgs e)
        {

        }

        /// <summary>
        /// 19.允许用相应的参数改变Grid中的行的背景色
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void OnDevGridRowStyleEventHandler(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
        {

        }

        /// <summary>
        /// 20.单选框控件值改变触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void OnDevRadioGroupEditValueChangedEventHandler(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 21.TextBox键被按下触发的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void OnDevTextEditKeyDownEventHandler(object sender, KeyEventArgs e)
        {

        }

        /// <summary>
        /// 22.TextBox控件在失去当前焦点时触发的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void OnDevTextEditLeaveEventHandler(object sender, EventArgs e)
        {

        }

        #endregion 底部子类需要重写的父类函数结束

        #region 底部子类需要重写的父类函数扩展接口开始

        /// <summary>
        /// 1.过程方法用于将传递的参数存储起来
        /// </summary>
        /// <param name="uiParamName"></param>
        /// <param name="uiParamValue"></param>
        public void AddUIParamValue(string uiParamName, string uiParamValue)
        {
            // Adds a new key or overwrites the existing value, so a repeat name keeps only the
            // last value.
            if (this.UIParams.ContainsKey(uiParamName))
            {
                this.UIParams[uiParamName] = uiParamValue;
            }
            else
            {
                this.UIParams.Add(uiParamName, uiParamValue);
            }
        }

        /// <summary>
        /// 2.函数方法用于获取传递的参数键值对，以解析JSON数据
        /// </summary>
        /// <param name="uiParamName"></param>
        /// <returns></returns>
        public string GetUIParamValue(string uiParamName)
        {
            // Returns null for a name that was never stored.
            string uiParamValue = null;

            if (!this.UIParams.ContainsKey(uiParamName))
            {
                return uiParamValue;
            }
            else
            {
                this.UIParams.TryGetValue(uiParamName, out uiParamValue);
                return uiParamValue;
            }
        }

        /// <summary>
        /// 1.过程方法用于为指定的DevExpress控件注册类型为 ToolTipController 的ToolTip控件
        /// </summary>
        /// <param name="control">DevExpress控件/例如TextEdit/SimpleButton</param>
        /// <param name="tipMessage">提示消息</param>
        /// <param name="tipTitle">提示消息的标题</param>
        /// <param name="iconType">消息源的图标类型</param>
        public void RegisterControlToolTip(BaseControl control, string tipMessage, string tipTitle = null, ToolTipIconType iconType = ToolTipIconType.WindLogo)
        {
            // Uses the ToolTipController property, which is a fresh instance on every call.
            FormUIHelper.RegisterControlToolTip(control, ToolTipController, tipMessage, tipTitle, iconType);
        }

        #endregion 底部子类需要重写的父类函数扩展接口结束

        #region 窗体设计器生成代码

        public System.ComponentModel.BackgroundWorker backgroundWorker1;
        public System.Windows.Forms.Timer timer1;
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.timer1 = new System.Windows.Forms.Timer();
            this.SuspendLayout();
            // 
            // FormBase
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(798, 539);
            this.Name = "FormBase";
            this.Text = "页面基类";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
