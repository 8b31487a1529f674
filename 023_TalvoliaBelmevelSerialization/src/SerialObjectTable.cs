using System;
using System.Data;
using Talvolia.Belmevel.Serialization.Exceptions;
using System.Reflection;
using Talvolia.Belmevel.Common;
namespace Talvolia.Belmevel.Serialization
{
	/// <summary>A simple wrapper for the ADO data table used within the serialization subsystem.</summary>
	/// <remarks>
	/// Every serial object is stored into a data table with the name of the serialized object's type with 
	/// a specific format.  The class provides member access to its metadata.
	/// </remarks>
	internal class SerialObjectTable
	{
		#region Constructors
		/// <summary>Construct a new SerialObjectTable instance to represent the ADO.NET data table.</summary>
		/// <param name="tblState">A table with a schema which was established as a serial objects target.</param> 
		/// <remarks>Objects of this type can exhibit varying function based on whether a data 
		/// table is a known serial object data table (see <see cref="IsSerialObjectTable"/>).</remarks>
		public SerialObjectTable(DataTable tblState)
		{
			// The wrapper holds the table itself, so extended property writes land on the caller's
			// table.
			if(tblState == null)
			{
				throw new ArgumentNullException(typeof(DataTable).FullName);
			}
			else
			{
				mtblState = tblState;
			}
		}
		#endregion

		private DataTable mtblState;
		/// <summary>
		/// A fresh template table is made per wrapper and used only for its column names.
		/// </summary>
		private CustomSerialDS.BaseSerialObjectDataTable stblStandard = new CustomSerialDS.BaseSerialObjectDataTable();
		private const string TABLE_SCHEMA_APPLIED	 = "IsSerialObjectTable";
		private const string TABLE_TYPE_NAME		 = "SerializedTypeFullName";
		private const string TABLE_ASSEMBLY_NAME		 = "SerializedTypeAssemblyName";
		private const string TABLE_TYPE_VERSION		 = "SerializedTypeAssemblyVersion";

		#region Public Methods

