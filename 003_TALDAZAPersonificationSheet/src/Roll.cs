using System;
using System.Collections;
using System.Xml;
using System.Xml.Schema;
using System.Globalization;
using System.Reflection;
using System.IO;

namespace TALDAZA.PersonificationSheet
{
		public class Roll
		{

				//*************класс для записи и чтения в файл ведомости в формате XML******//

				private DateTime lastModification; //дата и время
				private string fileName;//имя файла в котором хранится наша ведомость
				private string pensionFundId;
				private string contractType;
				private string version;
				private string contractNumber;

				private Representative rpr = new Representative(); //Поолномоченный Представитель

				private Payment pay = new Payment();

				private PayDocInfo payDocInfo = new PayDocInfo();//информация об ответственных

				private InvestorCollection invs = new InvestorCollection(); //Инвесторы

				private GeneralWordRepresentation generalRepresentation = new GeneralWordRepresentation();
				public ArrayList investorsRepresentation = new ArrayList();//ArrayList представлений Инвесторов

				public Roll()
				{
				}

				//перевод с XML файла в модель нашего класса + проверка валидности загрузки
				public Roll( TextReader str )
				{
						try
						{
								Assembly asm = Assembly.GetExecutingAssembly() ;
								XmlSchemaCollection xsc = new XmlSchemaCollection();
								xsc.Add( null , new XmlTextReader( asm.GetManifestResourceStream("TALDAZA.PersonificationSheet.PersonificationSheet.xsd")));
						
								XmlTextReader tr = new XmlTextReader(str);
								// DTDs are refused, so no external DTDs or entities are fetched. A
								// null resolver would make Mono skip the schema check.
								tr.DtdProcessing = DtdProcessing.Prohibit;
								// Ignoring whitespace lets the Name checks land directly on the
								// next element.
								tr.WhitespaceHandling = WhitespaceHandling.None;
				
								XmlValidatingReader reader = new XmlValidatingReader( tr );
								reader.ValidationType = ValidationType.Schema;
								reader.Schemas.Add(xsc);
				
								// Everything is read through the validating reader, so a file
								// that does not match the schema throws.
								reader.MoveToContent();
								version = reader.GetAttribute("Version");

								reader.ReadStartElement("PersonificationSheet");

								//запись контрольной информации
								ReadControlData(reader);

								//представитель+свидетель
								representative.ReadXml(reader);
								// Payment is optional and is read only when it is the next
								// element.
								if(reader.Name=="Payment")
								{
										pay = new Payment();
										pay.ReadXml(reader);
								}
								//Инвесторы+получатели
								investors.ReadXml(reader);
								reader.ReadEndElement();
						}
						catch (Exception e)
						{
								throw new PSException(e.ToString()) ;
						}
				}

				//вычесление суммы по всем Investor`ам
				public string Overall()
				{
						decimal sum = 0;
						try
						{
								foreach (Investor i in investors)
								{
										try
										{
												sum += DataFormatter.Currency(i.InvestorSum().ToString());
										}
										catch
										{
												sum += 0;
										}
								}
						}
						catch
						{
								sum = 0;
						}

						
						return Convert.ToString(sum + RepresentativeSum);//отдаем сумму вместе с суммой представителя
				}
				/// <summary>
				/// Fills DocDate, Overall and OverallWord. If spelling the total fails, both
				/// Overall and OverallWord are cleared.
				/// </summary>
				public void RepresentInWords()
				{
						//текущая дата
						this.generalRepresentation.DocDate = DateTime.Now.ToString("d");

						string overall;
						try
						{
								overall = Overall();
								this.generalRepresentation.Overall = overall;
								this.generalRepresentation.OverallWord = WordRepresentation.RepresentSum(overall);
						}   

						catch
						{
								this.generalRepresentation.Overall = "";
								this.generalRepresentation.OverallWord = "";
						}
				}

				//чтение из файла Ведомости и запись в модель
				private void ReadControlData(XmlReader reader)
				{

						reader.ReadStartElement( "Control" );
						pensionFundId = reader.ReadElementString( "PensionFundId" );
						fileName = reader.ReadElementString( "FileName" );
						// An empty FileName element is stored as null.
						if ( fileName == "" )
								fileName = null;

						string modificationDate = reader.ReadElementString( "ModificationDate" );
						reader.ReadElementString("IsFinished");
						contractType = reader.ReadElementString( "ContractType" );
						if(reader.Name=="ContractNumber")
							contractNumber=reader.ReadElementString( "ContractNumber" );
						
						reader.ReadEndElement();
						CultureInfo ci = CultureInfo.CurrentCulture;
						DateTimeFormatInfo di = ( DateTimeFormatInfo )ci.DateTimeFormat.Clone();
						di.DateSeparator = "-";
						// Reads dd-MM-yyyy as written on save. An empty date leaves
						// lastModification at its default.
						di.ShortDatePattern = "d-M-yyyy";

						if ( modificationDate != "" )
								lastModification = DateTime.Parse( modificationDate , di );
				}

				public virtual Representative representative
				{
						get
						{
								return rpr;
						}
						set
						{
								rpr = value;
						}
				}

				public string ContractNumber
				{
						get
						{
								return contractNumber;
						}
						set
						{
								this.contractNumber = value;
						}
				}

				public virtual PayDocInfo PayDocInformation//информация об ответственных
				{
						get
						{
								return payDocInfo;
						}
						set
						{
								payDocInfo = value;
						}
				}

				public Payment payment
				{
						get
						{
								return pay;
						}
						set
						{
								pay = value;
						}
				}

				public virtual InvestorCollection investors
				{
						get
						{
								return invs;
						}
				}

				public GeneralWordRepresentation WordRepresnt
				{
						get
						{
								return generalRepresentation;
						}
				}

				/// <summary>
				/// Builds a format object and does no parsing, so in practice it always returns
				/// true.
				/// </summary>
				public bool IsValid()
				{

						try
						{
								CultureInfo ci = CultureInfo.CurrentCulture;
								NumberFormatInfo ni  = (NumberFormatInfo)ci.NumberFormat.Clone();
								ni.CurrencyDecimalSeparator = ".";
								ni.CurrencyGroupSeparator = "";
								ni.CurrencySymbol = "";
								ni.NumberDecimalSeparator = ".";
						}
						catch (FormatException)
						{
								return false;
						}
						catch (PSBadFieldFormatException)
						{
								return false;
						}

						return true;
				}

				//сумма представителя
				public decimal RepresentativeSum
				{
						get{
									decimal sum = 0;

									try
									{
											foreach (Recipient r in representative.recipients)
											{
													try
													{
															sum += DataFormatter.Currency(r.Contribution);
													}
													catch
													{
															sum += 0;
													}
											}
									}
									catch
									{
											return 0;
									}

									return(sum);
						}
				}


				public bool IsCompleted
				{
						get
						{
								return IsValid();
						}
				}

				public DateTime LastModificationTime
				{
						get
						{
								// Returns only the date part, with the time dropped.
								return lastModification.Date;
						}
						set
						{
								lastModification = value;
						}
				}

				public string FileName
				{
						get
						{
								return fileName;
						}
						set
						{
								fileName = value;
						}
				}

				public string PensionFundId
				{
						get
						{
								return pensionFundId;
						}
						set
						{
								pensionFundId = value;
						}
				}
				public string ContractType
				{
						get
						{
								return contractType;
						}
						set
						{
								contractType = value;
						}
				}

				public string Version
				{
						get
						{
								return version;
						}
						set
						{
								version = value;
						}
				}
		}
}
