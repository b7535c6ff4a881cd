/*
 * Calls printExView.PrintGrc once with sixteen sample string values.
 */
namespace PrintExcelExample
{
    class Program
    {
        static void Main()
        {
            new PrintExcel.printExView().PrintGrc("0815", "铁矿石", "一号码头", "示例贸易公司", "2026-12-13 09:30", "京A12345",
                "32.5", "二号料场", "8.2", "合格", "29.8", "3", "无", "张三", "李四", "2026-12-13");
        }
    }
}
