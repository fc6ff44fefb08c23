/*
 * DataFormatter turns dates into and out of dd-MM-yyyy text and parses amounts that may use either
 * a point or a comma. ContractsStorage loads a contracts file, checked against a schema embedded
 * in the assembly, into one XmlDocument. Lookups wrap its Contract elements in MyContract, and
 * every add or remove saves the whole document back to the same file at once.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using TALDAZA.PersonificationSheet;

namespace InvestorModel
{
  public class DataFormatter
  {
    private static System.Globalization.NumberFormatInfo GetNumberFormatInfo( string separator )
    {
      System.Globalization.CultureInfo ci = System.Globalization.CultureInfo.CurrentCulture;
      // Cloning leaves the current culture untouched; with no symbol and no group separator, the
      // "C" format yields a plain number such as "1234.50".
      System.Globalization.NumberFormatInfo format = ( System.Globalization.NumberFormatInfo ) ci.NumberFormat.Clone();
      format.CurrencyDecimalSeparator = separator;
      format.CurrencyGroupSeparator = "";
      format.CurrencySymbol = "";
      format.NumberDecimalSeparator = separator;
      return format;
    }

    private static System.Globalization.NumberFormatInfo pointNFI = GetNumberFormatInfo( "." );
    private static System.Globalization.NumberFormatInfo comaNFI = GetNumberFormatInfo( "," );
    // Group separators are refused, so a point or a comma is only ever read as a decimal separator.
    private static System.Globalization.NumberStyles noGroups = System.Globalization.NumberStyles.Number & ~System.Globalization.NumberStyles.AllowThousands;

    public static string Date( System.DateTime dt )
    {
      return dt.ToString( "dd-MM-yyyy" );
    }

    public static System.DateTime StringDate( string s )
    {
      // The parts split on '-' are read as day, month and year; fewer than three parts, non-digits
      // or an impossible day throw.
      return new System.DateTime( 
          System.Convert.ToInt32( s.Split( '-' )[2] ), 
          System.Convert.ToInt32( s.Split( '-' )[1] ), 
          System.Convert.ToInt32( s.Split( '-' )[0] ) );
    }

    public static string CurrencyString( string c )
    {
      // The output uses a point whatever the current culture, e.g. "10,5" and "10.5" both give
      // "10.50" under a two-decimal culture.
      return Currency( c ).ToString( "C",pointNFI);
    }

    public static decimal Currency( string c )
    {
      // The current culture is tried first, then a point separator, then a comma, none of them
      // with group separators. If the comma parse also fails, its exception reaches the caller.
      try
      {
        return decimal.Parse( c, noGroups );
      }
      catch
      {
        try
        {
          return decimal.Parse( c, noGroups, pointNFI );
        }
        catch
        {
          return decimal.Parse( c, noGroups, comaNFI );
        }
      }
    }
  }

  /// <summary>
  /// Хранилище контрактов
  /// </summary>
  public class ContractsStorage
  {
    private string fileName;
    private XmlDocument doc = new XmlDocument();

    public ContractsStorage(string file)
    {
      fileName = file;
  
      XmlTextReader tr = null;
      try
      {
        System.Reflection.Assembly thisAssembly = System.Reflection.Assembly.GetExecutingAssembly();
        XmlSchemaCollection schemas = new XmlSchemaCollection();
        using (XmlTextReader xsd = new XmlTextReader(thisAssembly.GetManifestResourceStream("InvestorModel.ContractsModel.Contracts.xsd")))
          schemas.Add(null, xsd);
        tr = new XmlTextReader(fileName);
        // DTDs are refused, so no external DTDs or entities are fetched while the file is read. A
        // null resolver would make Mono skip the schema check.
        tr.DtdProcessing = DtdProcessing.Prohibit;
        XmlValidatingReader reader = new XmlValidatingReader(tr);
        reader.ValidationType = ValidationType.Schema;
        reader.Schemas.Add(schemas);
        // Without a ValidationEventHandler, content that breaks the schema makes Load throw, so no
        // storage is built over an invalid file; the finally block still closes the file.
        doc.Load(reader);
      }
      finally 
      {
        if (tr != null) 
          tr.Close();
      }
    }

    public int Count
    {
      get
      {
        // Counts Contract elements at any depth, while Find looks only at direct children of
        // ContractsDataBase.
        return doc.GetElementsByTagName("Contract").Count;
      }
    }

    public MyContract this[int i]
    {
      get
      {
        XmlNode xn = doc.GetElementsByTagName("Contract")[i];
        // The node list gives null for an index past the end, which is turned into an
        // IndexOutOfRangeException.
        if (xn == null)
          throw new IndexOutOfRangeException();
        return new MyContract(xn);
      }
    }

    public MyContract this[string id]
    {
      get
      {
        MyContract mc = Find(id);
        // Unlike Find, which returns null, a missing id throws here.
        if (mc == null)
          throw new IndexOutOfRangeException();
        return mc;
      }
    }

    public string Version
    {
      get
      {
        string result = "";
        try
        {
          // A missing root element or version attribute makes this line throw; the catch turns
          // that into "".
          result = doc.GetElementsByTagName("ContractsDataBase").Item(0).Attributes["version"].Value;
        }
        catch {}
        return result;
      }
    }

    public MyContract Find(string id)
    {
      System.Xml.XPath.XPathNavigator nav = doc.CreateNavigator();
      System.Xml.XPath.XPathNodeIterator ni = nav.Select("/ContractsDataBase/Contract");
      while (ni.MoveNext())
      {
        XmlNode xn = ( ( System.Xml.IHasXmlNode ) ni.Current ).GetNode();
        XmlElement idElement = xn["Id"];
        // Ids are compared as exact text, and the first matching contract wins.
        if (idElement != null && idElement.InnerText == id)
          return new MyContract(xn);
      }
      return null;
    }

    public void AddContract(MyContract c)
    {
      if (c == null)
      {
        throw new ArgumentNullException();
      }
      // A contract built without XML has the Id "", so it is refused here before its null Xml
      // reaches ImportNode.
      if (c.Id == "")
      {
        throw new PSException("Отсутсвует ID контракта");
      }
      // ImportNode deep-copies the node into this document so it can be appended; the caller's
      // node stays in its own document.
      XmlNode xn = doc.ImportNode(c.Xml, true);
      if (xn == null)
      {
        throw new ArgumentOutOfRangeException();
      }
      if (Find(c.Id) != null)
      {
        string msg = string.Format("Контракт с ID={0} уже существует", c.Id);
        throw new PSException(msg);
      }
      doc.DocumentElement.AppendChild(xn);
      // The whole file is rewritten on each add, and only after the duplicate check has passed.
      doc.Save(fileName);
    }

    public void RemoveContract(string id)
    {
      MyContract mc = this[id];
      // The node can be removed because the wrapper from this[id] holds the node inside doc
      // itself; an unknown id throws before anything changes.
      doc.DocumentElement.RemoveChild(mc.Xml);
      doc.Save(fileName);
    }
  }
}
