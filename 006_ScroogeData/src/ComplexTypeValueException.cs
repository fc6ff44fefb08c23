using Lime;
using Lime.Data;

namespace Scrooge.Data
{
	/// <summary>
	/// Оборот(дебет/кредит) проводки имеет значение типа 
	/// который нельзя получить напрямую через свойство,
	/// например тип массив байтов.
	/// </summary>
	public class ComplexTypeValueException : Lime.Exception
	{
		/// <summary>
		/// Thrown when a posting's debit or credit value has a type that cannot be read directly
		/// through a property, such as a byte array.
		/// </summary>
		public ComplexTypeValueException()
			: base("Значение свойства есть тип который нельзя получить напрямую!") { }
	}
}
