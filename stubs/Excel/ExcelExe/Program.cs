// Stand-in for Microsoft Excel's program: "Excel.exe <workbook>" prints the path of the workbook it is asked to open.
using System;

namespace ExcelExe
{
    static class Program
    {
        static void Main(string[] args)
        {
            Console.WriteLine("Excel: " + string.Join(" ", args));
        }
    }
}
