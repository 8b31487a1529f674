#region Using directives

using System;
using System.IO;
using System.Collections;
using System.Security.Permissions;
using Talvolia.Belmevel.BO.Interfaces;
using Talvolia.Belmevel.Configuration;
using Talvolia.Belmevel.Common;
using Talvolia.Belmevel.Serialization;

#endregion

namespace Talvolia.Belmevel.BO.Classes
{
	/// <summary>
	/// Maintains an internal catalog of  <see cref="Order"/>  objects and handles order-related file I/O for persistence, retrieval based on a passed
	/// orderID, order-processing queuing, etc.
	/// </summary>
	public
	class OrdersCatalog
		: BaseCollection,
		IDisposable
	{

		#region Constants

		private static readonly string	ORDER_FILE_NAME_PREFIX			= "FPK" + "_";
		private static readonly string	ORDER_FILE_NAME_SUFFIX			= ".order" + ".xml";
		private static readonly string	ORDER_TEMP_FILE_NAME_SUFFIX		= ".order" + ".temp" + ".xml";
		private static readonly string	ORDER_FILE_NAME_PATTERN			= ORDER_FILE_NAME_PREFIX + "?*" + ORDER_FILE_NAME_SUFFIX;
		private static readonly string	ORDER_TEMP_FILE_NAME_PATTERN	= ORDER_FILE_NAME_PREFIX + "?*" + ORDER_TEMP_FILE_NAME_SUFFIX;

		#endregion

		#region Events

		public delegate void OrderEventHandler(object sender, OrderEventArgs args);
		public event OrderEventHandler			OrderFileSaved;
		public event OrderEventHandler			OrderReadyForPlacing;

		#endregion

		#region Members

		/// <summary>
		/// Handles faciliating serialization/deserialization of orders.  Lazy initializer on property accessor.
		/// </summary>
		private	XmlSerializer				mobjSerializer					= null;

		/// <summary>
		/// The <see cref="FileSystemWatcher"/> which handles detection of newly-created order files after this collection object
		/// is instantiated.  Null if the listener is not currently running/enabled.
		/// </summary>
		private System.IO.FileSystemWatcher		mobjFSWatcher			= null;
		
		/// <summary>
		/// The internal <see cref="Hashtable"/> object of <see cref="Order"/>s contained within the collection.
		/// </summary>
		private	Hashtable							mcolOrders				= new Hashtable();

		#endregion

		#region Constructor

		/// <summary>
		/// Instantiates an <see cref="OrdersCatalog"/> object.
		/// </summary>
		public OrdersCatalog()
		{

		}
		#endregion

		#region Listener-related public methods

		/// <summary>
		/// Turns listening for new order files on or off.
		/// </summary>
		public void SetListenerEnabled(bool value)
		{
			if (value)
			{
				// Disposes any existing watcher first, so enabling twice never leaves two watchers
				// raising Created for the same file.
				SetListenerEnabled( false );
				mobjFSWatcher = new System.IO.FileSystemWatcher(ConfigurationSettings.UserBaseSavePath);

				// Only permanent order files are watched; temporary saves never raise
				// OrderFileSaved.
				mobjFSWatcher.Filter = ORDER_FILE_NAME_PREFIX + "?*" + ORDER_FILE_NAME_SUFFIX;
				mobjFSWatcher.Created += new System.IO.FileSystemEventHandler(this.handleOrderFileCreated);
				mobjFSWatcher.EnableRaisingEvents = true;
			}
			else
			{
				if (mobjFSWatcher != null)
				{
					mobjFSWatcher.EnableRaisingEvents = false;
					mobjFSWatcher.Dispose();
					mobjFSWatcher = null;
				}
			}
		}

		/// <summary>
		/// Determines whether listening for new order files is currently enabled.
		/// </summary>
		public bool IsListenerEnabled()
		{
			return (mobjFSWatcher != null) && (mobjFSWatcher.EnableRaisingEvents);
		}

		/// <summary>
		/// Event handler for new order file creation.  Attempts to deserialze the newly-created file and adds it to
		/// the order catalog.
		/// </summary>
		/// <param name="sender">The sender object</param>
		/// <param name="e">The file event information</param>
		private
		void handleOrderFileCreated(object sender, System.IO.FileSystemEventArgs e)
		{
			System.IO.FileInfo fiNewFile;
			
			try { fiNewFile = new System.IO.FileInfo(e.FullPath); } 
			catch { fiNewFile = null; }
			
			bool success = ((fiNewFile != null) && (fiNewFile.Exists));

			if ( ! success )
			{
				// File no longer exists, ignore and bail out.
				return;
			}

			// The file name yields the same hash key used by the catalogue, so an order already
			// held in memory, such as one this process just saved, is not loaded again and raises
			// no OrderFileSaved event.
			int intFileOrderID = GetFileOrderIDNum( e.Name );
			if ( ! mcolOrders.Contains( intFileOrderID ) )
			{
				Order objOrder;
				try
				{
					AddFromFile( e.FullPath );

					if ( mcolOrders.Contains( intFileOrderID ) )
					{
						objOrder = (Order) mcolOrders[intFileOrderID];
					}
					else
					{
						// AddFromFile adds every Order found in the file under its own ID hash; if
						// none of them hashes to the number in the file name, the key is still absent
						// here; this and any load failure are traced below, not thrown on the watcher's
						// event thread.
						throw new Exception("Failed to load Order information from the newly detected serialized order file.");
					}
				}
				catch (Exception exGeneric)
				{
					string strMessage =	this.GetType().Name + " object failed to load order file \"" + e.FullPath + "\"." +
						"  Exception:  " + exGeneric.GetType().FullName + " - " + exGeneric.Message;
					System.Diagnostics.Trace.WriteLine( strMessage );
					return;
				}

				if ( OrderFileSaved != null )
				{
					OrderEventArgs objArgs = new OrderEventArgs( objOrder );
					OrderFileSaved( this, objArgs );
					objArgs = null;
				}
			}
		}
		#endregion

		#region Serializer-related private properties

		/// <summary>
		/// Private property which returns an <see cref="XmlSerializer"/> class object for serialization of <see cref="Order"/> objects.
		/// </summary>
		private
		XmlSerializer Serializer
		{
			get
			{
				if (mobjSerializer == null)
				{
					mobjSerializer = new XmlSerializer();
				}
				return mobjSerializer;
			}
		}
		#endregion

		#region Generic order ID-specific public methods

		/// <summary>
		/// Utility method to determine the order ID hash code value based on the passed order file name.  The string is parsed according to a fixed 
		/// format convention to extract the order ID hash code and then cast to a numeric value.  Error checking is in place to ensure that the passed
		/// value matches the required format. 
		/// </summary>
		/// <param name="orderFileName">The order file name</param>
		/// <returns>The order ID hash code value</returns>
		public static
		int GetFileOrderIDNum(string orderFileName)
		{
			if (orderFileName == null || orderFileName.Trim() == string.Empty)
			{
				throw new ArgumentNullException("orderFileName");
			}
			if (System.IO.Path.IsPathRooted(orderFileName) == true)
			{
				orderFileName = System.IO.Path.GetFileName(orderFileName);
			}

			orderFileName = orderFileName.Trim();
			bool isorder		= orderFileName.StartsWith(	ORDER_FILE_NAME_PREFIX		);
			bool isorderxml		= orderFileName.EndsWith(	ORDER_FILE_NAME_SUFFIX		);
			// The temporary suffix is tested separately because a ".order.temp.xml" name does not
			// end with ".order.xml", and it must be checked before choosing how much to cut from
			// the right.
			bool isordertempxml	= orderFileName.EndsWith(	ORDER_TEMP_FILE_NAME_SUFFIX	);
			
			if (isorder == false || (isorderxml == false && isordertempxml == false))
			{
				throw new ArgumentException("Invalid order file name specified:  '" + orderFileName + "'");
			}
			
			int intLeftTruncateIndex = ORDER_FILE_NAME_PREFIX.Length;
			// A temporary name removes 15 trailing characters and a permanent name 10.
			int intRightTruncateIndex = isordertempxml ? ORDER_TEMP_FILE_NAME_SUFFIX.Length : ORDER_FILE_NAME_SUFFIX.Length;
			
			// Number of characters between prefix and suffix; for "FPK_-12345.order.xml" that is
			// 20 - 4 - 10 = 6, giving "-12345". Negative hash codes therefore survive the round
			// trip through int.Parse.
			int intHashValueStrLen = orderFileName.Length - ORDER_FILE_NAME_PREFIX.Length - intRightTruncateIndex;
			if (intHashValueStrLen <= 0)
			{
				throw new ArgumentException("No orderID hash code was found in the specified orderFileName.");
			}
			string strOrderIDHashCode = orderFileName.Substring(intLeftTruncateIndex, intHashValueStrLen);
			
			try
			{
				int intReturnValue = int.Parse(strOrderIDHashCode);
				return intReturnValue;
			}
			catch
			{
				throw new Exception("Invalid orderID hash value found in specified orderFileName.");
			}
		}

		/// <summary>
		/// Returns a booleavn value indicating whether the current catalog contains an order with a matching totally unique
		/// orderID, which is an <b>integer hash code</b> of the <b>gpgOrderID</b> or failing that, the Guid for the Order object.
		/// </summary>
		/// <param name="orderID">The totally unique orderID, which is an integer hash code of the gpgOrderID or failing that, the 
		/// Guid for the Order object.</param>
		/// <returns>Boolean value indicating whether an order exists in the catalog with a matching orderID</returns>
		public
		bool Contains(string orderID)
		{
			bool isOrder = mcolOrders.ContainsKey(OrderIDNumeric(orderID));
			return isOrder;
		}
		
		/// <summary>
		/// The number of orders contained within the current collection.
		/// </summary>
		public
		override int Count
		{
			get
			{
				return mcolOrders.Count;
			}
		}

		/// <summary>
		/// Boolean value indicating whether the collection has data, by checking to see if the first Order item and its
		/// first tier-one Shipment item have tier-two ShipmentItem (IPaginationPartition) objects.
		/// </summary>
		public
		bool IsEmpty
		{
			get
			{
				bool returnValue = true;
				if (this.Count > 0)
				{
					// Only the first order by hash position and its first shipment are examined,
					// so a catalogue whose other orders have items can still report empty.
					IOrder objFirstOrder = this[0];
					if (objFirstOrder.Shipments.Count > 0)
					{
						IShipment objFirstShipment = (IShipment) objFirstOrder.Shipments[0];
						returnValue = (objFirstShipment.ShipmentItems.Count == 0);
					}
				}
				return returnValue;
			}
		}

		private static
		int OrderIDNumeric(string orderID)
		{
			if ((orderID == null) || (orderID == string.Empty))
			{
				throw new ArgumentNullException("orderID");
			}
			// Catalogue keys are string.GetHashCode of the order ID, so two distinct IDs that hash
			// alike share one slot and the later save replaces the earlier order. On .NET
			// Framework the value is the same across runs of one process type, which file names
			// rely on to map back to keys.
			int numericID = orderID.GetHashCode();
			
			return numericID;
		}

		/// <summary>
		/// Retrieves an order from the current catalog of orders using the orderID as the key.
		/// </summary>
		public
		Order this[string orderID]
		{
			get
			{
				if (this.Contains( orderID ))
				{
					Order retValue = (Order) mcolOrders[OrderIDNumeric(orderID)];
					return retValue;
				}
				else
				{
					return null;
				}
			}
		}

		/// <summary>
		/// Indexed property.  Returns the order object from the index/ordinal position 
		/// specified
		/// </summary>
		public
		Order this[int Index]
		{
			get
			{
				// Positions follow the Hashtable's internal bucket order, not insertion order, and
				// that order can change after any add or remove. An index is only meaningful
				// between changes, and each call copies all keys, so looping by index costs O(n²).
				ArrayList	objKeysList = new ArrayList(mcolOrders.Keys);
				Order		objOrder	= (Order) mcolOrders[objKeysList[Index]];
				return objOrder;
			}
		}

		/// <summary>
		/// Defines an indexer property for retrieving an individual <see cref="Order"/> object from the internal
		/// <see cref="Hashtable"/> collection, which can then be processed from its result set output.
		/// </summary>
		/// <param name="Index">The ordinal index</param>
		/// <returns>An <see cref="Order"/> object depending on the ordinal passed to the indexer</returns>
		/// <remarks>Becaauae of the way this class's indexed <see cref="Order"/> property is defined, involving an unspecified key, an 
		/// <see cref="ArrayList"/> is constructed with the hash table's Keys collection.</remarks>
		protected
		override object GetItemByIndex(int Index)
		{
			return this[Index];
		}

		#endregion

		#region I/O-related operations for orders

		public
		void SaveToTemporaryFile(Order order)
		{
			int intOrderIDNumeric			= OrderIDNumeric(order.OrderID);
			System.Uri uriOrderTempFile		= GetTemporaryOrderFile(intOrderIDNumeric);
			AddOrderToCatalog(order, uriOrderTempFile);
		}

		public
		void SaveToPermanentFile(Order order)
		{
			int intOrderIDNumeric			= OrderIDNumeric(order.OrderID);
			System.Uri uriOrderPermFile		= GetPermanentOrderFile(intOrderIDNumeric);
			AddOrderToCatalog(order, uriOrderPermFile);
		}

		private
		void AddOrderToCatalog(IOrder order, System.Uri file)
		{
			int intOrderIDNumeric		= OrderIDNumeric(order.OrderID);
			// Removing first makes a repeat save of the same order replace the cached object
			// instead of throwing on a duplicate key.
			lock (mcolOrders)
			{
				if (mcolOrders.ContainsKey(intOrderIDNumeric))
				{
					mcolOrders.Remove(intOrderIDNumeric);
				}
				mcolOrders.Add(intOrderIDNumeric, order);
			}
			
			if (file != null)
			{
				// A null file means the order came from disk, so it is cached without writing it
				// back.
				this.Serializer.SerializeToFile(order, file);
			}

			// Fires on every add, including each order reloaded from disk, because
			// IsNetConnAvailable always returns true.
			if ((this.IsNetConnAvailable) && (OrderReadyForPlacing != null))
			{
				OrderEventArgs objArgs = new OrderEventArgs( order );
				OrderReadyForPlacing( this, objArgs );
				objArgs = null;
			}
		}
		
		/// <summary>
		/// Public method to reload an order from persistent storage, given the derived full path to that order.
		/// </summary>
		/// <param name="orderFilePath">The file path from which to reload the order.</param>
		/// <returns>Returns the reloaded <see cref="IOrder"/> object.</returns>
		public
		IOrder ReloadFromFile(System.Uri orderFilePath)
		{
			if (orderFilePath == null)
			{
				throw new ArgumentNullException("orderFilePath");
			}

			return this.AddFromFile( orderFilePath );
		}

		/// <summary>
		/// Public method to reload an order from persistent storage, given the derived full path to that order.  The Order must be cached
		/// first through the catalog itself.
		/// </summary>
		/// <param name="orderID">The orderID of the order to reload.</param>
		/// <returns>Returns the reloaded <see cref="IOrder"/> object.</returns>
		public
		IOrder ReloadFromFile(string orderID)
		{
			return this.AddFromFile( GetOrderPersistPath( orderID ) );
		}

		private
		IOrder AddFromFile(string orderFilePath)
		{
			return AddFromFile( new Uri(orderFilePath) );
		}

		private
		IOrder AddFromFile(System.Uri uriOrderFilePath)
		{
			IDeserialResultSet objResults = this.Serializer.DeserialzeFromFile(uriOrderFilePath);

			if (objResults.Count <= 0)
			{
				throw new Exception("No data was extracted from the serialized order file specified.");
			}

			ArrayList resArray = objResults.ToArrayList(false);
			
			// Every Order object in the result-set is added to the catalog; the last one found is returned.
			Order objRetOrder = null;
			foreach (object objOrder in resArray)
			{
				if (objOrder is Order)
				{
					objRetOrder = (Order) objOrder;

					// Deserialized orders are given fresh listeners before they enter the
					// catalogue.
					objRetOrder.ResetListeners();

					AddOrderToCatalog(objRetOrder, null);
				}
			}
			
			return objRetOrder;
		}

		/// <summary>
		/// Load all orders which have been serialized to files matching the default temporary order file name pattern.
		/// </summary>
		public
		void LoadFromTemporaryFile()
		{
			Load( ORDER_TEMP_FILE_NAME_PATTERN );
		}
		
		/// <summary>
		/// Load all orders which have been serialized to files matching the default permanent order file name pattern.
		/// </summary>
		public
		void LoadFromPermanentFile()
		{
			Load( ORDER_FILE_NAME_PATTERN );
		}

		/// <summary>
		/// Load all orders which have been serialized to files matching the passed-in order file name search pattern.
		/// </summary>
		private
		void Load(string pattern)
		{
			// first test to ensure that there is a directory in place where the orders can be saved.
			string strRootDir = ConfigurationSettings.UserBaseSavePath;
			if (System.IO.Directory.Exists(strRootDir) == false)
			{
				throw new Exception("Failed to instantiate " + 
									this.GetType().FullName +
									" because the local file storage information acquired is invalid.");
			}
			
			// Demanding read access before listing files turns a security failure into the message
			// below, rather than an exception from Directory.GetFiles.
			FileIOPermission	objIOPerm = new FileIOPermission(FileIOPermissionAccess.Read, strRootDir);
			
			try { objIOPerm.Demand(); } 
			catch (System.Security.SecurityException)
			{
				throw new System.Exception("The current user does not have sufficient privileges to " +
											"use the local file directory determined for order persistence.");
			}
			string[] OrderFiles = System.IO.Directory.GetFiles(strRootDir, pattern);
			
			foreach (string strFile in OrderFiles)
			{
				// Orders already in memory are skipped, so an in-memory version is never
				// overwritten by the copy on disk.
				if ( ! IsOrderFileLoaded( strFile ) )
				{
					AddFromFile(strFile);
				}
			}
		}

		public static
		System.Uri GetOrderPersistPath(string orderID)
		{
			int intOrderIDNumeric		= OrderIDNumeric(orderID);
			System.Uri uriOrderFile		= GetPermanentOrderFile(intOrderIDNumeric);
			
			return uriOrderFile;
		}
		
		private static
		System.Uri GetPermanentOrderFile(int orderID)
		{
			string strRootDir = ConfigurationSettings.UserBaseSavePath;
			if (System.IO.Directory.Exists(strRootDir) == false)
			{
				throw new Exception("Local file storage location unavailable for order persistence.");
			}
			string strOrderFileName = GetOrderFileName( orderID );
			// Relative Uri resolution replaces the last segment of the base when the base does not
			// end in a separator, so the root path needs a trailing separator for the file to land
			// inside that folder.
			System.Uri uriOrderFile = new Uri(new System.Uri(strRootDir), strOrderFileName);
			return uriOrderFile;
		}
		
		public static
		System.Uri GetTemporaryOrderFile(int orderID)
		{
			string strRootDir = ConfigurationSettings.UserBaseSavePath;
			if (System.IO.Directory.Exists(strRootDir) == false)
			{
				throw new Exception("Local file storage location unavailable for order persistence.");
			}
			// Same scheme as GetOrderFileName but with the temporary suffix, e.g. orderID 42 gives
			// "FPK_42.order.temp.xml".
			string strOrderFileName = ORDER_FILE_NAME_PREFIX + orderID + ORDER_TEMP_FILE_NAME_SUFFIX;
			System.Uri uriOrderFile = new Uri(new System.Uri(strRootDir), strOrderFileName);
			return uriOrderFile;
		}

		public static
		string GetOrderFileName(string orderID)
		{
			return GetOrderFileName( OrderIDNumeric(orderID) );
		}

		private static
		string GetOrderFileName(int intOrderIDNumeric)
		{
			string orderFile = ORDER_FILE_NAME_PREFIX + intOrderIDNumeric + ORDER_FILE_NAME_SUFFIX;
			return orderFile;
		}

		/// <summary>
		/// Boolean value indicating whether the local network connection is available; the connection
		/// is always reported as available.
		/// </summary>
		public
		bool IsNetConnAvailable
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Determines whether the order file specified by the orderFileName parameter is loaded in memory as an <see cref="IOrder"/> object with
		/// a matching orderID.
		/// </summary>
		/// <param name="orderFileName">The order file specification as either a path/filename or file name only</param>
		/// <returns>Boolean value indicating whether a matching order is loaded</returns>
		public
		bool IsOrderFileLoaded(string orderFileName)
		{
			// If the passed orderFileName value is rooted at some particular directory, extract the rooted filename portion only.
			string strFileName		= System.IO.Path.GetFileName( orderFileName );

			// Determine the key by getting the orderID hash code from the filename and then casting it to a numeric type.
			int intCatalogOrderKey	= GetFileOrderIDNum( strFileName );

			// Determine whether the catalog has a loaded IOrder object having a hash code orderID key that matches the hash code extracted
			// from the order file name.
			bool blnIsOrderLoaded	= this.mcolOrders.ContainsKey( intCatalogOrderKey );

			return blnIsOrderLoaded;
		}
		#endregion

		#region Order processing

		/// <summary>
		/// Given an exiting serial file which has been deserialized, place the Order in the Order Processing Queue to send to the 
		/// Order Submission Web Service.
		/// </summary>
		/// <param name="orderKey">The order key</param>
		/// <returns>Boolean value indicating success or failure</returns>
		public
		bool ProcessOrder(string orderKey)
		{
			// test to see that the $orderKey exists in the hash-table of orders

			int intOrderKeyNumeric = OrderIDNumeric( orderKey );
			// An unknown key returns false, but true is returned even when no OrderReadyForPlacing
			// handler is attached.
			if (mcolOrders.ContainsKey(intOrderKeyNumeric) == false
				|| ! IsNetConnAvailable)
			{
				return false;
			}

			if (OrderReadyForPlacing != null)
			{
				Order objOrder = (Order) mcolOrders[ intOrderKeyNumeric ];

				OrderEventArgs objArgs = new OrderEventArgs( objOrder );
				OrderReadyForPlacing( this, objArgs );
				objArgs = null;

				objOrder = null;
			}
			return true;
		}
		#endregion

		#region Utility operations
		
		public
		void DeleteOrder( string orderID )
		{
			Uri uriOrderFile = GetOrderPersistPath( orderID );
			if (uriOrderFile != null)
			{
				string strOrderFile	= uriOrderFile.LocalPath;
				if (System.IO.File.Exists( strOrderFile ))
				{
					try { System.IO.File.Delete( strOrderFile ); }
					catch (Exception exGeneric)
					{
						string strMessage =	this.GetType().Name + " object failed to remove order file \"" + strOrderFile + "\"." +
							"  Exception:  " + exGeneric.GetType().FullName + " - " + exGeneric.Message;
						System.Diagnostics.Trace.WriteLine( strMessage );
					}
				}

				// The KDF file sits in the same folder as the order file and shares its numeric
				// key, e.g. "KDF_42.kdf" for "FPK_42.order.xml".
				Uri uriKDFFile = GetKDFFilePath( uriOrderFile );
				if (uriKDFFile != null)
				{
					string strKDFFile	= uriKDFFile.LocalPath;
					
					if (System.IO.File.Exists( strKDFFile ))
					{
						try { System.IO.File.Delete( strKDFFile ); }
						catch (Exception exGeneric)
						{
							string strMessage =	this.GetType().Name + " object failed to remove order KDF file \"" + strKDFFile + "\"." +
								"  Exception:  " + exGeneric.GetType().FullName + " - " + exGeneric.Message;
							System.Diagnostics.Trace.WriteLine( strMessage );
						}
					}
				}
			}

			// The in-memory entry is dropped even when a file delete failed; such failures are
			// only traced, never thrown.
			if (this.Contains( orderID ))
			{
				lock (mcolOrders)
				{
					this.mcolOrders.Remove( OrderIDNumeric( orderID ) );
				}
			}
		}
		
		public
		void DeleteTemporaryFile(IOrder order)
		{
			string strRootDir = ConfigurationSettings.UserBaseSavePath;
			if (System.IO.Directory.Exists(strRootDir) == false)
			{
				throw new Exception("Local file storage location unavailable for order persistence.");
			}

			int intOrderIDNumeric		= OrderIDNumeric(order.OrderID);
			string strOrderFilePath		= ORDER_FILE_NAME_PREFIX + intOrderIDNumeric + ORDER_TEMP_FILE_NAME_SUFFIX;
			// Plain string concatenation, so the root path must end with a separator. Deleting a
			// file that does not exist throws no exception.
			System.IO.File.Delete(strRootDir + strOrderFilePath);
		}

		private static
		System.Uri GetKDFFilePath(System.Uri orderFilePath)
		{
			if (orderFilePath == null)
			{
				return null;
			}
			string	strOrderFile		= orderFilePath.LocalPath;
			string	strDirectory		= System.IO.Path.GetDirectoryName( strOrderFile );
			Uri		uriDirectory		= new Uri(strDirectory + System.IO.Path.DirectorySeparatorChar);
			int		intOrderIDNum		= GetFileOrderIDNum( strOrderFile );
			string	strKDFFileName		= GetKDFFileName( intOrderIDNum );
			Uri		uriKDFFilePath		= new Uri(uriDirectory, strKDFFileName);

			return uriKDFFilePath;
		}

		private static
		string GetKDFFileName(int intOrderIDNum)
		{
			string strReturnValue = "KDF_" + intOrderIDNum + ".kdf";
			return strReturnValue;
		}
		#endregion

		#region IOrdersCollection Members

		public
		IOrder GetOrder(string orderKey)
		{
			return this[orderKey];
		}

		public
		bool CheckOrders()
		{
			return (mcolOrders.Count > 0);
		}

		#endregion

		#region IDisposable Members

		public
		void Dispose()
		{
			if (mobjFSWatcher != null)
			{
				mobjFSWatcher.EnableRaisingEvents = false;
				mobjFSWatcher.Dispose();
				mobjFSWatcher = null;
			}
			
			if (mcolOrders != null)
			{
				lock (mcolOrders)
				{
					this.mcolOrders.Clear();
				}
				// After Dispose the table is null, so any later member call that uses the
				// catalogue throws NullReferenceException.
				this.mcolOrders = null;
			}
		}

		#endregion
	}
	
	#region OrderEventArgs

	/// <summary>
	/// Carries the order to OrderFileSaved and OrderReadyForPlacing handlers; the order is fixed at
	/// construction.
	/// </summary>
	public 
	class OrderEventArgs
	{
		#region Order
		
		private
		IOrder									_order						= null;
		
		public
		IOrder Order
		{
			get
			{
				return _order;
			}
		}
		#endregion
		
		#region Constructor
		
		public
		OrderEventArgs(IOrder order)
		{	
			_order							= order;
		}

		#endregion
		
	}

	#endregion
}
