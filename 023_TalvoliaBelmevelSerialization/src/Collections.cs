using System;
using System.Collections;
using System.Reflection;

namespace Talvolia.Belmevel.Serialization {
	/// <summary>Provide static members for accessing collection-type objects.</summary>
	public abstract class Collections {


		#region Methods



		#region IsAddCollection(ICollection)
		/// <summary>Check that a collection is of a type that responds to an Add(Item) method.</summary>
		/// <param name="CheckCollection">The collection to check out.</param>
		/// <returns>True if the collection supports Add(), False otherwise.</returns>
		/// <preconditions>None, this parameter supports <see langword="null"/> value to return a default instance.</preconditions>
		/// <postconditions>None, this will also confirm success of call without exception and return non-null result for any non-null parameters.</postconditions>
		public static bool IsAddCollection(ICollection CheckCollection) {

			// Null counts as not an add collection rather than throwing.
			if (CheckCollection == null)
				return false;

			return IsTypeAddCollection(CheckCollection.GetType());
		}
		#endregion
		#region IsTypeAddCollection(Type)
		/// <summary>Check that a collection is of a type that responds to an Add(Item) method.</summary>
		/// <param name="CheckType">The type to check out.</param>
		/// <returns>True if the type supports Add(), False otherwise.</returns>
		/// <preconditions>None, this parameter supports <see langword="null"/> value to return a default instance.</preconditions>
		/// <postconditions>None, this will also confirm success of call without exception and return non-null result for any non-null parameters.</postconditions>
		public static bool IsTypeAddCollection(Type CheckType) {

			if (CheckType == null)
				return false;

			// Any IList or IDictionary counts. Hashtable implements IDictionary, so the separate
			// Hashtable test never changes the result. Other types with a public Add method return
			// false here, even though AddItem can reach them by reflection.
			if (typeof(IList).IsAssignableFrom(CheckType)) {
				return true;
			}

			if (typeof(Hashtable).IsAssignableFrom(CheckType)) {
				return true;
			}

			if (typeof(IDictionary).IsAssignableFrom(CheckType)) {
				return true;
			}

			return false;
		}
		#endregion



