namespace Scrooge.Data {
	/// <summary>
	/// Перечисление полов для кодирования имен валют
	/// </summary>
	public enum SpellerSex {
		// Мужской род
		Male = 0,

		// Женский род
		Female = 1
	}

	/// <summary>
	/// Перечисление языков для процедуры преобразования сумм прописью
	/// </summary>
	public enum SpellerLang {
		// Русский язык
		Russian = 0,

		// Украинский язык
		Ukrainian = 1
	}
} // namespace Scrooge.Data
