/*
 * Models one investor: identity and contribution strings plus the recipients tied to that
 * investor. ReadXml and WriteXml map one Investor element with children in the same order (Name,
 * Id, ContractId, Contribution, then the Recipient elements), so the two must change together.
 * InvestorSum totals the recipients, and Equals compares only the four strings.
 */
using System.Xml;
namespace TALDAZA.PersonificationSheet
{
	// Деловая ОСОБА
	public class Investor : IXmlStorable
	{
		// Полное ФИО
		protected string name;

		// Идентификатор 
		protected string id;

		protected string contractId;

		//взнос
		protected string contribution;
		/// <summary>
		/// The recipients property returns and replaces this same object, so both names refer to
		/// one list.
		/// </summary>
		public RecipientCollection rcps = new RecipientCollection();

		// СПИСОК ПОЛУЧАТЕЛЕЙ ПОВОДУ ДАННОГО ИНВЕСТОРА
		public RecipientCollection recipients
		{
			get
			{
				return rcps;
			}
			set
			{
				rcps = value;
			}
		}

		// PersonName
		public string Name
		{
			get { return name; }
			set { name = value; }
		}

		// id
		public string Id
		{
			get { return id; }
			set { id = value; }
		}

		// contractId
		public string ContractId
		{
			get { return contractId; }
			set { contractId = value; }
		}

		// Contribution
		public string Contribution
		{
			get{ return contribution; }
			set{ contribution = value; }
		}

		//Загрузка данных из XML
		public virtual void ReadXml( XmlReader reader )
		{
			reader.ReadStartElement( "Investor" );
			// Fields are read only when something other than a closing tag follows the start tag;
			// the recipients loop then stops at the first element not named Recipient.
			if (reader.MoveToContent() != XmlNodeType.EndElement) 
			{
				name = reader.ReadElementString( "Name" );
				id = reader.ReadElementString( "Id" );
				contractId = reader.ReadElementString( "ContractId" );
				contribution = reader.ReadElementString("Contribution");
				recipients.ReadXml( reader );
				reader.ReadEndElement();
			}
		}

		//Запись данных в XML
		public virtual void WriteXml( XmlWriter writer )
		{
			writer.WriteStartElement( "Investor" );
			writer.WriteElementString( "Name" , name );
			writer.WriteElementString( "Id" , Id );
			writer.WriteElementString( "ContractId" , ContractId );
			writer.WriteElementString( "Contribution" , Contribution );
			recipients.WriteXml( writer );
			writer.WriteEndElement();
		}
		

		/// <summary>
		/// Adds up the recipients' Contribution strings through DataFormatter.Currency, leaving out
		/// the investor's own Contribution. A value that fails to parse adds nothing, so "10.50",
		/// "abc" and "2,25" give 12.75.
		/// </summary>
		public decimal InvestorSum()
		{
			decimal res = 0;
			try
			{
				foreach( Recipient r in rcps )
				{
					try
					{
						res = res + DataFormatter.Currency(r.Contribution);
					}
					catch
					{
						res = res + 0;
					}
				}
			}
			catch
			{
				return 0;
			}
			return res;
		}

		public override bool Equals( object obj )
		{
			if ( obj == null || this.GetType() != obj.GetType() )
				return false;
			Investor i = obj as Investor;
			return ( ( name == i.name ) && ( id == i.id ) && ( contractId == i.contractId ) && ( contribution == i.contribution ) );
		}
		public override int GetHashCode()
		{
			return base.GetHashCode ();
		}
	}
}
