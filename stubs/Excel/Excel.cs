// Stand-in for Microsoft.Office.Interop.Excel: no Excel runs here. It has only the members that
// AR_Tool calls; a workbook keeps the cells written to its sheet and SaveAs writes them to the
// file as tab-separated text, one line a row.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
        public bool Visible;
        public Workbooks Workbooks { get; } = new Workbooks();

        /// <summary>
        /// Does nothing in this stub, unlike Excel, where Quit closes the application.
        /// </summary>
        public void Quit()
        {
        }
    }

    public class Workbooks
    {
        public Workbook Add(object Template = null)
        {
            return new Workbook();
        }
    }

    public class Workbook
    {
        private readonly Worksheet sheet = new Worksheet();

        public object ActiveSheet { get { return sheet; } }

        public void SaveAs(object Filename)
        {
            Range cells = sheet.Cells;
            StringBuilder sb = new StringBuilder();
            for (int r = 1; r <= cells.Rows; r++)
            {
                for (int c = 1; c <= cells.Columns; c++)
                {
                    object v;
                    if (c > 1) sb.Append('\t');
                    if (cells.Values.TryGetValue(((long)r << 32) | (uint)c, out v) && v != null) sb.Append(v);
                }
                sb.Append("\r\n");
            }
            File.WriteAllText(Filename.ToString(), sb.ToString());
        }

        /// <summary>
        /// Does nothing and ignores SaveChanges in this stub, unlike Excel, where Close closes the
        /// workbook.
        /// </summary>
        public void Close(object SaveChanges = null)
        {
        }
    }

    public class Worksheet
    {
        public Range Cells { get; } = new Range();
    }

    public class Range
    {
        internal readonly Dictionary<long, object> Values = new Dictionary<long, object>();
        internal int Rows, Columns;

        public object this[object RowIndex, object ColumnIndex]
        {
            get
            {
                object v;
                Values.TryGetValue(Key(RowIndex, ColumnIndex), out v);
                return v;
            }
            set
            {
                Values[Key(RowIndex, ColumnIndex)] = value;
            }
        }

        private long Key(object RowIndex, object ColumnIndex)
        {
            int r = Convert.ToInt32(RowIndex), c = Convert.ToInt32(ColumnIndex);
            Rows = Math.Max(Rows, r);
            Columns = Math.Max(Columns, c);
            return ((long)r << 32) | (uint)c;
        }
    }
}
