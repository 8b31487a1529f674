/*
 * Builds a row filter expression for DataTable.Select out of separate terms, each checked and
 * formatted by its own Append method. Every Append method funnels into AppendFilter(string), which
 * trims the term and joins it to the text so far with AND. Numbers are written with the invariant
 * culture, and column names are put in square brackets where the method adds them. The result is
 * read through ToString or the implicit string conversion. Or() can switch the joins to OR, and
 * the impossible term makes the filter match no rows.
 */
using System;
using System.Data;
using System.Globalization;

using Talvolia.Belmevel.BO.Interfaces;
using Talvolia.Belmevel.BO.Classes.OptionEngine;

using Talvolia.Belmevel.Common;
using Talvolia.Belmevel.Exceptions;

namespace Talvolia.Belmevel.BO.Classes.OptionEngine
{
	public class FilterString
	{
		/// <summary>
		/// Lets an instance be passed straight to APIs that take a string, such as
		/// DataTable.Select; a null instance converts to null, not to an empty string.
		/// </summary>
		public static implicit operator string(FilterString obj)
		{
			return (obj == null)?null:obj.ToString();
		}

		/// <summary>
		/// The accumulated expression; empty means no filter, and DataTable.Select treats that as
		/// "every row".
		/// </summary>
		private string mstrValue;

		public FilterString()
		{
			mstrValue = string.Empty;
		}

		/// <summary>
		/// The returned filter holds only "1 &lt; 0", so it selects no rows.
		/// </summary>
		public static FilterString CreateImpossible()
		{
			FilterString returnVar = new FilterString();
			returnVar.AppendImpossible();
			return returnVar;
		}

		public void AppendNullFilter(string ColumnName, bool IsNull)
		{
			// Unlike the other column helpers, the name is not trimmed before it is bracketed.
			if (ColumnName == null || ColumnName.Trim() == string.Empty) throw new System.ArgumentNullException("ColumnName");

			if (IsNull)
			{
				AppendFilter("[" + ColumnName + "] is null");
			}
			else
			{
				AppendFilter("[" + ColumnName + "] is not null");
			}
		}

		public void AppendGreaterThan(string ColumnExpression, double CompareValue)
		{
			if (ColumnExpression == null || ColumnExpression.Trim() == string.Empty) 
				throw new System.ArgumentNullException("ColumnExpression");

			// The value is formatted with the invariant culture so the filter parser reads the
			// decimal separator correctly.
			string Filter = ColumnExpression.Trim() + " > " + CompareValue.ToString(CultureInfo.InvariantCulture);
			AppendFilter(Filter);
		}

		public void AppendLessThan(string ColumnExpression, double CompareValue)
		{
			if (ColumnExpression == null || ColumnExpression.Trim() == string.Empty) 
				throw new System.ArgumentNullException("ColumnExpression");

			string Filter = ColumnExpression.Trim() + " < " + CompareValue.ToString(CultureInfo.InvariantCulture);
			AppendFilter(Filter);
		}

		public void AppendImpossible()
		{
			AppendFilter("1 < 0");
		}

		public void AppendEqualsAny(string columnExpression, string[] valueExpressions)
		{
			if (columnExpression == null || columnExpression.Trim() == string.Empty)
				throw new ArgumentNullException(nameof(columnExpression));

			// An empty list would produce "IN ()", which is not a valid expression, so the
			// impossible term is added instead and zero values match zero rows.
			if (valueExpressions == null || valueExpressions.Length <= 0)
			{
				AppendImpossible();
				return;
			}

			// Values are joined as given, so callers must quote strings themselves: ("Code",
			// {"'A'", "'B'"}) yields "Code IN ('A','B')".
			string valueExpressionList = string.Join(",", valueExpressions);
			string newFilter = columnExpression.Trim() + " IN (" + valueExpressionList + ")";
			AppendFilter(newFilter);
		}

		public void AppendFilter(string ColumnExpression, double GreaterThanOrEqualTo, double LessThanOrEqualTo)
		{
			if (ColumnExpression == null || ColumnExpression.Trim() == string.Empty) 
				throw new System.ArgumentNullException("ColumnExpression");

			// Both bounds are inclusive.
			string Filter = ColumnExpression.Trim() + 
				" >= " + 
				GreaterThanOrEqualTo.ToString(CultureInfo.InvariantCulture) + 
				" AND " + ColumnExpression.Trim() + " <= " +
				LessThanOrEqualTo.ToString(CultureInfo.InvariantCulture);
			AppendFilter(Filter);
		}

