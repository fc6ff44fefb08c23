/*
 * Builds a Roll from a spreadsheet that has been read into a DataSet. The sheet named Main carries
 * the contract header, the payment and the representative's recipients, followed, after a row
 * marked __Investors__, by one line per investor; every other sheet describes one investor with
 * its recipients. CreateRoll checks the sheet shapes and collects the investor sheets, then
 * CreateRepresentative and CreateInvestors read cells at fixed row and column positions. Amounts
 * go through ToCurrency and day numbers through ToDate, which return "0" and "" instead of
 * throwing.
 */
using System;
using System.Data;
using TALDAZA.PersonificationSheet;

namespace InvestorModel
{
	public class ExcelDataConverterException: ApplicationException
	{
		public ExcelDataConverterException(string msg):base(msg) 
		{
		}
	}

	public class ExcelDataConverter
	{
		#region Статические методы

		/// <summary>Преобразует целое число в строку даты</summary>
		/// <param name="number">Входное целое число</param>
		/// <returns>Выходная строка в формате dd-mm-yyyy</returns>
		public  static string  GetDateFromNumber(double number)
		{
			// Numbers are day serials counted from the base day in the code: 1 or less gives the
			// base day and 59 gives the base day plus 58 days. From 60 on, two days are taken off,
			// so 60 also gives the base day plus 58 days and 61 gives the base day plus 59.
			if (number<=1)
			{
				return DataFormatter.Date(new DateTime(1900, 1, 1));
			}
			if (number<60)
			{
				return DataFormatter.Date(new DateTime(1900, 1, 1).AddDays(number - 1));
			}
			return DataFormatter.Date(new DateTime(1900, 1, 1).AddDays(number-2));
		}

		public static string ToCurrency(string c)
		{
			try
			{
				decimal amount= DataFormatter.Currency(c);
				// The amount is printed in the current culture and any comma is swapped for a
				// point, e.g. "12,5" gives "12.5"; unlike CurrencyString, no decimals are added.
				return amount.ToString().Replace(",",".");
			} 
			catch
			{
				return "0";
			}
		}

		public static string ToDate(string val)
		{
			try
			{
				// The cell text is read as a number in the current culture; text that is not a
				// number gives "".
				return GetDateFromNumber(Convert.ToDouble(val));
			}
			catch   
			{
				return "";
			}
		}
		#endregion

		#region Поля
		/// <summary>
		/// Both fields are filled by CreateRoll, and the private builders read them, so CreateRoll
		/// must run first.
		/// </summary>
		private DataTable representativeData = new DataTable();
		private System.Collections.ArrayList investorsData=new System.Collections.ArrayList();
		
		#endregion 

		public ExcelDataConverter(string version, DataSet ds)
		{
			_excelData = ds;
			_version= version;
		}
		#region Приватные методы
		
