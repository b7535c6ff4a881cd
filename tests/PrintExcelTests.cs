/*
 * The first test swaps Console.Out for a StringWriter around PrintGrc, because the sheet that
 * PrintPreview writes to standard output is then read back as tab-separated rows. The second test
 * runs a process named Excel during PrintGrc and checks it is still alive afterwards.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Tests
{
    public class PrintExcelTests
    {
        [Fact]
        public void PrintGrcPreviewsTheFilledSlip()
        {
            StringWriter m_Out = new StringWriter();
            TextWriter m_Old = Console.Out;
            Console.SetOut(m_Out);
            try
            {
                new PrintExcel.printExView().PrintGrc("77", "煤", "甲", "乙", "08:00", "A1", "12.5", "东", "6", "好", "11", "4", "无", "王", "赵", "今天");
            }
            finally
            {
                Console.SetOut(m_Old);
            }
            // Dropping '\r' lets both line-ending styles split the same way. Trimming the final
            // newline keeps an empty last row out of the count.
            string[] m_Rows = m_Out.ToString().Replace("\r", "").TrimEnd('\n').Split('\n');
            Assert.Equal(11, m_Rows.Length);
            Assert.Contains("车验字第 77 号", m_Rows[2]);
            Assert.Equal("车号\tA1\t过磅数量\t12.5吨", m_Rows[5]);
            Assert.Equal("起卸位置\t东\t化验水份\t6%", m_Rows[6]);
            // Columns 1 and 2 of this row are never filled, so it starts with two empty cells.
            Assert.Equal("\t\t附件磅单\t4张", m_Rows[8]);
            Assert.Equal("验收人: 王       填单人:赵        填单日期:今天", m_Rows[10]);
        }

        [Fact]
        public void PrintGrcLeavesTheUsersExcelOpen()
        {
            string m_Excel = Path.Combine(Path.GetTempPath(), "Excel");
            // A copy of /bin/sleep named Excel, run with 30, gives a process called Excel that
            // lives for 30 seconds.
            File.Copy("/bin/sleep", m_Excel, true);
            Process m_User = Process.Start(m_Excel, "30");
            try
            {
                new PrintExcel.printExView().PrintGrc("1", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "");
                // WaitForExit(500) returns false while the process is still running half a second
                // after PrintGrc.
                Assert.False(m_User.WaitForExit(500));
            }
            finally
            {
                // The copied process is killed so that it does not outlive the test.
                if (!m_User.HasExited)
                {
                    m_User.Kill();
                }
            }
        }
    }
}
