/*
 * Exception types for the sheet code: PSException carries only a message, and two subclasses mark
 * bad field formats and invalid XML.
 */
using System;

namespace TALDAZA.PersonificationSheet
{
	//общий класс ошибок
	public class PSException:System.ApplicationException
	{
		public PSException(string msg):base(msg)
		{
		}
	}
	public class PSBadFieldFormatException:PSException
	{
		public PSBadFieldFormatException(string msg):base(msg)
		{
		}
	}
	public class PSIvalidXMLException:PSException
	{
		public PSIvalidXMLException(string msg):base(msg)
		{
		}
	}
}
