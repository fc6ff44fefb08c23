using System;
using System.Collections;
using Lime.Data;

namespace Scrooge.Data
{
	/// <summary>
	/// Groups cached entities by their runtime type, so each lookup only scans entities of the
	/// key's own type.
	/// </summary>
	public class EntityCache : IEntityCache
	{
		protected Hashtable entitiesGroups;
		
		public EntityCache()
		{
			entitiesGroups = new Hashtable();
		}

        /// <summary>
        /// Возвращает объект данных по ключу, если объект не найден возвращает null
        /// </summary>
        /// <param name="key">Объект данных с ключами для поиска</param>
        /// <returns></returns>
		public virtual Entity GetEntity(Entity key)
		{
			// A type with no group, or one removed by Clear(Type), gives null here and the lookup
			// misses.
			ArrayList entityGroup = entitiesGroups[ key.GetType() ] as ArrayList;
			if (entityGroup == null) return null;
			
			// Linear scan by key; the first match is returned as a clone so callers cannot change
			// the cached copy.
			foreach(Entity entity in entityGroup)
				if ( key.EqualsOnKeys(entity) ) return entity.Clone();
				
			return null;
		}

        /// <summary>
        /// Устанавливает объект данных в кэш объекта
        /// </summary>
        /// <param name="value">Объект данных</param>
		public virtual void SetEntity(Entity value)
		{
			// Stores a clone, so later changes to the caller's object do not reach the cache.
			ArrayList entityGroup = entitiesGroups[ value.GetType() ] as ArrayList;
			if (entityGroup == null)
			{
				entitiesGroups[ value.GetType() ] = entityGroup = new ArrayList();
				entityGroup.Add( value.Clone() );
				return;
			}
			
			// An entity with the same keys is replaced in place, which keeps one entry per key
			// within a type.
			for(int i=0; i<entityGroup.Count; i++)
				if ( value.EqualsOnKeys( entityGroup[i] as Entity ) ) 
				{
					entityGroup[i] = value.Clone();
					return;
				}	
				
			entityGroup.Add( value.Clone() );
		}

        /// <summary>
        /// Очищает кэш объектов данных
        /// </summary>
		public virtual void Clear()
		{
			entitiesGroups.Clear();
		}
		
        /// <summary>
        /// Очищает кэш объектов данных для Определенного объекта данных
        /// </summary>
        /// <param name="entityType"></param>
		public virtual void Clear(Type entityType)
		{
			// Setting the entry to null leaves the key in the table; GetEntity treats it as
			// missing, and SetEntity creates a new group.
			entitiesGroups[entityType] = null;
		}
	}
}
