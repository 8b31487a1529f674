using System;
using System.Collections.Specialized;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Runtime.Remoting;
using System.ComponentModel; 
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;


using Microsoft.Win32;

namespace Talvolia.Belmevel.GUI {

	#region Helper Classes

	/// <summary>
	/// Class used to send data to form
	/// </summary>
	internal class ExitReadyEventArgs
	{
		private bool _acknowledged = false;
		public ExitReadyEventArgs(){}
		public bool Acknowledged
		{
			get { return _acknowledged; }
			set { _acknowledged = value; }
		}
	}

	#endregion

	#region Collections
	/// <summary>
	/// Represents a collection of Form objects
	/// </summary>
	/// <status>reviewed</status>
	[Serializable]
	public class FormCollection : System.Collections.CollectionBase {
		
		/// <summary>
		/// Initializes a new instance of the Belmevel.BO.Objects.FormCollection class.
		/// </summary>
		public FormCollection() 
		{
		}
		
		/// <summary>
		/// Initializes a new instance of the Belmevel.BO.FormCollection class based on another Belmevel.BO.FormCollection.
		/// </summary>
		/// <param name="value">A Belmevel.Objects.BO.FormCollection from which the contents are copied</param>
		public FormCollection(FormCollection value) 
		{
			this.AddRange(value);
		}
		
		/// <summary>
		/// Initializes a new instance of the Belmevel.BO.FormCollection class containing the specified Belmevel.BO.Form array.
		/// </summary>
		/// <param name="value">A Belmevel.BO.Form array with which to initialize the Belmevel.Objects.FormCollection.</param>
		public FormCollection(System.Windows.Forms.Form[] value) 
		{
			this.AddRange(value);
		}
		
		/// <summary>
		/// Represents the entry at the specified index of the Belmevel.BO.Form.
		/// </summary>
		/// <param name="index">The zero-based index of the entry to locate in the collection.</param>
		/// <value>The entry at the specified index of the collection.</value>
		/// <exception cref="System.ArgumentOutOfRangeException"><paramref name="index"/> is outside the valid range of indexes for the collection.</exception>
		public System.Windows.Forms.Form this[int index]  {
			get{
				// An item that is not a Form, inserted through the non-generic IList interface,
				// makes this cast throw InvalidCastException.
				return ((System.Windows.Forms.Form)(List[index]));
			}
			set{
				List[index] = value;
			}
		}
		
		
		/// <summary>
		/// Adds a Belmevel.BO.Form with the specified value to the Belmevel.BO.FormCollection.
		/// </summary>
		/// <param name="value">The Belmevel.BO.Form to add.</param>
		/// <returns>The index at which the new element is inserted.</returns>
		/// <seealso cref="Belmevel.Objects.FormCollection.AddRange(Belmevel.Objects.Form[])"/>
		public int Add(System.Windows.Forms.Form value) 
		{
			// CollectionBase rejects null items with ArgumentNullException.
			return List.Add(value);
		}
		
		/// <summary>
		/// Copies the elements of an array to the end of the Belmevel.Objects.Form.
		/// </summary>
		/// <param name="value">An array of type Belmevel.Objects.Form containing the objects to add to the collection.</param>
		/// <seealso cref="Belmevel.Objects.FormCollection.Add(Belmevel.Objects.Form)"/>
		public void AddRange(System.Windows.Forms.Form[] value) 
		{
			// A null array throws NullReferenceException. A null element stops the loop partway,
			// leaving the earlier elements added.
			for (int i = 0; i < value.Length; i++) 
			{
				this.Add(value[i]);
			}
		}
		
		/// <summary>
		/// Adds the contents of another Belmevel.Objects.FormCollection to the end of the collection.
		/// </summary>
		/// <param name="value">A Belmevel.Objects.FormCollection containing the objects to add to the collection.</param>
		/// <seealso cref="Belmevel.Objects.FormCollection.Add(Belmevel.Objects.Form)"/>
		public void AddRange(FormCollection value) 
		{
			for (int i = 0; i < value.Count; i++) 
			{
				this.Add(value[i]);
			}
		}
		
		/// <summary>
		/// Gets a value indicating whether the Belmevel.Objects.FormCollection contains the specified Belmevel.Objects.Form.
		/// </summary>
		/// <param name="value">The Belmevel.Objects.Form to locate.</param>
		/// <returns><b>true</b> if the Belmevel.Objects.Form is contained in the collection; otherwise, <b>false</b>.</returns>
		/// <seealso cref="Belmevel.Objects.FormCollection.IndexOf(Belmevel.Objects.Form)"/>
		public bool Contains(System.Windows.Forms.Form value) 
		{
			return List.Contains(value);
		}
		
