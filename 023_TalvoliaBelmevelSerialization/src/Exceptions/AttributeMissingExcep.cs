using System;

namespace Talvolia.Belmevel.Serialization.Exceptions {
	/// <summary>Indicates that an attribute of the specific type was not found.</summary>
	public class AttributeMissingExcep : Exception {

		#region Fields


		#region String mstrAttribTypeName
		/// <summary>This is stored locally, since only the name of the
		/// specified type (as determined by its <see cref="Type.FullName"/>
		/// property) should be present beyond the scope of this instance.</summary>
		private string mstrAttribTypeName;
		#endregion
		#region string mstrMessage
		/// <summary>This will be null unless explicity provided via the constructor.
		/// When reading any public property of this instance, that property should
		/// be accessed to make sure a default message is returned when no custom
		/// message has been specified.</summary>
		private string mstrMessage;
		#endregion

		#endregion

		#region Constructors


		#region AttributeMissingExcep(Type,string)
		/// <summary>Constructs a new instance of this type, accepting
		/// the attribute type and a specific message.</summary>
		/// <param name="objAttribType">The expected attribute type that was
		/// not found.  If this parameter is not specified (null), the type
		/// <see cref="Attribute"/> is to be used.</param>
		/// <param name="strMessage">The message to be set as the exception
		/// class <see cref="Exception.Message"/> value for the returned object.
		/// If null, the message is determined by <see cref="AttributeMissingExcep"/>.</param>
		/// <preconditions>None, all parameters support <see langword="null"/> values.</preconditions>
		/// <postconditions>None, this will also congfirm that the message of the
		/// returned instance contains the expected text.</postconditions>
		public AttributeMissingExcep(Type objAttribType, string strMessage) {

			// Pass the call to the common "helper" method.
			//
			Load(objAttribType, strMessage);
		}
		#endregion
		#region AttributeMissingExcep(Type)
		/// <summary>Constructs a new instance of this type, accepting
		/// the attribute type of the attrbute not found.</summary>
		/// <param name="objAttribType">The expected attribute type that was
		/// not found.  If this parameter is not specified (null), the type
		/// <see cref="Attribute"/> is to be used.</param>
		/// <preconditions>None, all parameters support <see langword="null"/> values.</preconditions>
		/// <postconditions>None, this will also congfirm that the message of the
		/// returned instance contains the expected text.</postconditions>
		public AttributeMissingExcep(Type objAttribType) {

			// Pass the call to the common "helper" method.
			//
			Load(objAttribType, null);
		}
		#endregion
		#region Load(Type, string)
		/// <summary>This is a common "helper" method for all constructors.</summary>
		/// <param name="objAttribType"><see cref="AttributeMissingExcep(Type,string)"/>.</param>
		/// <param name="strMessage"><see cref="AttributeMissingExcep(Type,string)"/>.</param>
		/// <preconditions>None, all parameters support <see langword="null"/> values.</preconditions>
		/// <postconditions>None, this will also congfirm that the message of the
		/// returned instance contains the expected text.</postconditions>
		private void Load(Type objAttribType, string strMessage) {

			// If a type was provided
			//
			if (objAttribType != null) {

				// Then retain only the name of that type for the life of this exceptionn instance.
				// (This instance by itself will not have a reference to an actual <see cref="Type"/>
				// instance to return back for this value.  See corresponding getter for this property.)
				//
				this.mstrAttribTypeName = objAttribType.FullName;

			// Otherwise, no type was provided
			} else {

				// So ensure null is set for this value. 
				// (This instance will return the value of a corresponding <see cref="Type"/>
				// that may be passed-in to the any custom exception message handler.  However,
				// this instance will not provide that type instance as the return value of
				// this property.)
				//
				this.mstrAttribTypeName = null;
			}

			// Set this value asis.  (This instance will provide this value
			// via the corresponding getter for this property.  And if this
			// value is null at the time of calling that getter, a default
			// message will be returned.)
			//
			this.mstrMessage = strMessage;
		}
		#endregion
		#endregion

		#region Properties


		#region AttribTypeName
		/// <summary>Provides the name of the type that was expected on the specific
		/// object-within-scope being accessed at the time of this exception occurence.</summary>
		/// <value>Always returns the value of <see cref="Type.FullName"/>.  This value
		/// will default to the full name of the class <see cref="Attribute"/> if no
		/// custom type has been specifically indicated.  Will not return a null reference.</value>
		public string AttribTypeName {
			// A null, empty or whitespace-only stored name falls back to the full name of
			// Attribute, so callers never see null or blank here. Load already stores null when no
			// type was given, and this getter turns that into the default.
			get {

				// If the stored string is missing or empty
				//
				if (mstrAttribTypeName == null || mstrAttribTypeName.Trim() == string.Empty) {

					// Then return a default for this value.  Ue the name of the "super-class" of
					// all attribute types in .NET.  (Since if nothing has been specified, there
					// is nothing more specific that can be determined at this point.)
					//
					return typeof(Attribute).FullName;

				// Otherwise, the stored string is not empty
				} else {

					// So simply return it asis.
					//
					return mstrAttribTypeName;
				}
			}
		}
		#endregion
		#region Message
		/// <summary>Override of <see cref="Exception.Message"/> that will return
		/// a default value when no custom message has been explicity specified.</summary>
		/// <value>Identifies the custom message set by the explict constructor
		/// reciepient.  If null is returned, a default that indicates the name
		/// of the attribute not found on the object-within-scope is returned.
		/// Will not return a null reference.</value>
		public override string Message {
			// Whitespace-only text counts as no message, as it does for the type name. The default
			// message reads AttribTypeName, so it names Attribute when no type was given. Base
			// Exception.Message is never consulted, because no constructor passes the message to
			// the base class.
			get {

				// If no message has been explicity specified
				//
				if (this.mstrMessage == null || this.mstrMessage.Trim() == string.Empty) {

					// Then return a default
					//
					return 
						"The expected attribute of type '" + this.AttribTypeName + "' " +
						"was not found on the object provided.";

				// Otherwise, a message has been specified
				} else {

					// So simply return it asis.
					//
					return this.mstrMessage;
				}
			}
		}
		#endregion

		#endregion

	} // AttributeMissingExcep
} // Talvolia.Belmevel.Serialization.Exceptions
