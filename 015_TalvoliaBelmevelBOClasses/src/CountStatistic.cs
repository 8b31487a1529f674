/*
 * Keeps an integer count in the string Value of its Statistic base. Count parses base.Value and
 * treats null, empty or unparseable text as 0; Increment and Reset write back through base.Value.
 * The Value override rejects non-integer text and stores the number reformatted, so " 42" is saved
 * as "42".
 */
using System;

using Talvolia.Belmevel.BO.Interfaces;

namespace Talvolia.Belmevel.BO.Classes
{
	/// <summary>
	/// Utility class for statistics that count occurences.
	/// </summary>
	public class CountStatistic : Statistic, ICountStatistic
	{
		#region Constructors
		public CountStatistic() {}
		
		/// <summary>
		/// Builds a count on top of another Statistic's _stateDataRow, passed to the base
		/// constructor.
		/// </summary>
		internal CountStatistic(Statistic innerStatistic):base(innerStatistic._stateDataRow) {}
		#endregion

		#region Utility Properties

		public override string Value
		{
			get
			{
				return this.Count.ToString();
			}
			set
			{
				int numeric;
				try
				{
					numeric = int.Parse(value);
				}
				catch
				{
					// The message names Int32, taken from Count's type, and this class; the
					// original parse error is not kept.
					throw new Exception("Value property must be parseable as " + 
						this.Count.GetType().Name + " for " + this.GetType().FullName + ".");
				}
				base.Value = numeric.ToString();
			}
		}
		#endregion

		#region Utility Methods

		public void Increment()
		{
			this.Count++;
		}

		public void Reset()
		{
			this.Count = 0;
		}


		/// <summary>
		/// The throughput count, the number of times execution has occured.
		/// </summary>
		public int Count
		{
			get
			{
				try
				{
					return base.Value != null && base.Value != string.Empty ?
							int.Parse(base.Value) :
							0;
				}
				catch
				{
					return 0;
				}
			}
			set
			{
				base.Value = value.ToString();
			}
		}
		#endregion
	}
}
