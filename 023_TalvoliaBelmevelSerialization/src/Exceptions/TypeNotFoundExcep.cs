/*
 * Reports a type name from a DataTable schema that could not be resolved, keeping the name and,
 * optionally, the assembly that was searched. Message builds its text from both, naming that
 * assembly when one was given and the current AppDomain's assemblies otherwise.
 */
using System;
using System.Data;
using System.Reflection;

namespace Talvolia.Belmevel.Serialization.Exceptions {
	/// <summary>
	/// Indicates that a type named in a DataTable schema could not be found.
	/// </summary>
	public class TypeNotFoundExcep : Exception {
		public TypeNotFoundExcep(string typeName) {
			this.mstrTypeName = typeName;
			this.mobjAssembly = null;
		}

		public TypeNotFoundExcep(string typeName, Assembly objAssembly) {
			this.mstrTypeName = typeName;
			this.mobjAssembly = objAssembly;
		}

		#region mstrTypeName
		private string mstrTypeName;

		/// <summary>
		/// Never null: a missing name reads as empty, and any other name is trimmed, so "  Foo "
		/// gives "Foo".
		/// </summary>
		public string TypeName {
			get {
				if (this.mstrTypeName == null)
					return string.Empty;
				else
					return this.mstrTypeName.Trim();
			}
		} // TypeName

		#endregion

		#region mobjAssembly: Assembly
		private Assembly mobjAssembly;

		public string AsssemblyName {
			get {
				if (this.mobjAssembly != null)
					return this.mobjAssembly.GetName().Name;
				else
					return string.Empty;
			}
		} // AsssemblyName

		private bool IsAssemblySpecified {
			get {
				return (mobjAssembly != null);
			}
		}

		#endregion

		public override string Message {
			get {
				string message;
				// A null or blank name drops the quoted part, giving "The type name specified...",
				// while "Foo" gives "The type name 'Foo' specified...".
				if (this.mstrTypeName != null && this.mstrTypeName.Trim() != string.Empty)
					message = " '" + this.mstrTypeName.Trim() + "'";
				else
					message = string.Empty;

				string searchText;
				if (this.IsAssemblySpecified)
					searchText = "assembly named '" + this.AsssemblyName + "'";
				else
					searchText = "assemblies available to the current AppDomain";

				return 
					"The type name" + message + " specified in the schema for " + 
					"the DataTable provided could not be found in the " + searchText + ".";
			}
		}

	} // TypeNotFoundExcep
} // Talvolia.Belmevel.Serialization.Exceptions