		/// <summary>Indicates if the cached data set table contains serial object columns ready for use.</summary>
		/// <remarks>
		/// Consumers of the serial objects table need to explicitly determine if the schema of the table includes 
		/// serialized object column data before using the object member functionality.
		/// </remarks>
		public bool IsSerialObjectTable()
		{
			bool blnTbl;

			//Validate that the SerialObject schema has beeen applied.
			if (mtblState.ExtendedProperties.ContainsKey(TABLE_SCHEMA_APPLIED))
			{
				try
				{
					// The flag is stored as text; any value that is not "True" or "False" (case
					// ignored) counts as false.
					blnTbl = Boolean.Parse(mtblState.ExtendedProperties[TABLE_SCHEMA_APPLIED].ToString());
				}
				catch
				{
					//Error parsing boolean schema state, false.
					blnTbl = false;
				}
			}
			else
			{
				//No schema applied indicator.
				return false;
			}

			return blnTbl;
		}
		/// <summary>Indicates if table schema assembly name information exists.</summary>
		/// <returns><b>True</b> if the assebmly name information exists in the schema, <b>False</b> if it is not.</returns>
		/// <remarks>
		/// IMPORTANT NOTE:
		///		-If a schema is not a serial object schema, information may not really be available.
		/// </remarks>
		public bool HasAssemblyInfo()
		{
			//Return if the value exists and is non-blank
			return (this.AssemblyName.Length > 0);
		}
		/// <summary>Indicates if type name and assemlby name information is available.</summary>
		/// <returns><b>True</b> if the schema has both type and assembly name info, <b>False</b> if not.</returns>
		/// <remarks>
		/// IMPORTANT NOTE:
		///		-If a schema is not a serial object schema, information may not really be available.
		/// </remarks>
		public bool HasFullTypeInfo()
		{
			return (this.HasTypeNameInfo() && this.HasAssemblyInfo());
		}
		/// <summary>Indicates if table schema type name information exists.</summary>
		/// <remarks>
		/// IMPORTANT NOTE:
		///		-If a schema is not a serial object schema, information may not really be available.
		/// </remarks>
		public bool HasTypeNameInfo()
		{
			// Whitespace only counts as missing, because the getter trims.
			return (this.TypeName.Length > 0);
		}
		/// <summary>Indicates if assembly version information is present in the schema.</summary>
		/// <returns><b>True</b> if the schema has assembly version information, <b>False</b> if not.</returns>
		/// <remarks>
		/// This method and supporting properties aid in version control issues during serialization and
		/// deserialization.  The <b>Version</b> returns the exact version number where property members
		/// such as <b>MajorRev</b>... break the version into digestable bites.
		/// 
		/// IMPORTANT NOTE:
		///		-If a schema is not a serial object schema, information may not really be available.
		/// </remarks>
		public bool HasVersionInfo()
		{
			// A value that is missing, empty or unparsable all give null here.
			return (this.Version != null);
		}
		/// <summary>Indicates the assembly name of which the type corresponding to this schema data table resides.</summary>
		/// <exception cref="System.Exception" />
		/// <value>A <b>String</b> indicating this schema type's serialized assembly name.</value>
		/// <returns>This property always returns a valid string unless an exception occurs.  If the schema does not apply 
		/// to a serializable object, the returned string is empty and <b>False</b> is always returned by <see cref="IsSerialObjectTable"/>.</returns>
		/// <remarks>
		/// IMPORTANT NOTE:
		///		-If a schema is not a serial object schema, information may not really be available.
		/// </remarks>
		public string AssemblyName
		{
			get
			{
				// The value is trimmed, so an assembly name with spaces is reported without them.
				return GetExtProp(TABLE_ASSEMBLY_NAME, String.Empty, true);
			}
			set
			{
				SetExtProp(TABLE_ASSEMBLY_NAME, value);
			}
		}
		/// <summary>Indicates the human readable type name for the type of object that this schema applies to.</summary>
		/// <exception cref="System.Exception" />
		/// <value>A <b>String</b> indicating this schema type's serialized type name.</value>
		/// <returns>The string type name of the base serialized type of this schema.</returns>
		/// <remarks>
		/// IMPORTANT NOTE:
		///		-If a schema is not a serial object schema, information may not really be available.
		/// </remarks>
		public string TypeName
		{
			get
			{
				return GetExtProp(TABLE_TYPE_NAME, string.Empty, true);
			}
			set
			{
				SetExtProp(TABLE_TYPE_NAME, value);
			}
		}
		/// <summary>Exposes a way to set extended properties on the underlying data table.</summary>
		/// <param name="Key">The key to set a value to.</param>
		/// <param name="Value">The value to set a keyed member to.</param>
		/// <remarks>
		/// This method is a simple wrapper to access extended property setting on a table wrapped instance.
		/// </remarks>
		private void SetExtProp(string Key, string Value)
		{
			// Values are stored as strings so they go out and come back through the XML schema as
			// text.
			mtblState.ExtendedProperties[Key] = Value;
		}
		/// <summary>Exposes a way to get extended properties on the underlying data table.</summary>
		/// <param name="Key">The key to retrieve a value from.</param>
		/// <param name="DefaultValue">The default value should an error occur.</param>
		/// <param name="AutoTrim">True to automatically trim the value returned, false to return what is found.</param>
		/// <returns>Returns an extended property which matches the the key value.</returns>
		/// <remarks>
		/// This method is a simple wrapper to access extended property settings on a table wrapped instance.
		/// </remarks>
		private string GetExtProp(string Key, string DefaultValue, bool AutoTrim)
		{

			if (mtblState.ExtendedProperties.ContainsKey(Key))
			{
				object objVal = mtblState.ExtendedProperties[Key];

				if (objVal != null)
				{
					string strVal = objVal.ToString();

					// ToString can return null on a custom type, so null falls back to the default
					// too.
					if (strVal != null)
					{
						if (AutoTrim)
						{
							//Return the match.
							return strVal.Trim();
						}
						else
						{
							return strVal;
						}
					}
					else
					{
						return DefaultValue;
					}
				}
				else
				{
					//The value is null, and we are to return the default.
					return DefaultValue;
				}
			}
			else
			{
				return DefaultValue;
			}
		}

		internal DataColumn SerialObjectIDColumn
		{
			get
			{
				// The column name comes from the standard template, so a table is judged by name
				// alone, not by column type.
				if(mtblState.Columns.Contains(stblStandard.SerialObjectIDColumn.ColumnName))
				{
					return mtblState.Columns[stblStandard.SerialObjectIDColumn.ColumnName];
				}
				else
				{
					return null;
				}
			}
		}

