/*
 * Supplies the fixed names used as XML element names when personification-sheet data is written
 * and read back. Each constant's value equals its member name, except Version, whose value is
 * lowercase. Payment uses Payment, Document, Id, Date, Agent and Contribution for both writing and
 * reading, so a value here must match on both sides. Changing one alters the XML produced and
 * stops previously written files from matching on read.
 */
namespace TALDAZA.PersonificationSheet {

using System;

/// <summary>
/// The type holds only constants, which are reached through the type name, so it never needs to be
/// instantiated.
/// </summary>
public struct Constants
{
  public const string PersonificationSheet = "PersonificationSheet";
  public const string Representative = "Representative";
  public const string Payment = "Payment";
  public const string Recipient = "Recipient";
  public const string Investor = "Investor";
  public const string Name = "Name";
  public const string Id = "Id";
  public const string ContractId = "ContractId";
  public const string Contribution = "Contribution";
  public const string PeriodStartDate = "PeriodStartDate";
  public const string PeriodFinishDate = "PeriodFinishDate";
  public const string CreationDate = "CreationDate";
  public const string Witness = "Witness";
  public const string Phone = "Phone";
  public const string Rank = "Rank";
  public const string Document = "Document";
  public const string Date = "Date";
  public const string Agent = "Agent";
  public const string Number = "Number";
  public const string AccountId = "AccountId";
  public const string Control = "Control";
  public const string FileName = "FileName";
  public const string ModificationDate = "ModificationDate";
  public const string IsFinished = "IsFinished";
  public const string PensionFundId = "PensionFundId";
  public const string ContractType = "ContractType";
  /// <summary>
  /// The lowercase value is what gets written and matched, so changing it to match the other names'
  /// casing would change the name this constant yields.
  /// </summary>
  public const string Version = "version";
  public const string PayDocInfo = "PayDocInfo";
  public const string Account = "Account";
  public const string Bank = "Bank";
  public const string Mfo = "Mfo";
  public const string ContractNumber = "ContractNumber";
  public const string WordRepresentation = "WordRepresentation";
  public const string Overall = "Overall";
  public const string OverallWord = "OverallWord";
  public const string Count = "Count";
  public const string CountWord = "CountWord";
  public const string PageCount = "PageCount";
  public const string DocDate = "DocDate";
  public const string InvestorSum = "InvestorSum";
  public const string InvestorWordSum = "InvestorWordSum";
  public const string InvestorCount = "InvestorCount";
  public const string InvestorWordCount = "InvestorWordCount";
  public const string InvestorWordRepresentation = "InvestorWordRepresentation";
}

}
