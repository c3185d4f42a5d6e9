/*
 * Routes the program's user-facing messages through a single lazily created MessageHelper. Errors
 * are logged and then shown in the shared MessageError dialog. Notices and confirmations reuse the
 * shared MessageInfo and MessageConfirm dialogs, so every call overwrites the texts left by the
 * previous call. Balloon tooltips are created per call and kept in ToolTipCollection until
 * RemoveToolTip disposes them and empties the list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Taltero.SPS2012.Tool.UI.Controls;
using Taltero.SPS2012.Tool.UI.Core;
using System.Drawing;

namespace Taltero.SPS2012.Tool.UI.Common
{
    /// <summary>
    /// 提示訊息輔助類別
    /// </summary>
    // 此類別用以自訂訊息彈出格式，以及管理程式提示訊息
    public class MessageHelper
    {
        /// <summary>
        /// Backing field for Instance; it stays null until the first read of Instance creates the
        /// helper.
        /// </summary>
        private static MessageHelper _Instance;
        /// <summary>
        /// 提示訊息輔助類別
        /// </summary>
        public static MessageHelper Instance
        {
            get
            {
                // The check-then-create has no lock, so the first access is expected to happen on
                // a single (UI) thread.
                if (_Instance == null)
                {
                    _Instance = new MessageHelper();
                }
                return _Instance;
            }
        }

        #region Message彈出視窗

        /// <summary>
        /// 取得例外堆疊內之訊息
        /// </summary>
        /// <param name="ex">例外物件</param>
        /// <returns>例外堆疊內之訊息</returns>
        public string MakeExceptionMessage(Exception ex)
        {
            System.Text.StringBuilder result = new System.Text.StringBuilder();
            if (ex != null)
            {
                // Recursion goes down to the innermost exception, and only that exception's
                // message and stack are written. For an outer wrapping one inner exception, the
                // result is the inner "MSG=...", then "Stack=...", then a blank line and a dashed
                // separator line; the outer message itself never appears.
                if (ex.InnerException != null)
                {
                    result.AppendFormat("{0}", MakeExceptionMessage(ex.InnerException));
                    result.AppendLine();
                    result.Append("---------------");
                    result.AppendLine();
                }
                else
                {
                    // Reached only for the innermost exception; with a null ex the method returns
                    // an empty string.
                    result.AppendFormat("MSG={0}", ex.Message);
                    result.AppendLine();
                    result.AppendFormat("Stack={0}", ex.StackTrace);
                    result.AppendLine();
                }
            }
            return result.ToString();
        }

        /// <summary>
        /// 執行錯誤時使用此方法通知使用者
        /// </summary>
        /// <param name="message">顯示訊息</param>
        /// <param name="messageDetail">顯示細部訊息</param>
        /// <param name="exception">顯示例外訊息</param>
        /// <param name="methodBase">例外方法</param>
        public void DisplayError(string message, string messageDetail, Exception exception, System.Reflection.MethodBase methodBase)
        {
            // Only one error dialog is shown at a time. An error raised while MessageError is
            // already visible is dropped completely, including its log entry.
            if (!MessageError.Instance.Visible)
            {
                //記錄Log
                ExceptionManager.Publish(methodBase, exception);

                MessageError.Instance.Message = message;
                // The caller's detail text comes first, followed by the innermost-exception text
                // built by MakeExceptionMessage.
                MessageError.Instance.MessageDetail = messageDetail + Environment.NewLine + MakeExceptionMessage(exception);
                MessageError.Instance.ShowDialog();
            }
        }

        /// <summary>
        /// 產生訊息公告視窗
        /// </summary>
        /// <param name="text">訊息內容</param>
        /// <param name="detailText">訊息細部內容</param>
        public void DisplayInfo(string text, string detailText)
        {
            MessageInfo.Instance.Message = text;
            MessageInfo.Instance.MessageDetail = detailText;
            // The dialog is shared, so both texts are reassigned on every call and stale content
            // from the previous notice is never shown.
            MessageInfo.Instance.TopLevel = true;
            MessageInfo.Instance.ShowDialog();
        }

        /// <summary>
        /// 產生訊息公告視窗
        /// </summary>
        /// <param name="text">訊息內容</param>
        public void DisplayInfo(string text)
        {
            // An empty detail string replaces any detail left over from an earlier DisplayInfo
            // call.
            DisplayInfo(text, "");
        }



        /// <summary>
        /// 產生訊息對話確認視窗
        /// </summary>
        /// <param name="text">訊息內容</param>
        /// <returns>對話結果</returns>
        public DialogResult DisplayConfirm(string text, EnumButtonType ButtonType)
        {
            MessageConfirm.Instance.Message = text;
            // The detail area receives the same text as the main message, because this method
            // takes no separate detail parameter.
            MessageConfirm.Instance.MessageDetail = text;

            switch (ButtonType)
            {
                case EnumButtonType.YesNo:
                    // Each case sets Panel2Collapsed itself, because the dialog is shared.
                    MessageConfirm.Instance.splCancel.Panel2Collapsed = true;
                    break;
                case EnumButtonType.YesNoCancel:
                    MessageConfirm.Instance.splCancel.Panel2Collapsed = false;
                    break;
                // Any other button type leaves splCancel in whatever state the previous
                // DisplayConfirm call set.
                default:
                    break;
            }
            // Returns whatever the shared dialog reports, for example Yes or No when the cancel
            // panel is collapsed.
            return MessageConfirm.Instance.ShowDialog();
        }

        /// <summary>
        /// 以小視窗方式來顯示訊息，不需使用者做回應,此方法已啟用Fade效果
        /// </summary>
        /// <param name="Control">視窗從Control左上角方形開始</param>
        /// <param name="Icon">視窗Icon圖片</param>
        /// <param name="Title">視窗Title文字</param>
        /// <param name="Caption">視窗內文字訊息</param>
        /// <param name="Delay">顯示時間</param>
        public void ToolTipMessage(Control Control, ToolTipIcon Icon, string Title, string Caption, int Delay)
        {
            try
            {
                // A new tooltip is built on every call, so earlier tooltips stay alive in
                // ToolTipCollection until RemoveToolTip runs.
                FSToolTip ErrorToolTip = new FSToolTip();
                ErrorToolTip.IsBalloon = true;
                ErrorToolTip.ToolTipIcon = Icon;
                ErrorToolTip.ToolTipTitle = Title;
                // Zero initial delay makes the balloon appear immediately, and Delay is passed to
                // Show as the display duration.
                ErrorToolTip.InitialDelay = 0;
                ErrorToolTip.Show(Caption, Control, Delay);

                // Storing the tooltip is what allows RemoveToolTip to dispose it later; if Show
                // throws, the empty catch skips this step and the tooltip is not stored.
                if (ToolTipCollection.Contains(ErrorToolTip) == false)
                {
                    ToolTipCollection.Add(ErrorToolTip);
                }
            }
            catch { }
        }

        /// <summary>
        /// 以小視窗方式來顯示訊息，不需使用者做回應,此方法已啟用Fade效果
        /// </summary>
        /// <param name="Control">視窗從Control的座標點開始</param>
        /// <param name="Icon">視窗Icon圖片</param>
        /// <param name="Title">視窗Title文字</param>
        /// <param name="Caption">視窗內文字訊息</param>
        /// <param name="Delay">顯示時間</param>
        /// <param name="Point">欲於Control顯示之位置</param>
        public void ToolTipMessage(Control Control, ToolTipIcon Icon, string Title, string Caption, int Delay, Point Point)
        {
            try
            {
                FSToolTip ErrorToolTip = new FSToolTip();
                ErrorToolTip.IsBalloon = true;
                ErrorToolTip.ToolTipIcon = Icon;
                ErrorToolTip.ToolTipTitle = Title;
                ErrorToolTip.InitialDelay = 0;
                // Same as the overload above, except that Point places the balloon relative to
                // Control instead of at its default position.
                ErrorToolTip.Show(Caption, Control, Point, Delay);

                if (ToolTipCollection.Contains(ErrorToolTip) == false)
                {
                    ToolTipCollection.Add(ErrorToolTip);
                }
            }
            catch { }
        }

        /// <summary>
        /// 以小視窗方式來顯示訊息，不需使用者做回應,此方法有無顯示黃底圖示都能運作
        /// </summary>
        /// <param name="Control">視窗從Control的座標點開始</param>
        /// <param name="Icon">視窗Icon圖片</param>
        /// <param name="Title">視窗Title文字</param>
        /// <param name="Caption">視窗內文字訊息</param>
        /// <param name="Delay">顯示時間</param>
        /// <param name="Point">欲於Control顯示之位置</param>
        /// <param name="Balloon">是否於Control呈現黃底圖示</param>
        public void ToolTipMessage(Control Control, ToolTipIcon Icon, string Title, string Caption, int Delay, Point Point, bool Balloon)
        {
            try
            {
                FSToolTip ErrorToolTip = new FSToolTip();
                // Unlike the other two overloads, the caller decides between a balloon and a plain
                // rectangular tooltip.
                ErrorToolTip.IsBalloon = Balloon;
                ErrorToolTip.ToolTipIcon = Icon;
                ErrorToolTip.ToolTipTitle = Title;
                ErrorToolTip.InitialDelay = 0;
                ErrorToolTip.Show(Caption, Control, Point, Delay);

                if (ToolTipCollection.Contains(ErrorToolTip) == false)
                {
                    ToolTipCollection.Add(ErrorToolTip);
                }
            }
            catch { }
        }

        /// <summary>
        /// 用來移除已佈置於form上之所有ToolTipMessage
        /// </summary>
        public void RemoveToolTip()
        {
            try
            {
                // Any exception during disposal is swallowed, and the Clear below is then skipped
                // for that call.
                foreach (FSToolTip ErrorToolTip in ToolTipCollection)
                {
                    ErrorToolTip.Dispose();
                    ErrorToolTip.RemoveAll();
                }
                // Emptying the list keeps later calls from disposing the same tooltips a second
                // time.
                ToolTipCollection.Clear();
            }
            catch { }
        }
        #endregion Message彈出視窗

        /// <summary>
        /// Shared by all ToolTipMessage overloads; it grows with every shown tooltip until
        /// RemoveToolTip clears it.
        /// </summary>
        public List<FSToolTip> ToolTipCollection = new List<FSToolTip>();
    }
}
