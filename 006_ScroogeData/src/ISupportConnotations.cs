using Lime.Data;
using Lime.Protocol;

namespace Scrooge.Data {
	/// <summary>
	/// Implemented by objects that expose a dataset of annotations.
	/// </summary>
	public interface ISupportConnotations {
		ConnotationSetDataset Connotations { get; }
	} // interface ISupportConnotations
} // namespace Scrooge.Data
