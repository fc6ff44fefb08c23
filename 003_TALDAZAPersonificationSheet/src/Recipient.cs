/*
 * One recipient row: number, name, account id and contribution, all kept as strings, with
 * contributions parsed only where they are summed. ReadXml and WriteXml use the same fixed child
 * order.
 */
using System.Xml;

namespace TALDAZA.PersonificationSheet
{
	// получатель
	public class Recipient : IXmlStorable
	{
		private string number;
		private string name;
		private string accountId;
		private string contribution;
		private int num = 0;
		/// <summary>
		/// A new recipient starts with contribution "0", so a total over untouched rows adds
		/// nothing.
		/// </summary>
		public Recipient()
		{
			contribution = "0";
		}

		/// <summary>
		/// Turns a zero-based index into a one-based number: 0 becomes "1".
		/// </summary>
		public Recipient( int _num )
		{
			number = (_num + 1).ToString();
			contribution = "0";
		}

		// number
		public string Number
		{
			get { return number; }
			set { number = value; }
		}

		// name-отчество
		public string Name
		{
			get { return name; }
			set { name = value; }
		}

		public int Num
		{
			get
			{
				return num;
			}
		}

		// ИНН
		public string AccountId
		{
			get { return accountId; }
			set { accountId = value; }
		}

		// сумма взноса
		public string Contribution
		{
			get
			{
				return contribution;
			}
			set
			{
				contribution = value;
			}
		}

		//загрузка данных из XML
		public void ReadXml( XmlReader reader )
		{
			// Every child must be present and in this order, or ReadElementString throws; the
			// values read, even empty ones, replace the constructor's "0".
			reader.ReadStartElement( "Recipient" );
			number = reader.ReadElementString( "Number" );
			name = reader.ReadElementString( "Name" );
			accountId = reader.ReadElementString( "AccountId" );
			contribution = reader.ReadElementString( "Contribution" );
			reader.ReadEndElement();
		}
		public void WriteXml( XmlWriter writer )
		{
			writer.WriteStartElement( "Recipient" );
			writer.WriteElementString( "Number" , number );
			writer.WriteElementString( "Name" , name );
			writer.WriteElementString( "AccountId" , accountId );
			writer.WriteElementString( "Contribution" , Contribution );
			writer.WriteEndElement();
		}

		public override bool Equals( object obj )
		{
			if ( obj == null || this.GetType() != obj.GetType() )
				return false;
			Recipient r = obj as Recipient;
			return ( ( number == r.number ) && ( name == r.name ) && ( accountId == r.accountId ) && ( contribution == r.contribution ) );
		}
		public override int GetHashCode()
		{
			return base.GetHashCode ();
		}
	}
}
