using System;

using Talvolia.Belmevel.BO.Interfaces;

namespace Talvolia.Belmevel.BO.Classes
{
	/// <summary>
	/// The BO that models a Mirage Statistic.
	/// </summary>
	public  class Statistic : IStatistic
    {
        /// <summary>
        /// Returns the Default Sequence.
        /// </summary>
        public const int DEFAULT_SEQUENCE = 1;

        /// <summary>
        /// The current state of the Statistic.
        /// </summary>
        protected internal Talvolia.Belmevel.BO.Classes.StatisticDS.StatisticRow _stateDataRow;
   
		/// <summary>
        /// Returns the Value of the Statistic.
        /// </summary>
        public virtual string Value
        {
            get
            {
                // The typed row throws when a null column is read, so the null check must come
                // first; a missing value reads as empty text.
                if (this._stateDataRow.IsValueNull()) return String.Empty;
                return this._stateDataRow.Value;
            }
            set
            {
                // Null is stored as empty text, so a value set here never reads back as null.
                if (value == null) value = String.Empty;
                this._stateDataRow.Value = value;
            }
        }

        /// <summary>
        /// Returns the Name of the Statistic.
        /// </summary>
        public String Name
        {
            get
            {
                return this._stateDataRow.Name;
            }
            set
            {
                if (value == null) throw new ArgumentNullException("value", "Cannot assign null to Name property of " + this.GetType().FullName + ".");
                this._stateDataRow.Name = value;
            }
        }
         
        /// <summary>
        /// Returns the Sequence of the Statistic.
        /// </summary>
        public virtual int Sequence
        {
            get
            {
                // An unset sequence reads as 1 instead of throwing.
                if (this._stateDataRow.IsSequenceNull()) return DEFAULT_SEQUENCE;
                return this._stateDataRow.Sequence;
            }
            set
            {
                this._stateDataRow.Sequence = value;
            }
        }

        public Statistic()
        {
            StatisticDS statistics = new StatisticDS();
            // The new row is detached: it has the table's schema but is not added to its rows.
            this._stateDataRow = statistics.Statistic.NewStatisticRow();
        }

        /// <summary>
		/// Constructor for child objects and lists to construct with the appropriate DataRow
		/// and ComponentState.
		/// </summary>
		/// <param name="stateDataRow"></param>
		internal Statistic(Talvolia.Belmevel.BO.Classes.StatisticDS.StatisticRow stateDataRow)
		{
			// Every property reads through this row, so it is required.
			if (stateDataRow == null) throw new ArgumentNullException(typeof(StatisticDS.StatisticRow).FullName);
			this._stateDataRow = stateDataRow;
		}
	}//class
}
