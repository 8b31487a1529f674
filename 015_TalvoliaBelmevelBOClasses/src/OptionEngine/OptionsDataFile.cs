using System;
using System.Data;
using System.IO;
using System.Collections;
using System.Xml;
using Talvolia.Belmevel.BO.Interfaces;
using Talvolia.Belmevel.BO.Classes.Resources;
using Talvolia.Belmevel.Common;
using Talvolia.Belmevel.Configuration;

namespace Talvolia.Belmevel.BO.Classes.OptionEngine
{
	/// <summary>
	///		Loads the contents of the master printing settings file and provides information about it.
	/// </summary>
	/// <remarks>
	/// <h3>Release History</h3>
	/// <p><table width="90%">
	///  <tr><td class="TableHdrRow" colSpan="3">Release Comments </td></tr>
	///  <tr><td class="RowHead">Release 2.0.1120</td><td></td><td class="Row"> First Release</td></tr>  
	///  <tr><td class="RowHead">Release 2.0.1120</td><td></td><td class="Row"> First Release</td></tr>  
	/// </table></p>
	/// 
	/// 
	/// </remarks>
	internal class OptionsDataFile 
	{
		//-----------------------------------------------------------
		// Constants

		private const string XML_FILE_NAME = "OptionsEngineSettings.xml";

		//-----------------------------------------------------------
		// Fields

		OptionsEngineDS _optionsFileDS;
		private MasterUsageEntries _optionUsageCollection = null;
		private Hashtable _optionTableNames = new Hashtable();

	
		//-----------------------------------------------------------
		// Constructors
		
		/// <summary>
		/// OptionsDataFile constructor
		/// </summary>
		OptionsDataFile()
		{
			// Construction loads the file at once, so the first access to SharedInstance pays for
			// the read and any load error surfaces there.
			ReloadOptionsFile();
		}

		//-----------------------------------------------------------
		// Shared Methods

		public static OptionsDataFile SharedInstance
		{
			get
			{
				// Created on first access; the private constructor leaves this as the only path to
				// an instance.
				if (_singleton == null)
					_singleton = new OptionsDataFile();
				return _singleton;
			}
		}

		//-----------------------------------------------------------
		// Private Fields

		private static OptionsDataFile _singleton = null;

		//-----------------------------------------------------------
		// Public Methods		

		/// <summary>
		///	Reinitializes the master options file in the case that it has been modified.
		/// </summary>
		public void ReloadOptionsFile()
		{
			// 6/16/2004:  Removed components in favor of using an XML resource file
 			XmlDocument xmlResFile = ResourceManager.GetLocalXmlResourceFile(OptionsDataFile.XML_FILE_NAME);			
			// A new data set replaces the old one instead of being merged into it. Only the data
			// set is replaced, and _optionUsageCollection and _optionTableNames are cleared so they
			// are rebuilt from the new data.
			_optionsFileDS = new OptionsEngineDS();
			_optionUsageCollection = null;
			_optionTableNames = new Hashtable();
			_optionsFileDS.ReadXml(new XmlNodeReader(xmlResFile.DocumentElement));
			xmlResFile = null;
		}

		/// <summary>
		/// Returns the data set loaded from the master options file
		/// </summary>
		/// <returns></returns>
		public OptionsEngineDS GetDataSet()
		{
			return _optionsFileDS;
		}// END GetDataSet()

		public MasterUsageEntries UsageMaster
		{
			get
			{
				// Built on first read and reused afterwards. If building fails the field stays
				// null, so the next read tries again.
				if (_optionUsageCollection == null)
				{
					try
					{
						SourceUsageEntries suiCollectionLink = new SourceUsageEntries(GetDataSet().OptionUsage);
						_optionUsageCollection = suiCollectionLink.Denormalize();					
						suiCollectionLink = null;
					}
					catch(Exception err)
					{
						// The original exception is kept as the inner exception.
						throw new Exception("An exception occurred while the " + this.GetType().FullName + " object attempted to load an instance of " + typeof(MasterUsageEntries).FullName + ".",err);
					}
				}
				return _optionUsageCollection;
			}
		}

