/*
 * Formats log events as delimited text rows, and formats exceptions as tab-separated text. The
 * event Format writes each field followed by ColumnString, puts the error message last and ends
 * the row with RowString. Filter removes or replaces the separators inside a value so that it
 * cannot break the row layout. The exception Format runs its message and stack through Filter,
 * falls back to GetCallStack when the exception carries no stack trace, and recurses into inner
 * exceptions. Each call reads the four separator properties, so changing them affects all later
 * output.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Diagnostics;
using System.Reflection;
namespace Taltero.FS2012.Common.Log
{
    /// <summary>
    /// DefaultLogFormatter
    /// </summary>
    public class DefaultLogFormatter : ILogInfomationFormatter
    {
        /// <summary>
        /// 行区切り文字列 
        /// </summary>
        private string _RowString = Environment.NewLine;

        /// <summary>
        /// 列区切り文字列
        /// </summary>
        private string _ColumnString = "|";

        /// <summary>
        /// 行区切り文字置換
        /// </summary>
        private string _ReplaceRowString = "";
          
        /// <summary>
        /// 列区切り文字置換
        /// </summary>
        private string _ReplaceColumnString = "";

        /// <summary>
        /// 行区切り文字列を取得する
        /// </summary>
        public string RowString { get { return _RowString; } set { _RowString = value; } }

        /// <summary>
        /// 列区切り文字列を取得する
        /// </summary>
        public string ColumnString { get { return _ColumnString; } set { _ColumnString = value; } }

        /// <summary>
        /// 行区切り文字置換を取得する
        /// </summary>
        public string ReplaceRowString { get { return _ReplaceRowString; } set { _ReplaceRowString = value; } }

        /// <summary>
        /// 列区切り文字置換を取得する
        /// </summary>
        public string ReplaceColumnString { get { return _ReplaceColumnString; } set { _ReplaceColumnString = value; } }

        /// <summary>
        /// フィルター処理:行区切りと列区切りの文字を置換する
        /// </summary>
        /// <param name="val">元文字列</param>
        /// <returns>置換した文字</returns>
        public string Filter(string val)
        {
            // A null or empty value returns string.Empty, so Replace is never called on null.
            if (string.IsNullOrEmpty(val))
            {
                return string.Empty;
            }
            // Column separators are replaced before row separators, so if ReplaceColumnString
            // contains RowString it is replaced again. With the defaults "a|b" + NewLine + "c"
            // becomes "abc". String.Replace rejects an empty search string, so ColumnString and
            // RowString must not be empty.
            return val.Replace(ColumnString, ReplaceColumnString).Replace(RowString,ReplaceRowString);
        }

        /// <summary>
        /// 情報メッセージフォーマット
        /// </summary>
        /// <param name="type">メッセージタイプ</param>
        /// <param name="webserverIP">Webserver IP</param>
        /// <param name="webUrl">Weｂ URL</param>
        /// <param name="appIP">アプリケーションIP</param>
        /// <param name="appName">アプリケーション名</param>
        /// <param name="psName">プロセス名</param>
        /// <param name="psID">プロセスＩＤ</param>
        /// <param name="clientIP">クライアントＩＰ</param>
        /// <param name="userID">ユーザＩＤ</param>
        /// <param name="serviceID">サービスＩＤ</param>
        /// <param name="inputArgs">入力引数</param>
        /// <param name="contextGUID">コンテクストGUID</param>
        /// <param name="strStartTime">開始時間</param>
        /// <param name="strEndTime">終了時間</param>
        /// <param name="strDuration">時間</param>
        /// <param name="message">メッセージ</param>
        /// <param name="p1">PF記録1</param>
        /// <param name="p2">PF記録2</param>
        /// <param name="p3">PF記録3</param>
        /// <param name="p4">PF記録4</param>
        /// <param name="p5">PF記録5</param>
        /// <param name="errorMessage">エラーメッセージ</param>
        /// <returns>出力メッセージ</returns>
        public virtual string Format(
            LogType type,
            string webserverIP,
            string webUrl,
            string appIP,
            string appName,
            string psName,
            int psID,
            string clientIP,
            string userID,
            string serviceID,
            string inputArgs,
            string contextGUID,
            string strStartTime,
            string strEndTime,
            string strDuration,
            string message,
            string p1,
            string p2,
            string p3,
            string p4,
            string p5,
            string errorMessage) 
        {
            // There are 22 values and 21 separators. The fields are appended as given, without
            // Filter, and AppendFormat writes a null argument as an empty column.
            StringBuilder msg = new StringBuilder();
            // The first column is the type name returned by DefaultLogwriter.GetMessageTypeName.
            msg.AppendFormat("{0}{1}", DefaultLogwriter.GetMessageTypeName(type), ColumnString);
            msg.AppendFormat("{0}{1}", webserverIP, ColumnString);
            msg.AppendFormat("{0}{1}", webUrl, ColumnString);
            msg.AppendFormat("{0}{1}", appIP, ColumnString);
            msg.AppendFormat("{0}{1}", appName, ColumnString);
            msg.AppendFormat("{0}{1}", psName, ColumnString);
            // psID is an int and is written in its default string form.
            msg.AppendFormat("{0}{1}", psID, ColumnString);
            msg.AppendFormat("{0}{1}", clientIP, ColumnString);
            msg.AppendFormat("{0}{1}", userID, ColumnString);
            msg.AppendFormat("{0}{1}", serviceID, ColumnString);
            msg.AppendFormat("{0}{1}", inputArgs, ColumnString);
            msg.AppendFormat("{0}{1}", contextGUID, ColumnString);
            msg.AppendFormat("{0}{1}", strStartTime, ColumnString);
            msg.AppendFormat("{0}{1}", strEndTime, ColumnString);
            msg.AppendFormat("{0}{1}", strDuration, ColumnString);
            msg.AppendFormat("{0}{1}", message, ColumnString);
            msg.AppendFormat("{0}{1}", p1, ColumnString);
            msg.AppendFormat("{0}{1}", p2, ColumnString);
            msg.AppendFormat("{0}{1}", p3, ColumnString);
            msg.AppendFormat("{0}{1}", p4, ColumnString);
            msg.AppendFormat("{0}{1}", p5, ColumnString);
            // The error message is the last column, so it gets no trailing ColumnString; RowString
            // closes the row.
            msg.AppendFormat("{0}", errorMessage);
            msg.Append(RowString);
            return msg.ToString();
        }

        /// <summary>
        /// 例外メッセージフォーマット
        /// </summary>
        /// <param name="ex">例外</param>
        /// <returns>フォーマット文字列</returns>
        public virtual string Format(Exception ex)
        {
            // A null exception yields an empty string.
            StringBuilder builder = new StringBuilder();
            if (ex != null)
            {
                // Every item ends with a tab rather than ColumnString, so the result can be placed
                // in a single log column.
                builder.AppendFormat("ErrorMessage={0}{1}", Filter(ex.Message), "\t");
                // StackTrace is null or empty when the exception was created but never thrown; the
                // caller's current stack is used instead.
                if (string.IsNullOrEmpty(ex.StackTrace))
                {
                    builder.AppendFormat("Stack={0}{1}", Filter(GetCallStack()), "\t");
                }
                else
                {
                    builder.AppendFormat("Stack={0}{1}", Filter(ex.StackTrace), "\t");
                }

                // Inner exceptions are appended after the outer one, giving for example
                // "ErrorMessage=outer\tStack=...\tErrorMessage=inner\tStack=...\t".
                if (ex.InnerException != null)
                {
                    builder.Append(Format(ex.InnerException));
                }
            }
            return builder.ToString();
        }

        /// <summary>
        /// 呼び出し履歴を返す
        /// </summary>
        /// <returns>呼び出し履歴(スタックトレース)</returns>
        static string GetCallStack()
        {
            // Skipping 2 frames drops GetCallStack and the Format call that invoked it. Passing
            // true asks for file and line data, which is present only when symbols are available;
            // otherwise the file name is null and the line is 0.
            StackTrace trace = new StackTrace(2, true);
            StackFrame[] frames = trace.GetFrames();
            MethodBase mb = null;

            StringBuilder msg = new StringBuilder();
            foreach (StackFrame sf in frames)
            {
                Type PageType = null;
                // Frames of methods with these three names are dropped whatever type declares
                // them.
                mb = sf.GetMethod();
                if (mb.Name == "WriteLog" ||
                    mb.Name == "InternalWriteLog" ||
                    mb.Name == "Publish")
                {
                    continue;
                }
                if (mb != null)
                {
                    PageType = mb.ReflectedType;
                }
                // Frames from types whose full name starts with "System." or "Microsoft" are left
                // out, so only application frames appear.
                if (PageType != null && !PageType.FullName.StartsWith("System.") && !PageType.FullName.StartsWith("Microsoft"))
                {
                    //メインモジュールは出力する
                    msg.AppendFormat(" {0}.{1}() file [{2}], line {3}.",
                        PageType.Name,      //イベントメソッドが定義されているクラス名
                        mb.Name,        //メソッド名
                        sf.GetFileName(),   //ファイル名
                        sf.GetFileLineNumber());//行番号
                }
            }
            return msg.ToString();
        }
    }
}
