using System;
using System.Globalization;

namespace TALDAZA.PersonificationSheet
{
	// Форматирование данных

	public class DataFormatter
	{
	/// <summary>
	/// Uses the same dd-MM-yyyy text that the Control ModificationDate is written in.
	/// </summary>
	public static string Date(DateTime dt)//метод форматирования даты
		{
			return dt.ToString("dd-MM-yyyy");
		}
	
	/// <summary>
	/// Expects day-month-year separated by '-'. With fewer than three parts it throws
	/// IndexOutOfRangeException, and invalid dates throw from the DateTime constructor.
	/// </summary>
	public static DateTime StringDate(string s)//преобразование строки в дату
		{	
			int year = Convert.ToInt32(s.Split('-')[2]);
			int month = Convert.ToInt32(s.Split('-')[1]);
			int day = Convert.ToInt32(s.Split('-')[0]);  
	
			return new DateTime(year, month, day);
		}

	public static string CurrencyString(string c)
		{
			return DataFormatter.Currency(c).ToString("C",pointNFI);
		}

	/// <summary>
	/// Tries the current culture first, then '.' as the separator, then ','; none of them takes
	/// group separators. Only the exception from the last attempt reaches the caller.
	/// </summary>
	public static decimal Currency(string c)
		{
			try
			{
				return decimal.Parse(c, noGroups);
			}
			catch
			{
				try
				{
					return decimal.Parse(c, noGroups, pointNFI);
				}
				catch
				{
					return  decimal.Parse(c, noGroups, comaNFI);
				}
			}
		}
	
	/// <summary>
	/// The static fields are built once, from whatever culture is current at the time the type is
	/// first used.
	/// </summary>
	private static NumberFormatInfo pointNFI = GetNumberFormatInfo(".");
	private static NumberFormatInfo comaNFI = GetNumberFormatInfo(",");
	private static NumberStyles noGroups = NumberStyles.Number & ~NumberStyles.AllowThousands;

	/// <summary>
	/// Clears the group separator and currency symbol, so the "C" format gives a bare number. For
	/// example, 12.5 becomes "12.50".
	/// </summary>
	private static NumberFormatInfo GetNumberFormatInfo(string separator)
		{
			CultureInfo c = CultureInfo.CurrentCulture;
			NumberFormatInfo ni  = (NumberFormatInfo)c.NumberFormat.Clone();
			ni.CurrencyDecimalSeparator = separator;
			ni.CurrencyGroupSeparator = "";
			ni.CurrencySymbol = "";
			ni.NumberDecimalSeparator = separator;

			return ni;
		}
	}
}