		/// <summary>
		/// Copies the Belmevel.Objects.FormCollection values to a one-dimensional System.Array instance at the specified index.
		/// </summary>
		/// <param name="array">The one-dimensional System.Array that is the destination of the values copied from Belmevel.Objects.FormCollection.</param>
		/// <param name="index">The index in <paramref name="array"/> where copying begins.</param>
		/// <exception cref="System.ArgumentException">
		///		<para><paramref name="array"/> is multidimensional.</para>
		///		<para>-or-</para>
		///		<para>The number of elements in the Belmevel.Objects.FormCollection is greater than the available space between <paramref name="index"/> and the end of <paramref name="array"/>.</para>
		/// </exception>
		/// <exception cref="System.ArgumentNullException"><paramref name="array"/> is <see langword="null"/>. </exception>
		/// <exception cref="System.ArgumentOutOfRangeException"><paramref name="index"/> is less than <paramref name="array"/>'s lowbound. </exception>
		/// <seealso cref="System.Array"/>
		public void CopyTo(System.Windows.Forms.Form[] array, int index) 
		{
			this.List.CopyTo(array, index);
		}
		
		/// <summary>
		/// Returns the index of a Belmevel.Objects.Form in the Belmevel.Objects.FormCollection.
		/// </summary>
		/// <param name="value">The Belmevel.Objects.Form to locate.</param>
		/// <returns>The index of the Belmevel.Objects.Form of <paramref name="value"/> in the Belmevel.Objects.FormCollection, if found; otherwise, -1.</returns>
		/// <seealso cref="Belmevel.Objects.FormCollection.Contains(Belmevel.Objects.Form)"/>
		public int IndexOf(System.Windows.Forms.Form value) 
		{
			return List.IndexOf(value);
		}
		
		/// <summary>
		/// Inserts an element into the Belmevel.Objects.FormCollection at the specified index.
		/// </summary>
		/// <param name="index">The index at which the Belmevel.Objects.Form is to be inserted.</param>
		/// <param name="value">The Belmevel.Objects.Form to insert.</param>
		public void Insert(int index, System.Windows.Forms.Form value) 
		{
			this.List.Insert(index, value);
		}
		
		/// <summary>
		/// Returns an enumerator that can iterate through the Belmevel.Objects.FormCollection.
		/// </summary>
		/// <returns>A Belmevel.Objects.FormCollection.FormEnumerator for the Belmevel.Objects.FormCollection.</returns>
		/// <seealso cref="System.Collections.IEnumerator"/>
		public new FormEnumerator GetEnumerator() 
		{
			// Hides CollectionBase.GetEnumerator so foreach over the collection yields typed Form
			// items without casts.
			return new FormEnumerator(this);
		}
		
		/// <summary>
		/// Removes a specific Belmevel.Objects.Form from the Belmevel.Objects.FormCollection.
		/// </summary>
		/// <param name="value">The Belmevel.Objects.Form to remove from the Belmevel.Objects.FormCollection.</param>
		/// <exception cref="System.ArgumentException">The specified Belmevel.Objects.Form was not found in the Belmevel.Objects.FormCollection.</exception>
		public void Remove(System.Windows.Forms.Form value) 
		{
			List.Remove(value);
		}
		
		/// <summary>
		/// Enumerator that can iterate through a FormCollection.
		/// </summary>
		/// <status>reviewed</status>
		/// <seealso cref="System.Collections.IEnumerator"/>
		public class FormEnumerator : System.Collections.IEnumerator 
		{
			/// <summary>
			/// Wraps the list's own enumerator, so changing the collection during enumeration
			/// invalidates it.
			/// </summary>
			private System.Collections.IEnumerator baseEnumerator;
			private System.Collections.IEnumerable temp;
			
			/// <summary>
			/// Initializes a new instance of Belmevel.Objects.FormCollection.FormEnumerator.
			/// </summary>
			/// <param name="mappings">The Belmevel.Objects.FormCollection to enumerate.</param>
			public FormEnumerator(FormCollection mappings) 
			{
				this.temp = ((System.Collections.IEnumerable)(mappings));
				this.baseEnumerator = temp.GetEnumerator();
			}
			
			/// <summary>
			/// Gets the current element in the collection.
			/// </summary>
			/// <value>The current element in the collection.</value>
			/// <exception cref="System.InvalidOperationException"><para>The enumerator is positioned before the first element of the collection or after the last element.</para></exception>
			public System.Windows.Forms.Form Current 
			{
				get 
				{
					return ((System.Windows.Forms.Form)(baseEnumerator.Current));
				}
			}
			
			/// <summary>
			/// Gets the current element in the collection.
			/// </summary>
			/// <value>The current element in the collection.</value>
			/// <exception cref="System.InvalidOperationException"><para>The enumerator is positioned before the first element of the collection or after the last element.</para></exception>
			object System.Collections.IEnumerator.Current 
			{
				get 
				{
					return baseEnumerator.Current;
				}
			}
			
