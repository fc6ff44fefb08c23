/*
 * Writes the representative for printing: the Representative layout preceded by the recipient
 * count and total, each as a number and in words. Here Count comes before Overall, the reverse of
 * InvestorPrinted.
 */
using System.Xml;

namespace TALDAZA.PersonificationSheet
{
			public class RepresentativePrinted : Representative
			{
						public override void WriteXml(XmlWriter writer)
						{
								writer.WriteStartElement("Representative");
								
								// The total covers only the representative's recipients; Roll adds
								// the same amount to the investors' totals separately through
								// RepresentativeSum.
								decimal sum = this.InvestorSum();
						
								writer.WriteElementString("Count",rcps.Count.ToString());
								// The count goes to RepresentCount as text, so three recipients
								// pass "3".
								writer.WriteElementString("CountWord",WordRepresentation.RepresentCount(rcps.Count.ToString()));
								
								writer.WriteElementString( "Overall", sum.ToString());
								writer.WriteElementString( "OverallWord", WordRepresentation.RepresentSum(sum.ToString()));								
								writer.WriteElementString( "Name", name );
								writer.WriteElementString( "Id", id );
								writer.WriteElementString( "ContractId", contractId );
								writer.WriteElementString( "Contribution", contribution);
								writer.WriteElementString( "PeriodStartDate", startDate );
								writer.WriteElementString( "PeriodFinishDate", finishDate );
								writer.WriteElementString("CreationDate",creationDate);
								writer.WriteStartElement("Witness");
								writer.WriteElementString("Name",wname);
								writer.WriteElementString("Phone",wphone);
								writer.WriteElementString("Rank",wrank);	
								writer.WriteEndElement();//Witness
								recipients.WriteXml(writer);
								writer.WriteEndElement();//Representative
						}
		}
}
