/*
 * Event data for StartupArguments handlers: a copy of the argument array as a StringCollection,
 * whether the receiving instance is new, and a Continue flag that handlers may clear.
 */
using System;

namespace Talvolia.Belmevel.GUI.SingleInstanceFramework
{
	public delegate void StartupArgumentsEventHandler(object sender, StartupArgumentsEventArgs e);

	public class StartupArgumentsEventArgs : EventArgs
	{
		bool m_newInstance;
		StringCollection m_args;
		bool m_Continue = true;

		public StartupArgumentsEventArgs(string[] args, bool newInstance)
		{
			m_newInstance = newInstance;
			m_args = new StringCollection();
			// A null args array throws here, when AddRange reads its Length.
			m_args.AddRange(args);
		}

		public StringCollection Arguments
		{
			get {return m_args;}
		}

		public bool NewInstance
		{
			get {return m_newInstance;}
		}

		public bool Continue
		{
			get {return m_Continue;}
			set {m_Continue = value;}
		}
	}
}
