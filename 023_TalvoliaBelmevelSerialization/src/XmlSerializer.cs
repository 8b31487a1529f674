/*
 * Converts object graphs to and from a DataSet-backed SerialObjectSet. Serialization uses
 * reflection to walk members marked with XmlSerializableAttribute. Simple values go into a row of
 * the table for the object's runtime type, while child objects and collections are serialized
 * recursively and linked to their parent through relation instances. Type schemas are cached in
 * one per-instance set across calls until ClearSchemas resets it. Deserialization loads XML with
 * its schema into a CustomSerialDS, wraps it in a SerialObjectSet and hands it to a
 * DeserialSession, which must run Process before its result set is read.
 */
using System;
using System.Data;
using System.Reflection;
using System.Collections;
using Talvolia.Belmevel.Common;

namespace Talvolia.Belmevel.Serialization
{
	/// <summary>
	/// Returned by the public Deserialize overloads, and as an empty DeserialResultSet when a file
	/// loads nothing.
	/// </summary>
	public interface IDeserialResultSet : System.Collections.IEnumerable
	{
		int Count
		{
			get;
		}

		int RecursiveCount
		{
			get;
		}

		ArrayList ToArrayList(bool Recursive);

		object this[int Index]
		{
			get;
		}
	}

	public class XmlSerializer
	{
		/// <summary>
		/// Starts with no schema cache; GetTypeSchema creates it on first use.
		/// </summary>
		public XmlSerializer()
		{
			ClearSchemas();
		}

		/// <summary>
		/// Shared by every Serialize call on this instance, so a type's schema is built only once
		/// until ClearSchemas sets this back to null.
		/// </summary>
		private TypeSchemaSet mobjSchemaSet = null;

		/// <summary>
		/// Collections without XmlSerializableAttribute are split into top-level items. Any other
		/// object, including an attributed collection, gets its root type schema registered and is
		/// walked recursively. A null argument throws.
		/// </summary>
		public ISerializedData Serialize(object sourceObject)
		{
			if (sourceObject == null)
			{
				throw new ArgumentNullException("sourceObject");
			}

			if (IsComponentCollection(sourceObject))
			{
				return SerializeCollection(sourceObject as ICollection);
			}
			else
			{
				TypeSchema objTypeSchema = GetTypeSchema(sourceObject.GetType());
				return Serialize(sourceObject, objTypeSchema);
			}
		}


		/// <summary>
		/// A fresh set is made for each root. Empty parent info keeps the root from getting a
		/// relation instance.
		/// </summary>
		private SerialObjectSet Serialize(object sourceObject, TypeSchema objTypeSchema)
		{
			SerialObjectSet objSerialSet = new SerialObjectSet();
			
			objSerialSet.AddTypeSchema(objTypeSchema);
			Serialize(sourceObject, objSerialSet, ParentRelationInfo.Empty);
			
			return objSerialSet;
		}
		
