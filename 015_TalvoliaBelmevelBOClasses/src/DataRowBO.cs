/*
 * Business objects whose whole state is one DataRow supplied by the subclass get identity and a
 * text form here. Equality and hashing both go through GetHashCode, built from the runtime type's
 * full name and the row's first primary key value, so two instances of the same type over the same
 * key compare equal. Serialize copies the row's values into a private wrapper, writes it with the
 * shared BinaryFormatter and returns base64 text. Deserialize reverses that, restricted by the
 * binder to a fixed set of types, and fills a new row from TemplateTable before assigning it to
 * StateDataRow.
 */
using System;
using System.Data;
using System.IO;
using System.Reflection;
using Talvolia.Belmevel.Serialization;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace Talvolia.Belmevel.BO.Classes
{
	[XmlSerializable]
	public abstract class DataRowBO : IXmlSerializable
	{

		protected internal abstract DataRow StateDataRow {get; set;}
		protected internal abstract DataTable TemplateTable {get;}
		
		/// <summary>
		/// The first branch returns true for two nulls or one instance; the second settles one
		/// null; otherwise the result is the comparison of GetHashCode values.
		/// </summary>
		public static bool operator == (DataRowBO busObject1, DataRowBO busObject2)
		{

			if(ReferenceEquals(busObject1, busObject2))
			{
				return true;
			}
			else if(ReferenceEquals(busObject1, null) || ReferenceEquals(busObject2, null))
			{
				return false;
			}
			else if(busObject1 == null && busObject2 == null)
			{
				return true;
			}
			else if(busObject1 == null || busObject2 == null)
			{
				return false;
			}
			else
			{
				return busObject1.GetHashCode() 
					== busObject2.GetHashCode();
			}

		}
		
		public static bool operator != (DataRowBO busObject1, DataRowBO busObject2)
		{
			return !(busObject2 == busObject1);
		}
		
		/// <summary>
		/// A single formatter is shared by all instances, and its binder controls which types
		/// Deserialize may create.
		/// </summary>
		static BinaryFormatter _staticSerializer = 
			new BinaryFormatter() { Binder = new SerializableDataRowBinder() };

		/// <summary>
		/// The row's values, with DBNull turned to null, are formatted in binary and returned as
		/// base64 for the XML writer.
		/// </summary>
		string IXmlSerializable.Serialize()
		{

			SerializableDataRow objDataRow =
				new SerializableDataRow(this.StateDataRow);

			MemoryStream objStream = new MemoryStream();
			_staticSerializer.Serialize(objStream, objDataRow);
			byte[] arrStream = objStream.ToArray(); 
			objStream.Close();

			return Convert.ToBase64String(arrStream);

		}

		/// <summary>
		/// The key is the runtime type's full name, a bar and the first primary key column's value,
		/// e.g. a type X in namespace N with key 42 gives "N.X|42". The row's table must have a
		/// primary key, or PrimaryKey[0] throws.
		/// </summary>
		public override int GetHashCode()
		{

			string strState = GetType().FullName 
				+ "|" + StateDataRow[StateDataRow.Table.PrimaryKey[0]].ToString();
			
			return strState.GetHashCode();

		}

		/// <summary>
		/// Any DataRowBO, of whatever subclass, counts as equal when its GetHashCode matches this
		/// one.
		/// </summary>
		public override bool Equals(object obj)
		{

			return obj != null 
				&& obj is DataRowBO 
				&& obj.GetHashCode() == GetHashCode();
				
		}

		/// <summary>
		/// NewRow gives a detached row shaped like TemplateTable, and the setter of StateDataRow
		/// receives that detached row. Nulls written by the wrapper are turned back into DBNull
		/// before the values go into the row.
		/// </summary>
		void IXmlSerializable.Deserialize(string dataString)
		{

			byte[] arrData = Convert.FromBase64String(dataString);
			Stream objStream = new MemoryStream(arrData);
			objStream.Position = 0;
			SerializableDataRow objDataRow = (SerializableDataRow)_staticSerializer.Deserialize(objStream);
			objStream.Close();

			DataRow drwState = TemplateTable.NewRow();
			object[] arrValues = objDataRow.ItemArray;
			if(arrValues != null)
			{
				for(int i = 0; i < arrValues.Length; i++)
				{
					if(arrValues[i] == null)
					{
						arrValues[i] = DBNull.Value;
					}
				}
			}
			drwState.ItemArray = arrValues;
			this.StateDataRow = drwState;

		}

		/// <summary>
		/// Only the column values travel, not the row's table or schema, so the receiving side
		/// needs a TemplateTable whose column order matches.
		/// </summary>
		[Serializable()]
		private class SerializableDataRow
		{

			private object[] _dataColumnValues;

			public SerializableDataRow()
			{
				this._dataColumnValues = null;
			}

			internal SerializableDataRow(DataRow sourceDataRow)
			{
				if(sourceDataRow == null)
				{
					this._dataColumnValues = null;
				}
				else
				{
					// ItemArray returns a new array, so replacing entries below leaves the source
					// row unchanged.
					_dataColumnValues = sourceDataRow.ItemArray;
					// DBNull is written as null so the stored string names only allowed types.
					for(int i = 0; i < _dataColumnValues.Length; i++)
					{
						if(_dataColumnValues[i] is DBNull)
						{
							_dataColumnValues[i] = null;
						}
					}
				}
				
			}

			internal object[] ItemArray
			{
				get { return _dataColumnValues; }
			}

			/// <summary>
			/// True only when the wrapper was built from a null row or with the parameterless
			/// constructor.
			/// </summary>
			internal bool IsEmpty
			{
				get
				{
					return (this._dataColumnValues == null);
				}
			}

		}

		/// <summary>
		/// Binding succeeds only for the wrapper class in its own assembly and for the listed types
		/// when the assembly's simple name is "mscorlib". Any other type name throws
		/// SerializationException and stops deserialization.
		/// </summary>
		private sealed class SerializableDataRowBinder : SerializationBinder
		{

			private static readonly string[] _allowedSystemTypes = new string[] {
				"System.Object[]", "System.String", "System.Boolean", "System.Char",
				"System.Byte", "System.SByte", "System.Int16", "System.UInt16",
				"System.Int32", "System.UInt32", "System.Int64", "System.UInt64",
				"System.Single", "System.Double", "System.Decimal", "System.DateTime",
				"System.TimeSpan", "System.Guid", "System.DBNull", "System.Byte[]" };

			public override Type BindToType(string assemblyName, string typeName)
			{

				// Parsing the full display name and keeping Name drops the version, culture and
				// key parts, so only simple names are compared.
				string strAssembly = new AssemblyName(assemblyName).Name;

				if(strAssembly == typeof(SerializableDataRow).Assembly.GetName().Name
					&& typeName == typeof(SerializableDataRow).FullName)
				{
					return typeof(SerializableDataRow);
				}

				if(strAssembly == "mscorlib" && Array.IndexOf(_allowedSystemTypes, typeName) >= 0)
				{
					return Type.GetType(typeName, true);
				}

				throw new SerializationException("Type not permitted during deserialization: " + typeName);

			}

		}
		
		protected DataRowBO()
		{
			// nothing yet
		}

	}
}
