/*
 * Event data for Startup handlers, holding only a read-only flag, set at construction, that tells
 * whether the instance is new.
 */
using System;

namespace Talvolia.Belmevel.GUI.SingleInstanceFramework
{
	public delegate void StartupEventHandler(object sender, StartupEventArgs e);


	public class StartupEventArgs : EventArgs
	{
		bool m_newInstance;

		public StartupEventArgs(bool newInstance)
		{
			m_newInstance = newInstance;
		}

		public bool NewInstance
		{
			get {return m_newInstance;}
		}
	}
}