		/// <summary>Set the serial object table information about the serialized type.</summary>
		/// <param name="SerialObjectType">The object type which should be used to set schema information.</param>
		public void SetObjectTypeInfo(Type SerialObjectType)
		{

		
			//If the serial object type is null, we are setting up a blank table, so toggle the serial object 
			//schema indicator and return.
			if (SerialObjectType == null)
			{
				// A null type marks the table as a non-serial table and leaves any earlier type
				// name, assembly or version in place.
				SetExtProp(TABLE_SCHEMA_APPLIED, false.ToString());
				return;
			}
			else
			{
				//Set the type info.
				TypeName = SerialObjectType.FullName;
				// Only the simple assembly name is stored; culture and public key token are not
				// kept.
				AssemblyName = SerialObjectType.Assembly.GetName().Name;
				// The flag is written last, so if a line above throws the table is not marked as
				// applied.
				Version = SerialObjectType.Assembly.GetName().Version;

				//Set the indicator that says schema has been successfully appllied.
				SetExtProp(TABLE_SCHEMA_APPLIED, true.ToString());
			}

		}

		/// <summary>Indicates the version of the type corresponding to this schema data table resides.</summary>
		/// <value>A <b>String</b> indicating this schema type's serialized assembly version.</value>
		/// <returns>This property always returns a valid string unless an exception occurs.</returns>
		public Version Version
		{
			get
			{
				Version objVersion;
			
				//If the internal state table contains the key for the serialized version string...
				if(mtblState.ExtendedProperties.ContainsKey(TABLE_TYPE_VERSION))
				{
					try
					{
						//Transform the version string into a version object instance.
						objVersion = new Version(mtblState.ExtendedProperties[TABLE_TYPE_VERSION].ToString());
					}
					catch
					{
						objVersion = null;
					}
				}
				else
				{
					return null;
				}

				//Send the version instance back to the caller.
				return objVersion;
			}
			set
			{
			if(value != null)
			{
				SetExtProp(TABLE_TYPE_VERSION, value.ToString());
			}
			else
			{
				// Null is stored as an empty string rather than removed, so the key stays present
				// and the getter returns null.
				SetExtProp(TABLE_TYPE_VERSION, string.Empty);
			}
			}
		}

		/// <summary>Indicates if a type schema table has standard serial object table columns in its schema.</summary>
		/// <remarks>The default written table definition in the BaseSerialObject.pst file define the standard
		/// columns referred to when determining if this type of data table is a serial object data table.</remarks>
		public bool HasStandardColumns()
		{
			bool blnRet = true;

			// Only presence of each standard column name is checked, not its type; a template with
			// no columns gives true.
			foreach(DataColumn dc in stblStandard.Columns)
			{
			blnRet = mtblState.Columns.Contains(dc.ColumnName);

				if(blnRet == false)
				{
					break;
				}
			}

			return blnRet;
		}
		#region Object Type resolution
		/// <summary>The .NET object type being represented by this schema instance.</summary>
		public Type GetObjectType ()
		{
			return GetObjectType ( true );
		}

