using System;
using System.Runtime.Serialization;
using Lime.Data;

namespace Scrooge.Data
{
	/// <summary>
	/// A row of XDC_CALENDAR, one per date, with Kind 1 for a working day and 0 for a day off.
	/// </summary>
	[BindableClass]
	[DatabaseTable("XDC_CALENDAR", "[000_SCROOGE_DATA]")]
	[Serializable]
	public sealed class Calendar : Entity
	{
		#region Definition
		
		private TInt id;
		private TDate dayDate;
		private TTinyInt kind;
		private TTinyInt status;

		#endregion

		#region Constructors
		
		/// <summary>
		/// Создает новый экземпляр класса <see cref="Calendar"/>.
		/// </summary>
		public Calendar() : 
			base()
		{
			id = new TInt();
			dayDate = new TDate();
			kind = new TTinyInt();
			status = new TTinyInt();

			// The class is sealed and SetupEvents is private, so these two calls are the only
			// places it runs.
			SetupEvents();
		}

		/// <summary>
		/// Инициализирует новый экземпляр класса <see cref="Calendar"/> с данными сериализации.
		/// </summary>
		/// <param name="info">
		/// Объект <see cref="T:System.Runtime.Serialization.SerializationInfo"/>, который содержит сериализованные
		/// данные объекта, необходимые для создания данного экземпляра.
		/// </param>
		/// <param name="context">
		/// Объект <see cref="T:System.Runtime.Serialization.StreamingContext"/>, который содержит источник
		/// и целевой объект сериализации.
		/// </param>
		/// <exception cref="T:System.ArgumentNullException">
		/// <paramref name="info"/> - пустая ссылка (Nothing в Visual Basic).
		/// </exception>
		/// <exception cref="T:System.Runtime.Serialization.SerializationException">
		/// Непустой класс, который является производным от данного класса, не имеет конструктора без параметров.
		/// </exception>
		private Calendar(SerializationInfo info, StreamingContext context) : 
				base(info, context)
		{
			SetupEvents();
		}
		#endregion

		#region Events setup

		/// <summary>
		/// Обслуживающая подпрограмма для событий объекта <see cref="Calendar"/> класса.
		/// </summary>
		private void SetupEvents()
		{}

		#endregion
		#region Property

		/// <summary>
		/// [BindableField(AccessType.ReadOnly)] -
		/// Идентификатор записи
		/// </summary>
		[BindableField]
		public TInt Id
		{
			get	{ return id; }
		}

		/// <summary>
		/// [BindableField(AccessType.ReadOnly)] -
		/// Дата
		/// </summary>
		[BindableField]
		public TDate DayDate
		{
			get	{ return dayDate; }
		}

		/// <summary>
		/// [BindableField(AccessType.ReadOnly)] -
		/// Тип даты (1 - рабочая/0 - выходная)
		/// </summary>
		[BindableField]
		public TTinyInt Kind
		{
			get	{ return kind; }
		}

		/// <summary>
		/// [BindableField(AccessType.ReadOnly)] -
		/// Состояние объекта
		/// </summary>
		[BindableField]
		public TTinyInt Status
		{
			get	{ return status; }
		}
		#endregion
	}
}
