using Talvolia.Belmevel.ServiceAgents;

namespace Talvolia.Belmevel.Mapping
{
	/// <summary>
	/// The store search the address dialog calls: the map service agent's FindNearbyLocations.
	/// </summary>
	internal class LocatorService : WebServiceAgent
	{
	}
}
