/*
 * Encodes text by first writing code page 1251 bytes straight into the output buffer. Each of
 * those bytes is then replaced in place through a 256-entry table kept in a static field, which
 * the first instance constructed fixes for all later ones.
 */
using System;
using System.Text;
using Scrooge.Information;
using Lime.Data;

namespace Scrooge.Data.Encoding
{
	/// <summary>
	/// Кодировщик строк в представление WIN1251 и последующим трюком
	/// в представление РСР, использующее альтернативную таблицу байтов
	/// для представления символов WIN1251.
	/// </summary>
	public class EncoderRSR : System.Text.Encoder
	{
    protected static System.Text.Encoding encoding1251 = System.Text.Encoding.GetEncoding(1251);

    #region Объявления
    
    
    /// <summary>
    /// Таблица WIN <-> RSR.
    /// </summary>
    private static byte[] RSRTable = null;

    #endregion Объявления

    /// <summary>
    /// Throws for a null table, one with IsValue false, or one not of 256 bytes. A later table
    /// passes only if it is the same array object as the stored one, since byte[] Equals compares
    /// references.
    /// </summary>
    public EncoderRSR(WinToRSRTable winToRsrTable)
		{   
			if ( winToRsrTable == null || !winToRsrTable.IsValue 
              || winToRsrTable.SqlValue.Length != 256 )
				throw new ArgumentException("Аргумент не может быть пустым.", "winToRsrTable");

      if (RSRTable == null)
        RSRTable = winToRsrTable.SqlValue;
      else if (!RSRTable.Equals(winToRsrTable.SqlValue))
      throw new ArgumentException("Передали таблицу кодироваки отличную от уже имующейся. Таким образом возникнут проблемы с подписью!", "winToRsrTable");
    }

		public override int GetByteCount(char[] chars, int index, int count, bool flush)
		{
			return count;
		}

		public override int GetBytes(char[] chars, int charIndex, int charCount, byte[] bytes, int byteIndex, bool flush)
		{
      encoding1251.GetBytes(chars, charIndex, charCount, bytes, byteIndex);

      // Exactly charCount bytes are remapped, which matches the output only while code page 1251
      // gives one byte per char.
      for ( int i=0; i<charCount; i++ )
        bytes[byteIndex+i] = RSRTable[bytes[byteIndex+i]];

			return charCount;
		}
	}
}
