using System;
using System.Data;
using System.Xml.Serialization;
using System.Reflection;
using System.Collections;

using Talvolia.Belmevel.Common;
using Talvolia.Belmevel.Serialization.Exceptions;

namespace Talvolia.Belmevel.Serialization
{
	/// <summary>A type schema object which exposes metadata for schema encapsulation.</summary>
	/// <remarks>
	/// TypeSchema objects are valid for building the storage space necessary to maintain object instance serialization data.
	/// Simply put, if an object does not have a type schema, it cannot be serialized by the system.
	/// </remarks>
	public class TypeSchema
	{
		/// <summary>The internal table name reference.</summary>
		private DataTable mtblTypeSchema;
	
		/// <summary>The object type from which this schema applies.</summary>
		private Type mobjType;

		/// <summary>
		/// The type is required so that equality and hashing, which use only the type, always have
		/// a value.
		/// </summary>
		internal TypeSchema(DataTable tblTypeSchema, Type SourceType)
		{
			if(tblTypeSchema == null)
			{
				throw new ArgumentNullException(typeof(DataTable).FullName);
			}
			else if(SourceType == null)
			{
				throw new ArgumentNullException("SourceType");
			}
			else
			{
				//Initialize the class settings.
				mtblTypeSchema = tblTypeSchema;
				mobjType = SourceType;
			}
		}

		/// <summary>The type that this schema instance applies to.</summary>
		public Type SourceType
		{
			get
			{
				return mobjType;
			}
		}
		/// <summary>The table name instance that this schema is being reflected in.</summary>
		public string TableName
		{
			get
			{
				return mtblTypeSchema.TableName;
			}
		}
		/// <summary>Create a new DataSet instance with a the current type schema definition as its only table.</summary>
		/// <returns>Returns a new dataset containing a single table which is emitted from the current type schema.</returns>
		internal DataSet CreateDataSet ()
		{
			DataSet ds = new DataSet(TypeSchemaSet.DATA_SET_NAME);
			// A clone copies columns, constraints and extended properties but no rows, so the type
			// metadata travels with it.
			ds.Tables.Add(mtblTypeSchema.Clone());
			return ds;
		}
		/// <summary>Create a new data table instance based on the schema structure with an option to bind it to a parental data set.</summary>
		/// <param name="AddToDataSet">Indicates that this method should create a new data table and add it to a new data set.</param>
		/// <remarks>This method has two behaviors.  First, you can elect to create a new data set containing a single data table to house
		/// the declared data schema.  Or, the output from this method can be a loose DataTable that needs to be add to the Tables
		/// on an existing data set instance.</remarks>
		internal DataTable CreateDataTable(bool AddToDataSet)
		{
			//Check if we should add this new table into a data set or not.
			if(AddToDataSet)
			{
				//Create and then add the new schema table to the returned data table.
				DataSet ds = new DataSet(TypeSchemaSet.DATA_SET_NAME);
					// The new data set is only reached through the returned table's DataSet
					// property.
					return CreateDataTable(ds);
			}
			else
			{
				//Return the cloned data table instance having located and cloned
				//the prescribed schema set.
				return mtblTypeSchema.Clone();
			}
		}
		/// <summary>Create a new data table instance based on the schema structure and add it to the specified data set.</summary>
		/// <param name="dstAddTo">The data set to create and add the new data table to.</param>
		/// <returns>The created data table instance.</returns>
		/// <remarks>
		/// This method creates a new data table and attaches it to the specified data set.  If no data set instance is passed in as an
		/// argument, this method will have the same behavor as CreateDataTable(false);
		/// </remarks>
		internal DataTable CreateDataTable (DataSet dstAddTo)
		{
			if(dstAddTo == null)
			{
				// A null set is not an error; the table simply comes back unattached.
				return CreateDataTable(false);
			}
			else
			{
				DataTable tbl = CreateDataTable(false);
				// Throws if the set already holds a table with this name.
				dstAddTo.Tables.Add(tbl);
				return tbl;
			}
		}

		/// <summary>Create a new data table instance based on the schema structure and add it to a new data set instance.</summary>
		internal DataTable CreateDataTable()
		{
			return CreateDataTable(true);
		}

		public override int GetHashCode()
		{
			// Two schemas for the same type hash alike even when their tables differ, matching
			// Equals.
			return mobjType.GetHashCode();
		}
		public override bool Equals(object obj)
		{
			// An exact type match is required, so a subclass of TypeSchema never equals a
			// TypeSchema.
			if(obj == null || obj.GetType() != this.GetType())
			{
				return false;
			}

			return (((TypeSchema)obj).SourceType == this.SourceType);
		}
	}
	/// <summary>A TypeSchemaSet instance is where type schema definitions live.</summary>
	/// <remarks>Every object for which the system provides serialization services adheres to a 
	/// class-level type schema.  Each new type which requests to be registered with the system, 
	/// contributes its own schema to the internal SerialObjectSet by calling Add() on a
	/// target TypeSchemaSet instance.  This class also provides some schema utilitarian chores.</remarks>
	public class TypeSchemaSet
	{
		/// <summary>The name given to every container TypeSchemaSet object's internal DataSet.</summary>
		public const string DATA_SET_NAME = "SerialObjectsDS";
		/// <summary>The internal ADO.NET data schema state.</summary>
		private DataSet mdstSchemaSet;

