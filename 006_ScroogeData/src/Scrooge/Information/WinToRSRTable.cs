/*
 * Turns a Data.TBinary into a WinToRSRTable by reusing its SqlValue.
 */
namespace Scrooge.Information
{
    public class WinToRSRTable : Data.TBinary
    {
        protected internal WinToRSRTable(Data.TBinary winToRsrTable)
        {
            SqlValue = winToRsrTable.SqlValue;
        }
    }
}
