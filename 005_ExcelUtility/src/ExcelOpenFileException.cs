/*
 * Exception type that carries a message about failing to open a workbook.
 */
using System;

namespace ExcelUtility
{
    public class ExcelOpenFileException : ApplicationException
    {
        public ExcelOpenFileException(string msg)
            : base(msg)
        {
        }
    }
}
