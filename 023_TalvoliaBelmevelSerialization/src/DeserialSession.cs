/*
 * Rebuilds the object graph from a SerialObjectSet's DataSet. Process() skips the metadata tables
 * and deserializes every row of each table that maps to a type. Each row becomes an object through
 * a parameterless constructor, filled either by the object's own IXmlSerializable.Deserialize or
 * by assigning column values to members. The object is then linked into each parent's member, and
 * a parent not yet built is built first by recursion. Results go into a DeserialResultSet keyed by
 * table name and serial ID, so a row reached first as a parent is not built twice. GetResultSet()
 * works only after Process() completes.
 */
using System;
using System.Data;
using System.Reflection;
using System.Collections;

namespace Talvolia.Belmevel.Serialization {
	internal class DeserialSession {

		/// <summary>
		/// A blank template used only for its table names and its BaseSerialObject column names. It
		/// holds no data.
		/// </summary>
		private static CustomSerialDS sdstTemplate = new CustomSerialDS();

		private SerialObjectSet mobjSourceData = null;

		private DeserialResultSet mobjResultSet = null;

		private bool mblnProcessComplete = false;

		public DeserialSession(SerialObjectSet SourceData){

			if (SourceData == null){

				throw new ArgumentNullException( typeof(SerialObjectSet).FullName );
			}

			mobjSourceData = SourceData;

			mobjResultSet = new DeserialResultSet();
		}

		private static bool IsMetaDataTable(DataTable tblCheck){

			if (tblCheck == null){

				throw new ArgumentNullException( typeof(DataTable).FullName );
			}

			// A table counts as metadata when the template has a table of the same name, so a data
			// table must not reuse one of those names.
			return sdstTemplate.Tables.Contains(tblCheck.TableName);
		}

		public void Process(){

			ArrayList arlSourceTables = new ArrayList();

			foreach (DataTable tblState in mobjSourceData.GetState().Tables){

				// Metadata tables are removed before any row is processed, so relation and parent
				// rows are never taken for objects.
				if (!IsMetaDataTable(tblState)){

					arlSourceTables.Add(tblState);
				}
			}

			if (arlSourceTables.Count > 0){

				SerialObjectTable objTableInfo;

				Type typSource;

				foreach (DataTable tblState in arlSourceTables){

					objTableInfo = new SerialObjectTable(tblState);

					if (objTableInfo.IsSerialObjectTable()){

						typSource = objTableInfo.GetObjectType();

						if (typSource != null){

							// Tables whose type cannot be resolved are skipped without error.
							Process(tblState, typSource);
						}
						
					}
				}
			}

			// This flag is set only when every row was processed without an exception.
			mblnProcessComplete = true;
		}

		private void Process(DataTable tblState, Type SourceType){

			if (tblState == null){

				throw new ArgumentNullException( typeof(DataTable).FullName );
			}

			if (SourceType == null){

				throw new ArgumentNullException("SourceType");
			}

			foreach (DataRow drwObjectState in tblState.Rows){

				this.Process(drwObjectState, SourceType);
			}
		}

		/// <summary>
		/// Returns the object for a row, building it if needed, so each key yields one instance
		/// even when reached both as a parent and in its own table. A row without a usable serial
		/// ID gets SerialObjectKey.Empty, and the final Add then throws ArgumentException.
		/// </summary>
		private object Process(DataRow drwObjectState, Type SourceType){

			SerialObjectRow objRowInfo = new SerialObjectRow(drwObjectState);

			SerialObjectKey objRowKey = objRowInfo.GetSerialObjectKey();

			if (mobjResultSet.Contains(objRowKey)){

				return mobjResultSet[objRowKey];
			}

			object objDeserialObj = Deserialize(drwObjectState, SourceType);

			RelationInstances arlParentRelations = objRowInfo.GetParents();

			bool blnHasParent = false;

