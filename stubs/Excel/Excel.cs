// Stand-in for Excel, a host program that cannot be had here: a plain library with the
// namespace of Microsoft.Office.Interop.Excel and only the members the program calls.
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
        public Range Columns { get; private set; }

        public Worksheet()
        {
            Columns = new Range();
        }
    }

    public class Range
    {
        public object AutoFit()
        {
            return true;
        }
    }
}
