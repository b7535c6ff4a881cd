/*
 * Builds a raw-material acceptance form for truck deliveries as a one-sheet Excel workbook through
 * COM automation, shows it in print preview, then shuts that Excel down. PrintGrc writes fixed
 * labels and the caller's values into rows 1 to 11 and columns 1 to 4, then formats and merges
 * cells and sets up the page. After the preview closes, it closes the workbook, quits Excel and
 * calls KillProcess. KillProcess ends Excel processes not in a snapshot taken before the new
 * instance was created.
 */
using System;
using Excel;
using System.Diagnostics;

namespace PrintExcel
{
   /// <summary>
   /// Holds no state; each PrintGrc call starts and ends its own Excel instance.
   /// </summary>
   public class printExView
    {
        public printExView()
        { }

        //结束进程,v_Keep 中的进程除外
        private void KillProcess(string processName, Process[] v_Keep)
        {
            try
            {
                foreach (Process thisproc in Process.GetProcessesByName(processName))
                {
                   // Processes are matched by Id, so only those absent from the snapshot are
                   // ended; a null v_Keep makes Array.Exists throw, which the catch below wraps.
                   if (Array.Exists(v_Keep, p => p.Id == thisproc.Id))
                   { continue; }
                   // CloseMainWindow returns false when there is no main window to close, and only
                   // then is the process killed outright.
                   if (!thisproc.CloseMainWindow())
                   { thisproc.Kill(); }
                }
            }
            catch (Exception Exc)
            {
                // Any failure is rethrown with an empty message; the real cause is in
                // InnerException.
                throw new Exception("", Exc);
            }
        }