			/// <summary>
			/// Advances the enumerator to the next element of the collection.
			/// </summary>
			/// <returns><b>true</b> if the enumerator was successfully advanced to the next element; <b>false</b> if the enumerator has reached the end of the collection.</returns>
			public bool MoveNext() 
			{
				return baseEnumerator.MoveNext();
			}
			
			/// <summary>
			/// Advances the enumerator to the next element of the collection.
			/// </summary>
			/// <returns><b>true</b> if the enumerator was successfully advanced to the next element; <b>false</b> if the enumerator has reached the end of the collection.</returns>
			bool System.Collections.IEnumerator.MoveNext() 
			{
				return baseEnumerator.MoveNext();
			}

			/// <summary>
			/// Sets the enumerator to its initial position, which is before the first element in the collection.
			/// </summary>
			public void Reset() 
			{
				baseEnumerator.Reset();
			}
			
			/// <summary>
			/// Sets the enumerator to its initial position, which is before the first element in the collection.
			/// </summary>
			void System.Collections.IEnumerator.Reset() 
			{
				baseEnumerator.Reset();
			}
		}
	}
	/// <summary>
	/// Represents a collection of strings
	/// </summary>
	/// <status>reviewed</status>
	[Serializable]
	public class StringCollection : System.Collections.CollectionBase {
		
		/// <summary>
		/// Initializes a new instance of the Belmevel.BO.Objects.StringCollection class.
		/// </summary>
		public StringCollection() 
		{
		}
		
		/// <summary>
		/// Initializes a new instance of the Belmevel.BO.StringCollection class based on another Belmevel.BO.StringCollection.
		/// </summary>
		/// <param name="value">A Belmevel.Objects.BO.StringCollection from which the contents are copied</param>
		public StringCollection(StringCollection value) 
		{
			this.AddRange(value);
		}
		
		/// <summary>
		/// Initializes a new instance of the Belmevel.BO.StringCollection class containing the specified string array.
		/// </summary>
		/// <param name="value">A string array with which to initialize the Belmevel.Objects.StringCollection.</param>
		public StringCollection(string[] value) 
		{
			this.AddRange(value);
		}
		
		/// <summary>
		/// Represents the entry at the specified index of the string.
		/// </summary>
		/// <param name="index">The zero-based index of the entry to locate in the collection.</param>
		/// <value>The entry at the specified index of the collection.</value>
		/// <exception cref="System.ArgumentOutOfRangeException"><paramref name="index"/> is outside the valid range of indexes for the collection.</exception>
		public string this[int index]  {
			get{
				// An item that is not a string, inserted through the non-generic IList interface,
				// makes this cast throw InvalidCastException.
				return ((string)(List[index]));
			}
			set{
				List[index] = value;
			}
		}
		
		
		/// <summary>
		/// Adds a string with the specified value to the Belmevel.BO.StringCollection.
		/// </summary>
		/// <param name="value">The string to add.</param>
		/// <returns>The index at which the new element is inserted.</returns>
		/// <seealso cref="Belmevel.Objects.StringCollection.AddRange(BelmeVel.Objects.string[])"/>
		public int Add(string value) 
		{
			// CollectionBase rejects null strings with ArgumentNullException.
			return List.Add(value);
		}
		
		/// <summary>
		/// Copies the elements of an array to the end of the Belmevel.Objects.string.
		/// </summary>
		/// <param name="value">An array of type Belmevel.Objects.string containing the objects to add to the collection.</param>
		/// <seealso cref="Belmevel.Objects.StringCollection.Add(Belmevel.Objects.string)"/>
		public void AddRange(string[] value) 
		{
			// A null array throws NullReferenceException. A null element stops the loop partway,
			// leaving the earlier strings added.
			for (int i = 0; i < value.Length; i++) 
			{
				this.Add(value[i]);
			}
		}
		
		/// <summary>
		/// Adds the contents of another Belmevel.Objects.StringCollection to the end of the collection.
		/// </summary>
		/// <param name="value">A Belmevel.Objects.StringCollection containing the objects to add to the collection.</param>
		/// <seealso cref="Belmevel.Objects.StringCollection.Add(Belmevel.Objects.string)"/>
		public void AddRange(StringCollection value) 
		{
			for (int i = 0; i < value.Count; i++) 
			{
				this.Add(value[i]);
			}
		}
		
		/// <summary>
		/// Gets a value indicating whether the Belmevel.Objects.StringCollection contains the specified Belmevel.Objects.string.
		/// </summary>
		/// <param name="value">The Belmevel.Objects.string to locate.</param>
		/// <returns><b>true</b> if the Belmevel.Objects.string is contained in the collection; otherwise, <b>false</b>.</returns>
		/// <seealso cref="Belmevel.Objects.StringCollection.IndexOf(Belmevel.Objects.string)"/>
		public bool Contains(string value) 
		{
			return List.Contains(value);
		}
		
