/*
 * Subtype of Ctrl that adds no members; both constructors only forward to Ctrl.
 */
using System;
using System.Runtime.Serialization;

using Lime.Data;


namespace Scrooge.Data
{
	[Serializable]
	public class CtlDoc : Ctrl
	{
		#region Constructors

		public CtlDoc()
		{
		}

		protected CtlDoc(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
		#endregion
	}
}
