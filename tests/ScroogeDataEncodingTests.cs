using System;
using System.Linq;
using Scrooge.Data;
using Scrooge.Data.Encoding;
using Scrooge.Information;
using Xunit;

namespace Tests
{
	/// <summary>
	/// S2 and S3: the NBU (DOS Cyrillic) and RSR encodings.
	/// </summary>
	public class ScroogeDataEncodingTests
	{
		[Fact]
		public void NbuEncodesDosCyrillicBothWays()
		{
			EncodingNBU nbu = new EncodingNBU();
			string text = "Aп р Ёё Єє Ўў Ї № ─╬▓";
			byte[] bytes = nbu.GetBytes(text);

			Assert.Equal(new byte[] { 0x41, 0xAF, 0x20, 0xE0, 0x20, 0xF0, 0xF1, 0x20, 0xF4, 0xF5, 0x20, 0xF6, 0xF7,
				0x20, 0xF8, 0x20, 0xFC, 0x20, 0xC4, 0xCE, 0xB2 }, bytes);
			Assert.Equal(text, nbu.GetString(bytes));
			// A char outside the table is written as 0xFF, which reads back as '?'.
			Assert.Equal(new byte[] { 0x80, 0xFF }, nbu.GetBytes("Аі"));
			Assert.Equal("А?", nbu.GetString(new byte[] { 0x80, 0xFF }));
		}

		// The RSR tables are kept statically for the whole process, so every test uses these.
		static readonly TBinary WinToRsr = new TBinary(Enumerable.Range(0, 256).Select(b => (byte)(b + 1)).ToArray());
		static readonly TBinary RsrToWin = new TBinary(Enumerable.Range(0, 256).Select(b => (byte)(b - 1)).ToArray());

		class WinTable : WinToRSRTable { public WinTable(TBinary table) : base(table) { } }
		class RsrTable : RSRToWinTable { public RsrTable(TBinary table) : base(table) { } }

		[Fact]
		public void RsrTranscodesThroughItsTablesBothWays()
		{
			EncodingRSR rsr = new EncodingRSR(new RsrTable(RsrToWin), new WinTable(WinToRsr));
			// "Да" is C4 E0 in Windows-1251; the table moves every byte up by one.
			byte[] bytes = rsr.GetBytes("Да!");
			Assert.Equal(new byte[] { 0xC5, 0xE1, 0x22 }, bytes);
			Assert.Equal("Да!", rsr.GetString(bytes));
		}

		[Fact]
		public void RsrAcceptsOnlyTheTableArrayItFirstGot()
		{
			new EncodingRSR(new RsrTable(RsrToWin), new WinTable(WinToRsr));
			TBinary equalCopy = new TBinary(RsrToWin.SqlValue.ToArray());
			Assert.Throws<ArgumentException>(() => new DecoderRSR(new RsrTable(equalCopy)));
			Assert.Throws<ArgumentException>(() => new EncoderRSR(new WinTable(new TBinary(WinToRsr.SqlValue.ToArray()))));
		}
	}
}