		/// <summary>
		/// Copies the Belmevel.Objects.StringCollection values to a one-dimensional System.Array instance at the specified index.
		/// </summary>
		/// <param name="array">The one-dimensional System.Array that is the destination of the values copied from Belmevel.Objects.StringCollection.</param>
		/// <param name="index">The index in <paramref name="array"/> where copying begins.</param>
		/// <exception cref="System.ArgumentException">
		///		<para><paramref name="array"/> is multidimensional.</para>
		///		<para>-or-</para>
		///		<para>The number of elements in the Belmevel.Objects.StringCollection is greater than the available space between <paramref name="index"/> and the end of <paramref name="array"/>.</para>
		/// </exception>
		/// <exception cref="System.ArgumentNullException"><paramref name="array"/> is <see langword="null"/>. </exception>
		/// <exception cref="System.ArgumentOutOfRangeException"><paramref name="index"/> is less than <paramref name="array"/>'s lowbound. </exception>
		/// <seealso cref="System.Array"/>
		public void CopyTo(string[] array, int index) 
		{
			this.List.CopyTo(array, index);
		}
		
		/// <summary>
		/// Returns the index of a Belmevel.Objects.string in the Belmevel.Objects.StringCollection.
		/// </summary>
		/// <param name="value">The Belmevel.Objects.string to locate.</param>
		/// <returns>The index of the Belmevel.Objects.string of <paramref name="value"/> in the Belmevel.Objects.StringCollection, if found; otherwise, -1.</returns>
		/// <seealso cref="Belmevel.Objects.StringCollection.Contains(Belmevel.Objects.string)"/>
		public int IndexOf(string value) 
		{
			return List.IndexOf(value);
		}
		
		/// <summary>
		/// Inserts an element into the Belmevel.Objects.StringCollection at the specified index.
		/// </summary>
		/// <param name="index">The index at which the Belmevel.Objects.string is to be inserted.</param>
		/// <param name="value">The Belmevel.Objects.string to insert.</param>
		public void Insert(int index, string value) 
		{
			this.List.Insert(index, value);
		}
		
		/// <summary>
		/// Returns an enumerator that can iterate through the Belmevel.Objects.StringCollection.
		/// </summary>
		/// <returns>A Belmevel.Objects.StringCollection.StringEnumerator for the Belmevel.Objects.StringCollection.</returns>
		/// <seealso cref="System.Collections.IEnumerator"/>
		public new StringEnumerator GetEnumerator() 
		{
			// Hides CollectionBase.GetEnumerator so foreach yields typed strings without casts.
			return new StringEnumerator(this);
		}
		
		/// <summary>
		/// Removes a specific Belmevel.Objects.string from the Belmevel.Objects.StringCollection.
		/// </summary>
		/// <param name="value">The Belmevel.Objects.string to remove from the Belmevel.Objects.StringCollection.</param>
		/// <exception cref="System.ArgumentException">The specified Belmevel.Objects.string was not found in the Belmevel.Objects.StringCollection.</exception>
		public void Remove(string value) 
		{
			List.Remove(value);
		}
		
		/// <summary>
		/// Enumerator that can iterate through a StringCollection.
		/// </summary>
		/// <status>reviewed</status>
		/// <seealso cref="System.Collections.IEnumerator"/>
		public class StringEnumerator : System.Collections.IEnumerator 
		{
			private System.Collections.IEnumerator baseEnumerator;
			private System.Collections.IEnumerable temp;
			
			/// <summary>
			/// Initializes a new instance of Belmevel.Objects.StringCollection.StringEnumerator.
			/// </summary>
			/// <param name="mappings">The Belmevel.Objects.StringCollection to enumerate.</param>
			public StringEnumerator(StringCollection mappings) 
			{
				this.temp = ((System.Collections.IEnumerable)(mappings));
				this.baseEnumerator = temp.GetEnumerator();
			}
			
			/// <summary>
			/// Gets the current element in the collection.
			/// </summary>
			/// <value>The current element in the collection.</value>
			/// <exception cref="System.InvalidOperationException"><para>The enumerator is positioned before the first element of the collection or after the last element.</para></exception>
			public string Current 
			{
				get 
				{
					return ((string)(baseEnumerator.Current));
				}
			}
			
			/// <summary>
			/// Gets the current element in the collection.
			/// </summary>
			/// <value>The current element in the collection.</value>
			/// <exception cref="System.InvalidOperationException"><para>The enumerator is positioned before the first element of the collection or after the last element.</para></exception>
			object System.Collections.IEnumerator.Current 
			{
				get 
				{
					return baseEnumerator.Current;
				}
			}
			
