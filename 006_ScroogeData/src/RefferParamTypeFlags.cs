using System;

using Lime.System;
using Lime.Protocol;
using Lime.Protocol.Serialization;
using Lime.Protocol.Serialization.Grf;

namespace Scrooge.Data {
	/// <summary>
	/// Marked Flags, but the members take default values 0, 1, 2, 3 and so on, so they do not
	/// combine as independent bits. TNone is 0.
	/// </summary>
	[Flags]
	public enum RefferParamTypeFlags {
		TNone,   // メ  наличие данных
		TIndex,  // номер, целое число
		TMoney,  // дробное число
		TDate,   // дата
		TTime,   // время
		TCode,   // код
		TName,   // имя
		TInfo,   // дополнительная информация
		TAccount,// Счет
		TTag,    // Тэг
		TPercent // Проценты
	}
} // namespace Scrooge.Data
