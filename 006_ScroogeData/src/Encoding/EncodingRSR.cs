/*
 * Packages EncoderRSR and DecoderRSR around a pair of 256-byte tables as an Encoding with one byte
 * per char both ways. Building it also fixes the static tables those classes share. Every later
 * EncodingRSR in the process must therefore pass the same table objects.
 */
using System;
using System.Text;
using Scrooge.Information;
using Lime.Data;

namespace Scrooge.Data.Encoding
{
	/// <summary>
	/// Кодирование/декодирование файлов в представлении РСР. 
	/// </summary>
	public class EncodingRSR : System.Text.Encoding
	{
		protected EncoderRSR encoder  = null;
		protected DecoderRSR decoder  = null;
		protected RSRToWinTable rsrToWinTable = null;

    protected WinToRSRTable winToRsrTable = null;

		/// <summary>
		/// Only rsrToWinTable is checked here; winToRsrTable is checked by the EncoderRSR
		/// constructor. That constructor runs first, so a bad write table throws before the decoder
		/// is built.
		/// </summary>
		public EncodingRSR(RSRToWinTable rsrToWinTable, WinToRSRTable winToRsrTable)
		{   
			if ( rsrToWinTable == null || !rsrToWinTable.IsValue 
				|| rsrToWinTable.SqlValue.Length != 256 )
				throw new ArgumentException("Аргумент не может быть пустым.", "rsrToWinTable");

			this.rsrToWinTable = rsrToWinTable;
      this.winToRsrTable = winToRsrTable; 

      encoder = new EncoderRSR(winToRsrTable);
			decoder = new DecoderRSR(rsrToWinTable);
		}

    /// <summary>
    /// Each call builds a new decoder, which repeats the check against the shared static table;
    /// GetEncoder does the same for the write table.
    /// </summary>
    public override Decoder GetDecoder()
    {
      return new DecoderRSR(rsrToWinTable);
    }

    public override Encoder GetEncoder()
    {
      return new EncoderRSR(winToRsrTable);
    }

    public override int GetByteCount(char[] chars, int index, int count)
    {
      return encoder.GetByteCount(chars, index, count, false);
    }

    public override int GetBytes(char[] chars, int charIndex, int charCount, byte[] bytes, int byteIndex)
    {
      return encoder.GetBytes(chars, charIndex, charCount, bytes, byteIndex, false);
    }

    public override int GetCharCount(byte[] bytes, int index, int count)
    {
      return decoder.GetCharCount(bytes, index, count);
    }

    public override int GetChars(byte[] bytes, int byteIndex, int byteCount, char[] chars, int charIndex)
    {
      return decoder.GetChars(bytes, byteIndex, byteCount, chars, charIndex);
    }

    public override int GetMaxByteCount(int charCount)
    {
      return charCount;
    }

    public override int GetMaxCharCount(int byteCount)
    {
      return byteCount;
    }
	}
}
