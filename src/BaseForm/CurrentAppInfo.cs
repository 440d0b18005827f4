/*
 * Holds three process-wide wait screens in static fields, so any form can set or read the same
 * instance through plain get/set properties with no locking or lazy creation; each stays null
 * until assigned.
 */
using System.Windows.Forms;
using DevExpress.Utils;

namespace BriraZo.BaseForm
{
    public class CurrentAppInfo
    {
        /// <summary>
        /// 全局 等待窗口
        /// </summary>
        private static WaitDialogForm wf;
        public static WaitDialogForm WF
        {
            get { return wf; }
            set { wf = value; }
        }

        /// <summary>
        /// 子窗口等待界面
        /// </summary>
        private static WaitForm1 wf1;
        public static WaitForm1 WF1
        {
            get { return wf1; }
            set { wf1 = value; }
        }

        /// <summary>
        /// 主窗口等待界面
        /// </summary>
        private static WaitForm2 wf2;
        public static WaitForm2 WF2
        {
            get { return wf2; }
            set { wf2 = value; }
        }

    }
}
