/*
 * Typed list of Investor objects on top of CollectionBase, used as a sheet's investor block.
 * ReadXml builds investors from consecutive Investor elements, WriteXml writes them back in list
 * order, and RecepientCollection flattens all their recipients into one list.
 */
using System;
using System.Xml;
using System.Collections;

namespace TALDAZA.PersonificationSheet
{
	// КЛАСС-коллекция Инвесторов
	public class InvestorCollection : System.Collections.CollectionBase,IXmlStorable
	{

		public int Add( Investor item )
		{
			return List.Add( item );
		}

		///<summary>Вставляет объект типа Investors c индексом index</summary>;
		public void Insert( int index , Investor item )
		{
			List.Insert( index , item );
		}


		///<summary>Делает список ArrayList из Recepient'ов</summary>
		public ArrayList RecepientCollection()
		{
			// Recipients come out investor by investor, in list order; the ArrayList holds the
			// same Recipient objects, not copies.
			ArrayList recArr = new ArrayList();
			foreach (Investor i in List )
			{
				foreach( Recipient recip in i.recipients )
				{
					recArr.Add(recip);
				}
			}
			return recArr;
		}

		public void Remove( Investor item )
		{
			List.Remove( item );
		}

		/// <summary> Проверка принадлежности обьекта Investor-коллекции</summary>;
		public bool Contains( Investor item )
		{
			return List.Contains( item );
		}

		///<summary>Поиск объекта Investor в коллекции</summary>
		public int IndexOf( Investor item )
		{
			return List.IndexOf( item ) ;
		}
		///<summary>Копирование</summary>
		public virtual void CopyTo( Investor[] array , int index )
		{
			List.CopyTo( array , index );
		}


		///<summary>Обращение к отдельным элементам коллекции</summary>
		public Investor this[ int index ]
		{
			get
			{
				return ( ( Investor )List[ index ] );
			}

			set
			{
				List[ index ] = value;
			}
		}





		//чтение объектов та запись в файл
		public virtual void ReadXml( XmlReader reader )
		{
			// Each Investor.ReadXml consumes its whole element and leaves the reader on the
			// following node; the loop ends at the first node with another name and adds nothing
			// if none is an Investor.
			while( reader.Name == "Investor" )
			{
				Investor i = new Investor();
				i.ReadXml( reader );
				this.Add( i );
			}
		}
		

		//Запись данных Investor-a в файл
		public virtual void WriteXml( XmlWriter writer )
		{
			foreach (Investor i in List )
			{
				i.WriteXml( writer );
			}
		}


		/// <summary>
		/// Equal means the same count and equal items at each index, so order matters: [A, B] does
		/// not equal [B, A].
		/// </summary>
		public override bool Equals( object obj )
		{
			if ( obj == null || this.GetType()!=obj.GetType())
				return false;
			InvestorCollection ic = obj as InvestorCollection;
			bool b = (this.List.Count == ic.List.Count);
			if(b)
			{
				for(int i = 0; i < this.List.Count; i++)
				{
					b = b && this.List[i].Equals(ic.List[i]);
				}
			}
			return b;
		}
		public override int GetHashCode()
		{
			return base.GetHashCode ()		;
		}
	}
}
