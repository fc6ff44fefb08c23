/*
 * Writes an investor for printing: the usual Investor children preceded by the recipients' total
 * and count, each as a number and in words.
 */
using System.Xml;

namespace TALDAZA.PersonificationSheet
{
		public class InvestorPrinted : Investor
		{

				//Запись данных в XML
				public override void WriteXml(XmlWriter writer)
				{
						writer.WriteStartElement("Investor");

						// The total is turned to text with the current culture; RepresentSum
						// splits it at '.' or ',', so 12.75 gives 12 hryvnias and 75 kopecks.
						decimal sum = this.InvestorSum();
					
						writer.WriteElementString("Overall", sum.ToString());
						writer.WriteElementString("OverallWord",WordRepresentation.RepresentSum(sum.ToString()));

						int cnt = rcps.Count;
						writer.WriteElementString("Count",cnt.ToString());
						writer.WriteElementString("CountWord",WordRepresentation.RepresentCount(cnt.ToString()));
						writer.WriteElementString("Name", name);
						writer.WriteElementString("Id", Id);
						writer.WriteElementString("ContractId", ContractId);
						writer.WriteElementString("Contribution", Contribution);
						recipients.WriteXml(writer);
						writer.WriteEndElement();
				}
		}
}
