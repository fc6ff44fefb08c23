/*
 * Holds a payment document's details as strings: number, date, account, bank and MFO. ReadXml and
 * WriteXml map one PayDocInfo element with its children in the same fixed order, and Equals
 * compares all five values.
 */
using System.Xml;

namespace TALDAZA.PersonificationSheet
{
			public class PayDocInfo : IXmlStorable
			{
						// Номер
						protected string number;

						// Дата
						protected string date;

						// Счет
						protected string account;

						// Банк
						protected string bank;

						//МФО
						protected string mfo;

						// number
						public string Number
						{
									get { return number; }
									set { number = value; }
						}

						// account
						public string Account
						{
									get { return account; }
									set { account = value; }
						}

						// bank
						public string Bank
						{
									get { return bank; }
									set { bank = value; }
						}

						// mfo
						public string Mfo
						{
									get { return mfo; }
									set { mfo = value; }
						}

						// date
						public string Date
						{
									get { return date; }
									set { date = value; }
						}
						//Загрузка данных из XML
						public virtual void ReadXml(XmlReader reader)
						{
									// MoveToContent skips whitespace, comments and processing
									// instructions; if the reader is then not on a PayDocInfo
									// element, nothing is read and the fields keep their values,
									// which makes the element optional.
									reader.MoveToContent();
									if(reader.Name!="PayDocInfo")
										return;

									reader.ReadStartElement("PayDocInfo");
									// ReadElementString throws if the next element has another
									// name, so the order Number, Date, Account, Bank, Mfo must
									// match WriteXml.
									number = reader.ReadElementString("Number");
									date = reader.ReadElementString("Date");
									account = reader.ReadElementString("Account");
									bank = reader.ReadElementString("Bank");
									mfo = reader.ReadElementString("Mfo");
									reader.ReadEndElement();
						}

						//Запись данных в файл XML
						public virtual void WriteXml(XmlWriter writer)
						{
									writer.WriteStartElement("PayDocInfo");
									writer.WriteElementString("Number", number);
									writer.WriteElementString("Date", date);
									writer.WriteElementString("Account", account);
									writer.WriteElementString("Bank", bank);
									writer.WriteElementString("Mfo", mfo);
									writer.WriteEndElement();
						}

						/// <summary>
						/// An object of a derived type never equals a PayDocInfo, since the exact
						/// runtime types must match.
						/// </summary>
						public override bool Equals(object obj)
						{
									if(obj == null || this.GetType() != obj.GetType())
												return false;
									PayDocInfo pi = obj as PayDocInfo;
									return ((number == pi.Number) && (date == pi.Date) && (account == pi.Account) && (bank == pi.Bank) && (mfo == pi.Mfo));
						}
						public override int GetHashCode()
						{
									return base.GetHashCode ();
						}
			}
}
