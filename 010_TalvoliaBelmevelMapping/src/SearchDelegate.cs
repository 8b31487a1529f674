using System;

namespace Talvolia.Belmevel.Mapping
{
    #region Private Delegate

    /// <summary>
    /// This delegate is only used to call a mapping web service.
    /// </summary>
    /// <param name="address">SearchAddress Object.</param>
    /// <returns>The search result given the search address.</returns>
    internal delegate ServiceAgents.MapPointServices.SearchWithNearbyResult SearchDelegate(SearchAddress address);

    #endregion
}
