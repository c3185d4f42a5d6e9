/*
 * Reads a delimited text file into a DataTable, one row per line, and returns an empty table with
 * no columns when the file does not exist. Column names come from the first line, or are numbered
 * Col0, Col1 and so on.
 */
using System;
using System.Text;
using System.Net.Sockets;
using System.Data;

namespace Taltero.FS2012.Common.Log
{
    public class LogFileToDataTable
    {
        public static DataTable Load(bool columnHeader , char colDelimeter 
            , string dir, string fileName, System.Text.Encoding enc)
        {
            DataTable results = new DataTable();

            string file = System.IO.Path.Combine(dir, fileName);           

            if (System.IO.File.Exists(file))
            {
                string[] lines = System.IO.File.ReadAllLines(file, enc);

                if (lines != null && lines.Length > 0)
                {
                    string firstLine = lines[0];

                    string[] items = firstLine.Split(colDelimeter);

                    if (columnHeader)
                    {
                        foreach (string item in items)
                        {
                            results.Columns.Add(item);
                        }
                    }
                    else
                    {
                        for (int i = 0; i < items.Length; i++)
                        {
                            results.Columns.Add(string.Format("Col{0}",i));
                        }
                    }

                    for (int i = columnHeader ? 1 : 0, j = lines.Length; i < j; i++)
                    {
                        string[] columns = lines[i].Split(colDelimeter);

                        try
                        {
                            // A line with more fields than columns makes Rows.Add throw and is
                            // left out; with header "a,b", the line "1,2,3" is dropped and "1"
                            // fills only column a.
                            results.Rows.Add(columns);
                        }
                        catch(Exception)
                        {
                        }
                    }
                }

                results.AcceptChanges();
            }

            return results;
        }
    }

    
}
