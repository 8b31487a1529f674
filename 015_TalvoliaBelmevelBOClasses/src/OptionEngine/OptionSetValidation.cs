/*
 * Builds a read-only validity result, an OptionSetValidity value plus a message, for an option
 * selection set. The constructor is private, so the internal static Validate factory is the only
 * way to create one. When completeness is required, print options are checked before binding
 * options, and the first gap returns Incomplete without consulting the options engine. Otherwise
 * the shared OptionsEngine instance decides between Invalid and Valid.
 */
using System;
using Talvolia.Belmevel.BO.Interfaces;

namespace Talvolia.Belmevel.BO.Classes.OptionEngine
{

	/// <summary>
	/// Provides details on the validity of an option set
	/// </summary>
	public class OptionSetValidation : IOptionSetValidation
	{
		#region Private variables
		OptionSetValidity		_validity;
		string					_message;
		#endregion


		#region Methods
		// factory method to validate an option set
		internal static OptionSetValidation Validate(OptionSelectionSet optionSet, bool requireComplete)
		{
			if (optionSet == null)
				throw new ArgumentNullException(typeof(Talvolia.Belmevel.BO.Interfaces.IOptionSelectionSet).FullName);
			
			OptionSetValidation validation = new OptionSetValidation();

			// Print options are tested first, so a set missing both groups reports only the
			// printing message.
			if (requireComplete)
			{
				if (!optionSet.IsPrintOptionsSet)
				{
					validation._validity = OptionSetValidity.Incomplete;
					validation._message = "One or more printing options have not been specified.";
					return validation;
				}

				if (!optionSet.IsBindOptionsSet)
				{
					validation._validity = OptionSetValidity.Incomplete;
					validation._message = "One or more binding options have not been specified.";
					return validation;
				}
			}

			// With requireComplete false, an unfinished set is judged by CheckOptionsAllowed
			// alone.
			if (!OptionsEngine.Instance.CheckOptionsAllowed(optionSet))
			{
				validation._validity = OptionSetValidity.Invalid;
				validation._message = "The combination of options selected is not permitted.";
			}
			else
			{
				validation._validity = OptionSetValidity.Valid;
				validation._message = "Options validated successfully.";
			}

			return validation;
		}
		#endregion
		
		
		#region Construction
		// creation via Validate only
		private OptionSetValidation()
		{
		}
		#endregion

	
		#region IOptionSetValidation
		public OptionSetValidity Validity
		{
			get { return _validity; }
		}

		public string Message
		{
			get { return _message; }
		}
		#endregion
	}
}
// end of file