		/// <summary>
		/// Recursive core of serialization. The row is filled and added only the first time an
		/// object is met in this set. The parent link below is recorded on every visit, so an
		/// object shared by two parents is stored once but linked twice.
		/// </summary>
		private void Serialize(object sourceObject
			, SerialObjectSet serialObjectSet, ParentRelationInfo parentInfo)
		{
			if (sourceObject == null)
			{
				throw new ArgumentNullException("sourceObject");
			}
			
			TypeSchema udtTypeSchema = GetTypeSchema(sourceObject.GetType());
			
			DataTable tblTargetTable = serialObjectSet.GetTargetTable(udtTypeSchema, true);
			
			Type objType = sourceObject.GetType();
			
			// The row stays detached until it is filled. It is dropped if the object was already
			// written.
			DataRow dr = tblTargetTable.NewRow();

			SerialObjectRow SerialObject = new SerialObjectRow(dr);
			
			// Each distinct object gets its own ID in the set, even when hash codes are equal, while
			// one object reached twice keeps its ID and is written only once.
			bool blnFirstSeen;
			int intObjectID = (int)serialObjectSet.ObjectIDs.GetId(sourceObject, out blnFirstSeen);
			
			SerialObject.SerialObjectID = intObjectID;
			
			// An object that was already written skips straight to the parent-link step.
			if (serialObjectSet.Contains(SerialObject.GetSerialObjectKey()) == false)
			{
				// A self-serializing object stores its own string in one column, and its members
				// are not visited.
				if (sourceObject is IXmlSerializable)
				{
					// The column is added to a type's table when the first self-serializing
					// instance of that type is written.
					if (dr.Table.Columns.Contains(PRE_SERIALIZED_COLUMN_NAME) == false)
					{
						try
						{
							dr.Table.Columns.Add(PRE_SERIALIZED_COLUMN_NAME, typeof(string));
						}
						catch
						{
							throw (new Exception("Expected DataColumn 'PreSerialData' not found in serialized object DataTable for type " + sourceObject.GetType().FullName + "."));
						}
					}

					try
					{
						dr[PRE_SERIALIZED_COLUMN_NAME] = ((IXmlSerializable)sourceObject).Serialize();
					}
					catch (Exception objEx)
					{
						throw (new Exception("Failed to read preserialized data from instance of type " + sourceObject.GetType().FullName + ":  " + objEx.GetType().FullName + " - " + objEx.Message, objEx));
					}

					
				}
				else
				{
					
					// Non-public members are included. GetMemberSerializeMethod drops any member
					// without the attribute.
					foreach (MemberInfo memberInfo in objType.GetMembers(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.GetField | BindingFlags.GetProperty))
					{
						MemberSerializeMethod UdtSerializeMethod = GetMemberSerializeMethod(memberInfo, sourceObject);
					
						switch (UdtSerializeMethod)
						{
							case MemberSerializeMethod.NotSerialized:

								break;


							case MemberSerializeMethod.AsPrimitive:

								// A primitive member needs a column already created from the type
								// schema; if it is missing, SchemaMemberExcep is thrown.
								if (tblTargetTable.Columns.Contains(memberInfo.Name) == false)
								{
									throw (new Talvolia.Belmevel.Serialization.Exceptions.SchemaMemberExcep(memberInfo.Name));
								}

								object objValue = ReflectionExt.GetMemberValue(sourceObject, memberInfo);
								Type objType2 = ReflectionExt.GetMemberReturnType(memberInfo);

								// Enum values are stored by name, so a value Red is written as
								// "Red".
								if (objValue != null && objType2.IsEnum == true)
								{
									objValue = objValue.ToString();
								}

								dr[tblTargetTable.Columns[memberInfo.Name]] = objValue;
								objValue = null;

								break;


							case MemberSerializeMethod.AsChildReference:


								// There is one relation per table and member. It is created the
								// first time it is used and reused for later objects of the same
								// type.
								ObjectRelation objRelation = serialObjectSet.Relations.GetItem(tblTargetTable.TableName, memberInfo);
								
								if (objRelation == null)
								{
									objRelation = serialObjectSet.Relations.AddRelation(tblTargetTable, memberInfo);
								}

								// Carries this object's ID and the relation ID down to the child,
								// so the child's record can point back here.
								ParentRelationInfo udtParentRelation =
									ParentRelationInfo.Create
													(objRelation.RelationID, intObjectID);

								object objRefObj;

								// An exception from the getter is treated as a null reference, and
								// the member is then skipped.
								try
								{
									objRefObj = ReflectionExt.GetMemberValue(sourceObject, memberInfo);
								}
								catch
								{
									objRefObj = null;
								}
								
								if (objRefObj == null)
								{
									break; //from 'switch' statement, NOT the 'for' loop
								}
								else
								{
									int intParentId = objRelation.RelationID;
									Serialize(objRefObj, serialObjectSet, udtParentRelation);
								}

								break;

							case MemberSerializeMethod.AsComponentCollection:


								ObjectRelation objRelation2 =
									serialObjectSet.Relations.GetItem(tblTargetTable.TableName, memberInfo);
								
								if (objRelation2 == null)
								{
									objRelation2 = serialObjectSet.Relations.AddRelation(tblTargetTable, memberInfo);
								}

								ParentRelationInfo udtParentRelation2 =
									ParentRelationInfo.Create
										(objRelation2.RelationID, intObjectID);

								// A failing getter or cast leaves this null, and the member is
								// skipped.
								ICollection SourceCollection;

								try
								{
									SourceCollection = (ICollection)ReflectionExt.GetMemberValue(sourceObject, memberInfo);
								}
								catch
								{
									SourceCollection = null;
								}

								if (SourceCollection != null)
								{
									SerializeChildCollection(SourceCollection, serialObjectSet, udtParentRelation2);
								}

								break;
						}
					}
				}
				
				tblTargetTable.Rows.Add(dr);
			}
			
			
			if (parentInfo.IsEmpty == false)
			{
				serialObjectSet.AddRelationInstance(SerialObject, parentInfo);
			}
		}

