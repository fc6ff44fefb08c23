using System.Text;

namespace Scrooge.Data.Encoding
{
	/// <summary>
	/// Single-byte decoder, the inverse of EncoderNBU: every byte gives exactly one char. Bytes
	/// below 0x80 are ASCII. 0xF8 is given by the encoder both for 'Ї' and for '°' and reads back
	/// as 'Ї'; bytes the encoder never gives (0xF2, 0xF3, 0xFB and the fallback 0xFF) read as '?'.
	/// </summary>
	public class DecoderNBU : Decoder
	{
		/// <summary>
		/// Chars of the bytes 0x80-0xFF.
		/// </summary>
		static string upperChars =
			"АБВГДЕЖЗИЙКЛМНОПРСТУФХЦЧШЩЪЫЬЭЮЯабвгдежзийклмноп" +
			"░▒▓│┤╡╢╖╕╣║╗╝╜╛┐└┴┬├─┼╞╟╚╔╩╦╠═╬╧╨╤╥╙╘╒╓╫╪┘┌█▄▌▐▀" +
			"рстуфхцчшщъыьэюя" +
			"Ёё??ЄєЎўЇї·?№¤¦?";

		public override int GetCharCount(byte[] bytes, int index, int count)
		{
			return count;
		}

		public override int GetChars(byte[] bytes, int byteIndex, int byteCount, char[] chars, int charIndex)
		{
			for ( int i=0; i<byteCount; i++ )
			{
				byte b = bytes[byteIndex+i];
				if ( b < 0x80 )
					chars[charIndex+i] = (char)b;
				else
					chars[charIndex+i] = upperChars[ b - 0x80 ];
			}
			// Char count always equals byte count, matching GetCharCount.
			return byteCount;
		}
	}
}
