using System;
using Scrooge.Data;

namespace TALDAZA.PersonificationSheet
{
	//класс отвечающий за "печать прописью" какойлибо величины
	public class WordRepresentation
	{
		/// <summary>
		/// Counts that cannot be parsed are spelled as zero, in the feminine form.
		/// </summary>
		public static string RepresentCount( string val ) //для числа (получателей)
		{
			int res=0;
			try
			{
				res = System.Convert.ToInt32(val);
			}
			catch
			{
			}
			return Speller.SpellingDecimal(res,SpellerLang.Ukrainian,SpellerSex.Female);
		}


		/// <summary>
		/// Splits at the first '.' or ',' into hryvnias and kopecks. For example, "12.05" gives 12
		/// and 5, and "150.5" gives 150 and 50; kopecks are written without the leading zero.
		/// </summary>
		public static string RepresentSum(string val)//для денех
		{
			string hryvniaText="0",kopeckText="0";
			try
			{
				System.Convert.ToDecimal(val);
			}
			catch
			{
			}
			int i = -1;
			if (val.IndexOf(".")!= -1 ||
				val.LastIndexOf(",")!= -1)
			{
				i = val.IndexOfAny(new char[]{'.',','});
				hryvniaText = val.Substring(0,i);
				kopeckText = val.Substring(i+1,val.Length-i-1).PadRight(2,'0');
			}
			else
				hryvniaText = val;
			decimal hryvnias = new decimal();
			decimal kopecks = new decimal();
			// If either part fails to convert, the parts that could not be converted stay 0.
			try
			{
				hryvnias = System.Convert.ToDecimal(hryvniaText);
			}
			catch
			{	}
			try
			{
				kopecks = System.Convert.ToDecimal(kopeckText);
			}
			catch
			{	}

			return "("+Speller.SpellingDecimal(hryvnias,SpellerLang.Ukrainian,SpellerSex.Male)+") грн."+"  ,"+kopecks+" коп.";
		}
	}
}
