/*
 * Plain data holders for the address search: a list item shown by its display name, the outcome of
 * the address dialog, and the four search fields that the Find button fills and the worker reads.
 */
using System.Windows.Forms;

using kjmap = Talvolia.Belmevel.MappingObjects;

namespace Talvolia.Belmevel.Mapping
{
	public class FindAddressResult
	{
		private string _displayName = "";
		public string DisplayName 
		{
			get {return _displayName;}
			set {_displayName = value;}
		}

		/// <summary>
		/// List controls such as a ComboBox call ToString to draw each item, so the item shows its
		/// display name.
		/// </summary>
		public override string ToString()
		{
			return _displayName;
		}
		internal object Tag = null;
	}

	internal class ObtainAddressResult 
	{
		internal DialogResult          DialogResult    = DialogResult.None;
		internal kjmap.Location       FoundAddress    = null;
		internal kjmap.LocationResult InitialResults  = null;
	}

	internal class SearchAddress
	{
		internal string Address;
		internal string Zip;
		internal string City;
		internal string State;
	}

}