		/// <summary>
		/// Returns the deserialized xml string as a detached DataRow object.
		/// </summary>
		/// <param name="dataRowXml">A serialized DataRow</param>
		/// <returns>The detached, deserialized DataRow object.</returns>
		/// <remarks>Calling this method repeatedly can create inconsistent data throughout options.  You should use GetMatchingDataRow() to return the shared instance of a given DataRow after deserialization.</remarks>
		internal DataRow DeserializeDataRow(string dataRowXml)
		{
			if (dataRowXml == null)
				throw new ArgumentNullException("dataRowXml");

			
			// The XML must hold exactly one table with exactly one row; each other shape is
			// refused with its own message.
			DataSet dsOptionRow = new DataSet();
			dsOptionRow.ReadXml(new StringReader(dataRowXml));
			if (dsOptionRow.Tables.Count > 1)
				throw new ArgumentException("The dataRowXml string provided contains more than one DataTable.");
			else if (dsOptionRow.Tables.Count < 1)
				throw new ArgumentException("The dataRowXml string provided does not contain a DataTable.");
			else if (dsOptionRow.Tables[0].Rows.Count < 1)
				throw new ArgumentException("The dataRowXml string provided contains an empty DataTable.");
			else if (dsOptionRow.Tables[0].Rows.Count > 1)
				throw new ArgumentException("The dataRowXml string provided contains more than one DataRow.");
			// The table name is what ties the row to the master data set, so an unknown name fails
			// here instead of returning a detached row.
			if (!_optionsFileDS.Tables.Contains(dsOptionRow.Tables[0].TableName))
				throw new Exception("DataTable '" + dsOptionRow.Tables[0].TableName + "' from deserialized dataRowXml string is not found in the master " + _optionsFileDS.GetType().FullName + " DataSet.");
			DataTable dtblOption=_optionsFileDS.Tables[dsOptionRow.Tables[0].TableName];
			DataRow dbrwOption = dsOptionRow.Tables[0].Rows[0];			
			// Returns the shared master row when one matches, otherwise the detached row itself.
			return GetOptionDataRowMatch(dbrwOption);
		}
		
		/// <summary>
		/// Returns the source internal DataRow which matches a detached DataRow.
		/// </summary>
		/// <param name="detachedDataRow">A DataRow that is not bound to a DataSet which needs to be looked up within the OptionsDataDS.</param>
		/// <returns>The internal DataRow which matches the source DataRow</returns>
		/// <remarks>This method is used whenever a serialized DataRow is deserialized and needs to be matched back to its source, since deserializing may break the rowIDs out of sync.</remarks>
		public DataRow GetOptionDataRowMatch(DataRow detachedDataRow)
		{
			if (detachedDataRow == null)
				throw new ArgumentNullException("detachedDataRow");



			DataTable dtblSource = null;
			try
			{
				// Any exception from the lookup is swallowed so the method falls back to returning
				// its argument.
				dtblSource = _optionsFileDS.Tables[detachedDataRow.Table.TableName];
			}
			catch
			{
				dtblSource = null;
			}
			if (dtblSource == null)
				return detachedDataRow; // Don't allow exceptions to occur here.  Sometimes a DataColumn's blank can buggup the DataSet's version.
			// A null result means no master row matched; the caller then keeps using its own
			// detached row.
			DataRow dbrwMatch = DataCommon.FindRowMatch(detachedDataRow,dtblSource);
			if (dbrwMatch != null)
				return dbrwMatch;
			else
				return detachedDataRow;
		}


		/// <summary>
		/// Shared overload of OptionsDataFile.GetOptionDataRowMatch().
		/// Returns the source internal DataRow which matches a detached DataRow.
		/// </summary>
		/// <param name="detachedDataRow">A DataRow that is not bound to a DataSet which needs to be looked up within the OptionsDataDS.</param>
		/// <returns>The internal DataRow which matches the source DataRow</returns>
		/// <remarks>This method is used whenever a serialized DataRow is deserialized and needs to be matched back to its source, since deserializing may break the rowIDs out of sync.</remarks>
		public static DataRow GetSharedOptionDataRow(DataRow detachedDataRow)
		{	
			return OptionsDataFile.SharedInstance.GetOptionDataRowMatch(detachedDataRow);
		}



		/// <summary>
		/// Same as OptionsDataFile.GetDataView(optionType,rowFilter,string.Empty)
		/// </summary>
		/// <param name="optionType"></param>
		/// <param name="rowFilter"></param>
		/// <returns>ADO.NET DataView consisting of all DataRows in the OptionsEngineDS.GetSharedDataSet() document which match the given type.</returns>
		public DataView GetDataView(Type optionType, FilterString rowFilter)
		{
			string strSortColumnName = string.Empty;
			return GetDataView(optionType,rowFilter,strSortColumnName);
		}

		public DataView GetOptionsDataView(Type optionType, string[] optionIDs)
		{
			string strSortColumnName = string.Empty;
			return GetOptionsDataView(optionType,optionIDs,strSortColumnName);
		}

		public DataView GetOptionsDataView(Type optionType, string[] optionIDs, string sortColumnName)
		{
			string strOptionIDColumn = GetOptionIDColumnName(optionType);
			FilterString strFilter = new FilterString();
			strFilter.AppendEqualsAny(strOptionIDColumn,optionIDs);
			return GetDataView(optionType,strFilter,sortColumnName);
		}