		/// <summary>Construct a TypeSchemaSet session.</summary>
		public TypeSchemaSet()
		{
			mdstSchemaSet = new DataSet(DATA_SET_NAME);
		}

		/// <summary>Check if the schema spacifies that any values for the given system.Type information.</summary>
		/// <param name="SourceType">The source type of the schema to look for.</param>
		/// <returns>True if the specified source type has a TypeSchema specified, otherwise false.</returns>
		public bool Contains(Type SourceType)
		{
			if(SourceType == null)
			{
				return false;
			}

			// Tables are keyed by FullName, so two types with the same full name from different
			// assemblies share one entry.
			return mdstSchemaSet.Tables.Contains(SourceType.FullName);
		}
		/// <summary>Retrieve a TypeSchema instance for the specificed type if it is available.</summary>
		/// <param name="SourceType">The source type of the schema to retrieve.</param>
		/// <returns>If the schema is present, a new TypeSchema object using the underlying
		/// .NET Type source instance, otherwise null.</returns>
		public TypeSchema GetTypeSchema(System.Type SourceType)
		{
			if(SourceType == null)
			{
				return null;
			}
			else
			{
				if(!Contains(SourceType))
				{
					return null;
				}
				else
				{
					// A new wrapper around the live schema table is returned on each call; tables
					// are created from clones of it.
					return new TypeSchema(mdstSchemaSet.Tables[SourceType.FullName], SourceType);
				}
			}
		}
		/// <summary>Validates that a given .NET type is within the parameters of valid types supported by the serialization system.</summary>
		/// <param name="CheckType">The System.Type near which to determine validity for serialized support.</param>
		/// <exception cref="TypeNotSupportedExcep" />
		public void ValidateType(Type CheckType)
		{
			//Ensure the .NET type is supported.
			if(CheckType == null)
			{
				//The object instance is none, throw an error.
				throw new TypeNotSupportedExcep("No System.Type information available.");
			}

			//Ensure the .NET object type is not assignable to System.Collections.ICollection.
			if(XmlSerializer.IsComponentCollection(CheckType))
			{
				//The type specified is a collection type, fire an exception.
				throw new TypeNotSupportedExcep(CheckType.FullName + " is assignable to " + typeof(ICollection).FullName + " for which only constituent items are serialized.");
			}

			//Ensure that the .NET object contains the appropriate serialization declaratives.
			bool blnSerializable = CheckType.IsDefined(typeof(XmlSerializableAttribute),true);
			if(!blnSerializable)
			{
				//The type declares without the respective serialization declarative.
				throw new TypeNotSupportedExcep(CheckType.FullName + " does not declare the " + typeof(XmlSerializableAttribute).FullName + " attribute.");
			}
		}
		/// <summary>Analyzes a .NET object and abstracts its serialization schema requirements.</summary>
		/// <param name="objSourceType">The native .NET object to compose the schema around.</param>
		/// <remarks>
		/// This method uses reflection to compose schema definition based on class properties on a target native
		/// .NET object.  Class declaratives and attributes in conjunction with the object's own definition provide
		/// the distinction in fields which will be serialized.
		/// </remarks>
		public void Add(Type objSourceType)
		{
			if(objSourceType == null)
			{
				throw new ArgumentNullException(typeof(Type).FullName);
			}
			else
			{
				//Declare the data table object and determine the true .NET type to transform for DataColumn support.
				DataTable tblNewSchema;
				Type objTrueType;
				bool fltSerial;
				string strMessage;

				//If the schema already contains the type, then throw an error indicating such.
				if(Contains(objSourceType))
				{
					// A type may be added only once; a second call throws rather than replacing
					// the schema.
					throw new Exception("The specified type '" + objSourceType.FullName + "' already belongs to this " + this.GetType().FullName + ".");
				}
				else
				{
					//Declare the metadata table.
					tblNewSchema = new CustomSerialDS.BaseSerialObjectDataTable();
					// The table starts from the standard base columns and is renamed to the full
					// type name, the key Contains and GetTypeSchema look up.
					tblNewSchema.TableName = objSourceType.FullName;
				}

				//Check if we are dealing with a serialized object with custom serialization.
				if(typeof(System.Xml.Serialization.IXmlSerializable).IsAssignableFrom(objSourceType))
				{
					//Add column definitions for custom serialization object.
					tblNewSchema.Columns.Add("PreSerialData");	//Custom data always goes here.
				}
				else
				{
					//Make sure the type adheres to the appropriate serialization rules.
					ValidateType(objSourceType);
				
					//Create instances and collections of custom attributes to prepare for enumeration
					//and testing.
					object[] aobjAttrs = objSourceType.GetCustomAttributes(true);

					//Determine if the type is properly defined with an XmlSerializableAttribute,
					//If not, throw an exception.
					if (!objSourceType.IsDefined(typeof(XmlSerializableAttribute),true))
					{
						//The object does not declare the prerequisite serialization declarative.
						throw new AttributeMissingExcep(typeof(XmlSerializableAttribute));
					}

					//Gather properties or fields on the .NET object, both public and non-public.
					MemberInfo[] aobjMemebers = objSourceType.GetMembers(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.GetField | BindingFlags.GetProperty);

					//Check out each member of the .NET object against the type schema rules
					//to determine the columns we need to establish to abstract the type.
					foreach(MemberInfo objMbInfo in aobjMemebers)
					{
						//Determine the type of the serialziable member.
						if(objMbInfo is PropertyInfo)
						{
							// Both public and non-public instance members are scanned, but only
							// those marked with the attribute become columns.
							objTrueType = ((PropertyInfo)objMbInfo).PropertyType;
						}
						else if(objMbInfo is FieldInfo)
						{
							objTrueType = ((FieldInfo)objMbInfo).FieldType;
						}
						else
						{
							//We do not support serialization on events, methods or any other member.
							continue;
						}

						//If the member is an enumeration, we need to override the assumed
						//intrinsic type and make it a string as we will be using a string representation
						//of the current enumeration value.
						if(objTrueType.IsEnum)
						{
							// Enums are kept as their name text, so renaming an enum member stops
							// older data from mapping back.
							objTrueType = typeof(string);
						}

						//Determine if the member is serializable, if so, add them to the schema definition.
						fltSerial = objMbInfo.IsDefined(typeof(XmlSerializableAttribute),true);

						//Determine is the member should be added to the object schema, if so, add them.
						if(fltSerial &&	DataCommon.IsDataTypeSupported(objTrueType))
						{
							// Two marked members with the same name, such as a field and a
							// property, throw a duplicate column error here.
							tblNewSchema.Columns.Add(objMbInfo.Name, objTrueType);
						}
					}

					//Check that at least one column has been added to the table.
					//If not, throw an exception.
					if(tblNewSchema.Columns.Count <= 0)
					{
						strMessage = @"The '" + objSourceType.FullName;
						strMessage += @"' type declares the " + typeof(XmlSerializableAttribute).Name;
						strMessage += @" attribute, but none of its declared properties do so.";

						throw new AttributeMissingExcep(typeof(XmlSerializableAttribute),strMessage);
					}
				}

				//Fire in the schema settings onto the schema type which indicates that it is a serial object
				//type and the underlying .NET assembly information.
				SetTableMetaData(tblNewSchema, objSourceType, true);

				//Add the custom schema definition into the serialized type schema set.
				mdstSchemaSet.Tables.Add(tblNewSchema);	
			}

		}
		/// <summary>Set the schematic type information for a target .NET object type.</summary>
		/// <param name="tbl">The table upon which to set table metadata to.</param>
		/// <param name="SourceType">The type to draw metadata information from, including assembly information.</param>
		/// <param name="IsSchemaApplied">Indicates if the current schema has already been fully applied according to the specified source table type.</param>
		private void SetTableMetaData(DataTable tbl, Type SourceType, bool IsSchemaApplied)
		{
			if(tbl == null)
			{
				throw new ArgumentNullException(typeof(DataTable).FullName);
			}
			else if(SourceType == null)
			{
				throw new ArgumentNullException("SourceType");
			}
			else
			{
				//Create a schema table instance around the data table.
				SerialObjectTable objTbl = new SerialObjectTable(tbl);
					
				//Set the schematic values for the type and schema.
				objTbl.SetObjectTypeInfo(SourceType);
			
				objTbl = null;
			}
		}