		/// <summary>
		/// Every non-null element is serialized as a child of the same parent and relation, with
		/// the link marked as by-collection.
		/// </summary>
		private void SerializeChildCollection(ICollection SourceCollection, SerialObjectSet serialObjectSet, ParentRelationInfo udtParentRelationInfo)
		{
			udtParentRelationInfo.IsByCollection = true;
			
			if (SourceCollection is IDictionary)
			{
				// The keys are copied into an ArrayList and then used to look up each value.
				ArrayList objKeys = new ArrayList(((IDictionary)SourceCollection).Keys);
			
				foreach (object objKey in objKeys)
				{
					string strhtKey;
					
					// A null key stays null and a string key is used as it is. Any other key is
					// replaced by its hash code, so integer key 42 becomes "42".
					if (objKey == null)
					{
						strhtKey = null;
					}
					else if(objKey is String)
					{
						strhtKey = (String)objKey;
					}
					else
					{
						int intKeyHash = objKey.GetHashCode();
						strhtKey = intKeyHash.ToString();
					}
					
					object objValue = ((IDictionary)SourceCollection)[objKey];
			
					udtParentRelationInfo.HashTableKey = strhtKey;
					// Null entries are skipped, so their keys are not recorded.
					if (objValue != null)
					{
						Serialize(objValue, serialObjectSet, udtParentRelationInfo);
					}
				}
			}
			else
			{
				foreach (object objElement in (IEnumerable)SourceCollection)
				{
					if (objElement != null)
					{
						Serialize(objElement, serialObjectSet, udtParentRelationInfo);
					}
				}
			}
		}

		/// <summary>
		/// Each non-null item becomes a root with no parent. A schema is added once for each
		/// distinct item type, so mixed item types produce several tables.
		/// </summary>
		private ISerializedData SerializeCollection(ICollection SourceCollection)
		{
			if (SourceCollection == null)
			{
				throw new ArgumentNullException(typeof(ICollection).FullName);
			}

			SerialObjectSet serialSet = new SerialObjectSet();
			TypeSchema udtSchema;

			foreach (object objItem in (IEnumerable)SourceCollection)
			{
				if (objItem != null)
				{
					udtSchema = GetTypeSchema(objItem.GetType());
					if (serialSet.ContainsTypeSchema(udtSchema) == false)
					{
						serialSet.AddTypeSchema(udtSchema);
					}

					Serialize(objItem, serialSet, ParentRelationInfo.Empty);
				}
			}
			
			return serialSet;
		}
		
		/// <summary>
		/// Serializes the object, writes the result to the path and returns the same data.
		/// </summary>
		public ISerializedData SerializeToFile(object sourceObject, Uri FilePath)
		{
			ISerializedData xsetSerial = Serialize(sourceObject);
			xsetSerial.Persist(FilePath);
			
			return xsetSerial;
		}