		/// <summary>
		/// Returns an ADO.NET DataView derived from the shared instance OptionsEngineDS.GetSharedDataSet(), which represents all options defined within the DataTable which match the OptionType of the given class.
		/// </summary>
		/// <param name="optionType"></param>
		/// <param name="rowFilter"></param>
		/// <param name="sortColumnName"></param>
		/// <returns>ADO.NET DataView consisting of all DataRows in the OptionsEngineDS.GetSharedDataSet() document which match the given type.</returns>
		public DataView GetDataView(Type optionType, FilterString rowFilter, string sortColumnName)
		{
			if (optionType == null)
				throw new ArgumentNullException("optionType");
			Type optionClassMarker = typeof(OptionClassAttribute);
			// The attribute may be inherited, since IsDefined is asked to search base classes.
			if (!optionType.IsDefined(optionClassMarker,true))
				throw new ArgumentException("Expected optionType argument must specific the System.Type for a class that declares the " + optionClassMarker.FullName + " attribute.");
			string strOptionTableName = this.GetTableName(optionType);
			// A null filter becomes an empty string, so the view shows every current row of the
			// table; an empty sort name applies no sort.
			string strRowFilter = (rowFilter == null?string.Empty:rowFilter.ToString());
			DataTable dtblOptions = this.GetDataSet().Tables[strOptionTableName];
			// The view reads the master table directly, so rows reached through it are the shared
			// rows, not copies.
			return new DataView(dtblOptions,strRowFilter,sortColumnName,DataViewRowState.CurrentRows);
		}

		public string GetTableName(Type optionType)
		{
			// True: an unknown table name throws instead of being cached.
			return GetTableName(optionType,true); // verifies Table name
		}

		public string GetTableName(Type optionType, bool verifyTableName)
		{
			if (optionType == null)
				throw new ArgumentNullException("optionType");
			string strTableName;
			if (_optionTableNames == null)
			{
				_optionTableNames = new Hashtable();
				strTableName = null;
			}
			else if (_optionTableNames.Contains(optionType))
				strTableName = (string)_optionTableNames[optionType];
			else
				strTableName = null;
			// Cache hit: returned without checking the attribute or the data set again.
			if (strTableName != null)
				return strTableName;
			Type optionClassMarker = typeof(OptionClassAttribute);
			if (!optionType.IsDefined(optionClassMarker,true))
				throw new ArgumentException("Expected optionType argument must specific the System.Type for a class that declares the " + optionClassMarker.FullName + " attribute.");
			object[] aobjOptionClassMarker = optionType.GetCustomAttributes(optionClassMarker,true);
			// IsDefined above guarantees at least one attribute, so index 0 is present.
			OptionClassAttribute ocaOptionsMember = (OptionClassAttribute)(aobjOptionClassMarker[0]);
			// The declared name is trimmed, and null becomes empty, before it is checked and
			// cached under optionType.
			strTableName = ocaOptionsMember.OptionTableName;
			
			// Apply some standardization			
			if (strTableName == null)
				strTableName = string.Empty;
			else
				strTableName = strTableName.Trim();

			// Validate results obtained from attribute marker
			if (verifyTableName && !(this.GetDataSet().Tables.Contains(strTableName))) // Optional because during compile time, it's usually not resolvable to test some lookup tables may have not loaded yet
				throw new Exception("An invalid options table name is declared in the " + optionClassMarker.Name + " attribute of the " + optionType.FullName + " class.");

			// Cache results
			_optionTableNames.Add(optionType,strTableName);
			return strTableName;
		}


		/// <summary>
		///		Returns the name of the primary key column of the table that uniquely identifies the given class.
		/// </summary>
		/// <param name="optionType">The class of the desired option.</param>
		/// <returns>The name of the option ID column.</returns>
		public string GetOptionIDColumnName(Type optionType)
		{					
			// Always goes through the shared instance, whatever instance this is called on.
			string strOptionTable = SharedInstance.GetTableName(optionType);
			DataTable dtblRetVal = OptionsDataFile.GetSharedDataSet().Tables[strOptionTable];
			// Only the first primary key column is used; a table with no primary key makes this
			// throw, and for a composite key the other columns are ignored.
			string strColumnName = dtblRetVal.PrimaryKey[0].ColumnName;
			return strColumnName;
		}

		public static MasterUsageEntries OptionUsageMaster
		{
			get
			{
				return OptionsDataFile.SharedInstance.UsageMaster;
			}
		}

		//-----------------------------------------------------------
		// Public Shared Methods

		/// <summary>
		///  Gets a reference to the data set containing the master list of printing options.
		/// </summary>
		/// <returns></returns>
		public static OptionsEngineDS GetSharedDataSet()
		{
			return OptionsDataFile.SharedInstance.GetDataSet();
		}

		/// <summary>
		/// Same as OptionsDataFile.SharedInstance.GetDataView(optionType,rowFilter,sortColumnName).
		/// </summary>
		/// <param name="optionType"></param>
		/// <param name="rowFilter"></param>
		/// <param name="sortColumnName"></param>
		/// <returns>ADO.NET DataView consisting of all DataRows in the OptionsEngineDS.GetSharedDataSet() document which match the given type.</returns>
		public static DataView GetSharedDataView(Type optionType, FilterString rowFilter, string sortColumnName)
		{
			return OptionsDataFile.SharedInstance.GetDataView(optionType,rowFilter, sortColumnName);
		}
	}// END CLASS DEFINITION OptionsDataFile
}