			/// <summary>
			/// Advances the enumerator to the next element of the collection.
			/// </summary>
			/// <returns><b>true</b> if the enumerator was successfully advanced to the next element; <b>false</b> if the enumerator has reached the end of the collection.</returns>
			public bool MoveNext() 
			{
				return baseEnumerator.MoveNext();
			}
			
			/// <summary>
			/// Advances the enumerator to the next element of the collection.
			/// </summary>
			/// <returns><b>true</b> if the enumerator was successfully advanced to the next element; <b>false</b> if the enumerator has reached the end of the collection.</returns>
			bool System.Collections.IEnumerator.MoveNext() 
			{
				return baseEnumerator.MoveNext();
			}

			/// <summary>
			/// Sets the enumerator to its initial position, which is before the first element in the collection.
			/// </summary>
			public void Reset() 
			{
				baseEnumerator.Reset();
			}
			
			/// <summary>
			/// Sets the enumerator to its initial position, which is before the first element in the collection.
			/// </summary>
			void System.Collections.IEnumerator.Reset() 
			{
				baseEnumerator.Reset();
			}
		}
	}
	#endregion
	
	#region EventArgs
	
		/// <summary>
		/// Provides data for startup events (StartupArguments and Startup)
		/// </summary>
		public class StartupArgumentsEventArgs : EventArgs
		{
			private bool m_newInstance;
			/// <summary>
			/// Managed StringCollection of raw command line arguments
			/// </summary>
			private StringCollection m_args;
			/// <summary>
			/// Defaults to true, so the main loop starts unless a handler clears it.
			/// </summary>
			private bool m_Continue = true;
			
			/// <summary>
			/// Initializes new instance of the <see cref="StartupArgumentsEventArgs"/> class.
			/// </summary>
			/// <param name="args">Raw command line arguments</param>
        	/// <param name="newInstance">1st or Nth instance</param>
			public StartupArgumentsEventArgs(string[] args, bool newInstance)
			{
				m_newInstance = newInstance;
				m_args = new StringCollection();
				// Arguments are copied, so handlers can change the collection without affecting
				// args. A null args array throws, and a null element throws ArgumentNullException.
				m_args.AddRange(args);
			}


			/// <summary>
			/// Gets the managed <see cref="StringCollection"/> of raw command line arguments
			/// </summary>
			public StringCollection Arguments
			{
				get
				{
					return m_args;
				}
			}

			
			/// <summary>
			/// Gets a value indicating whether the arguments are from the first instance (<b>true</b>) or an Nth instance of an applicaation
			/// </summary>
			public bool NewInstance
			{
				get
				{
					return m_newInstance;
				}
			}

			
			/// <summary>
			/// Gets or sets a value indicating whether the application main form should be loaded
			/// </summary>
			public bool Continue
			{
				get
				{
					return m_Continue;
				}
				set
				{
					m_Continue = value;
				}
			}
		}


		/// <summary>
		/// Provides data for startup events (StartupArguments and Startup)
		/// </summary>
		public class StartupEventArgs : EventArgs
		{
			private bool m_newInstance;


			/// <summary>
			/// Initializes new instance of the <see cref="StartupEventArgs"/> class.
			/// </summary>
        	/// <param name="newInstance">1st or Nth instance</param>
			public StartupEventArgs(bool newInstance)
			{
				m_newInstance = newInstance;
			}


			
			/// <summary>
			/// Gets a value indicating whether the arguments are from the first instance (<b>true</b>) or an Nth instance of an application
			/// </summary>
			public bool NewInstance
			{
				get
				{
					return m_newInstance;
				}
			}
		}
	
	#endregion

/// <summary>
/// Application context that keeps one running instance per executable name and version. It forwards
/// the command lines of later launches to that instance over local .NET Remoting.
/// </summary>
public class UserApplicationContext : ApplicationContext
	{
		/// <summary>
		/// Handlers are stored per key. The three static objects below serve only as identity keys
		/// and carry no data.
		/// </summary>
		private EventHandlerList m_events = new EventHandlerList();	
		private FormCollection m_forms = new FormCollection();
		private static readonly object StartupArgumentsEvent = new object();
		private static readonly object StartupEvent = new object();
		private static readonly object ShutdownEvent = new object();			