		/// <summary>Copy in a serial object state data set to add to the current type schema state set.</summary>
		/// <remarks>This method may be used as an optimization step for systems which serialize
		/// objects over a potentially profound period of time.</remarks>
		public void Add (DataSet dstTypeSchema)
		{
			if(dstTypeSchema == null)
			{
				throw new ArgumentNullException(typeof(DataSet).FullName);
			}
			else
			{
				// Tables are merged in rather than checked, so this overload does not throw on a
				// type that is already present as Add(Type) does.
				DataCommon.MergeSchema(dstTypeSchema, mdstSchemaSet);
			}
		}

		/// <summary>Resolve the type based on the current app domain's loaded codebase.</summary>
		/// <param name="TypeFullName">The full name of the type to locate including any assebmly qualification (Talvolia.Belmevel.Serialization.SerialObject,Talvolia.Belmevel.Serialization)</param>
		/// <returns>The type instance which was found or NULL.</returns>
		internal static Type LocateType(string TypeFullName)
		{
			//Drop any assembly qualification, which the per-assembly lookup does not accept.
			string strTypeName = TypeFullName;
			int intAsmSep = TypeFullName.IndexOf(',', TypeFullName.LastIndexOf(']') + 1);
			if(intAsmSep >= 0)
			{
				strTypeName = TypeFullName.Substring(0, intAsmSep).Trim();
			}

			foreach(Assembly asmBase in AppDomain.CurrentDomain.GetAssemblies())
			{
				Type objRetType = asmBase.GetType(strTypeName,false);
				if(objRetType != null)
				{
					return objRetType;
				}
			}

			//Nothing was found..
			return null;
		}
	}
}