		/// <summary>
		/// Follows the same path as the object overload: IsComponentCollection decides whether the
		/// items become separate roots.
		/// </summary>
		public ISerializedData SerializeToFile(ICollection SourceCollection, Uri FilePath)
		{
			ISerializedData xsetSerial = Serialize((object)SourceCollection);
			xsetSerial.Persist(FilePath);
			
			return xsetSerial;
		}


		/// <summary>
		/// Reports whether a table name matches a table in the static template dataset.
		/// </summary>
		private bool IsMetaDataTable(DataTable tblCheck)
		{
			if (tblCheck == null)
			{
				throw new ArgumentNullException(typeof(DataTable).FullName);
			}

            return sdstTemplate.Tables.Contains(tblCheck.TableName);
        }



        /// <summary>
        /// Checks are made in order. No attribute, or a member that is not a field or property,
        /// gives NotSerialized. A supported data type gives AsPrimitive. An attributed declared
        /// type gives AsChildReference. Otherwise the current value decides: null is not
        /// serialized, an IXmlSerializable or attributed runtime type becomes a child, an
        /// ICollection becomes a component collection, and anything else throws
        /// TypeNotSupportedExcep.
        /// </summary>
        public MemberSerializeMethod GetMemberSerializeMethod(MemberInfo memberInfo, object sourceObject)
		{
			if (memberInfo == null 
					|| !memberInfo.IsDefined(typeof(XmlSerializableAttribute), true))
			{
				return MemberSerializeMethod.NotSerialized;
			}

			Type objType = GetMemberValueType(memberInfo);

			if (objType == null)
			{
				return MemberSerializeMethod.NotSerialized;
			}
			else if (DataCommon.IsDataTypeSupported(objType))
			{
				return MemberSerializeMethod.AsPrimitive;
			}
			else if (objType.IsDefined(typeof(XmlSerializableAttribute), true))
			{
				return MemberSerializeMethod.AsChildReference;
			}
			else
			{

				// The declared type alone, such as object or an interface, can't decide, so the
				// runtime type of the current value is checked.
				object objValue = ReflectionExt.GetMemberValue(sourceObject, memberInfo);


				if (objValue == null)
				{
					return MemberSerializeMethod.NotSerialized;
				}
				else if (objValue is IXmlSerializable)
				{
					return MemberSerializeMethod.AsChildReference;
				}
				else
				{
					objType = objValue.GetType();


					if (objType.IsDefined(typeof(XmlSerializableAttribute), true))
					{
						return MemberSerializeMethod.AsChildReference;
					}

					else if (typeof(ICollection).IsAssignableFrom(objType))
					{
						return MemberSerializeMethod.AsComponentCollection;
					}
					else
					{
						throw new Talvolia.Belmevel.Serialization.Exceptions.TypeNotSupportedExcep("The value of '" + memberInfo.Name + "' for the instance of " + sourceObject.GetType().FullName + " is of type " + objType.FullName + ", which does not declare the " + typeof(XmlSerializableAttribute).FullName + " attribute.");
					}
				}
			}
		}


