// Stand-in for VBA.Collection of the VBA type library (msvbvm60), which is not served here.
// It hands the work on to Microsoft.VisualBasic.Collection: positions start at 1, keys are
// case-insensitive and a missing index or key throws.
using System;
using System.Collections;
using System.Reflection;

namespace VBA
{
	public class Collection : IEnumerable
	{
		private Microsoft.VisualBasic.Collection items = new Microsoft.VisualBasic.Collection();

		/// <summary>
		/// A string is a key, a number a 1-based position.
		/// </summary>
		public object Item(ref object Index)
		{
			return items[Index];
		}

		/// <summary>
		/// Key, Before and After may be null or Missing.Value when omitted.
		/// </summary>
		public void Add(ref object Item, ref object Key, ref object Before, ref object After)
		{
			items.Add(Item, (string)Given(Key), Given(Before), Given(After));
		}

		public int Count()
		{
			return items.Count;
		}

		public void Remove(ref object Index)
		{
			if (Index is string)
			{
				items.Remove((string)Index);
			}
			else
			{
				items.Remove(Convert.ToInt32(Index));
			}
		}

		public IEnumerator GetEnumerator()
		{
			return items.GetEnumerator();
		}

		private static object Given(object arg)
		{
			return arg is Missing ? null : arg;
		}
	}
}