			//Hook up child object to parent object:
			foreach (RelationInstance objParentRel in arlParentRelations){

				// Any parent relation at all makes the object a non-root in the result set.
				blnHasParent = true;

				ObjectRelation objRelInfo = objParentRel.GetRelationInfo();

				if (objRelInfo == null){

					throw new Exception("Unable to load serial object relation info.");
				}

				//Verify that parent object has already been loaded; if not, load it.
				SerialObjectKey objParentKey = objParentRel.GetParentRowKey();

				object objParentObj;

				// The parent row is found in the source data and processed with its own table's
				// type before linking, so the order of the tables does not matter.
				if ( !mobjResultSet.Contains(objParentKey) ){

					SerialObjectRow objParentRow = mobjSourceData.GetDataRow(objParentKey);

					if (objParentRow != null){

						objParentObj = this.Process( objParentRow.GetState() , objParentRow.SourceObjectType );
					}
					else {

						objParentObj = null;
					}
				}
				else {

					objParentObj = mobjResultSet[objParentKey];
				}

				if (objParentObj == null){

					throw new Exception("Unable to locate parent object in serialized objects data file using serial object key \"" + objRowKey.ToString() + "\".");
				}

				//Set up relationship from parent to child:
				string strMemberName = objRelInfo.ParentMemberName;

				MemberInfo objMemberInfo = Talvolia.Belmevel.Common.ReflectionExt.GetMemberInfo(objParentObj.GetType(), strMemberName, true);

				Type typMemberType = Talvolia.Belmevel.Common.ReflectionExt.GetMemberReturnType(objMemberInfo);

				// When the member's type can hold the child itself, the child is assigned
				// directly, replacing any earlier value.
				if (typMemberType.IsAssignableFrom( objDeserialObj.GetType() )){

					Talvolia.Belmevel.Common.ReflectionExt.SetMemberValue(objParentObj, objMemberInfo, objDeserialObj);
				}
				else {

					// Otherwise the member must be an ICollection instance already created on the
					// parent. An IList must not be read-only, and an IDictionary receives the
					// child under the stored ParentCollectionKey. Other collections get a null
					// index.
					if (typeof(ICollection).IsAssignableFrom(typMemberType)){

						ICollection colParentMember;

						try {

							colParentMember = (ICollection)Talvolia.Belmevel.Common.ReflectionExt.GetMemberValue(objParentObj, objMemberInfo);
						}
						catch {

							colParentMember = null;
						}

						if (colParentMember == null){

							throw new Exception("An instance of " + typeof(ICollection).FullName + " was not returned by the '" + strMemberName + "' member of the parent " + objParentObj.GetType().FullName + " object.");
						}

						object objIndex = null;

						if (colParentMember is IList){

							IList lstParentMember = (IList)colParentMember;

							if ( lstParentMember.IsReadOnly ){

								throw new Exception("Unable to add deserialized " + objDeserialObj.GetType().FullName + " object to parent " + objParentObj.GetType().FullName + " object's " + strMemberName + " collection because the IList.IsReadOnly property is currently set to true.");
							}
						}
						else if (colParentMember is IDictionary) {

							objIndex = objParentRel.ParentCollectionKey;
						}

						try
						{
							Collections.AddItem(colParentMember, objDeserialObj, objIndex, true);
						}
						catch (System.Exception ex){

							throw new Exception("An exception occurred while attempting to add the child " + objDeserialObj.GetType().FullName + " object to the parent " + objParentObj.GetType().FullName + " object's " + strMemberName + " collection.", ex);
						}
					}
					else {

						// The member neither accepts the child type nor is a collection.
						throw new Serialization.Exceptions.TypeMismatchExcep(objMemberInfo.Name);
					}
				}
			}

			// The object is recorded only after all of its parents are linked, so a failure above
			// leaves it out of the result set.
			mobjResultSet.Add(objDeserialObj, objRowKey, blnHasParent);

			return objDeserialObj;
		}

		public bool IsProcessComplete {

			get {

				return mblnProcessComplete;
			}
		}

		public DeserialResultSet GetResultSet(){

			if (!this.IsProcessComplete){

				throw new MethodAccessException("The GetResultSet() method of the " + this.GetType().FullName + " object cannot be called until the Process() method has been called successfully.");
			}

			return mobjResultSet;
		}

