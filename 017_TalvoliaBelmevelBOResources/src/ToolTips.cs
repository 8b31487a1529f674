/*
 * Looks up tooltip strings by key from the resources bound to the ToolTips type; a lookup that
 * throws yields an empty string.
 */
using System;
using System.Resources;
using Talvolia.Belmevel.BO.Resources;

namespace Talvolia.Belmevel.BO.Resources
{
	public class ToolTips
	{
		
		public ToolTips()
		{			
		}

		public static string GetText(string key)
		{
			string toolTipText = "" ;

			try
					{
						ResourceManager resToolTip = new ResourceManager(typeof(ToolTips));
						toolTipText = resToolTip.GetString(key);

					}
					catch( Exception )
					{
					}
			return toolTipText;
			
		}
	}
}
