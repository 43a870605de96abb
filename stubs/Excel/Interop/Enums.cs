// Stand-in for Microsoft Excel (Microsoft.Office.Interop.Excel): the Xl... constants the reports use, with Excel's values.
namespace Microsoft.Office.Interop.Excel
{
    public enum XlHAlign
    {
        xlHAlignCenter = -4108,
        xlHAlignLeft = -4131,
        xlHAlignRight = -4152
    }

    public enum XlVAlign
    {
        xlVAlignCenter = -4108,
        xlVAlignTop = -4160
    }

    public enum XlBordersIndex
    {
        xlEdgeLeft = 7,
        xlEdgeTop = 8,
        xlEdgeBottom = 9,
        xlEdgeRight = 10
    }

    public enum XlChartType
    {
        xlLine = 4,
        xlColumnClustered = 51
    }

    public enum XlAxisType
    {
        xlCategory = 1
    }

    public enum XlAxisGroup
    {
        xlPrimary = 1
    }
}
