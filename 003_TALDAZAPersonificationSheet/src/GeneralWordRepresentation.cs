/*
 * Holds the sheet-wide totals block of a printed copy as strings: page count, date, total, total
 * in words and income count. Roll.RepresentInWords fills DocDate, Overall and OverallWord, and the
 * serializer writes this block through WriteXml only when printing.
 */
using System.Xml;

namespace TALDAZA.PersonificationSheet
{
	public class GeneralWordRepresentation : IXmlStorable
	{
		private string pageCount;
		public string PageCount
		{
			get
			{
				return this.pageCount;
			}
			set
			{
				this.pageCount = value;
			}
		}

		private string overallWord;
		public string OverallWord
		{
			get
			{
				return overallWord;
			}
			set
			{
				this.overallWord = value;
			}
		}

		private string date;
		public string DocDate
		{
			get
			{
				return this.date;
			}
			set
			{
				this.date = value;
			}
		}

		private string incomeCount;
		public string IncomeCount
		{
			get
			{
				return incomeCount;
			}
			set
			{
				this.incomeCount = value;
			}
		}

		private string overall;
		public string Overall
		{
			get
			{
				return overall;
			}
			set
			{
				this.overall = value;
			}
		}

		public void ReadXml(XmlReader reader)
		{
			;
		}

		public void WriteXml(XmlWriter writer)
		{
			// Writes PageCount, DocDate, Overall and OverallWord, in that order, inside one
			// WordRepresentation element; IncomeCount is not part of the output.
			writer.WriteStartElement("WordRepresentation");
			writer.WriteElementString("PageCount",this.pageCount);
			writer.WriteElementString("DocDate",this.date);
			writer.WriteElementString("Overall",this.Overall);
			writer.WriteElementString("OverallWord",this.OverallWord);
			writer.WriteEndElement();
		}
	}
}
