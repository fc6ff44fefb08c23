/*
 * Wraps a ConnotationSetDataset with a Mode and an Id so the set can be bound and serialized as
 * one entity. Custom serialization writes and reads the three values under fixed keys. Clone
 * copies rows into the clone by merging.
 */
using Lime.Data;
using System;
using System.Data;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Xml.Schema;
namespace Scrooge.Data
{
	[Serializable()]
	public class ConnotationSet : Entity, ISupportConnotations
	{
		private ConnotationSetDataset connotations = new ConnotationSetDataset();
		/// <summary>
		/// Mode starts as Insert; Mode and Id have setters, while the dataset can only be read.
		/// </summary>
		private TInt mode = new TInt((int)ConnotationSetMode.Insert);
		private TRowId id = new TRowId(261);
		protected ConnotationSet(SerializationInfo info, StreamingContext context) : base(info, context) 
		{
			connotations = (ConnotationSetDataset)info.GetValue("connotations", typeof(ConnotationSetDataset));
			mode = (TInt)info.GetValue("mode", typeof(TInt));
			id = (TRowId)info.GetValue("id", typeof(TRowId));
		}
		public ConnotationSet() {
		}
		public ConnotationSetDataset Connotations {
			get { return connotations; }
		}
		[BindableField]
		public TInt Mode {
			get { return mode; }
			set { mode = value; }
		}
		[BindableField]
		public TRowId Id {
			get { return id; }
			set { id = value; }
		}
		/// <summary>
		/// These key names must match the ones the serialization constructor reads, or GetValue
		/// will not find the value.
		/// </summary>
		protected override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("connotations", connotations);
			info.AddValue("mode", mode);
			info.AddValue("id", id);
		}
		override public Entity Clone() {
			ConnotationSet clone = (ConnotationSet)base.Clone();
			clone.connotations.Merge(this.connotations);
			return clone;
		}
		[Flags()]
		public enum ConnotationSetMode
		{
			Insert = 1,
			UpdateInsert = 2,
			Update = 3
		}
	}
}
