using System;
using System.Xml;
using System.Collections;

namespace TALDAZA.PersonificationSheet
{
	// КЛАСС-коллекция Получателей
	public class RecipientCollection : System.Collections.CollectionBase, IXmlStorable
	{
		public int Add( Recipient item )
		{
			return List.Add( item );
		}


		///<summary>Возвращает коллекцию, отсортированную по Name</summary>;
		public RecipientCollection SortbyName()
		{
			ArrayList ar = new ArrayList();
			foreach (Recipient r in this.List )
			ar.Add(r);
			RecipientNameCompare rnc = new RecipientNameCompare();
			ar.Sort(rnc);
			RecipientCollection res = new RecipientCollection();
			foreach(Recipient r in ar)
			res.Add(r);
			return res;
		}


		///<summary>Вставляет объект типа Recipient c индексом index</summary>;
		public void Insert( int index , Recipient item )
		{
			List.Insert( index , item );
		}

		public void Remove( Recipient item )
		{
			List.Remove( item );
		}

		/// <summary> Проверка принадлежности обьекта Recipient-коллекции</summary>;
		public bool Contains( Recipient item )
		{
			// If value is not in List, Contains returns false.
			return List.Contains( item );
		}


		///<summary>Поиск объекта Recipient в коллекции</summary>
		public int IndexOf( Recipient item )
		{
			return List.IndexOf( item );
		}

		///<summary>Копирование</summary>
		public void CopyTo( Recipient[] array , int index )
		{
			List.CopyTo( array , index );
		}


		///<summary>Обращение к отдельным элементам коллекции</summary>
		public Recipient this[ int index ]
		{
			get
			{
				return ( ( Recipient )List[ index ] );
			}
			set
			{
				List[ index ] = value;
			}
		}


		//чтение объектов и запись в файл
		public void ReadXml(XmlReader reader)
		{
			while(reader.Name == "Recipient")
			{
				Recipient r = new Recipient();
				r.ReadXml( reader );
				Add( r );
			}
		}

		//Запись данных Recipient-a в файл
		public void WriteXml(XmlWriter writer)
		{
			foreach(Recipient r in List)
			{
				r.WriteXml(writer);
			}
		}

		/// <summary>
		/// Order matters. Two collections with the same items in a different order are not equal.
		/// </summary>
		public override bool Equals( object obj )
		{
			if ( obj == null || this.GetType()!=obj.GetType())
				return false;
			RecipientCollection rc = obj as RecipientCollection;
			bool b = (this.List.Count == rc.List.Count);
			if(b)
			{
				for(int i = 0; i < this.List.Count; i++)
				{
					b = b && this.List[i].Equals(rc.List[i]);
				}
			}
			return b;
		}
		public override int GetHashCode()
		{
			return base.GetHashCode()		;
		}
	}
}
