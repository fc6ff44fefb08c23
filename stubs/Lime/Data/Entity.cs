// Small stand-in for the outside Lime library, written from its callers in 006_ScroogeData.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Serialization;

namespace Lime.Data
{
	/// <summary>
	/// Base of the data entities. An entity holds its data in TFieldBase fields and is identified
	/// by keys: sets of its field properties, the first key being the primary one.
	/// </summary>
	[Serializable]
	public abstract class Entity : ISerializable
	{
		#region Объявления

		/// <summary>
		/// Property names of each key, filled by SetupKeys on first use.
		/// </summary>
		private List<string[]> keys;

		#endregion Объявления

		#region Конструкторы

		protected Entity()
		{
		}

		#endregion Конструкторы

		#region Сериализация

		/// <summary>
		/// Restores every TFieldBase field of the class hierarchy from the entry of the same name,
		/// so the fields are in place before the derived constructor body runs. Fields without an
		/// entry are left as they are.
		/// </summary>
		protected Entity(SerializationInfo info, StreamingContext context)
		{
			HashSet<string> names = new HashSet<string>();
			foreach (SerializationEntry entry in info)
				names.Add(entry.Name);

			foreach (FieldInfo field in GetDataFields())
				if (names.Contains(field.Name))
					field.SetValue(this, info.GetValue(field.Name, field.FieldType));
		}

		/// <summary>
		/// Writes every TFieldBase field of the class hierarchy under its field name.
		/// </summary>
		protected virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			foreach (FieldInfo field in GetDataFields())
				info.AddValue(field.Name, field.GetValue(this));
		}

		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			GetObjectData(info, context);
		}

		#endregion Сериализация

		#region Ключи

		/// <summary>
		/// Registers the keys with AddKey; the first key added is the primary one.
		/// </summary>
		protected virtual void SetupKeys()
		{
		}

		protected void AddKey(params string[] propertyNames)
		{
			Keys.Add(propertyNames);
		}

		private List<string[]> Keys
		{
			get
			{
				if (keys == null)
				{
					keys = new List<string[]>();
					SetupKeys();
				}
				return keys;
			}
		}

		/// <summary>
		/// True when, for one of the keys, every field is set in the template and holds an equal
		/// value here.
		/// </summary>
		public bool EqualsOnKeys(Entity template)
		{
			foreach (string[] key in Keys)
			{
				bool equal = true;
				foreach (string propertyName in key)
				{
					TFieldBase templateField = GetKeyField(template, propertyName);
					if (!templateField.IsValue || !templateField.ValueEquals(GetKeyField(this, propertyName)))
					{
						equal = false;
						break;
					}
				}
				if (equal)
					return true;
			}
			return false;
		}

		private static TFieldBase GetKeyField(Entity entity, string propertyName)
		{
			return (TFieldBase)entity.GetType().GetProperty(propertyName).GetValue(entity, null);
		}

		#endregion Ключи

		#region Копирование

		/// <summary>
		/// A new instance made by the parameterless constructor, holding copies of this entity's
		/// field objects. The copies keep the handlers that the constructor set up on its own fields.
		/// </summary>
		public virtual Entity Clone()
		{
			Entity clone = (Entity)Activator.CreateInstance(GetType(), true);
			foreach (FieldInfo field in GetDataFields())
			{
				TFieldBase own = (TFieldBase)field.GetValue(this);
				field.SetValue(clone, own == null ? null : own.Copy((TFieldBase)field.GetValue(clone)));
			}
			return clone;
		}

		#endregion Копирование

		/// <summary>
		/// The TFieldBase fields declared by this entity's class and its bases.
		/// </summary>
		private List<FieldInfo> GetDataFields()
		{
			List<FieldInfo> fields = new List<FieldInfo>();
			for (Type type = GetType(); type != typeof(Entity); type = type.BaseType)
				foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (typeof(TFieldBase).IsAssignableFrom(field.FieldType))
						fields.Add(field);
			return fields;
		}
	}
}
