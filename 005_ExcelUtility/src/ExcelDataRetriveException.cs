/*
 * Exception type that carries a message about failing to read sheet data.
 */
using System;

namespace ExcelUtility
{
    public class ExcelDataRetriveException : ApplicationException
    {
        public ExcelDataRetriveException(string msg)
            : base(msg)
        {
        }

    }
}
