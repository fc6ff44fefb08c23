/*
 * Orders recipients by Name, ignoring case under the current culture, for
 * RecipientCollection.SortbyName.
 */
using System.Collections;
namespace TALDAZA.PersonificationSheet
{
			public class RecipientNameCompare : IComparer
			{
						int IComparer.Compare(object x, object y)
						{
								return new CaseInsensitiveComparer().Compare((x as Recipient).Name,(y as Recipient).Name);
						}
			}
}