		/// <summary>
		/// A property column is any column that is not among the template's BaseSerialObject
		/// bookkeeping columns.
		/// </summary>
		private static bool IsPropertyColumn(DataColumn dtcCheck){

			if (dtcCheck == null){

				return false;
			}

			return !sdstTemplate.BaseSerialObject.Columns.Contains(dtcCheck.ColumnName);
		}

		/// <summary>
		/// Creates an instance with a public or non-public parameterless constructor, then fills it
		/// from the row. A constructor failure is wrapped with the type name.
		/// </summary>
		public static object Deserialize(DataRow drwObjectState, Type CreateAsType){

			if (drwObjectState == null){

				throw new ArgumentNullException( typeof(DataRow).FullName );
			}

			if (CreateAsType == null){

				throw new ArgumentNullException("CreateAsType");
			}

			object objRet;

			ConstructorInfo cnsDefault = CreateAsType.GetConstructor(BindingFlags.Public|BindingFlags.NonPublic|BindingFlags.Instance ,
				Type.DefaultBinder, 
				Type.EmptyTypes, 
				(ParameterModifier[])null );

			if (cnsDefault == null){

				throw new Serialization.Exceptions.NoDefaultConstructExcep(CreateAsType);
			}

			try {

				objRet = cnsDefault.Invoke(null);
			}
			catch (System.Exception ex){
				
				throw new Exception("An exception occurred while the dserialization process attempted to create an instance of " + CreateAsType.FullName + " using a zero-parameter constructor.", ex);
			}

			// Objects implementing IXmlSerializable restore themselves from the PreSerialData
			// column text, and the other property columns are not read for them.
			if (objRet is IXmlSerializable){

				string strProperties = drwObjectState["PreSerialData"] as string;

				((IXmlSerializable)objRet).Deserialize(strProperties);

				return objRet;
			}
			else {

				string strColumnDataName;

				MemberInfo objMemberInfo;

				Type typPropertyType;

				object objPropertyValue;

				foreach (DataColumn dtcPropertyData in drwObjectState.Table.Columns){

					if (IsPropertyColumn(dtcPropertyData)){

						strColumnDataName = dtcPropertyData.ColumnName;

						try {

							objMemberInfo = Talvolia.Belmevel.Common.ReflectionExt.GetMemberInfo(CreateAsType, strColumnDataName, true);
						}
						catch {

							objMemberInfo = null;
						}

						if (objMemberInfo == null){

							// Every property column must match a member of the type, otherwise
							// deserialization stops.
							throw new Serialization.Exceptions.MemberMissingExcep(strColumnDataName, true);
						}

						typPropertyType = Talvolia.Belmevel.Common.ReflectionExt.GetMemberReturnType(objMemberInfo);

						//Verify type of data to be loaded into object member.
						if (!drwObjectState.IsNull(dtcPropertyData)){

							objPropertyValue = drwObjectState[dtcPropertyData];
						}
						else {

							objPropertyValue = null;
						}

						// A value of the wrong type is accepted only for enum members, and it is
						// parsed from its text. For example, a stored string equal to an enum
						// member's name becomes that enum value. Any other mismatch throws.
						if (objPropertyValue != null && !typPropertyType.IsAssignableFrom(objPropertyValue.GetType())){

							if ( typPropertyType.IsEnum){

								objPropertyValue = Enum.Parse(typPropertyType, objPropertyValue.ToString());
							}
							else {
						
								throw new Serialization.Exceptions.TypeMismatchExcep(objMemberInfo.Name);
							}
						}

						Talvolia.Belmevel.Common.ReflectionExt.SetMemberValue(objRet, objMemberInfo, objPropertyValue);
					}
				}
			}

			return objRet;
		}

		/// <summary>
		/// This looks for public parameterless constructors only, unlike Deserialize, which also
		/// accepts non-public ones.
		/// </summary>
		private static bool HasDefaultConstructor(Type objType){

			return (objType != null) && (objType.GetConstructor(Type.EmptyTypes) != null);
		}

		public ObjectRelations Relations {

			get {

				return mobjSourceData.Relations;
			}
		}
	}
}
