/*
 * Per-user settings saved through UserSettings for the queue window.
 */
using System;
using System.Drawing;

namespace Talvolia.Belmevel.GUI.Queue
{
	[Serializable]
	public struct Preferences
	{
		public Point WindowLocation;
		public bool DontShowInstructionsWindow;
	}
}
