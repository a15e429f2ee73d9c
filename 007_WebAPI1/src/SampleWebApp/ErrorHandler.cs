/*
 * Static helpers that show errors in message boxes. HandleError builds a four-line report from the
 * module name, function name and the exception's Source and Message. RunMessageBoxInThread shows a
 * box on a new thread so the caller does not wait for it. ShowErrorMessage shows a box owned by a
 * form, with a default caption.
 */
using System;
using System.Windows.Forms;
using System.Threading;
namespace SampleWebApp
{
    internal sealed class ErrorHandler
    {
        public static void HandleError(string modName, string funcName, Exception ex)
        {
            string msgStr;
            msgStr = "Module : " + modName + Environment.NewLine;
            msgStr += "Function : " + funcName + Environment.NewLine;
            msgStr += "Error Source : " + ex.Source + Environment.NewLine;
            msgStr += "Error Description : " + ex.Message;

            MessageBox.Show(msgStr, "Error",
                       MessageBoxButtons.OK,
                       MessageBoxIcon.Error);
        }

        public static void RunMessageBoxInThread(string caption, string msg, MessageBoxButtons btns, MessageBoxIcon ico)
        {
            // The thread is started but never joined, so the method returns at once while the box
            // waits for the user on its own thread. The button the user clicks is never reported
            // back to the caller.
            Thread newThrd = new Thread(() =>
                {
                    MessageBox.Show(msg, caption, btns, ico);
                }
            );
            newThrd.Start();
        }

        public static void ShowErrorMessage(string message, string caption, Form owner)
        {
            // Only an exact empty string gets the default caption; a null caption is passed on
            // unchanged.
            if (caption == String.Empty)
                caption = "Error";
            MessageBox.Show(owner, message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
