using System;
using System.Data.SqlClient;
using Lime.Data;

namespace Scrooge.Data
{
	/// <summary>
	/// Формирует суммовую запись по числу
	/// </summary>
	public class Speller
	{
		/// <summary>
		/// Scale words for thousands, millions and billions, indexed by triad number minus 2;
		/// numbers above 999,999,999,999 are rejected, so three entries are enough.
		/// </summary>
		private static string[] TriadDelimRU 
			= new string[] {"тысяч", "миллион", "миллиард"};
		/// <summary>
		/// Endings by scale word and by the last digit of the triad. For example, 2000 gives
		/// "тысяч"+"и" and 5000 gives "тысяч"+"".
		/// </summary>
		private static string[][] TriadTailsRU 
			= new string[][] {
                         new string[] {"", "а", "и", "и", "и", "", "", "", "", ""},
						 new string[] {"ов", "", "а", "а", "а", "ов", "ов", "ов", "ов", "ов"},
						 new string[] {"ов", "", "а", "а", "а", "ов", "ов", "ов", "ов", "ов"}};
		private static string[][] NumbersRU 
			= new string[][] {
                         new string[] {
										"од", 		//Эти строки подобраны для того, чтобы второе
										"дв", 		//слово получалось правильным обычным приписы-
										"три", 		//ванием окончания (а и или)
										"четыре"
										,"пять"
										,"шесть"
										,"семь"
										,"восемь"
										,"девять"},
						 new string[] {
										"десять"
										,"двадцать"
										,"тридцать"
										,"сорок"
										,"пятьдесят"
										,"шестьдесят"
										,"семьдесят"
										,"восемьдесят"
										,"девяносто"},
						 new string[] {
										"сто"
										,"двести"
										,"триста"
										,"четыреста"
										,"пятьсот"
										,"шестьсот"
										,"семьсот"
										,"восемьсот"
										,"девятьсот"},
						 new string[] {
										"одиннадцать"
										,"двенадцать"
										,"тринадцать"
										,"четырнадцать"
										,"пятнадцать"
										,"шестнадцать"
										,"семнадцать"
										,"восемнадцать"
										,"девятнадцать"}
						};
		/// <summary>
		/// The stems "од" and "дв" take endings from here: row 0 is for 1 ("ин"/"на") and row 1 is
		/// for 2 ("а"/"е"). The column is the grammatical gender.
		/// </summary>
		private static string[][] SexTailsRU = new string[][] {
                         new string[] {"ин", "на"},
						 new string[] {"а", "е"}
					   };
		/// <summary>
		/// Gender used for the next triad: 1 (feminine) for thousands, 0 for the higher triads.
		/// </summary>
		private static int[] SexTableRU = new int[] {
                         1, 0, 0, 0
					   };
		private static string[] MonthsRU = new string[] {
                         "января", "февраля", "марта", "апреля", "мая", "июня", "июля",
						"августа", "сентября", "октября", "ноября", "декабря"
					   };
		static string[] TriadDelimUA 
			= new string[] {"тисяч", "мiльйон", "мiльярд"};
		static string[][] TriadTailsUA 
			= new string[][] {
                         new string[] {"", "а", "i", "i", "i", "", "", "", "", ""},
						 new string[] {"iв", "", "и", "и", "и", "iв", "iв", "iв", "iв", "iв"},
						 new string[] {"iв", "", "и", "и", "и", "iв", "iв", "iв", "iв", "iв"}};
		static string[][] NumbersUA 
			= new string[][] {
                         new string[] {
										"од" 		//Эти строки подобраны для того, чтобы кое-какие
										,"дв" 		//слова получались правильным обычным приписы-
										,"три" 		//ванием окончания (a и или)
										,"чотири"
										,"п`ять"
										,"шiсть"
										,"сiм"
										,"вiсiм"
										,"дев`ять"},
						 new string[] {
										"десять"
										,"двадцять"
										,"тридцять"
										,"сорок"
										,"п`ятдесят"
										,"шiстдесят"
										,"сiмдесят"
										,"вiсiмдесят"
										,"дев`яносто"},
						 new string[] {
										"сто"
										,"двiстi"
										,"триста"
										,"чотириста"
										,"п`ятсот"
										,"шiстсот"
										,"сiмсот"
										,"вiсiмсот"
										,"дев`ятсот"},
						 new string[] {
										"одинадцять"
										,"дванадцять"
										,"тринадцять"
										,"чотирнадцять"
										,"п`ятнадцять"
										,"шiстнадцять"
										,"сiмнадцять"
										,"вiсiмнадцять"
										,"дев`ятнадцять"}
						};
		static string[][] SexTailsUA = new string[][] {
                         new string[] {"ин", "на"},
						 new string[] {"а", "i"}
					   };
		static int[] SexTableUA = new int[] {
                         1, 0, 0, 0
					   };
		static string[] MonthsUA = new string[] {
                         "сiчня", "лютого", "березня", "квiтня", "травня", "червня", "липня",
						"серпня", "вересня", "жовтня", "листопада", "грудня"
					   };

