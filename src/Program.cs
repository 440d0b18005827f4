/*
 * Starts the application. It installs handlers for unhandled exceptions on the UI thread and on
 * other threads, applies the DevExpress skin, and runs FormMain as the main window until it
 * closes.
 */
using BriraZo.Helper;
using System;
using System.Windows.Forms;
using System.Threading;

namespace BriraZo
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Both handlers are attached before any form exists, so exceptions raised from
            // FormMain onward reach them.
            Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
            //非UI线程未处理异常处理事件
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);

            // Form skinning and the skin style are set before FormMain is created, so the main
            // form and later forms take them on.
            DevExpress.Skins.SkinManager.EnableFormSkins();
            DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle(DevExpress.LookAndFeel.SkinStyle.VisualStudio2013Blue);

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormMain());
        }

        /// <summary>
        /// 非UI线程未捕获异常处理事件(例如自己创建的一个子线程)
        /// </summary>
        /// <param name="sender">来自事件的发送者</param>
        /// <param name="e">事件参数</param>
        static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            Exception error = e.ExceptionObject as Exception;
            // The message includes IsTerminating. When it is true, the runtime still ends the
            // process after this handler returns.
            string errorMsg = string.Format("捕获到未处理异常：{0}\r\n异常信息：{1}\r\n异常堆栈：{2}\r\nCLR即将退出：\r\n{3}", error.GetType(), error.Message, error.StackTrace, e.IsTerminating);
            FormUIHelper.ShowMessageForm(errorMsg, MessageType.Error);
        }

        /// <summary>
        /// Application.Run(Form):UI线程未捕获异常处理事件
        /// </summary>
        /// <param name="sender">来自事件的发送者</param>
        /// <param name="e">事件参数</param>
        static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            // Showing the message marks the UI exception as handled, so the message loop keeps
            // running.
            Exception error = e.Exception;                
            string errorMsg = string.Format("捕获到未处理异常：{0}\r\n异常信息：{1}\r\n异常堆栈：\r\n{2}", error.GetType(), error.Message, error.StackTrace);
            FormUIHelper.ShowMessageForm(errorMsg, MessageType.Error);
        }
    }
}
