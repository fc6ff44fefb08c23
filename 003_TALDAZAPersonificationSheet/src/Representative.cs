/*
 * Extends Investor for the sheet's authorized representative with a period start and end, a
 * creation date and a witness block of name, phone and rank. Its XML element is Representative,
 * with the period and witness children placed between Contribution and the recipients. Roll reads
 * it right after the Control block.
 */
using System.Xml;

namespace TALDAZA.PersonificationSheet
{
	//ДЕЛОВОЙ ПРЕДСТАВИТЕЛЬ
	public class  Representative : Investor
	{
		//начало периода выделения средств
		protected  string startDate;
		
		//конец этого периода
		protected  string finishDate;
		
		//дата составления документа
		protected string creationDate;
		
		//полное имя свидетеля
		protected  string wname;

		//номер телефона свидетеля
		protected  string wphone;
		
		//звание свидетеля
		protected string wrank;

		public string PeriodStartDate
		{
			get{ return startDate; }
			set{ startDate=value; }
		}
		
		public string PeriodFinishDate
		{
			get{ return finishDate;}
			set{ finishDate=value; }
		}
		
		public string SheetCreationDate
		{
			get { return creationDate;}
			set {	creationDate=value; }
		}
		
		public string WitnessName
		{
			get{ return wname; }
			set{ wname=value; }
		}
		
		public string WitnessPhone
		{		
			get{ return wphone;}
			set{ wphone=value; }
		}

		public string WitnessRank
		{		
			get{ return wrank;}
			set{ wrank=value; }
		}

		//Загрузка данных з XML
		public override void ReadXml( XmlReader reader )
		{
			//На входе - reader, 
			//файл должен быть синтаксически правильным.

			reader.ReadStartElement("Representative");
			name			= reader.ReadElementString( "Name" );
			id				= reader.ReadElementString( "Id" );
			contractId		= reader.ReadElementString( "ContractId" );
			contribution	= reader.ReadElementString("Contribution");
			// The period dates stay as the strings found in the file and are not parsed here.
			startDate		= reader.ReadElementString( "PeriodStartDate" );
			finishDate		= reader.ReadElementString( "PeriodFinishDate" );
			creationDate	= reader.ReadElementString("CreationDate");
			
			reader.ReadStartElement("Witness");//Witness
			wname		= reader.ReadElementString("Name");
			wphone		= reader.ReadElementString("Phone");
			// Rank is optional on input: it is read only when the next element has that name, and
			// otherwise wrank keeps its previous value.
			if(reader.Name=="Rank")
				wrank	= reader.ReadElementString("Rank");
			reader.ReadEndElement();	//Witness
			
			// All children before the recipients are required; the recipients loop stops at the
			// first element not named Recipient, which must be the closing tag.
			recipients.ReadXml( reader );
			reader.ReadEndElement();	//Representative
		}

		public override void WriteXml( XmlWriter writer )
		{
			writer.WriteStartElement("Representative");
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
			// Rank is always written, as an empty element when it is null, even though reading
			// treats it as optional.
			writer.WriteElementString("Rank",wrank);	
			writer.WriteEndElement();//Witness
			recipients.WriteXml(writer);
			writer.WriteEndElement();//Representative
		}


		/// <summary>
		/// Rank and the recipients are not compared, so two representatives that differ only there
		/// are equal.
		/// </summary>
		public override bool Equals(object obj)
		{
			if(obj == null || this.GetType() != obj.GetType())
				return false;
			Representative r = obj as Representative;
			return ((name == r.name) && (id == r.id) && (contractId == r.contractId) && (contribution == r.contribution) &&
				(startDate == r.startDate) && (finishDate == r.finishDate) && (creationDate == r.creationDate)  &&
				(wname == r.wname) && (wphone == r.wphone));
		}

		public override int GetHashCode()
		{
			return base.GetHashCode ();
		}
	}
}
