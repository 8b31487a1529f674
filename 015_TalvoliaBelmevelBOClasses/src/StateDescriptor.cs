/*
 * Describes a state by its abbreviation and full name. Every descriptor built with both values is
 * kept in static registries: a hashtable keyed by abbreviation and by display text, and a list
 * that GetStateList sorts by abbreviation.
 */
using System;
using Talvolia.Belmevel.Serialization;
using Talvolia.Belmevel.BO.Interfaces;

namespace Talvolia.Belmevel.BO.Classes
{
	/// <summary>
	/// Summary description for StateDescriptor.
	/// </summary>
	[XmlSerializable()]
	public class StateDescriptor : IAddressState, System.Collections.IComparer
	{
		#region Private Variables
		[XmlSerializable()]
		private string _abbrev;

		[XmlSerializable()]
		private string _full;

		/// <summary>
		/// Shared by all instances; the first descriptor registered under a key keeps it, and a
		/// later one with the same key is not stored.
		/// </summary>
		private static System.Collections.Hashtable _lookup;

		private static System.Collections.ArrayList _values;
		#endregion

		#region Public Properties
		public string Abbreviation
		{
			get
			{
				if (_abbrev != null)
				{
					return _abbrev;
				}
				return String.Empty;
			}
		}

		public string Full
		{
			get
			{
				return _full;
			}
		}
		#endregion

		#region Constructors
		public StateDescriptor()
		{
			if (_lookup == null)
			{
				_lookup = new System.Collections.Hashtable();
			}

			if (_values == null)
			{
				_values = new System.Collections.ArrayList();
			}
		}


		public StateDescriptor(string abbrev, string full)
			: this()
		{
			_abbrev = abbrev;
			_full = full;
			// Even when both keys are already taken, the descriptor is still appended to _values.
			string key = abbrev;
			if (!_lookup.ContainsKey(key))
			{
				_lookup.Add(key, this);
			}

			key = this.ToString();

			if (!_lookup.ContainsKey(key))
			{
				_lookup.Add(key, this);
			}

			_values.Add(this);
		}
		#endregion

		#region Public Methods
		public override string ToString()
		{
			if (this.Abbreviation.Length == 0)
			{
				return string.Empty;
			}
			// Example: abbreviation AB with full name Alpha gives "AB   - Alpha"; with no
			// abbreviation the text is empty.
			return this.Abbreviation + "   - " + this.Full;
		}

		public static StateDescriptor GetDescriptor(string key)
		{
			if (_lookup.ContainsKey(key))
			{
				return _lookup[key] as StateDescriptor;
			}

			return null;
		}

		public static object[] GetStateList()
		{
			if (_values == null)
				return new object[0];
			if (_values.Count == 0)
				return new object[0];

			// Any descriptor can serve as the comparer, since all of them compare by abbreviation;
			// the shared list is sorted in place.
			_values.Sort(_values[0] as System.Collections.IComparer);

			return _values.ToArray();
		}

		public int Compare(object x, object y)
		{
			StateDescriptor left = x as StateDescriptor;
			StateDescriptor right = y as StateDescriptor;

			return left.Abbreviation.CompareTo(right.Abbreviation);
		}
		#endregion

	}
}
