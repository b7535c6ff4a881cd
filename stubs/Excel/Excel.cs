// Excel 的替身(stand-in): Excel and its COM type library cannot run here. Only the members that
// printExView calls; formatting is taken, not drawn, and PrintPreview writes the sheet's filled
// rows to standard output, cells separated by tabs in column order.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Excel
{
    public enum XlWBATemplate { xlWBATWorksheet = -4167 }
    public enum XlVAlign { xlVAlignCenter = -4108 }
    public enum XlHAlign { xlHAlignCenter = -4108, xlHAlignLeft = -4131 }
    public enum XlPaperSize { xlPaperA4 = 9 }
    public enum XlPageOrientation { xlLandscape = 2 }

    public class Application
    {
        public Workbooks Workbooks = new Workbooks();
        public string Caption { get; set; }
        public bool Visible { get; set; }

        public double InchesToPoints(double v_Inches)
        {
            return v_Inches * 72;
        }

        public void Quit()
        {
        }
    }

    public class ApplicationClass : Application
    {
    }

    public class Workbooks
    {
        public _Workbook Add(object v_Template)
        {
            return new _Workbook();
        }

        public void Close()
        {
        }
    }

    public class _Workbook
    {
        public Sheets Worksheets = new Sheets();
        public bool Saved { get; set; }
    }

    public class Sheets
    {
        private _Worksheet m_Sheet = new _Worksheet();

        public object this[int v_Index]
        {
            get { return new _Worksheet[] { m_Sheet }[v_Index - 1]; }
        }
    }

    public class _Worksheet
    {
        internal SortedDictionary<int, SortedDictionary<int, object>> m_Rows = new SortedDictionary<int, SortedDictionary<int, object>>();
        public Range Cells, Columns, Rows;
        public PageSetup PageSetup = new PageSetup();

        public _Worksheet()
        {
            Cells = new Range(this);
            Columns = new Range(this);
            Rows = new Range(this);
        }

        public Range get_Range(object v_Cell1, object v_Cell2)
        {
            // Both corner arguments are ignored here, unlike Excel, where the range spans the two
            // given cells.
            return new Range(this);
        }

        public void Activate()
        {
        }

        public void PrintPreview(object v_EnableChanges)
        {
            foreach (SortedDictionary<int, object> m_Row in m_Rows.Values)
            {
                Console.WriteLine(string.Join("\t", Enumerable.Range(1, m_Row.Keys.Max()).Select(c => m_Row.ContainsKey(c) ? m_Row[c] : "")));
            }
        }
    }

    public class Range
    {
        private _Worksheet m_Sheet;
        public Font Font = new Font();
        public object WrapText, ColumnWidth, RowHeight, VerticalAlignment, HorizontalAlignment, MergeCells;

        public Range(_Worksheet v_Sheet)
        {
            m_Sheet = v_Sheet;
        }

        public object this[object v_Row, object v_Column]
        {
            // Reading a cell gives a new Range that is not tied to that cell, unlike Excel, which
            // returns the cell itself.
            get { return new Range(m_Sheet); }
            set
            {
                int m_Row = Convert.ToInt32(v_Row);
                if (!m_Sheet.m_Rows.ContainsKey(m_Row))
                    m_Sheet.m_Rows[m_Row] = new SortedDictionary<int, object>();
                m_Sheet.m_Rows[m_Row][Convert.ToInt32(v_Column)] = value;
            }
        }
    }

    public class Font
    {
        public object Name, Size, Bold;
    }

    public class PageSetup
    {
        public bool PrintGridlines, CenterHorizontally;
        public double LeftMargin, RightMargin, TopMargin, BottomMargin, HeaderMargin, FooterMargin;
        public XlPaperSize PaperSize;
        public XlPageOrientation Orientation;
    }
}
