/*
 * Packages EncoderNBU and DecoderNBU as an Encoding that passes 866 as its code page and counts
 * one byte per char both ways. The encoder and decoder held by the instance serve the one-shot
 * calls with flush false. GetEncoder and GetDecoder hand out fresh objects on each call.
 */
using System.Text;

namespace Scrooge.Data.Encoding
{
	public class EncodingNBU : System.Text.Encoding
	{
		private System.Text.Encoder encoder	= new EncoderNBU();
		private System.Text.Decoder decoder	= new DecoderNBU();

		public EncodingNBU() : base(866)
		{
		}
		
		public override Decoder GetDecoder()
		{
			return new DecoderNBU();
		}

		public override Encoder GetEncoder()
		{
			return new EncoderNBU();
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

		/// <summary>
		/// One byte per char, so the maximum equals the input count, and GetMaxCharCount mirrors
		/// it.
		/// </summary>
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