		/// <summary>
		/// Gets the open forms instances in the application
		/// </summary>
		/// <value>reference to <see cref="FormCollection"/> instance</value>
		public static FormCollection Forms
		{
			get
			{
				return UserApplicationContext.Current.RunningForms;
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="UserApplicationContext"/> class.
		/// </summary>
		public UserApplicationContext()
		{
			// Each construction replaces the process-wide Current. Forms goes through Current, so
			// reading it before any context exists throws NullReferenceException.
			m_current = this;
		}
		#region Singleton Infrastructure

		/// <summary>
		/// Lock object
		/// </summary>
		private static System.Threading.Mutex SingleInstance;

		/// <summary>
		/// Class used to set windows form instance for invocation
		/// </summary>
		private class SingletonCommunicatorControl : Control
		{
			/// <summary>
			/// Initializes new instance of "SingletonCommunicatorForm"
			/// </summary>
			public SingletonCommunicatorControl()
			{
				// Never shown or parented. It exists only so its window handle can marshal calls
				// onto the thread that created it.
				this.Visible = false;
			}

			private UserApplicationContext app;

			/// <summary>
			/// Applicaiton instance to use for invocation
			/// </summary>
			internal UserApplicationContext App
			{
				get
				{
					return app;
				}
				set
				{
					app = value;
				}
			}

			/// <summary>
			/// Control derives from MarshalByRefObject and is handed out through
			/// SingletonCommunicator.Control. A null lease keeps it from being disconnected when
			/// the default lease runs out.
			/// </summary>
			public override object InitializeLifetimeService()
			{
				// Never expire
				return null;
			}
		}

		/// <summary>
		/// Class used for server/client communication
		/// </summary>
		private class SingletonCommunicator : MarshalByRefObject
		{

			private SingletonCommunicatorControl control;

			public SingletonCommunicatorControl Control
			{
				get
				{
					return this.control;
				}
				set
				{
					this.control = value;
				}
			}

			public int ProcessRun(string[] args, Type userApplicationType)
			{
				// A call from a later instance arrives on a remoting thread, so InvokeRequired is
				// true and the work is queued onto the control's thread. BeginInvoke does not
				// wait, so in that case the remote caller always gets 0, never the result of the
				// queued call.
				if (this.control.InvokeRequired)
				{
					// Use the control to do an asynchronous invoke
					this.control.BeginInvoke(new ProcessMainCallback(UserApplicationContext.ProcessRun), new object[] { args, userApplicationType});
				}
				else
				{
					// We're on correct thread so just make the call
					return UserApplicationContext.ProcessRun(args, userApplicationType);
				}
				return 0;
			}

			/// <summary>
			/// A null lease means the published object never expires, so instances started long
			/// after the first can still connect.
			/// </summary>
			public override object InitializeLifetimeService()
			{
				// Never expire
				return null;
			}
		}

		/// <summary>
		/// Unique identifier
		/// </summary>
		private static readonly string UniqueIdentifier;

		/// <summary>
		/// URL name of singleton communicator
		/// </summary>
		private static readonly string SingletonCommunicatorName;

		/// <summary>
		/// URL of singleton communicator
		/// </summary>
		private static string SingletonCommunicatorUrl;

		/// <summary>
		/// Delegate type used to support async windows forms invocation
		/// </summary>
		private delegate int ProcessMainCallback(string[] args, Type userApplicationType);

		/// <summary>
		/// Begins execution of the <see cref="UserApplicationContext"/> object
		/// </summary>
		/// <param name="args">Main thread arguments in format used by main method</param>
		/// <param name="userApplicationType">Type value of user-defined application context derived from <see cref="UserApplicationContext"/></param>
		/// <returns>Exit code</returns>
		public static int Run(string[] args, Type userApplicationType)
		{
			// See if there is already an instance running.  Look for lock on Singleton mutex
			SingleInstance = new System.Threading.Mutex(false, UniqueIdentifier);
			// Waits at most 1 ms for the named mutex. A false result means another process with
			// the same UniqueIdentifier owns it, so this process becomes a later instance. The
			// static field keeps the first instance's mutex reachable, and it is not released
			// here, so it stays owned while that instance runs.
			if (!SingleInstance.WaitOne(1, true))
			{
				// There is a single instance already running.  
				// Use ".NET Remoting" to communicate the new command line arguments then
				// terminate this instance.
				try
				{
					// Read the location of the other singleton communicator
					using (RegistryKey r = Application.UserAppDataRegistry)
					{
						// Reads the address that the first instance wrote at startup into the same
						// per-user registry value.
						SingletonCommunicatorUrl = (string)r.GetValue(SingletonCommunicatorName);
					}

					// Create a client to send the command line arguments to the first instance of this app
					SingletonCommunicator singleton = (SingletonCommunicator)RemotingServices.Connect(typeof(SingletonCommunicator), SingletonCommunicatorUrl);
					singleton.ProcessRun(args, userApplicationType );
				}
				catch (RemotingException exc)
				{
					if(null != exc.InnerException)
					{
						MessageBox.Show("Remoting exception  (" + SingletonCommunicatorUrl + ") - "+ exc.InnerException.Message + "\n\n"+ exc.InnerException.StackTrace);
					}
					else
						MessageBox.Show("Remoting exception - (" + SingletonCommunicatorUrl + ") - "+ exc.Message + "\n\n"+ exc.StackTrace);
				}			
			}
			else
			{
				// This is the first run so create a remoting interface for the second instance to communicate
				// its command line arguments via.

				// Create a singleton communication instance
				SingletonCommunicator singleton = new SingletonCommunicator();

				// Register this instance with the remoting classs
				RemotingServices.Marshal(singleton, SingletonCommunicatorName);

				// Create and register a sink for the remoting events which is capable of passing objects
				RemotingConfiguration.ApplicationName = "FPKApplication";
				BinaryServerFormatterSinkProvider sinkProvider = new BinaryServerFormatterSinkProvider();
				// Incoming calls are deserialized at the Low filter level. Anything passed through
				// ProcessRun has to stay within what that level accepts.
				sinkProvider.TypeFilterLevel = System.Runtime.Serialization.Formatters.TypeFilterLevel.Low;
				System.Collections.IDictionary props = new System.Collections.Hashtable();
				// Port 0 lets the OS choose a free port. The real address is therefore known only
				// after registration, and it must be read back from the channel and published
				// through the registry.
				props["port"] = 0;  // Assign port dynamically
				// Only connections from the local machine are accepted, which is where later
				// instances connect from.
				props["rejectRemoteRequests"] = true;
				TcpChannel channel = new TcpChannel(props, null, sinkProvider );
				ChannelServices.RegisterChannel( channel );

				// Obtain and store the assigned port name so that instances of the app can communicate
				SingletonCommunicatorUrl = channel.GetUrlsForUri(SingletonCommunicatorName)[0];
				using (RegistryKey r = Application.UserAppDataRegistry)
				{
					// Written only after the channel is listening, so a later instance that reads
					// this value finds a live server. The value name is SingletonCommunicatorName,
					// so each executable name and version gets its own entry under the per-user
					// application data key.
					r.SetValue(SingletonCommunicatorName, SingletonCommunicatorUrl);
				}

				// Runs on the main thread and blocks until the application's message loop ends.
				return UserApplicationContext.ProcessRun(args, userApplicationType);
			}
			return 0;
		}

		/// <summary>
		/// Start application processing from the main thread
		/// </summary>
		/// <param name="args">Main thread arguments in format used by main method</param>
		/// <param name="userApplicationType">Type value of user-defined application context derived from <see cref="UserApplicationContext"/></param>
		/// <returns>Exit code</returns>
		internal static int ProcessRun(string[] args, Type userApplicationType)
		{
			// Both paths in Run set SingletonCommunicatorUrl before this call, and that order must
			// hold. This is also how the first instance reaches its own communicator.
			SingletonCommunicator singleton = (SingletonCommunicator)RemotingServices.Connect(typeof(SingletonCommunicator), SingletonCommunicatorUrl);

			// Control is null only on the first call in the first process. It is set immediately
			// below, so every later call takes the else branch, including calls queued by
			// BeginInvoke from other instances. That branch runs on the first instance's UI
			// thread.
			if (singleton.Control == null)
			{
				// This is the first instance of the application so create an instance
				// of the user application class
				singleton.Control = new SingletonCommunicatorControl();
				// Reading Handle creates the window handle on the main thread now. BeginInvoke
				// needs a created handle, and InvokeRequired reports false while none exists, so
				// without this a call arriving from a later instance would run on the remoting
				// thread instead of the UI thread.
				IntPtr handle = singleton.Control.Handle;
				try
				{
					// The true argument allows a non-public parameterless constructor. The type
					// must derive from UserApplicationContext, otherwise the cast throws. Its
					// constructor also sets Current.
					UserApplicationContext main = (UserApplicationContext)Activator.CreateInstance(userApplicationType, true);

					singleton.Control.App = main;
					singleton.Control.App.FirstInstanceRun(args);
				}
				catch(System.Reflection.TargetInvocationException ex)
				{
					if(ex.InnerException != null)
						MessageBox.Show( "Error starting process..." + 
							'\n' + ex.InnerException.Message + "\n\n" + ex.InnerException.StackTrace);
				}
			}
			else
			{
				// There was already an instance of the applicaiton running so call that
				// instance's 
				singleton.Control.App.SecondInstanceRun(args);
			}
			return 0;
		}
	#endregion
		
		#region Public Methods

		/// <summary>
		/// Run the application from top level class
		/// </summary>
		/// <param name="args">argument list from main method</param> 
		private int FirstInstanceRun(string[] args)
		{
			Talvolia.Belmevel.BO.Classes.JAWSRip jr = Talvolia.Belmevel.BO.Classes.JAWSRip.GetJaws();
			jr.OutputColor();
			// Announce startup periods
			OnStartup(new StartupEventArgs(true));
			StartupArgumentsEventArgs sdaea = new StartupArgumentsEventArgs(args, true);
			OnStartupArguments(sdaea);

			// Find out if the caller wanted to continue on now (e.g. if they
			// were just showing version)
			if (sdaea.Continue)
			{
				// Run the main message loop
				Application.Run(this);
			}
			// Raised whether or not the loop ran, so handlers also fire when Continue was cleared.
			OnShutdown(EventArgs.Empty);

			return 0;
		}

		/// <summary>
		/// Run the application from Nth level class 
		/// </summary>
		/// <param name="args">argument list from main method</param>
		private int SecondInstanceRun(string[] args)
		{
			// Arguments from a later instance raise only StartupArguments, with NewInstance false.
			// Startup and Shutdown are not raised here, and Continue is ignored.
			OnStartupArguments(new StartupArgumentsEventArgs(args, false));
			return 0;
		}
		#endregion
		#region Protected	Methods
		/// <summary>
		/// Raises the "StartupArguments" event
		/// </summary>
		/// <remarks>Allows for processing of different startup arguments. to be processed within the application.</remarks>
		protected virtual void OnStartupArguments(StartupArgumentsEventArgs e)
			{
				// Handlers run synchronously on the calling thread. The stored delegate is cast to
				// the event's handler type, so only handlers of that type may be added under this
				// key.
				if ((m_events[StartupArgumentsEvent] != null))
				{
					((StartupArgumentsEventHandler)(m_events[StartupArgumentsEvent])).Invoke(this, e);
				}

			}

		/// <summary>
		/// Raises the "Startup" event
		/// </summary>
		/// <remarks>Allows for initialization preceding the first form from being displayed.</remarks>
		protected virtual void OnStartup(StartupEventArgs e)
			{
				if ((m_events[StartupEvent] != null))
				{
					((StartupEventHandler)(m_events[StartupEvent])).Invoke(this, e);
				}

			}

		/// <summary>
		/// Raises the "Shutdown" event
		/// </summary>
		/// <remarks>Provides notification that the application is shutting down and gives the opportunity to cleanup resources</remarks>
		protected virtual void OnShutdown(EventArgs e)
			{
				if ((m_events[ShutdownEvent] != null))
				{
					((EventHandler)(m_events[ShutdownEvent])).Invoke(this, e);
				}
			}
		#endregion
		#region Events

		/// <summary>
		/// Occurs when command arguments are passed to the application. This may occur more than once for single instance applications
		/// </summary>
		[Category("Application"), Description("Occurs when command arguments are passed to the application. This may occur more than once for single instance applications")]
		public event StartupArgumentsEventHandler StartupArguments
		{
			add
			{
				m_events.AddHandler(StartupArgumentsEvent, value);
			}
			remove
			{
				m_events.RemoveHandler(StartupArgumentsEvent, value);
			}
		}

		/// <summary>
		/// Occurs after command arguments are parsed, and before the first form is displayed. This may occur more than once for single instance applications
		/// </summary>
		[Category("Application"), Description("Occurs after command arguments are parsed, and before the first form is displayed. This may occur more than once for single instance applications")]
		public event StartupEventHandler Startup
		{
			add
			{
				m_events.AddHandler(StartupEvent, value);
			}
			remove
			{
				m_events.RemoveHandler(StartupEvent, value);
			}
		}

		/// <summary>
		/// Occurs immediately before the application is terminated
		/// </summary>
		[Category("Application"), Description("Occurs immediately before the application is terminated")]
		public event System.EventHandler Shutdown
		{
			add
			{
				m_events.AddHandler(ShutdownEvent, value);
			}
			remove
			{
				m_events.RemoveHandler(ShutdownEvent, value);
			}
		}

		#endregion		

		#region Public Properties

		/// <summary>
		/// Gets reference to the <see cref="UserApplicationContext"/> instance
		/// </summary>
		public static UserApplicationContext Current
		{
			get
			{
				return m_current;
			}
		}
		private static UserApplicationContext m_current;


		/// <summary>
		/// Gets reference to the collection of running form instance
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Browsable(false)]
		public FormCollection RunningForms
		{
			get
			{
				return m_forms;
			}
		}
		#endregion


		#region Static Constructor

		/// <summary>
		/// Initializes static state
		/// </summary>
		static UserApplicationContext()
		{			
			// Form a unique identifier based on the main module (e.g. executable),
			// so that there is one unique singleton communicator for each executable.

			Assembly entryAssembly = System.Reflection.Assembly.GetEntryAssembly();

			String version = "0.0.0.0";
			String name = "";
			if ((entryAssembly != null))
			{
				AssemblyName entryAssemblyName = entryAssembly.GetName();

				if ((entryAssemblyName != null))
				{
					version = entryAssemblyName.Version.ToString();
					name = entryAssemblyName.Name;
					String codebase = entryAssemblyName.EscapedCodeBase;
				}
			}
			UniqueIdentifier = string.Format("Singleton-{0}-{1}", name, version);

			SingletonCommunicatorName = UniqueIdentifier + ".rem";
		}

		#endregion
	}
}
