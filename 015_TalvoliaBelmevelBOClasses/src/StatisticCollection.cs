/*
 * Each IStatistic handed out is a fresh Statistic built around a StatisticRow of _statsDataSet.
 * Every lookup by name scans the rows in order and takes the first exact match. The data set is
 * both the store and the saved form: Serialize writes it as XML, and Deserialize reads XML back
 * into it.
 */
using System;
using System.Collections;
using System.IO;
using Talvolia.Belmevel.BO.Interfaces;
using Talvolia.Belmevel.Serialization;

namespace Talvolia.Belmevel.BO.Classes
{
	/// <summary>
	/// Named statistics kept as rows of a StatisticDS, one row per name; saved with an order as
	/// the data set's XML.
	/// </summary>
	[XmlSerializable]
	public class StatisticCollection : IStatisticCollection, IXmlSerializable
	{
		/// <summary>
		/// The data set holds all state; a subclass or code in the same assembly can reach it
		/// directly.
		/// </summary>
		protected internal StatisticDS _statsDataSet = new StatisticDS();

		public StatisticCollection()
		{
		}

		public IStatistic this[int Index]
		{
			get { return new Statistic(_statsDataSet.Statistic[Index]); }
		}

		public IStatistic this[string name]
		{
			get
			{
				StatisticDS.StatisticRow row = FindRow(name);
				// An unknown name gives null rather than an exception, which Merge and GetByName
				// rely on.
				return row == null ? null : new Statistic(row);
			}
		}

		public bool Contains(string name)
		{
			return FindRow(name) != null;
		}

		public bool Contains(IStatistic checkStatistic)
		{
			// A null statistic gives false, and the match is by name only; the value is not
			// compared.
			return checkStatistic != null && Contains(checkStatistic.Name);
		}

		/// <summary>
		/// Copies every statistic of mergeStatistics into this collection; a name already here
		/// takes the merged value.
		/// </summary>
		public void Merge(IStatisticCollection mergeStatistics)
		{
			if (mergeStatistics == null)
				throw new ArgumentNullException("mergeStatistics");

			foreach (IStatistic statistic in mergeStatistics)
			{
				// Each merged item costs a full scan of this collection. Names not yet here are
				// appended at the end with the next Sequence.
				IStatistic own = this[statistic.Name];
				if (own == null)
					Add(statistic.Name, statistic.Value);
				else
					own.Value = statistic.Value;
			}
		}

		public IStatistic Add(string name, string value)
		{
			// No check for an existing name is made. A second row with the same name is never
			// found by FindRow, because the first row with that name always wins.
			StatisticDS.StatisticRow row = _statsDataSet.Statistic.NewStatisticRow();
			row.Name = name;
			row.Value = value == null ? string.Empty : value;
			// Sequence is one past the current count: with 3 rows the new row gets 4. After one of
			// 4 rows is removed, the next Add gets 4 again, so a Sequence can repeat.
			row.Sequence = _statsDataSet.Statistic.Count + 1;
			_statsDataSet.Statistic.AddStatisticRow(row);
			return new Statistic(row);
		}

		public void Remove(IStatistic statistic)
		{
			if (statistic == null)
				throw new ArgumentNullException("statistic");

			// The row is found by name, so the first row with that name is removed, whichever row
			// the given statistic wraps.
			StatisticDS.StatisticRow row = FindRow(statistic.Name);
			if (row != null)
				_statsDataSet.Statistic.RemoveStatisticRow(row);
		}

		/// <summary>
		/// The statistic of that name, added with defaultValue when the collection has none yet.
		/// </summary>
		protected Statistic GetByName(string name, string defaultValue)
		{
			StatisticDS.StatisticRow row = FindRow(name);
			if (row == null)
				return (Statistic)Add(name, defaultValue);
			return new Statistic(row);
		}

		private StatisticDS.StatisticRow FindRow(string name)
		{
			foreach (StatisticDS.StatisticRow row in _statsDataSet.Statistic)
			{
				if (row.Name == name)
					return row;
			}
			return null;
		}

		string IXmlSerializable.Serialize()
		{
			StringWriter writer = new StringWriter();
			_statsDataSet.WriteXml(writer);
			return writer.ToString();
		}

		void IXmlSerializable.Deserialize(string dataString)
		{
			_statsDataSet.ReadXml(new StringReader(dataString));
		}

		#region ICollection Members

		public int Count
		{
			get { return _statsDataSet.Statistic.Count; }
		}

		public bool IsSynchronized
		{
			get { return false; }
		}

		public object SyncRoot
		{
			get { return this; }
		}

		public void CopyTo(Array array, int index)
		{
			// Each statistic is written at index and index is then advanced. An array too short
			// for Count items makes SetValue throw partway through.
			foreach (IStatistic statistic in this)
				array.SetValue(statistic, index++);
		}

		public IEnumerator GetEnumerator()
		{
			// The wrappers are built up front, so rows added or removed during the loop do not
			// change what it yields.
			ArrayList statistics = new ArrayList();
			foreach (StatisticDS.StatisticRow row in _statsDataSet.Statistic)
				statistics.Add(new Statistic(row));
			return statistics.GetEnumerator();
		}

		#endregion
	}
}
