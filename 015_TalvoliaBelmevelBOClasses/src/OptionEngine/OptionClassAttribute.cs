using System;
using Talvolia.Belmevel.BO.Interfaces;

namespace Talvolia.Belmevel.BO.Classes.OptionEngine
{
	/// <summary>
	///		A custom attribute to annotate classes declared to be a custom-defined printing option.
	/// </summary>
	internal class OptionClassAttribute:Attribute
	{
		//-----------------------------------------------------------
		// Fields

		private OptionType _optionTypeID;
		private string _optionTableName;


		//-----------------------------------------------------------
		// Constructors

		/// <summary>
		///		OptionClassAttribute constructor
		/// </summary>
		/// <param name="optionTypeID">Required, the class is declared to be this type of option.</param>
		/// <param name="optionTableName">Required, the name of the DataTable in the options engine DataSet that contains the supported option values.</param>		
		public OptionClassAttribute(OptionType optionTypeID, string optionTableName)
		{
			_optionTypeID = optionTypeID;
			_optionTableName = optionTableName;
		}

		//-----------------------------------------------------------
		// Public Methods

		/// <summary>
		/// Builds an OptionClassAttribute whose option type and table name are both inferred from the class name of the given object.
		/// </summary>
		public static OptionClassAttribute InferNames(object declaredBy)
		{			
			if (declaredBy == null)
				throw new ArgumentNullException("declaredBy");
			string strOptionName = declaredBy.GetType().Name;
			// The runtime class name must exactly match an OptionType member name, case included,
			// or Enum.Parse throws ArgumentException. A subclass is named by its own type, not its
			// base.
			OptionType enumID = (OptionType)Enum.Parse(typeof(OptionType),strOptionName);

			
			// The class name doubles as the table name, so a class named X reads its options from
			// a table named X.
			return new OptionClassAttribute(enumID,strOptionName);
		}

		//-----------------------------------------------------------
		// Public properties

		/// <summary>
		/// The option type the class is being declared as.
		/// </summary>
		public OptionType OptionTypeID
		{
			get
			{
				return _optionTypeID;
			}
		}


		/// <summary>
		/// The name of the DataTable in the OptionsEngineDS.GetDataSet() that this class declares extends the class of options, that contains the matching OptionType.
		/// </summary>
		public string OptionTableName
		{
			get
			{
				return _optionTableName;
			}
		}
	}
}
