/*
 * Holds one payment record as four strings and converts it to and from XML: a Payment element
 * wrapping a Document element with Id, Date and Agent, followed by Contribution. ReadXml and
 * WriteXml use the same element order, and must stay in step because ReadElementString consumes
 * elements strictly in sequence. Equals compares all four fields by value.
 */
namespace TALDAZA.PersonificationSheet {
using System.Xml;

public class Payment : IXmlStorable
{
  string number;

  public string DocNumber
  {
    get { return number; }
    set { number = value; }
  }

  string date;

  public string DocDate
  {
    get { return date; }
    set { date = value; }
  }

  string elements;

  public string AgentElements
  {
    get { return elements; }
    set { elements = value; }
  }

  string contribution;

  public string Contribution
  {
    get { return contribution; }
    set { contribution = value; }
  }

  #region IXmlStorable Members

  public void ReadXml(XmlReader reader)
  {
    reader.MoveToContent();

    // If the current node is not a Payment element, nothing is read and the fields keep their
    // values.
    if (reader.Name == Constants.Payment)
    {
      reader.ReadStartElement(Constants.Payment);
      reader.ReadStartElement(Constants.Document);

      number = reader.ReadElementString(Constants.Id);
      date = reader.ReadElementString(Constants.Date);
      elements = reader.ReadElementString(Constants.Agent);

      // Closes Document; Contribution is its sibling inside Payment.
      reader.ReadEndElement();
      contribution = reader.ReadElementString(Constants.Contribution);

      reader.ReadEndElement();
    }
  }


  public void WriteXml(XmlWriter writer)
  {
    writer.WriteStartElement(Constants.Payment);
    writer.WriteStartElement(Constants.Document);

    // A null field is written as an empty element and reads back as an empty string.
    writer.WriteElementString(Constants.Id, number);
    writer.WriteElementString(Constants.Date, date);
    writer.WriteElementString(Constants.Agent, elements);

    writer.WriteEndElement();
    writer.WriteElementString(Constants.Contribution, contribution);

    writer.WriteEndElement();
  }
  #endregion


  public override bool Equals(object obj)
  {
    if (obj == null || GetType() != obj.GetType())
    {
      return false;
    }

    Payment other = obj as Payment;

    return (number == other.number &&
            date == other.date &&
            elements == other.elements &&
            contribution == other.contribution
           );
  }

  public override int GetHashCode()
  {
    return base.GetHashCode();
  }
}
}
