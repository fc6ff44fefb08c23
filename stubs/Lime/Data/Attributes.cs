// Small stand-in for the outside Lime library, written from its callers in 006_ScroogeData.
using System;

namespace Lime.Data
{
	/// <summary>
	/// Marks a property of an entity as a bindable data field.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public class BindableFieldAttribute : Attribute
	{
	}

	/// <summary>
	/// Marks an entity class as bindable.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class BindableClassAttribute : Attribute
	{
	}

	/// <summary>
	/// Names the database table that holds an entity.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class DatabaseTableAttribute : Attribute
	{
		private string table;
		private string database;

		public DatabaseTableAttribute(string table, string database)
		{
			this.table = table;
			this.database = database;
		}
	}
}
