/*
 * Wraps MessageBox.Show in four fixed dialog styles and turns the WinForms DialogResult into this
 * class's own eMsgBoxResult, so callers compare against eMsgBoxResult rather than DialogResult.
 * Each method shows a modal box, then looks its result up in Tbl_ConvResult.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Util
{
    public static class MsgBoxFunc
    {
        public enum eMsgBoxResult
        {
            OK
            , CANCEL
            , YES
            , NO
        }

        /// <summary>
        /// Only these four DialogResult values are mapped; an indexer lookup of any other value
        /// throws KeyNotFoundException.
        /// </summary>
        public static Dictionary<DialogResult, eMsgBoxResult> Tbl_ConvResult = new Dictionary<DialogResult, eMsgBoxResult>
        {
            {DialogResult.OK, eMsgBoxResult.OK},
            {DialogResult.Cancel, eMsgBoxResult.CANCEL},
            {DialogResult.Yes, eMsgBoxResult.YES},
            {DialogResult.No, eMsgBoxResult.NO},
        };

        public static eMsgBoxResult ShowInfoMsgBox(string msg, string title = "情報")
        {
            DialogResult res = MessageBox.Show(msg, title, MessageBoxButtons.OK, MessageBoxIcon.Information);

            return Tbl_ConvResult[res];
        }

        public static eMsgBoxResult ShowWarnMsgBox(string msg, string title = "警告")
        {
            DialogResult res = MessageBox.Show(msg, title, MessageBoxButtons.OK, MessageBoxIcon.Warning);

            return Tbl_ConvResult[res];
        }

        public static eMsgBoxResult ShowErrMsgBox(string msg, string title = "エラー")
        {
            DialogResult res = MessageBox.Show(msg, title, MessageBoxButtons.OK, MessageBoxIcon.Error);

            return Tbl_ConvResult[res];
        }

        public static eMsgBoxResult ShowYesNoMsgBox(string msg, string title = "確認")
        {
            // Button2 makes No the default, so pressing Enter right away answers NO.
            DialogResult res = MessageBox.Show(msg, title, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

            return Tbl_ConvResult[res];
        }
    }
}
