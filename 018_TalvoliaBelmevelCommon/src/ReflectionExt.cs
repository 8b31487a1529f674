/*
 * Static reflection helpers that treat fields and properties alike: they find a member by name,
 * read its declared type, and get or set its value on an instance. Members returned by
 * GetMemberInfo can be passed straight to the other three methods. Any member kind other than
 * field or property makes those methods throw. The class has no instance members, so all work goes
 * through the static methods.
 */
using System;
using System.Reflection;

namespace Talvolia.Belmevel.Common
{

     public abstract class ReflectionExt
     {

          public static Type GetMemberReturnType(MemberInfo objMemberInfo)
          {

               // Check for a null object...

               if (objMemberInfo == null)
                    throw new ArgumentNullException(typeof(MemberInfo).FullName);


               // Only fields and properties are handled; methods, events, constructors and nested
               // types fall through to the generic exception below.
               if (objMemberInfo is FieldInfo)
                    return ((FieldInfo)objMemberInfo).FieldType;

               if (objMemberInfo is PropertyInfo)
                    return ((PropertyInfo)objMemberInfo).PropertyType;

               throw new Exception("Member '" + objMemberInfo.Name + "' of type '" + objMemberInfo.MemberType.ToString() + "' which was not expected.");
          }

          /// <summary>
          /// Reads the member's current value from SourceObject. Property reads pass null index
          /// arguments, so indexed properties cannot be read this way.
          /// </summary>
          public static Object GetMemberValue(Object SourceObject, System.Reflection.MemberInfo objMemberInfo)
          {

               if (SourceObject == null)
                    throw new ArgumentNullException("TargetObject");

               if (objMemberInfo == null)
                    throw new ArgumentNullException(typeof(MemberInfo).FullName);


               if (objMemberInfo is FieldInfo)
                    return ((FieldInfo)objMemberInfo).GetValue(SourceObject);

               if (objMemberInfo is PropertyInfo)
                    return ((PropertyInfo)objMemberInfo).GetValue(SourceObject, null);

               throw new Exception("Member '" + objMemberInfo.Name + "' of type '" + SourceObject.GetType().FullName + "' is of type '" + objMemberInfo.MemberType.ToString() + "' which was not expected.");
          }

          /// <summary>
          /// Dispatches on MemberType rather than type checks. Field assignment errors propagate
          /// unchanged, while property setter errors are rewrapped.
          /// </summary>
          public static void SetMemberValue(object TargetObject, System.Reflection.MemberInfo objMemberInfo, Object Value)
          {

               // Check for an invalid Target Object...

               if (TargetObject == null)
                    throw new ArgumentNullException("TargetObject");

               // Check for an invalid member object...

               if (objMemberInfo == null)
                    throw new ArgumentNullException(typeof(MemberInfo).FullName);

               // Set the value using reflection...

               switch (objMemberInfo.MemberType)
               {

                    case MemberTypes.Field:
                         ((FieldInfo)objMemberInfo).SetValue(TargetObject, Value);
                         break;

                    case MemberTypes.Property:
                         try
                         {
                              ((PropertyInfo)objMemberInfo).SetValue(TargetObject, Value, null);
                         }
                         catch (Exception ex)
                         {
                              // The wrapper message names the property, the target type and the
                              // original exception type. The original is kept as InnerException,
                              // so the setter's real cause stays inspectable.
                              throw new Exception("An exception was thrown while attempting to assign the value of the " + objMemberInfo.Name + " property for a deserialized instance of " + TargetObject.GetType().FullName + ":  " + ex.GetType().FullName + " - " + ex.Message, ex);
                         }

                         break;

                    default:
                         throw new Exception("Member '" + objMemberInfo.Name + "' of type '" + TargetObject.GetType().FullName + "' is of type '" + objMemberInfo.MemberType.ToString() + "' which cannot be assigned a value.");
               }
          }

          /// <summary>
          /// Searches public and non-public instance members only, so static members are never
          /// found. A null type, a null name or a blank name (for example "  ", which trims to
          /// empty) returns null even when ErrIfNotFound is true.
          /// </summary>
          public static System.Reflection.MemberInfo GetMemberInfo(System.Type ObjectType, string MemberName, bool ErrIfNotFound)
          {
               MemberInfo[] lstMembers = null;

               // Check for bad values...

               if (ObjectType == null || MemberName == null || MemberName.Trim() == String.Empty)
                    return null;

               // Otherwise, use a little Reflection...

               lstMembers = ObjectType.GetMember(MemberName, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);

               // GetMember reports no match as an empty array, so the length check below is what
               // applies ErrIfNotFound.
               if (lstMembers == null)
                    return null;

               if (lstMembers.Length <= 0)
               {
                    if (ErrIfNotFound)
                    {
                         throw new System.MissingMemberException(ObjectType.FullName, MemberName);
                    }
                    else
                         return null;
               }

               // If several members share the name, such as method overloads, only the first
               // returned entry is used. A result that is neither field nor property will make the
               // get and set helpers throw.
               return lstMembers[0];
          }

     }
}