		private void CreateRepresentative(Roll roll)
		{
			// Fixed layout of Main: row 2 holds the fund, the contract type and the contract
			// number, row 5 holds the representative in columns 0 to 8, and row 8 holds the
			// payment document.
			roll.PensionFundId = representativeData.Rows[2].ItemArray.GetValue(0).ToString();
			roll.representative.Name = representativeData.Rows[5].ItemArray.GetValue(0).ToString();
			roll.representative.Id = representativeData.Rows[5].ItemArray.GetValue(1).ToString();
			roll.representative.ContractId = representativeData.Rows[5].ItemArray.GetValue(2).ToString();
			roll.representative.Contribution=ToCurrency(representativeData.Rows[5].ItemArray.GetValue(3).ToString());
			roll.representative.PeriodStartDate = ToDate(representativeData.Rows[5].ItemArray.GetValue(4).ToString());
			roll.representative.PeriodFinishDate = ToDate(representativeData.Rows[5].ItemArray.GetValue(5).ToString());
			roll.payment.DocDate = ToDate(representativeData.Rows[8].ItemArray.GetValue(1).ToString());
			roll.representative.SheetCreationDate = DataFormatter.Date( DateTime.Now );
			roll.representative.WitnessName = representativeData.Rows[5].ItemArray.GetValue(6).ToString();
			roll.representative.WitnessPhone = representativeData.Rows[5].ItemArray.GetValue(7).ToString();
			roll.representative.WitnessRank = representativeData.Rows[5].ItemArray.GetValue(8).ToString();
			roll.Version = _version;
			roll.ContractType = representativeData.Rows[2].ItemArray.GetValue(1).ToString();
			roll.ContractNumber = representativeData.Rows[2].ItemArray.GetValue(2).ToString();
			roll.payment.DocNumber = representativeData.Rows[8].ItemArray.GetValue(0).ToString();
			roll.payment.AgentElements = representativeData.Rows[8].ItemArray.GetValue(2).ToString();
			int nn=1;
			int i_s;
			i_s=representativeData.Rows.Count;
			// Looks for the __Investors__ marker in column 0; a later match overrides an earlier
			// one, and with no match i_s stays at the row count.
			for(int i=1; i<representativeData.Rows.Count; i++)
			{
				if (representativeData.Rows[i].ItemArray.GetValue(0).ToString()=="__Investors__")
				{
					i_s = i;
				}
			}
			// Recipient rows start at row 11, so the marker must come after row 10.
			if (i_s<=10) throw new ExcelDataConverterException("На главном листе Метка __Investor__ находится в неправильной позиции.");

			// Reads rows 11 to i_s-1, e.g. with the marker on row 15, rows 11 to 14; rows that are
			// blank apart from spaces are skipped and take no number.
			for (int i = 1; i < i_s-10; i++)
			{
				Recipient recipient=new Recipient();
				recipient.Number=Convert.ToString(nn);
				recipient.Name=representativeData.Rows[10+i].ItemArray.GetValue(0).ToString();
				recipient.AccountId=representativeData.Rows[10+i].ItemArray.GetValue(1).ToString();
				string contribution = representativeData.Rows[10+i].ItemArray.GetValue(2).ToString();

				if((recipient.Name.Replace(" ","")!="")||(recipient.AccountId.Replace(" ","")!="")||(contribution.Replace(" ","")!=""))
				{
					recipient.Contribution=ToCurrency(contribution);
					roll.representative.recipients.Add(recipient);
					nn++;
				}
			}
			// Investor lines run from i_s+2 to the last row, skipping the line just after the
			// marker, e.g. a marker on row 15 in 20 rows gives rows 17 to 19; without a marker the
			// loop does not run.
			for (int i = 1; i <= representativeData.Rows.Count-i_s-2; i++)
			{
				Investor investor=new Investor();
				investor.Name=representativeData.Rows[i_s+i+1].ItemArray.GetValue(0).ToString();
				investor.Id=representativeData.Rows[i_s+i+1].ItemArray.GetValue(1).ToString();
				investor.ContractId=representativeData.Rows[i_s+i+1].ItemArray.GetValue(2).ToString();
				string i_contr =representativeData.Rows[i_s+i+1].ItemArray.GetValue(3).ToString();
				investor.Contribution=i_contr;
				// Each investor line carries at most one recipient, in columns 4 to 6, so its
				// number is "1".
				nn=1;
				Recipient recipient=new Recipient();
				recipient.Number=Convert.ToString(nn);
				recipient.Name=representativeData.Rows[i_s+i+1].ItemArray.GetValue(4).ToString();
				recipient.AccountId=representativeData.Rows[i_s+i+1].ItemArray.GetValue(5).ToString();
				string contribution =  representativeData.Rows[i_s+i+1].ItemArray.GetValue(6).ToString();
				if((recipient.Name.Replace(" ","")!="")||(recipient.AccountId.Replace(" ","")!="")||(contribution.Replace(" ","")!=""))
				{
					recipient.Contribution= ToCurrency(contribution);
					investor.recipients.Add(recipient);
					nn++;
					
				}

				// A line is kept only if some investor field is not blank, and its contribution is
				// reformatted only then.
				if((investor.Name.Replace(" ","")!="")||(investor.Id.Replace(" ","")!="")||(investor.ContractId.Replace(" ","")!="")||(i_contr.Replace(" ","")!=""))
				{
					investor.Contribution=ToCurrency(i_contr);
					roll.investors.Add(investor);
				}
			}
			
		}

