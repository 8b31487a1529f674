using System;

namespace Talvolia.Belmevel.Serialization
{
	/// <summary>
	/// Marks a type or member as taking part in serialization.
	/// </summary>
	public class XmlSerializableAttribute : Attribute
	{
		/// <summary>
		/// The attribute must mark both the type and each member to be stored.
		/// </summary>
		public XmlSerializableAttribute()
		{
		}
	}
}
