/*
 * Builds a Roll from one stored contract: header fields come from the contract and its investor,
 * each participator becomes a numbered recipient, and amounts are reformatted with a point
 * separator. Any failure during the copy is rethrown as PSException.
 */
using System;
using TALDAZA.PersonificationSheet;

namespace InvestorModel
{
  /// <summary>
  /// Преобразователь данных контракта в ведомость
  /// </summary>
  public class ContractDataConverter
  {
    #region Приватные методы

    /// <summary>
    /// Loads the stylesheet embedded in this assembly on each call, applies it to the given XML
    /// text and returns the result as indented text.
    /// </summary>
    private string Transform(string p_XmlString)
    {
      System.Reflection.Assembly thisAssembly = System.Reflection.Assembly.GetExecutingAssembly();
      System.Xml.Xsl.XslTransform xslt = new System.Xml.Xsl.XslTransform();
      xslt.Load(new System.Xml.XmlTextReader(thisAssembly.GetManifestResourceStream("InvestorModel.ContractsModel.ContractToPs.xslt")), null, null);
          
      
      
      System.Xml.XPath.XPathDocument doc = 
        new System.Xml.XPath.XPathDocument( new System.IO.StringReader(p_XmlString) );
      System.IO.StringWriter sw = new System.IO.StringWriter();
      System.Xml.XmlTextWriter xtw = new System.Xml.XmlTextWriter( sw );
      xtw.Formatting = System.Xml.Formatting.Indented;
      xslt.Transform( doc, null, xtw, null );
      return sw.ToString();

    }
          
    #endregion


    public ContractDataConverter(MyContract c, string _version)
    {
      contract = c;
      version= _version;
    }

    /// <summary>Создает объект ведомости типа Roll на основе Контракта</summary>
    public Roll CreateRoll()
    {
      Roll roll= new Roll();
  
      try
      {
        roll.PensionFundId = contract.PensionFundId;
        roll.representative.SheetCreationDate= DateTime.Now.ToString("dd-MM-yyyy");
        roll.representative.Name =contract.Investor.Name;
        roll.representative.Id =contract.Investor.Id;
        roll.representative.ContractId =contract.Id;
        // Income is already a decimal, so it is turned back into text and reformatted, e.g. 1500.5
        // becomes "1500.50" when the culture uses two currency decimals.
        roll.representative.Contribution =DataFormatter.CurrencyString( contract.Income.ToString());
        roll.representative.PeriodStartDate =contract.StartDate;
        roll.representative.PeriodFinishDate=contract.FinishDate;
        roll.representative.SheetCreationDate= DateTime.Now.ToString("dd-MM-yyyy"); 
        roll.representative.WitnessName="";
        roll.representative.WitnessPhone="";
        roll.Version=version;
        roll.ContractType=contract.ContractType;
        for (int i=0;i<contract.Participators.Count;i++)
        {
          Recipient recipient= new Recipient();
          ContractParticipator par=contract.Participators[i];
          // Recipients are numbered from 1 in the order of the Participator elements.
          recipient.Number=Convert.ToString(i+1);
          recipient.Name=par.Name;
          recipient.AccountId=par.Account;
          recipient.Contribution=DataFormatter.CurrencyString( par.Income.ToString());
          roll.representative.recipients.Add(recipient);
        }

        return roll;

      }
      catch (Exception E)
      {
        // E.ToString() keeps the inner exception's type, message and stack trace in the new
        // message; the partly filled roll is dropped.
        throw new PSException( E.ToString() );
      }
    }

    private MyContract contract;
    private string version="";
  }
}
