using System;

namespace Talvolia.Belmevel.GUI.CommercialConfiguration
{
	/// <summary>
	/// A screen control mapped to a field in the commercial configuration.
	/// </summary>
	public interface IMappedControl
	{
		string ConfigurationKey {get;set;}

		bool ReadOnly {get;set;}
	}
}
