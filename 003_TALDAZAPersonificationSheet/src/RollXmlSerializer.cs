using System.Xml;
using System.IO;
using System.Text;
using System;

namespace TALDAZA.PersonificationSheet
{
	// klas+ для записывания в xml файл
	public class RollXmlSerializer
	{
		private readonly string  fileName;

		public RollXmlSerializer( string filename )
		{
			fileName = filename;
		}

		private bool forPrinting = false;
		public bool ForPrinting
		{
			get
			{
				return forPrinting;
			}
			set
			{
				forPrinting = value;
			}
		}

		/// <summary>
		/// Writes the sheet, then reopens the saved file and rebuilds it through Parse, so every
		/// save goes through both steps. Any writer failure is rethrown as a PSException that
		/// carries only the message.
		/// </summary>
		public void Save( Roll roll )
		{
			XmlTextWriter writer = null;
			try
			{
				writer = new XmlTextWriter( fileName, Encoding.UTF8 );
				WriteToStream( writer , roll );
			}
			catch ( Exception e )
			{
				throw new PSException( e.Message );
			}
			finally
			{
				if ( writer != null )
					writer.Close();
			}
			// Runs after the finally block, so the file is closed before it is loaded again.
			Parse(fileName);

		}

		/// <summary>
		/// Rebuilds the saved file as Control, Representative, Payment, every Investor element with
		/// its recipients, then the word block of a printed copy.
		/// </summary>
		private void Parse(string file)
		{
			//створюються nodi xml
			//1)Control
			//2)Representative+Witness
			//3)Payment
			//4)Investor
			//5)Investor->Recipient

			XmlDocument doc = new XmlDocument();
			// With no resolver, loading the document never fetches external entities or DTDs.
			doc.XmlResolver = null;
			doc.Load(file);
			//Control + Representative + Witness
			XmlNode psNode = doc.CreateNode(XmlNodeType.Element, "PersonificationSheet", "");
			XmlAttribute psVersion = doc.CreateAttribute("Version");
			psVersion.Value = "1.0";
			psNode.Attributes.Append(psVersion);


			//складаєм Control Noda
			XmlNode node = doc.SelectSingleNode("./PersonificationSheet/Control");
			if (node != null)
				psNode.AppendChild(node);
			//Representative + Witness
			node = doc.SelectSingleNode("./PersonificationSheet/Representative");
			if (node != null)
				psNode.AppendChild(node);
			//Payment noda
			node = doc.SelectSingleNode("./PersonificationSheet/Payment");
			if (node != null)
				psNode.AppendChild(node);


			//Investor nodi, each kept whole
			XmlNodeList investorlist = doc.SelectNodes("./PersonificationSheet/Investor");
			// Count reads the whole list before the first investor is moved out of the document.
			for (int i = 0; i < investorlist.Count; i++)
				psNode.AppendChild(investorlist[i]);
			//WordRepresentation noda of a printed copy
			node = doc.SelectSingleNode("./PersonificationSheet/WordRepresentation");
			if (node != null)
				psNode.AppendChild(node);


			//записуємо у файл!
			doc.RemoveAll();//очищуємо файл!
			doc.AppendChild( doc.CreateXmlDeclaration("1.0" ,"utf-8","yes"));
			doc.AppendChild(psNode);

			doc.Save(file);
		}


		/// <summary>
		/// Setting payment.Contribution from Overall() before payment is written makes the saved
		/// contribution always equal the computed total. The call also updates the roll's
		/// LastModificationTime and FileName as side effects.
		/// </summary>
		private void WriteToStream( XmlTextWriter writer , Roll roll )
		{
			DateTime now = DateTime.Now;

			writer.WriteStartDocument();
			writer.WriteStartElement( "PersonificationSheet" );
			writer.WriteAttributeString( "Version" , roll.Version );

			writer.WriteStartElement("Control");
			writer.WriteElementString("PensionFundId", roll.PensionFundId);
			writer.WriteElementString("FileName", Path.GetFileName(fileName));
			writer.WriteElementString( "ModificationDate" , now.ToString( "dd-MM-yyyy" ) );
			// IsFinished is whatever IsValid() returns at the moment of saving.
			writer.WriteElementString("IsFinished", roll.IsValid().ToString());
			writer.WriteElementString( "ContractType" , roll.ContractType );
			writer.WriteElementString( "ContractNumber" , roll.ContractNumber );
			writer.WriteEndElement();

			roll.representative.WriteXml( writer );
			roll.payment.Contribution = roll.Overall();
			roll.payment.WriteXml(writer);
			roll.investors.WriteXml( writer );

			// The word block is written only for printed copies, and RepresentInWords must run
			// first to fill it.
			if ( forPrinting )
			{
				roll.RepresentInWords();
				roll.WordRepresnt.WriteXml(writer);
			}

			writer.WriteEndElement();
			roll.LastModificationTime = now;
			roll.FileName = GetNameOfFile( fileName );
		}
		private string GetNameOfFile( string str )
		{
			// Only a backslash is treated as a separator. With no backslash, LastIndexOf gives -1
			// and the whole string is kept.
			int separator = str.LastIndexOf("\\");
			return str.Substring(separator + 1);
		}
		/// <summary>
		/// Writes the XML to a string with no XML-declaration encoding and without the Parse
		/// rewrite that Save performs.
		/// </summary>
		public string SaveToString( Roll r )
		{
			StringBuilder sb = new StringBuilder();
			StringWriter w = new StringWriter( sb );
			XmlTextWriter writer = new XmlTextWriter( w );
			WriteToStream( writer , r );
			return sb.ToString();
		}

		// OPEN
		public Roll Open()
		{
			// The reader is closed even when Roll's constructor throws.
			Roll roll;
			StreamReader reader = new StreamReader( fileName );
			try
			{
				roll = new Roll( reader );
			}
			finally
			{
				reader.Close();
			}
			return roll;
		}
	}
}