        /// <summary>
        /// Формирует суммовую запись по числу
        /// </summary>
        /// <param name="value"></param>
        /// <param name="lang"></param>
        /// <param name="sex"></param>
        /// <returns></returns>
        static public String SpellingDecimal(decimal value, SpellerLang lang, SpellerSex sex)
		{
			// Goes through double, so the fraction is dropped with Floor. For example, -2.5
			// becomes -3, and large values can lose precision.
			return SpellingInt64((long)Math.Floor((double)value), lang, sex);
		}

        /// <summary>
        /// Формирует суммовую запись по числу
        /// </summary>
        /// <param name="value"></param>
        /// <param name="lang"></param>
        /// <param name="sex"></param>
        /// <returns></returns>
        static public String SpellingInt64(long value, SpellerLang lang, SpellerSex sex)
		{
			switch(lang)
			{
				case SpellerLang.Russian:
					return SpellingInt64(value, sex, ref TriadDelimRU, ref TriadTailsRU, ref NumbersRU, 
						ref SexTailsRU, ref SexTableRU);
				case SpellerLang.Ukrainian:
					return SpellingInt64(value, sex, ref TriadDelimUA, ref TriadTailsUA, ref NumbersUA, 
						ref SexTailsUA, ref SexTableUA);
				default:
					return String.Format("Указан странный язык {0}", lang);
			}
		}
        // Эта функция преобразует число, заданное в виде долгого целого Value, в строку, записанную словами. 
        static private String SpellingInt64(long value, SpellerSex sex, ref string[] triadeDelim, 
			ref string[][] triadeTails, ref string[][] numbers, ref string[][] sexTails, ref int[] sexTable)
		{
			// The limit is checked before Math.Abs on both signs, so long.MinValue never reaches it.
			if(value > 999999999999 || value < -999999999999)
				return("Слишком большое число");
			else if(value == 0)
				return("Ноль");

			string valSpelling = "";
			bool IsNegative = (value < 0);
			value = Math.Abs(value);
			int currentTriad = 0;

			// The first triad uses the requested gender; later triads get theirs from sexTable.
			int celWordMod = (sex == SpellerSex.Male) ? 0 : 1;
			while(value != 0)
			{
				// Распределим по разрядам и сформируем число в строку
				long currentDigits = GetDigits(value, 0, 3);

				long currentDigit = 0;
				string cValSpell = "";
				for(int count = 2; count > -1; count--)
				{
					string digitSpell = "";
					currentDigit = GetDigits(currentDigits, count, 1);
					// Определяем "кодировку" диапазона.
					if((count == 1) && (currentDigit == 1))
					{
						// "Диапазон" состоит из десятков и единиц.
						currentDigit = GetDigits(currentDigits, 0, 2) - 10;
						if(currentDigit == 0)
							digitSpell = numbers[1][0];
						else
							digitSpell = numbers[3][currentDigit-1];

						// Второй диапазон обработан, переходим к первому.
						currentDigit = 9;
						count = -1;
					}
					else
					{
						// В этом диапазоне только единицы или десятки.
						if(currentDigit != 0)
							digitSpell = numbers[count][currentDigit-1];
					}

					// Если этот диапазон - единицы, проверим,
					// не нужно ли использовать отличную от основной
					// целевую форму слова.
					if((count == 0) && (currentDigit != 0) && (currentDigit < 3))
						digitSpell += sexTails[currentDigit-1][celWordMod];

					// Zero digits give no word, so empty parts are skipped.
					if(digitSpell.Length > 0)
					{
						if(cValSpell.Length > 0)
							cValSpell = cValSpell + " " + digitSpell;
						else
							cValSpell = digitSpell;
					}
				}

				// Устанавлиaваем пол для разряда единиц в зависимости от 
				// текущего разряда (для тысяч - женский, для остальных - мужской).
				celWordMod = sexTable[currentTriad++];

				// Избавляемся от рассмотренного уже диапазона в числе.
				value = value / 1000;
				// A triad of 000 adds nothing, not even a scale word. For example, 1000000 gives
				// "один миллион".
				if(cValSpell.Length > 0)
				{
					// currentDigit still holds the units digit, or 9 after a teen, and selects the
					// scale-word ending.
					if((currentTriad >= 2) && (currentTriad <= 4))
						valSpelling = cValSpell + " " + triadeDelim[currentTriad-2] + 
							triadeTails[currentTriad-2][currentDigit] + " " + valSpelling;
					else
						valSpelling = cValSpell;
				}
			}

			valSpelling = valSpelling.TrimEnd();

			// Capitalizes the first letter; strings of two letters or fewer keep their case.
			if(valSpelling.Length > 2)
				valSpelling = Char.ToUpper(valSpelling[0]) + valSpelling.Substring(1);

			if(IsNegative)
				valSpelling = "-" + valSpelling;

			return(valSpelling);
		}