        /// <summary>
        ///  打印车运验收单
        /// </summary>
      public  void PrintGrc(string Num, string material, string company, string shipper, string receTime, string numPlate,
          string weight, string place, string percent, string quality, string airWeight, string sheetNum,
          string remark, string check, string write, string nowTime)
        {
            // Excel processes already running are the user's and stay open.
            Process[] m_UserExcel = Process.GetProcessesByName("Excel");
            // Creating ApplicationClass starts a new Excel process, which is why the snapshot
            // above must be taken first.
            Application m_xlApp = new ApplicationClass();
            // xlWBATWorksheet creates a workbook holding a single worksheet.
            Excel._Workbook m_xlWorkBook = m_xlApp.Workbooks.Add(XlWBATemplate.xlWBATWorksheet);
            // Worksheet indexes are 1-based.
            Excel._Worksheet m_xlWorkSheet = (Excel._Worksheet)m_xlWorkBook.Worksheets[1];
            m_xlWorkSheet.Activate();
            m_xlApp.Caption = "示例企业";
            m_xlWorkSheet.Cells[1, 1] = "示例企业";
            m_xlWorkSheet.Cells[2, 1] = "车运原料验收单";
            m_xlWorkSheet.Cells[3, 1] = "编号:CC/JL20-03                        车验字第 " + Num + " 号";
            m_xlWorkSheet.Cells[4, 1] = "原料名称"; m_xlWorkSheet.Cells[4, 2] = material; m_xlWorkSheet.Cells[4, 3] = "起卸单位"; m_xlWorkSheet.Cells[4, 4] = company;
            m_xlWorkSheet.Cells[5, 1] = "货主名称"; m_xlWorkSheet.Cells[5, 2] = shipper; m_xlWorkSheet.Cells[5, 3] = "收料时间"; m_xlWorkSheet.Cells[5, 4] = receTime;
            m_xlWorkSheet.Cells[6, 1] = "车号"; m_xlWorkSheet.Cells[6, 2] = numPlate; m_xlWorkSheet.Cells[6, 3] = "过磅数量"; m_xlWorkSheet.Cells[6, 4] = weight + "吨";
            m_xlWorkSheet.Cells[7, 1] = "起卸位置"; m_xlWorkSheet.Cells[7, 2] = place; m_xlWorkSheet.Cells[7, 3] = "化验水份"; m_xlWorkSheet.Cells[7, 4] = percent + "%";
            m_xlWorkSheet.Cells[8, 1] = "质量状况"; m_xlWorkSheet.Cells[8, 2] = quality; m_xlWorkSheet.Cells[8, 3] = "风干量"; m_xlWorkSheet.Cells[8, 4] = airWeight + "吨";
            m_xlWorkSheet.Cells[9, 3] = "附件磅单"; m_xlWorkSheet.Cells[9, 4] = sheetNum + "张";
            m_xlWorkSheet.Cells[10, 1] = "备注"; m_xlWorkSheet.Cells[10, 2] = remark;

            // This signature line is later merged across all four columns.
            m_xlWorkSheet.Cells[11, 1] = "验收人: " + check + "       填单人:" + write + "        填单日期:" + nowTime;
            //列宽
            m_xlWorkSheet.Columns.ColumnWidth = 18;
            //行高
            m_xlWorkSheet.Rows.RowHeight = 18;

            m_xlWorkSheet.Cells.Font.Name = "宋体";       //整表字体
            m_xlWorkSheet.Cells.Font.Size = 12;        //整表字大小
            m_xlWorkSheet.Cells.Font.Bold = false;     //整表不加粗
            m_xlWorkSheet.Cells.WrapText = false;      //文本不换行

            //垂直居中
            m_xlWorkSheet.Columns.VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
            //水平居中
            m_xlWorkSheet.Columns.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
            // Left alignment must come after the column-wide centring, or the centring would
            // override it.
            m_xlWorkSheet.get_Range(m_xlWorkSheet.Cells[3, 1], m_xlWorkSheet.Cells[3, 4]).HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;
            m_xlWorkSheet.get_Range(m_xlWorkSheet.Cells[10, 2], m_xlWorkSheet.Cells[10, 4]).HorizontalAlignment = Excel.XlHAlign.xlHAlignLeft;

            //字体加粗
            m_xlWorkSheet.get_Range(m_xlWorkSheet.Cells[2, 1], m_xlWorkSheet.Cells[2, 4]).Font.Bold = true;

            // A merged range shows only its top-left value, so each value sits in the first cell
            // of its range.
            m_xlWorkSheet.get_Range(m_xlWorkSheet.Cells[1, 1], m_xlWorkSheet.Cells[1, 4]).MergeCells = true;
            m_xlWorkSheet.get_Range(m_xlWorkSheet.Cells[2, 1], m_xlWorkSheet.Cells[2, 4]).MergeCells = true;
            m_xlWorkSheet.get_Range(m_xlWorkSheet.Cells[3, 1], m_xlWorkSheet.Cells[3, 4]).MergeCells = true;
            m_xlWorkSheet.get_Range(m_xlWorkSheet.Cells[11, 1], m_xlWorkSheet.Cells[11, 4]).MergeCells = true;
            m_xlWorkSheet.get_Range(m_xlWorkSheet.Cells[10, 2], m_xlWorkSheet.Cells[10, 4]).MergeCells = true;
            m_xlWorkSheet.get_Range(m_xlWorkSheet.Cells[8, 1], m_xlWorkSheet.Cells[9, 1]).MergeCells = true;
            m_xlWorkSheet.get_Range(m_xlWorkSheet.Cells[8, 2], m_xlWorkSheet.Cells[9, 2]).MergeCells = true;

            //设置页面打印边距
            m_xlWorkSheet.PageSetup.PrintGridlines = true;
            // InchesToPoints converts for PageSetup, for example 0.5 inch becomes 36 points.
            m_xlWorkSheet.PageSetup.LeftMargin = m_xlApp.InchesToPoints(0.5);
            m_xlWorkSheet.PageSetup.RightMargin = m_xlApp.InchesToPoints(0.5);
            m_xlWorkSheet.PageSetup.TopMargin = m_xlApp.InchesToPoints(1.3);
            m_xlWorkSheet.PageSetup.BottomMargin = m_xlApp.InchesToPoints(1);
            m_xlWorkSheet.PageSetup.HeaderMargin = m_xlApp.InchesToPoints(0.9);
            m_xlWorkSheet.PageSetup.FooterMargin = m_xlApp.InchesToPoints(0.6);
            m_xlWorkSheet.PageSetup.CenterHorizontally = true;

            //设置页面打印纸张
            m_xlWorkSheet.PageSetup.PaperSize = Excel.XlPaperSize.xlPaperA4;
            //设置页面打印方向
            m_xlWorkSheet.PageSetup.Orientation = Excel.XlPageOrientation.xlLandscape;
            // Excel must be visible for the preview window to appear.
            m_xlApp.Visible = true;
            // The call blocks until the user closes the preview.
            m_xlWorkSheet.PrintPreview(true);
            // Marking the workbook saved stops Excel from asking to save when it closes.
            m_xlWorkBook.Saved = true;
            // Closes every workbook in this instance, which holds only the one created above.
            m_xlApp.Workbooks.Close();
            m_xlApp.Visible = false;

            // Quit alone can leave the process running, so the KillProcess call below ends it.
            m_xlApp.Quit();

            // Ends the Excel process started here; those the user had open before stay.
            KillProcess("Excel", m_UserExcel);

        }
    }
}
