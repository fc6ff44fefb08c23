// Small stand-in for the outside Lime library, written from its callers in 006_ScroogeData.
using System;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace Lime.Data
{
	/// <summary>
	/// Called after the value of a field has changed.
	/// </summary>
	public delegate void ValueChangedHandler(TFieldBase field);

	/// <summary>
	/// Called before the value of a field changes; an exception thrown here stops the change.
	/// </summary>
	public delegate void ValueChangingHandler(TFieldBase sender, ValueChangingEventArgs e);

	/// <summary>
	/// The new value of a changing field; IsPresent is false when the field is being cleared.
	/// </summary>
	public class ValueChangingEventArgs : EventArgs
	{
		private object value;
		private bool isPresent;

		public ValueChangingEventArgs(object value, bool isPresent)
		{
			this.value = value;
			this.isPresent = isPresent;
		}

		public object Value
		{
			get { return value; }
		}

		public bool IsPresent
		{
			get { return isPresent; }
		}
	}

	/// <summary>
	/// Base of the typed data fields: holds the client value (null when unset) and converts it to
	/// and from the SQL form.
	/// </summary>
	[Serializable]
	public abstract class TFieldBase : ISerializable
	{
		#region Объявления

		/// <summary>
		/// Значение в клиентском формате; null - значение не задано.
		/// </summary>
		protected object value;

		public event ValueChangingHandler ValueChanging;
		public event ValueChangedHandler ValueChanged;

		#endregion Объявления

		public abstract int Size { get; }
		public abstract int Scale { get; }
		public abstract int Precision { get; }
		public abstract DbType DbType { get; }

		#region Конструкторы

		protected TFieldBase()
		{
		}

		#endregion Конструкторы

		#region Сериализация

		/// <summary>
		/// The base part writes nothing: the value is kept by the subclasses, and event handlers
		/// are not serialized.
		/// </summary>
		protected TFieldBase(SerializationInfo info, StreamingContext context)
		{
		}

		protected virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
		}

		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			GetObjectData(info, context);
		}

		#endregion Сериализация

		#region Значение поля

		/// <summary>
		/// True when the field holds a value.
		/// </summary>
		public bool IsValue
		{
			get { return value != null; }
		}

		/// <summary>
		/// The value in SQL form, untyped; null when unset.
		/// </summary>
		public object SqlValue
		{
			get { return GetSqlValue(); }
			set { SetSqlValue(value); }
		}

		public void SetNull()
		{
			SetClientValue(null);
		}

		protected object GetClientValue()
		{
			return value;
		}

		/// <summary>
		/// Converts the value to the client type and stores it, raising ValueChanging before and
		/// ValueChanged after; null clears the field. An equal value changes nothing.
		/// </summary>
		protected void SetClientValue(object value)
		{
			object newValue = value == null ? null : ToClientType(value);

			if (newValue == null ? this.value == null : this.value != null && IsValueEqual(newValue))
				return;

			if (ValueChanging != null)
				ValueChanging(this, new ValueChangingEventArgs(newValue, newValue != null));

			this.value = newValue;

			if (ValueChanged != null)
				ValueChanged(this);
		}

		/// <summary>
		/// The stored value in SQL form; with the default ClientToSql it is the stored object
		/// itself.
		/// </summary>
		protected object GetSqlValue()
		{
			return value == null ? null : ClientToSql(value);
		}

		protected void SetSqlValue(object value)
		{
			SetClientValue(value == null ? null : SqlToClient(value));
		}

		#endregion Значение поля

		#region Для Entity

		/// <summary>
		/// True when both fields hold values and they are equal.
		/// </summary>
		internal bool ValueEquals(TFieldBase field)
		{
			return value != null && field.value != null && IsValueEqual(field.value);
		}

		/// <summary>
		/// A copy made through the field's own serialization, with the handlers of handlersFrom.
		/// </summary>
		internal TFieldBase Copy(TFieldBase handlersFrom)
		{
			BinaryFormatter formatter = new BinaryFormatter();
			MemoryStream stream = new MemoryStream();
			formatter.Serialize(stream, this);
			stream.Position = 0;
			TFieldBase copy = (TFieldBase)formatter.Deserialize(stream);
			if (handlersFrom != null)
			{
				copy.ValueChanging = handlersFrom.ValueChanging;
				copy.ValueChanged = handlersFrom.ValueChanged;
			}
			return copy;
		}

		#endregion Для Entity

		#region Переопределяемые методы

		protected virtual bool IsValueEqual(object value)
		{
			return this.value.Equals(value);
		}

		protected virtual object ClientToSql(object value)
		{
			return value;
		}

		protected virtual object SqlToClient(object value)
		{
			return value;
		}

		protected virtual object ToClientType(object value)
		{
			return value;
		}

		protected virtual MaskFormatter GetFormatter(string format)
		{
			return new MaskFormatter(format);
		}

		protected virtual string GetDefaultMask()
		{
			return null;
		}

		#endregion Переопределяемые методы
	}
}