		// Вычисляет целое, состоящее из count элементов числа value, начиная с pos. Если 
		// pos - 0, а count 1 - фактически численная версия функции Right обычных строк. 
		static private long GetDigits(long value, int pos, int count)
		{
			if(count <= 0)
				return(0);

			long digits = 0;
			try
			{
				long l1 = Convert.ToInt64(Math.Pow(10, (pos + count)));
				digits = value % l1;

				l1 = Convert.ToInt64(Math.Pow(10, pos));
				digits = (digits - digits % l1) / l1;
			}
			catch(OverflowException)
			{
				// Number is greater then MAXINT64.
			}

			return(digits);
		}

        /// <summary>
        /// Формирует строку с именем месяца по его номеру в числоне и языку
        /// </summary>
        /// <param name="month"></param>
        /// <param name="lang"></param>
        /// <returns></returns>
        static public String SpellingMonth(int month, SpellerLang lang)
		{
			// Months 1 to 12 map to index 0 to 11; any other number gives a message instead of a
			// name.
			if(month <= 0 || month >= 13)
				return String.Format("Указан странный месяц №{0}", month);
			switch(lang)
			{
				case SpellerLang.Russian:
					return MonthsRU[month-1];
				case SpellerLang.Ukrainian:
					return MonthsUA[month-1];
				default:
					return String.Format("Указан странный язык {0}", lang);
			}
		}

        /// <summary>
        /// Формирует символьное представление даты по языку
        /// </summary>
        /// <param name="date"></param>
        /// <param name="lang"></param>
        /// <returns></returns>
        static public String SpellingDate(int date, SpellerLang lang)
		{
			// The int is read as the SQL form of a date through TDate, and non-positive values are
			// rejected before any field of the date is used.
			TDate dateSpell = new TDate();
			dateSpell.SqlValue = date;
			if(date <= 0)
				return String.Format("Указана неправильная дата {0}", date);

			switch(lang)
			{
				case SpellerLang.Russian:
					return dateSpell.Value.Day+" "+
						MonthsRU[dateSpell.Value.Month-1]+" "+
						dateSpell.Value.Year+" г.";
				case SpellerLang.Ukrainian:
					return dateSpell.Value.Day+" "+
						MonthsUA[dateSpell.Value.Month-1]+" "+
						dateSpell.Value.Year+" р.";
				default:
					return String.Format("Указан неправильный язык {0}", lang);
			}
		}
	}
}
