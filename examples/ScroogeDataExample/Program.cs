using System;
using System.Text;
using Scrooge.Data;
using Scrooge.Data.Encoding;

namespace ScroogeDataExample
{
	/// <summary>
	/// Пример работы с библиотекой ScroogeData: сумма прописью, ключ счета и кодировка НБУ.
	/// </summary>
	class Program
	{
		static void Main(string[] args)
		{
			Console.OutputEncoding = new UTF8Encoding(false);

			// Сумма прописью (дробная часть отбрасывается).
			decimal sum = 2021350.75m;
			Console.WriteLine("Сумма {0}: {1}", sum, Speller.SpellingDecimal(sum, SpellerLang.Russian, SpellerSex.Female));
			Console.WriteLine("Сума {0}: {1}", sum, Speller.SpellingDecimal(sum, SpellerLang.Ukrainian, SpellerSex.Female));

			// Ключ счета: пятый символ кода; неверный ключ заменяется верным.
			string bankCode = "300465";
			string accountCode = "26001123456789";
			string validCode;
			AccCodeCheckResult result = TAccountCode.CheckAccCode(bankCode, accountCode, out validCode);
			Console.WriteLine("Счет {0} в банке {1}: {2}, верный код {3}", accountCode, bankCode, result, validCode);
			Console.WriteLine("Счет {0}: {1}", validCode, TAccountCode.CheckAccCode(bankCode, validCode));

			// Строка в кодировке НБУ (DOS) и обратно.
			EncodingNBU nbu = new EncodingNBU();
			string line = "Платежное поручение № 15 ─ Ёлка";
			byte[] bytes = nbu.GetBytes(line);
			Console.WriteLine("НБУ: {0}", BitConverter.ToString(bytes));
			Console.WriteLine("Обратно: {0}", nbu.GetString(bytes));
		}
	}
}
