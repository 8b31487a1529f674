/*
 * Copies a service map description (Map_s) field by field into Map, and returns null for a null
 * input.
 */
using Talvolia.Belmevel.ServiceAgents.MapPointServices;
using Talvolia.Belmevel.MappingObjects;

namespace Talvolia.Belmevel.ServiceAgents.Mappers
{
	/// <summary>
	/// Summary description for MapMapper.
	/// </summary>
	internal class MapMapper
	{
		internal static Map MapMap(Map_s map)
		{
			Map mappedMap = null;
			if(map != null)
			{
				mappedMap = new Map();
				mappedMap.URL = map.URL;
				mappedMap.ZoomLevel = map.ZoomLevel;
				mappedMap.Scale = map.Scale;
				mappedMap.Width = map.Width;
				mappedMap.Height = map.Height;
				// Array assignment copies the reference, so both maps share one byte array.
				mappedMap.Bytes = map.Bytes;
			}

			return mappedMap;
		}
	}
}
