/*
 * Bounded text buffer for one log category. AppendContent queues lines and sets Flag.
 * GetRenderText builds the displayed text newest first and then trims the queue to the limit. An
 * entry keyed LOG starts with Flag set and also gets its Header and Footer lines around the
 * content.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Taltero.FS2012.Common
{
    public class InnerLogData
    {
        /// <summary>
        /// Read once from resources when the type is first used; its @ is replaced by the limit in
        /// the notice line.
        /// </summary>
        public static string DisplayText = ResourceManager.GetString("Tool.Information.Main.MaxInnerLogDescription");
        public string Key
        {
            get;
            set;
        }
        public List<string> Header { get; set; }
        public Queue<string> Content { get; set; }
        public List<string> Footer { get; set; }
        public Boolean Flag { get; set; }
        public InnerLogData(string key)
        {
            Header = new List<string>();
            Content = new Queue<string>();
            Footer = new List<string>();
            Flag = false;
            if (key == "LOG")
                Flag = true;

            Key = key;            
        }
        /// <summary>
        /// Renders at most maxContents lines and then drops the oldest so the queue keeps that
        /// many. With 3 and a to e queued, the notice is written, then e, d, c, and the queue keeps
        /// c, d, e. With 0 the notice always appears, no lines are listed and the queue is emptied.
        /// </summary>
        public string GetRenderText(int maxContents)
        {
            var strDisplay = new StringBuilder();

            if (Key == "LOG")
            {
                foreach (var header in Header)
                {
                    strDisplay.AppendLine(header);
                }
            }


            // Checked before trimming, so the notice also appears when exactly maxContents lines
            // are queued.
            if (Content.Count >= maxContents)
            {
                strDisplay.AppendLine("[" + DisplayText.Replace("@", maxContents.ToString()) + "]" + "\r\n" + "======================================================================================");
            }
            foreach (var content in Content.Reverse().Take(maxContents))
            {
                strDisplay.AppendLine(content);

            }
            while (Content.Count > 0 && Content.Count > maxContents)
            {
                Content.Dequeue();
            }

            if (Key == "LOG")
            {
                foreach (var footer in Footer)
                {
                    strDisplay.AppendLine(footer);
                }
            }

            return strDisplay.ToString();
        }

        public void AppendContent(string msg)
        {
            if (!Flag)
                Flag = true;

            Content.Enqueue(msg);
        }
    }
}