		#region GetAddObjectMethod(Type,Type)
		/// <summary>Gets the add method of generic object type for the specified collection type.</summary>
		/// <param name="CollectionType">This should identify a type that is compatable with <see cref="Collections.IsAddCollection(ICollection)" /></param>
		/// <param name="ItemType">This parameter is optional and may result in matching a matching add method.</param>
		/// <returns>The best matching add method, or null if there is none.</returns>
		/// <preconditions>
		/// 1. Collection type should be an existing add collection.  See <see cref="Collections.IsTypeAddCollection(System.Type)" />.
		/// </preconditions>
		/// <postconditions>None, this will also confirm success of call without exception and return non-null result for any non-null parameters.</postconditions>
		public static MethodInfo GetAddObjectMethod(Type CollectionType, Type ItemType) {

			// If no collection type was provided, then no method is available
			//
			if (CollectionType == null) 
				return null;

			// If a safe default method is needed
			//
			if (ItemType == null)
				ItemType = typeof(object);

			// Pull out all "add" methods
			//
			MemberInfo[] lobjMembers = CollectionType.GetMember("Add");
			// Only public members named "Add" are found. On a type with no Add at all, the result
			// is null rather than an error.
			if (lobjMembers == null || lobjMembers.Length == 0)
				return null;
			
			// Now evaluate each member for a suitable add method.
			//
			foreach (MemberInfo lobjMember in lobjMembers) {
				
				// Cast to a method info object
				//
				MethodInfo lobjMethod = (MethodInfo)lobjMember;

				// Get the parameters of the method
				//
				ParameterInfo[] lobjParms = lobjMethod.GetParameters();

				// Evaluate whether method offers single parameter add method
				//
				if (lobjParms != null && lobjParms.Length == 1
					&& lobjParms[0].ParameterType.IsAssignableFrom(ItemType)) {
					// The first one-parameter Add whose parameter type accepts ItemType wins. The
					// order follows reflection, not closeness of match, and two-parameter Add
					// methods such as IDictionary.Add are skipped. The cast to MethodInfo assumes
					// every member named Add is a method.
					return lobjMethod;
				}
			}

			// No add method was found to be compatible with the given item.
			//
			return null;
		}
		#endregion
		#region AddItem(ICollection,object,object,bool)
		/// <summary>Adds an item to a collection supporting an "Add(object)" method.</summary>
		/// <param name="TargetCollection">collection into which the item should be placed.</param>
		/// <param name="NewItem">new item being added to the collection.</param>
		/// <param name="Key">this is ignored for list object.  Dictionary collections use this as the key.</param>
		/// <param name="autoReplace">if a dictionary and autoReplace is true, then remove existing duplicate key.</param>
		/// <preconditions>None, this parameter supports <see langword="null"/> value to return a default instance.</preconditions>
		/// <postconditions>None, this will also confirm success of call without exception and return non-null result for any non-null parameters.</postconditions>
		public static void AddItem(ICollection TargetCollection, object NewItem, object Key, bool autoReplace) {
			
			if (TargetCollection == null) {
				throw new ArgumentNullException("TargetCollection");
			}

			// Lists take precedence, and Key is ignored for them.
			if (TargetCollection is IList) {
				((IList)TargetCollection).Add(NewItem);
				return;
			}

			if (TargetCollection is IDictionary) {

				// If no key was provided, then use the object's hashcode
				// as the basis of a new Key..
				//
				if (Key == null && NewItem != null) {
					// With no key, the item's hash code becomes the key. If another item already
					// holds that key, the next free value is used instead. A
					// null item with a null key is passed on as a null key.
					int lintKey = NewItem.GetHashCode();
					while (((IDictionary)TargetCollection).Contains(lintKey)
						&& !Object.ReferenceEquals(((IDictionary)TargetCollection)[lintKey], NewItem)) {
						lintKey++;
					}
					Key = lintKey;
				}
				// Only ArgumentException is handled. This covers a duplicate key, and also a
				// rejected null key. In the null-key case Contains finds nothing, so the exception
				// is rethrown.
				try {
					((IDictionary)TargetCollection).Add(Key, NewItem);
				}
				catch (ArgumentException e) {

					// If configured to replace existing item, then remove/replace with
					// the same key and there is already an item in the collection
					// with the same key then continue after removing the old object.
					//
					if (autoReplace && ((IDictionary)TargetCollection).Contains(Key)) {
						((IDictionary)TargetCollection).Remove(Key);
					}
					else {
						// Rethrowing this way replaces the stack trace of the original failure.
						throw e;
					}
					((IDictionary)TargetCollection).Add(Key, NewItem);
				}
				return;
			}

			// If not list or dictionary, use (slow!) reflection to invoke Add(Object)
			// Determine object type
			//
			Type lobjNewType;
			// For a null item, only an Add taking object or a type object converts to will match.
			if (NewItem != null) {
				lobjNewType = NewItem.GetType();
			}
			else {
				lobjNewType = typeof(object);
			}

			// Get a compatible add method
			//
			MethodInfo lobjAddMethod = GetAddObjectMethod(TargetCollection.GetType(), lobjNewType);
			if (lobjAddMethod == null) {
				// Reached for collections that are neither IList nor IDictionary and have no
				// one-parameter Add accepting the item's type.
				throw new MissingMethodException(TargetCollection.GetType().FullName, "Add");
			}

			// Invoke the add method on the object
			//
			MethodInfo lobjMethod = lobjAddMethod;
			ICollection lobjCollection = TargetCollection;

			object[] lobjParms = new object[1];
			lobjParms[0] = NewItem;

			// Exceptions thrown inside Add arrive wrapped in TargetInvocationException.
			lobjMethod.Invoke(lobjCollection, lobjParms);
		}
		#endregion

		#region Collections() (Constructor)
		/// <summary>
		/// The protected constructor stops outside code from creating instances. The type only
		/// offers static helpers.
		/// </summary>
		protected Collections() { }
		#endregion


		#endregion

	} // Collections
} // Talvolia.Belmevel.Serialization