		private void CreateInvestors(Roll roll)
		{
			int nn=1;
			Investor investor;
			
			foreach(DataTable dt in investorsData)
			{
				investor= new Investor();
				investor.Name= dt.Rows[2].ItemArray.GetValue(0).ToString();
				investor.Id = dt.Rows[2].ItemArray.GetValue(1).ToString();
				investor.ContractId=dt.Rows[2].ItemArray.GetValue(2).ToString();
				investor.Contribution=ToCurrency(dt.Rows[2].ItemArray.GetValue(3).ToString());
				nn=1;
				// On each investor sheet row 2 holds the investor and recipients start at row 5,
				// e.g. 8 rows give rows 5 to 7; unlike on Main, the investor is added even when
				// blank.
				for(int i=1;i<dt.Rows.Count-4;i++)
				{
					Recipient recipient=new Recipient();
					recipient.Number= Convert.ToString(nn);
					recipient.Name=dt.Rows[4+i].ItemArray.GetValue(0).ToString();
					recipient.AccountId=dt.Rows[4+i].ItemArray.GetValue(1).ToString();
					string contribution = dt.Rows[4+i].ItemArray.GetValue(2).ToString();
					if((recipient.Name.Replace(" ","")!="")||(recipient.AccountId.Replace(" ","")!="")||(contribution.Replace(" ","")!=""))
					{
						recipient.Contribution=ToCurrency(contribution);
						investor.recipients.Add(recipient);
						nn++;
					}
				}
				roll.investors.Add(investor);
			}
		}
		#endregion

		/// <summary>Создает объект ведомости типа Roll на основе Excel-плоской таблицы</summary>
		public Roll CreateRoll()
		{
			Roll roll= new Roll();
			try
			{				
				representativeData = _excelData.Tables["Main"];
				// The collection gives null for a missing sheet instead of throwing.
				if (representativeData == null)
					throw new ExcelDataConverterException("Не найден главный лист.");
			}
			catch
			{
				throw new ExcelDataConverterException("Не найден главный лист.");
			}
			// Nine columns are needed because row 5 is read up to column 8.
			if (representativeData.Columns.Count!=9)
			{
				throw new ExcelDataConverterException("В листе  "+representativeData.TableName+" количество колонок не соответствует требованиям.");
			}
			// Fewer than 10 rows cannot hold the header rows read by CreateRepresentative.
			if (representativeData.Rows.Count<10)
			{
				throw new ExcelDataConverterException("В листе  "+representativeData.TableName+" неправильный формат.Ненайдена шапка.");
			}
			
			
			foreach (DataTable dt in _excelData.Tables)
			{
				if (dt.TableName!="Main")
				{
					// Investor sheets need exactly four columns, which match the investor fields
					// read from row 2.
					if (dt.Columns.Count!=4)
					{
						throw new ExcelDataConverterException("В листе  "+dt.TableName+" количество колонок не соотвецтвует требованиям.");
					}
					// Sheets with 2 rows or fewer cannot hold an investor row and are ignored.
					if(dt.Rows.Count>2)
					{
					investorsData.Add(dt);
					}
				}
			}

			
			CreateRepresentative(roll);
			CreateInvestors(roll);
			return roll;
		}

		#region Приватные данные-члены

		// Excel-данные
		private DataSet _excelData;

		private string _version;

		#endregion 

	}
}
