/*
 * Read-only wrappers over contract XML: each property looks up a direct child element by name on
 * every access and returns its text, or an empty string when the node or the child is missing, so
 * nothing is cached and changes to the underlying XML show at once. MyContract is the entry point;
 * its Investor property and its Participators collection hand out ContractInvestor and
 * ContractParticipator wrappers over nested elements. Amounts pass through DataFormatter, and
 * values that cannot be parsed fall back to zero instead of throwing.
 */
using System;
using System.Xml;

namespace InvestorModel
{
  public class ContractInvestor
  {
    /// <summary>
    /// May be null when the parameterless constructor is used; every property then reads as an
    /// empty string.
    /// </summary>
    private XmlNode node;

    public ContractInvestor() {}

    public ContractInvestor(XmlElement xml)
    {
      node = xml;
    }

   
    public string Name
    {
      get { return GetStringValue("Name"); }
    }

    public string Id
    {
      get { return GetStringValue("Id"); }
    }

    /// <summary>
    /// Получение значения
    /// </summary>
    /// <param name="key">Ключ</param>
    /// <returns>Значение</returns>
    private string GetStringValue(string key)
    {
      string result = "";
      if (node != null)
      {
        // The indexer returns the first direct child element with this name, so an element nested
        // deeper is not seen, and of several with the same name only the first counts.
        XmlElement el = node[key];
        if (el != null)
          return el.InnerText;
      }
      return result;
    }
  }


  public class ContractParticipator
  {
    private XmlNode node;

    public ContractParticipator() {}

    public ContractParticipator(XmlNode xml)
    {
      node = xml;
    }

    public string Name
    {
      get { return GetStringValue("Name"); }
    }

    public string Id
    {
      get { return GetStringValue("Id"); }
    }

    public string Account
    {
      get { return GetStringValue("Account"); }
    }

    public string Income
    {
      get 
      { 
        // Text that is missing or fails every parse in DataFormatter.Currency, including an empty
        // string, leaves this as "0".
        string result="0";
        try
        {
          // The amount comes back with a point separator and no group separator, e.g. "1234,5"
          // becomes "1234.50" when the current culture uses two currency decimals.
          result =DataFormatter.CurrencyString( GetStringValue("Income"));
        }
        catch {}
        return result;
      }
 
    }

    /// <summary>
    /// Получение значения
    /// </summary>
    /// <param name="key">Ключ</param>
    /// <returns>Значение</returns>
    private string GetStringValue(string key)
    {
      string result = "";
      if (node != null)
      {
        XmlElement el = node[key];
        if (el != null)
          return el.InnerText;
      }
      return result;
    }
  }

  /// <summary>
  /// Класс контракта для работы с хранилищем
  /// </summary>
  public class MyContract
  {
    public readonly ContractParticipatorCollection Participators;

    private XmlNode node;

    public MyContract()
    {
      Participators = new ContractParticipatorCollection( this );
    }

    public MyContract(XmlNode xml)
    {
      // The node must be set before the collection is built, because the collection's constructor
      // reads contract.node through Count.
      node = xml;
      Participators = new ContractParticipatorCollection( this );
    }

    public string Id
    {
      get { return GetStringValue("Id"); }
    }

    public string PensionFundId
    {
      get { return GetStringValue("PensionFundId"); }
    }

    public decimal Income
    {
      get 
      {
        // An Income that is missing or cannot be parsed reads as 0.
        decimal result=0;
        try
        {
          result = DataFormatter.Currency( GetStringValue("Income"));
        }
        catch {}
        return result;
      }
    }

    public string ContractType
    {
      get
      {
        string result="0";
        try
        {
          // An empty value makes the digit check throw, which is caught; e.g. "2A" is returned as
          // is, while "A2" and "" both give "0".
          if(  Char.IsDigit(GetStringValue(  "ContractType" ),0))
            result= GetStringValue(  "ContractType" );

        }
        catch{}
        return result;
      }
    }

    public string CreationDate
    {
      // The element read is CreateDate, not CreationDate; FinishDate likewise reads EndDate.
      get { return GetStringValue("CreateDate"); }
    }

    public string StartDate
    {
      get { return GetStringValue("StartDate"); }
    }

    public string FinishDate
    {
      get { return GetStringValue("EndDate"); }
    }

    public ContractInvestor Investor
    {
      // A new wrapper is created on every call. When the Investor element or the contract's XML
      // is missing, its properties read as "".
      get { return new ContractInvestor( node == null ? null : node["Investor"] ); }
    }


    /// <summary>
    /// Получение значения
    /// </summary>
    /// <param name="key">Ключ</param>
    /// <returns>Значение</returns>
    private string GetStringValue(string key)
    {
      string result = "";
      if (node != null)
      {
        XmlElement el = node[key];
        if (el != null)
          return el.InnerText;
      }
      return result;
    }

    /// <summary>
    /// Получение XML-кода
    /// </summary>
    public XmlNode Xml
    {
      get
      {
        // The live node inside its document is returned, not a copy;
        // ContractsStorage.RemoveContract relies on this to take it out of that document.
        return node;
      }
    }

    #region Коллекция участников

    public class ContractParticipatorCollection : System.Collections.CollectionBase
    {
      private readonly MyContract contract;

      internal ContractParticipatorCollection(MyContract c)
      {
        contract = c;
        // Count is this class's own property, so the loop runs once per Participator element found
        // anywhere under the contract.
        for (int i = 0; i < Count; i++)
        {
          XmlElement xe = contract.node as XmlElement;
          XmlNode node = null;
          if (xe != null)
            node = xe.GetElementsByTagName("Participator")[i];
          List.Add(new ContractParticipator(node));
        }
      }

#region IList implementation

			public ContractParticipator this[int i]
			{
				get 
				{
          // Each call re-queries the XML and makes a new wrapper; an index past the end gives a
          // null node, whose properties read as "" and whose Income reads as "0".
          XmlElement xe = contract.node as XmlElement;
          XmlNode node = null;
					if (xe != null)
						node = xe.GetElementsByTagName("Participator")[i];
					return new ContractParticipator(node);
				}
			}

			public int Count
			{
				get
				{
					int result = 0;
					// GetElementsByTagName matches Participator elements at any depth below the
					// contract, not only direct children; without contract XML the count is 0.
					XmlElement xe = contract.node as XmlElement;
					if (xe != null)
						result = xe.GetElementsByTagName("Participator").Count;
					return result;
				}
			}
		#endregion
	}
		#endregion

	}
}
