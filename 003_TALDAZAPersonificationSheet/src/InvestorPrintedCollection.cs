/*
 * Reads investors as InvestorPrinted objects, so a sheet loaded through this collection writes
 * each investor in the printed layout.
 */
using System.Xml;

namespace TALDAZA.PersonificationSheet
{
			public class InvestorPrintedCollection : InvestorCollection
			{
						// чтение данных из XML
						public override void ReadXml(XmlReader reader)
						{
								while(reader.Name == "Investor")
								{
										InvestorPrinted investor = new InvestorPrinted();
										investor.ReadXml(reader);
										Add( investor );
								}
						}
			}
			}
