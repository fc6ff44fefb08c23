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
		/// Rebuilds the saved file as Control, Representative, Payment, then one Investor element.
		/// That single element takes the Name, Id, ContractId and Contribution of the first
		/// investor only, plus every Recipient of every investor.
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


			//Investor noda
			XmlNode investorNode = doc.CreateNode(XmlNodeType.Element, "Investor", "");
			node = doc.SelectSingleNode("./PersonificationSheet/Investor/Name");
			if (node != null)
				investorNode.AppendChild(node);
			node = doc.SelectSingleNode("./PersonificationSheet/Investor/Id");
			if (node != null)
				investorNode.AppendChild(node);
			node = doc.SelectSingleNode("./PersonificationSheet/Investor/ContractId");
			if (node != null)
				investorNode.AppendChild(node);
			node = doc.SelectSingleNode("./PersonificationSheet/Investor/Contribution");
			if (node != null)
				investorNode.AppendChild(node);
			XmlNodeList investorlist = doc.SelectNodes("./PersonificationSheet/Investor");
			// Every Recipient of each investor is moved into the merged element.
			foreach ( XmlNode investor in doc.SelectNodes("./PersonificationSheet/Investor"))
			{
				while ((node = investor.SelectSingleNode("./Recipient")) != null)
					investorNode.AppendChild(node);
			}
			// The count is taken before RemoveAll, because the removal leaves the query result
			// empty.
			int count = investorlist.Count;


			//записуємо у файл!
			doc.RemoveAll();//очищуємо файл!
			doc.AppendChild( doc.CreateXmlDeclaration("1.0" ,"utf-8","yes"));
			// The merged Investor element is written only when the file had at least one investor,
			// so a sheet with no investors gets no empty Investor element.
			if(count > 0)
				psNode.AppendChild(investorNode);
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
			int number = str.LastIndexOf("\\");
			string shortfilename = str.Substring(number + 1);
			return shortfilename;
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
