/*
 * Encodes each character to exactly one byte by fixed rules. ASCII above zero passes through, and
 * Cyrillic letters are shifted by arithmetic. Box-drawing symbols come from two parallel arrays, a
 * switch covers a few other symbols, and anything else becomes 0xFF.
 */
using System.Text;

namespace Scrooge.Data.Encoding
{
	public class EncoderNBU : Encoder
	{
		/// <summary>
		/// Parallel to boxDrawingText: the character at index i of that string encodes to the byte
		/// at index i here. Both must keep the same order and length.
		/// </summary>
		static int[] boxDrawingBytes = 
			new[] {0xC4, 0xB3, 0xDA, 0xBF, 0xC0, 0xD9, 0xC3, 0xB4, 0xC2, 0xC1, 0xC5, 0xCD, 0xBA, 0xD5, 0xD6, 0xC9, 0xB8, 0xB7, 0xBB, 0xD4, 0xD3, 0xC8, 0xBE, 0xBD, 0xBC, 0xC6, 0xC7, 0xCC, 0xB5, 0xB6, 0xB9, 0xD1, 0xD2, 0xCB, 0xCF, 0xD0, 0xCA, 0xD8, 0xD7, 0xCE, 0xDF, 0xDC, 0xDB, 0xDD, 0xDE, 0xB0, 0xB1, 0xB2};
		static string boxDrawingText = "─│┌┐└┘├┤┬┴┼═║╒╓╔╕╖╗╘╙╚╛╜╝╞╟╠╡╢╣╤╥╦╧╨╩╪╫╬▀▄█▌▐░▒▓";
		
		public override int GetByteCount(char[] chars, int index, int count, bool flush)
		{
			return count;
		}

		public override int GetBytes(char[] chars, int charIndex, int charCount, byte[] bytes, int byteIndex, bool flush)
		{
			for ( int i=0; i<charCount; i++ )
			{
				char c = chars[charIndex+i];
				// Code 0 is excluded and falls through to 0xFF. Example: 'Ж' (U+0416) gives 0x16 +
				// 0x80 = 0x96, and 'я' (U+044F) gives 0x0F + 0xE0 = 0xEF.
				if ( c>0x00 && c<=0x7F )
					bytes[byteIndex+i] = (byte)c;
				else if ( c >= 0x410 && c <= 0x043F )
					bytes[byteIndex+i] = (byte)( c - 0x410 + 0x80);
				else if ( c >= 0x440 && c <= 0x44F )
					bytes[byteIndex+i] = (byte)( c - 0x440 + 0xE0);
                else if ( boxDrawingText.IndexOf(c) >= 0 )
					bytes[byteIndex+i] = (byte)boxDrawingBytes[ boxDrawingText.IndexOf(c) ];
				else
					switch (c)
					{
						case '№' :
							bytes[byteIndex+i] = 0xFC;
							break;
						case 'Ё' :
							bytes[byteIndex+i] = 0xF0;
							break;
						case 'Є' :
							bytes[byteIndex+i] = 0xF4;
							break;
						case '°' :
							bytes[byteIndex+i] = 0xF8;
							break;
						case '·' :
							bytes[byteIndex+i] = 0xFA;
							break;
						case 'v' :
							bytes[byteIndex+i] = 0xFB;
							break;
						case '\u0007' :
							bytes[byteIndex+i] = 0xF9;
							break;
						case '¤' :
							bytes[byteIndex+i] = 0xFD;
							break;
						case '¦' :
							bytes[byteIndex+i] = 0xFE;
							break;
						case 'ё' :
							bytes[byteIndex+i] = 0xF1;
							break;
						case 'є' :
							bytes[byteIndex+i] = 0xF5;
							break;
						case 'Ї' :
							bytes[byteIndex+i] = 0xF8;
							break;
						case 'ї' :
							bytes[byteIndex+i] = 0xF9;
							break;
						case 'Ў' :
							bytes[byteIndex+i] = 0xF6;
							break;
						case 'ў' :
							bytes[byteIndex+i] = 0xF7;
							break;
						// A character matched by no rule still takes one byte, which keeps the
						// output length equal to charCount as GetByteCount promises.
						default:
							bytes[byteIndex+i] = 0xFF;
							break;
					}
			}
			return charCount;
		}

	}
}
