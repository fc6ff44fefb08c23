/*
 * Tests Speller: whole numbers and decimals in Russian and Ukrainian with a chosen gender, month
 * names in the genitive, and dates built from a TDate SQL value.
 */
using System;
using Scrooge.Data;
using Xunit;

namespace Tests
{
	/// <summary>
	/// S1: numbers, months and dates in words.
	/// </summary>
	public class ScroogeDataSpellerTests
	{
		[Fact]
		public void SpellsSumsInBothLanguages()
		{
			// The 0.75 fraction is not spelled, so only the whole part 2000051001 appears.
			Assert.Equal("Две тысячи одиннадцать", Speller.SpellingInt64(2011, SpellerLang.Russian, SpellerSex.Male));
			Assert.Equal("Два миллиарда пятьдесят одна тысяча один",
				Speller.SpellingDecimal(2000051001.75m, SpellerLang.Russian, SpellerSex.Male));
			// The female gender changes the units word ("Одна"), but "миллион" keeps its own form.
			Assert.Equal("Одна", Speller.SpellingInt64(1, SpellerLang.Russian, SpellerSex.Female));
			Assert.Equal("Один миллион", Speller.SpellingInt64(1000000, SpellerLang.Russian, SpellerSex.Female));
			Assert.Equal("Двi тисячi", Speller.SpellingInt64(2000, SpellerLang.Ukrainian, SpellerSex.Male));
			Assert.Equal("Два мiльярди п`ятдесят тисяч одинадцять",
				Speller.SpellingInt64(2000050011, SpellerLang.Ukrainian, SpellerSex.Male));
			Assert.Equal("Три мiльйони двi", Speller.SpellingInt64(3000002, SpellerLang.Ukrainian, SpellerSex.Female));
		}

		[Fact]
		public void SpellsMonthsAndDates()
		{
			Assert.Equal("мая", Speller.SpellingMonth(5, SpellerLang.Russian));
			Assert.Equal("грудня", Speller.SpellingMonth(12, SpellerLang.Ukrainian));
			// SpellingDate takes the day number that TDate stores, not a DateTime.
			int date = new TDate(new DateTime(2024, 3, 15)).SqlValue;
			Assert.Equal("15 марта 2024 г.", Speller.SpellingDate(date, SpellerLang.Russian));
			Assert.Equal("15 березня 2024 р.", Speller.SpellingDate(date, SpellerLang.Ukrainian));
		}
	}
}