		/// <summary>The .NET object type being represented by this schema instance.</summary>
		/// <param name="ErrorIfNotFound">True to throw an exception if the type is not found, false to return null.</param>
		public Type GetObjectType(bool ErrorIfNotFound)
		{
			// ErrorIfInvalid and RequireAssemblyName are always true on this path, so a table
			// without an assembly name always throws.
			return GetObjectType(true,true,ErrorIfNotFound);
		}
		/// <summary>The .NET object type being represented by this schema instance.</summary>
		public Type GetObjectType(bool ErrorIfInvalid, bool RequireAssemblyName, bool ErrorIfNotFound)
		{
			return GetTypeByTable(mtblState,ErrorIfInvalid,RequireAssemblyName,ErrorIfNotFound);
		}
		/// <summary>Retrieve a .NET object type based on the schema specification in the given data table.</summary>
		/// <remarks>Setting the ErrorIfInvalid value to false just means that a null return value will cause an error.  The function
		/// will not tolerate an invalid external value as the tblCheck value may be null pending call behavior.</remarks>
		public static Type GetTypeByTable(DataTable tblCheck, bool ErrorIfInvalid, bool  RequireAssemblyName, bool ErrorIfNotFound)
		{

			if(tblCheck == null)
			{
				throw new ArgumentNullException(typeof(DataTable).FullName);
			}


			//Create a type schema from the data table.
			SerialObjectTable objSchema = new SerialObjectTable(tblCheck);

			//Check to ensure the type schema is a proper serial objects schema.
			if(!objSchema.IsSerialObjectTable())
			{
				// With ErrorIfInvalid false, invalid tables give null, but a failure to find the
				// type still follows ErrorIfNotFound.
				if(ErrorIfInvalid)
				{
					throw new InvalidSerialObjectTable("The schema of the DataTable provided does not include the expected flag indicating that it maintains Serialized Object data.");
				}
				else
				{
					return null;
				}
			}

			//Check that at least the type name is specified.
			bool fltTypeName = objSchema.HasTypeNameInfo();
			if (!fltTypeName)
			{
				if(ErrorIfInvalid)
				{
					throw new InvalidSerialObjectTable("Source Type name not specified in Serialized Objects DataTable.");
				}
				else
				{
					return null;
				}
			}

			//Check that the assembly name is specified.
			bool fltFullType = objSchema.HasFullTypeInfo();
			if (!fltFullType)
			{
				// With RequireAssemblyName false a missing assembly name is allowed, and the type
				// is searched for in every loaded assembly.
				if(RequireAssemblyName)
				{
					if(ErrorIfInvalid)
					{
						throw new InvalidSerialObjectTable("No AssemblyName specified in the schema of the Serialized Objects DataTable.");
					}
					else
					{
						return null;
					}
				}
			}

			//Check if we have an assembly name specified.
			if(fltFullType)
			{
				//Try to load the assembly for the name given in the schema data.
				Assembly asmSource;
				try
				{
					// Partial-name loading takes whatever version it finds, so the stored Version
					// is not enforced here.
					asmSource = Assembly.LoadWithPartialName(objSchema.AssemblyName);
				}
				catch
				{
					asmSource = null;
				}

				if(asmSource != null)
				{
					//Attempt to load the type from the matching assebmly..
					//Check to see if the table type information resolves to a valid .NET type.
					Type objType = asmSource.GetType(objSchema.TypeName, false);
					//If we could not find the type in the given assembly, raise an error when requested.
					if(objType != null)
					{
						return objType;
					}
					else
					{
						if (ErrorIfNotFound)
						{
							throw new TypeNotFoundExcep(objSchema.TypeName, asmSource);
						}
						else
						{
							return null;
						}
					}
				}
				else
				{
					if (ErrorIfNotFound)
					{
						// The assembly failure throws a plain Exception, so callers catching
						// TypeNotFoundExcep will not catch it.
						throw new Exception("The assembly name '" + objSchema.AssemblyName + "' specified in the schema for the Serialized Objects DataTable provided could not be loaded into the current AppDomain.");
					}
					else
					{
						return null;
					}
				}
			}
			else
			{
				//No assembly name specified.

				//Try to find the type in the available app domain assemblies.
				Type tmpType = LocateType(objSchema.TypeName);

				//Check if we found the type.
				if(tmpType != null)
				{
					return tmpType;
				}
				else
				{
					if (ErrorIfNotFound)
					{
						//We were unable to resolve the type even with the absense of the assembly restrictions.
						throw new TypeNotFoundExcep(objSchema.TypeName);
					}
					else
					{
						return null;
					}
				}
			}
		}
		/// <summary>Resolve the type based on the current app domain's loaded codebase.</summary>
		/// <param name="TypeFullName">The full name of the type to locate including any assebmly qualification (Talvolia.Belmevel.Serialization.SerialObject,Talvolia.Belmevel.Serialization)</param>
		/// <returns>The type instance which was found or NULL.</returns>
		private static Type LocateType(string TypeFullName)
		{
			// Assemblies are tried in the order the app domain lists them, so if two loaded
			// assemblies define the same full name the first one wins.
			return TypeSchemaSet.LocateType(TypeFullName);
		}

		#endregion
	}
	#endregion
}
