using System;
using Talvolia.Belmevel.Exceptions;
using Talvolia.Belmevel.BO.Interfaces;

namespace Talvolia.Belmevel.BO.Classes.OptionEngine
{
	/// <summary>
	/// Signals an error due to an invalid combination of printing options selections.
	/// </summary>
	public class InvalidPrintOptionsExcep:BaseApplicationException
	{
		//-----------------------------------------------------------
		// Fields

		private IPrintOptionSet _optionQuery;
		private string _context;

		//-----------------------------------------------------------
		// Constructors
		
		/// <summary>
		/// InvalidPrintOptionsExcep constructor
		/// </summary>
		/// <param name="printOptionSet">The set of printing options used during the invalid query</param>
		/// 
		public InvalidPrintOptionsExcep(IPrintOptionSet printOptionSet) : this(printOptionSet,null)
		{
		}


		/// <summary>
		/// InvalidPrintOptionsExcep constructor
		/// </summary>
		/// <param name="printOptionSet">The set of printing options used during the invalid query</param>
		/// <param name="context">Any additional information about the exception that wishes to be recorded.</param>		
		public InvalidPrintOptionsExcep(IPrintOptionSet printOptionSet, string context): base(GetMessage(printOptionSet,context))
		{
			// Both values are kept so that Message can be rebuilt on each read from the same
			// inputs that built the base message.
			_optionQuery = printOptionSet;
			_context = context;
		}

		//-----------------------------------------------------------
		// Public Properties

		/// <summary>
		/// Provides informaation about the selections of printing options tat caused the exception.
		/// </summary>
		public IPrintOptionSet QueryInfo
		{
			get
			{
				return _optionQuery;
			}
		}


		/// <summary>
		/// This is the same as InvalidPrintOptionsExcep.GetMessage(IPrintOptionSet,string), where the set of printing options provided during construction of this InvalidPrintOptionsExcep is passed as an argument.
		/// </summary>
		/// <param name="context">This string is inserted into the displayed message.</param>
		/// <returns>Returns a concatenated string containing information informatiojn about the exception</returns>
		public string GetMessage(string context)
		{
			return GetMessage(_optionQuery,context);
		}

		/// <summary>
		/// Returns the context string
		/// </summary>
		public string Context
		{
			get
			{
				// Null gives an empty string; otherwise surrounding whitespace is dropped,
				// matching how GetMessage inserts the context.
				return (_context==null?string.Empty:_context.Trim());
			}
		}
		//-----------------------------------------------------------
		// Public Methods

		public override string Message
		{
			get
			{				
				// Rebuilt on every read instead of taken from the base class; the result equals
				// the text passed to the base constructor.
				return GetMessage(_optionQuery,_context);
			}
		}

		/// <summary>
		/// Same as calling InvalidPrintOptionsExcep.GetMessage(printOptionSet,null).
		/// </summary>
		/// <param name="printOptionSet">The set of printing options used during the query.</param>
		/// <returns>Returns a string containing a packed, error message for the exception.</returns>
		public static string GetMessage(IPrintOptionSet printOptionSet)
		{
			return GetMessage(printOptionSet,null);
		}

		/// <summary>
		/// Packages information about the exception into a long string.
		/// </summary>
		/// <param name="printOptionSet">The set of printing options used during the query.</param>
		/// <param name="context">Any additional information about the exception that wishes to be recorded.</param>
		/// <returns>Returns a string containing a packed, error message for the exception.</returns>
		/// <remarks>Used internally by the InvalidPrintOptionsExcep constructor as well as from external classes to display this information on-the-fly dependening on scope issues.</remarks>
		public static string GetMessage(IPrintOptionSet printOptionSet, string context)
		{
			// Example: context "  Binding " and a set whose ToString is S give: Invalid
			// combination of printing option selections used under context of "Binding".  Query
			// info:  S
			string strRetVal = "Invalid combination of printing option selections used";
			// A null, empty or whitespace-only context adds nothing, so the sentence ends straight
			// after "used".
			if (context!=null && context.Trim()!=String.Empty)
				strRetVal += " under context of \"" + context.Trim() + "\"";
			strRetVal += ".";			

			// With no option set the message stops at the period.
			if (printOptionSet!=null)
				strRetVal += "  Query info:  " + printOptionSet.ToString();
			return strRetVal;
		}
	}
}
