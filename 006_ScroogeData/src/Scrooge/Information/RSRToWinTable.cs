/*
 * Turns a Data.TBinary into an RSRToWinTable by reusing its SqlValue.
 */
namespace Scrooge.Information
{
    public class RSRToWinTable : Data.TBinary
    {
        protected internal RSRToWinTable(Data.TBinary rsrToWinTable)
        {
            SqlValue = rsrToWinTable.SqlValue;
        }
    }
}
