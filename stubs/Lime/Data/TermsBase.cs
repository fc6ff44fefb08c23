// Small stand-in for the outside Lime library, written from its callers in 006_ScroogeData.
using System;
using System.Runtime.Serialization;

namespace Lime.Data
{
	/// <summary>
	/// Base of the terms: entities that describe the conditions of an operation.
	/// </summary>
	[Serializable]
	public abstract class TermsBase : Entity
	{
		protected TermsBase()
		{
		}

		protected TermsBase(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