		/// <summary>
		/// Methods, events and other member kinds return null, which the caller maps to
		/// NotSerialized.
		/// </summary>
		public Type GetMemberValueType(MemberInfo memberInfo)
		{
			if (memberInfo is PropertyInfo)
			{
				return ((PropertyInfo)memberInfo).PropertyType;
			}
			else if (memberInfo is FieldInfo)
			{
				return ((FieldInfo)memberInfo).FieldType;
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// Accepts either an instance or a Type. Such a collection carries the attribute, so
		/// Serialize treats it as an ordinary object rather than a list of roots.
		/// </summary>
		public static bool IsCompositeCollection(object check)
		{
			if (check == null)
			{
				return false;
			}

			Type objType;

			if (check is Type)
			{
				objType = (Type)check;
			}
			else
			{
				objType = check.GetType();
			}


			return typeof(ICollection).IsAssignableFrom(objType)
				&& objType.IsDefined(typeof(XmlSerializableAttribute), true);
		}

		/// <summary>
		/// The complement of IsCompositeCollection: an ICollection without the attribute, whose
		/// items Serialize writes as separate roots.
		/// </summary>
		public static bool IsComponentCollection(object check)
		{
			if (check == null)
			{
				return false;
			}

			Type objType;

			if (check is Type)
			{
				objType = (Type)check;
			}
			else
			{
				objType = check.GetType();
			}

			return typeof(ICollection).IsAssignableFrom(objType)
				&& !objType.IsDefined(typeof(XmlSerializableAttribute), true);
		}

		/// <summary>
		/// The schema is read from the XML string itself, not from the cached type schemas.
		/// </summary>
		public IDeserialResultSet Deserialize(String ObjectState)
		{
			CustomSerialDS xds = new CustomSerialDS();
			DataCommon.LoadDataSet(xds, ObjectState, XmlReadMode.ReadSchema);

			SerialObjectSet sourceObjectData = new SerialObjectSet(xds);

			return Deserialize(sourceObjectData);
		}

		private DeserialResultSet Deserialize(SerialObjectSet sourceObjectData)
		{
			if (sourceObjectData == null)
			{
				throw new ArgumentNullException(typeof(SerialObjectSet).FullName);
			}

			// Process has to run before GetResultSet.
			DeserialSession objSession = new DeserialSession(sourceObjectData);
			
			objSession.Process();
			return objSession.GetResultSet();
		}

		/// <summary>
		/// When the file yields no data, this returns an empty result set instead of throwing.
		/// </summary>
		public IDeserialResultSet DeserialzeFromFile(Uri uriFilePath)
		{
			SerialObjectSet sourceObjectData = SerialObjectSet.LoadFromFile(uriFilePath);
			
			if (sourceObjectData != null)
			{
				return Deserialize(sourceObjectData);
			}
			else
			{
				return new DeserialResultSet();
			}
		}

		//one function that is redundant, but better much more helpful than 
		//the external calls to the proper data classes
		public ISerializedData LoadXmlData(Uri uriFilePath)
		{

			CustomSerialDS xds = new CustomSerialDS();
			DataCommon.LoadDataSet(xds, uriFilePath);
			return new SerialObjectSet(xds);
		}

		/// <summary>
		/// Unlike the Uri overload, parsing is left to SerialObjectSet.LoadXml.
		/// </summary>
		public ISerializedData LoadXmlData(string XmlDataString)
		{
			return SerialObjectSet.LoadXml(XmlDataString);
		}

		public void ClearSchemas()
		{
			mobjSchemaSet = null;
		}

		/// <summary>
		/// Registers a type on its first request and returns the cached schema on later calls.
		/// </summary>
		private TypeSchema GetTypeSchema(Type objSourceType)
		{
			if (mobjSchemaSet == null)
			{
				mobjSchemaSet = new TypeSchemaSet();
			}

			if (mobjSchemaSet.Contains(objSourceType) == false)
			{
				mobjSchemaSet.Add(objSourceType);
			}

			return mobjSchemaSet.GetTypeSchema(objSourceType);
		}

		/// <summary>
		/// Read only by IsMetaDataTable, for its table names.
		/// </summary>
		private static CustomSerialDS sdstTemplate = new CustomSerialDS();

		/// <summary>
		/// Holds the string returned by IXmlSerializable.Serialize for self-serializing objects.
		/// </summary>
		internal const string PRE_SERIALIZED_COLUMN_NAME = "PreSerialData";
	}


	/// <summary>
	/// Serialize returns this as a SerialObjectSet. Persist writes it to a file, which
	/// SerializeToFile uses.
	/// </summary>
	public interface ISerializedData
	{
		DataSet GetDataSet();
		void Persist(Uri uriFilePath);
	}
}
