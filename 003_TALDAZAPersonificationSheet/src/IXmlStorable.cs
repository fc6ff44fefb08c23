/*
 * Contract for objects that read and write themselves as XML.
 */
namespace TALDAZA.PersonificationSheet {
using System.Xml;

public interface IXmlStorable
{
  void ReadXml(XmlReader reader);
  void WriteXml(XmlWriter writer);
}

}
