using System.Xml.Schema;
using System.IO;


using Scrooge.Data;

namespace TALDAZA.PersonificationSheet
{
	/// <summary>
	/// The fields hide Roll's private ones. They are set before Roll's constructor runs, so the sheet
	/// it reads through the virtual properties lands in the printed investors and representative.
	/// </summary>
	public class PrintedRoll : Roll 
	{
		InvestorPrintedCollection invs=new InvestorPrintedCollection();	
		RepresentativePrinted rpr=new RepresentativePrinted();
		public PrintedRoll( TextReader str ):base(str)
		{}
		/// <summary>
		/// Ignores the roll it is given and produces an empty printed roll.
		/// </summary>
		public PrintedRoll(Roll roll)
		{}

		public override InvestorCollection investors
		{
			get
			{
				return invs;
			}
		}

		public override Representative representative
		{
			get
			{
				return rpr;
			}
		}		
	}
}
