/*
 * Contract for caching entities, looking one up by a key entity, and clearing.
 */
using Lime.Data;
using Lime.Protocol;

namespace Scrooge.Data {
	public interface IEntityCache {
		void SetEntity(Entity value);
		Entity GetEntity(Entity key);
		void Clear();
	} // interface IEntityCache
} // namespace Scrooge.Data