		public void AppendFilter(string ColumnName, string ValueExpression, string NullExpression)
		{
			if (ColumnName == null || ColumnName.Trim() == string.Empty) 
				throw new System.ArgumentNullException("ColumnName");

			ColumnName = "[" + ColumnName.Trim() + "]";
			string strValue;

			// With a null substitute, the value used is IsNull([Qty], 0); without one, it is the
			// bare bracketed column.
			if (NullExpression != null && NullExpression.Trim() != string.Empty)
			{
				strValue = "IsNull(" + ColumnName + ", " + NullExpression.Trim() + ")";
			}
			else
			{
				strValue = ColumnName;
			}

			string strSql;
			// A blank ValueExpression turns the test into "is null". ("Qty", "5", "0") gives
			// "IsNull([Qty], 0) = 5", and ("Qty", "", null) gives "[Qty] is null".
			if (ValueExpression == null || ValueExpression.Trim() == string.Empty)
			{
				strSql = "is null";
			}
			else
			{
				strSql = "= " + ValueExpression.Trim();
			}

			string strFilter = strValue + " " + strSql;
			AppendFilter(strFilter);
		}

		public void AppendFilter(DataColumn dtcFilterOn, bool ValueEquals)
		{
			if (dtcFilterOn == null) throw new System.ArgumentNullException(typeof(DataColumn).FullName);

			// bool.ToString gives "True" or "False", which the expression parser reads as boolean
			// literals.
			string strFilter = "[" + dtcFilterOn.ColumnName + "] = " + ValueEquals.ToString();

			AppendFilter(strFilter);
		}

		public void AppendFilter(DataColumn dtcFilterOn, double ValueEquals)
		{
			string strFilter = "[" + dtcFilterOn + "] = " + ValueEquals.ToString(CultureInfo.InvariantCulture);

			AppendFilter(strFilter);
		}

		public void AppendFilter(DataColumn dtcFilterOn, Enum OptionEnumValue)
		{
			// Adds nothing when CheckIsFilterSet reports the enum value as not set; otherwise
			// DataCommon.FilterByEnum builds the term.
			if(!OptionSelectionSet.CheckIsFilterSet(OptionEnumValue)) return;
			string strFilter = DataCommon.FilterByEnum(dtcFilterOn, OptionEnumValue);

			AppendFilter(strFilter);
		}

		public void AppendEqualsFilter(string ColumnName, string Value, string ValueDelimiter)
		{
			if (ColumnName == null || ColumnName.Trim() == string.Empty)
				throw new System.ArgumentNullException("ColumnName");

			if (Value == null) 
				throw new System.ArgumentNullException("Value", "Use AppendNullFilter method of " + GetType().FullName + " when filtering based the presence of null.");

			// A null delimiter leaves Value untrimmed and possibly empty, for numeric or
			// pre-quoted values. A non-null delimiter trims Value and rejects it if blank:
			// ("Name", " Ann ", "'") gives "[Name] = 'Ann'".
			if(ValueDelimiter == null) ValueDelimiter = string.Empty;
			else
			{
				Value = Value.Trim();
				if (Value == string.Empty)
					throw new System.ArgumentNullException("Value");
			}

			string quotedVal = ValueDelimiter + Value + ValueDelimiter;
			string newFilter = "[" + ColumnName + "] = " + quotedVal;

			AppendFilter(newFilter);
		}

		public void AppendFilter(string FilterExpression)
		{
			// Null or blank terms are ignored, so optional helpers can pass through empty results.
			if (FilterExpression == null || FilterExpression.Trim() == string.Empty) return;

			string oldFilter = mstrValue;

			// Appending "A" and then "B" gives "A AND B"; the first term gets no leading AND.
			if (oldFilter != null && oldFilter.Trim() != string.Empty)
			{
				oldFilter += " AND ";
			}
			else
			{
				oldFilter = string.Empty;
			}

			oldFilter += FilterExpression.Trim();

			mstrValue = oldFilter;
		}

		public void Or()
		{
			// Swaps every "AND" in the text so far for "OR". It must run after all terms that are
			// to be ORed have been added, and a later AppendFilter joins with AND again.
			mstrValue = mstrValue.Replace("AND", "OR");
		}
		
		public override string ToString()
		{
			if (mstrValue != null) return mstrValue;
			else return string.Empty;
		}
	}
}
