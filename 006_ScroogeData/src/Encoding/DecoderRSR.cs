/*
 * Decodes bytes in one pass. Each byte is translated through a 256-entry table kept in a static
 * field, and the result is decoded as code page 1251. The first instance constructed fixes the
 * table for every later one.
 */
using System;
using System.Text;
using Scrooge.Information;
using Lime.Data;

namespace Scrooge.Data.Encoding
{
	/// <summary>
	/// Декодировщик строк в представлении РСР. 
	/// Преобразует в один прием аналогично encodingWin1251.
	/// </summary>
	public class DecoderRSR : Decoder
	{
    protected static System.Text.Encoding encoding1251 = System.Text.Encoding.GetEncoding(1251);
    #region Объявления
    
    
    /// <summary>
    /// Таблица WIN <-> RSR.
    /// </summary>
    private static byte[] WINTable = null;

    #endregion Объявления
    /// <summary>
    /// Throws for a null table, one with IsValue false, or one whose SqlValue is not 256 bytes.
    /// Equals on byte[] compares references, so a later table passes only if SqlValue gives the
    /// same array object as the stored one.
    /// </summary>
    public DecoderRSR(RSRToWinTable rsrToWinTable)
		{
			if ( rsrToWinTable == null || !rsrToWinTable.IsValue 
				|| rsrToWinTable.SqlValue.Length != 256 )
				throw new ArgumentException("Аргумент не может быть пустым.", "rsrToWinTable");

      if (WINTable == null)
				WINTable = rsrToWinTable.SqlValue;
      else if (!WINTable.Equals(rsrToWinTable.SqlValue))
        throw new ArgumentException("Передали таблицу кодироваки отличную от уже имующейся. Таким образом возникнут проблемы с подписью!", "rsrToWinTable");
		}

		public override int GetCharCount(byte[] bytes, int index, int count)
		{
			return count;
		}

		public override int GetChars(byte[] bytes, int byteIndex, int byteCount, char[] chars, int charIndex)
		{
      // Bytes are remapped into a scratch array so the caller's buffer is left as it was. One char
      // per byte is assumed here, as GetCharCount also assumes.
      byte[] winBytes = new byte[byteCount];
			for ( int i=0; i<byteCount; i++ )
				winBytes[i] = WINTable[bytes[byteIndex+i]];
      encoding1251.GetChars(winBytes, 0, byteCount, chars, charIndex);
			return byteCount;
		}

	}
}
