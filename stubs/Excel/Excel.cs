// Stand-in for Excel, a host program that cannot be had here: a plain library with the
// namespace of Microsoft.Office.Interop.Excel and only the members the program calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
        public bool Visible { get; set; }
        public Workbooks Workbooks { get; private set; }
        public object ActiveSheet { get { return Workbooks.Active; } }

        public Application()
        {
            Workbooks = new Workbooks();
        }

        /// <summary>
        /// An empty body here, unlike Excel, where Quit closes the application.
        /// </summary>
        public void Quit()
        {
        }
    }

    public class Workbooks
    {
        internal Worksheet Active;

        public object Add()
        {
            Active = new Worksheet();
            return Active;
        }
    }

    public class Worksheet
    {
        internal readonly Dictionary<Tuple<int, int>, object> Values = new Dictionary<Tuple<int, int>, object>();
        public Range Columns { get; private set; }
        public Range Cells { get; private set; }

        public Worksheet()
        {
            Columns = new Range(this);
            Cells = new Range(this);
        }

        // Writes the cells, a row a line, tab-separated.
        public void SaveAs(string Filename)
        {
            int rows = Values.Keys.Select(k => k.Item1).DefaultIfEmpty(0).Max();
            int columns = Values.Keys.Select(k => k.Item2).DefaultIfEmpty(0).Max();
            File.WriteAllLines(Filename, Enumerable.Range(1, rows).Select(r => string.Join("\t",
                Enumerable.Range(1, columns).Select(c => Convert.ToString(Cells[r, c])))));
        }
    }

    public class Range
    {
        readonly Worksheet sheet;

        internal Range(Worksheet sheet)
        {
            this.sheet = sheet;
        }

        /// <summary>
        /// Gives the stored value, or null, rather than a Range object as Excel's Cells does.
        /// </summary>
        public object this[object RowIndex, object ColumnIndex]
        {
            get
            {
                object value;
                sheet.Values.TryGetValue(Tuple.Create(Convert.ToInt32(RowIndex), Convert.ToInt32(ColumnIndex)), out value);
                return value;
            }
            set { sheet.Values[Tuple.Create(Convert.ToInt32(RowIndex), Convert.ToInt32(ColumnIndex))] = value; }
        }

        /// <summary>
        /// Returns true without resizing anything, unlike Excel, which fits the widths to the
        /// contents.
        /// </summary>
        public object AutoFit()
        {
            return true;
        }
    }
}
