using System;
using System.IO;
using System.Text;
using System.Data;
using System.Xml;
using System.Collections;

namespace Talvolia.Belmevel.Common
{
    /// <summary>
    /// Other useful little tools related to dataset, data row, data table, etc. activities.
    /// </summary>
    public abstract class DataCommon
    {
        # region MergeTables by SourceRows array.

        /// <summary>
        /// Merges a source data rows array into a target data table. If the source rows array 
        /// consists of less than one row, nothing happens. This method accepts rows of different 
        /// column/schema as long as the row at index 0's schema is the expected TargetTable 
        /// schema. If the source rows array's row at index 0 has a different column count 
        /// (schema) than the target data table, then it is not merged.
        /// </summary>
        /// <param name="SourceRows">Rows to merge into the target table.</param>
        /// <param name="TargetTable">Table to merge rows into.</param>
        /// <param name="PreserveChanges">Set to true to preserve any changes made to 
        /// <paramref name="TargetTable"/> before this method gets called.</param>
        /// <param name="HandleMissingSchema">Occurs when <paramref name="TargetTable"/> 
        /// either doesn't exist (IgnoreSchema), doesn't have the same schema 
        /// (AddNewColumn,MissingColumnError), or might merge it to the target table, 
        /// replacing existing/preserved changes (AddWithKey).</param>
        public static void MergeTables(DataRow[] SourceRows, DataTable TargetTable,
                    bool PreserveChanges, MissingSchemaAction HandleMissingSchema)
        {
            // Check argument(s) validity.
            if (SourceRows == null) throw new ArgumentNullException("SourceRows");
            if (TargetTable == null) throw new ArgumentNullException("TargetTable");

            // Nothing to do.
            if (SourceRows.Length < 1)
            {
                // An empty array returns here, before SourceRows[0] is read for the table name.
                return;
            }

            // Get the source DataTable name.
            string strSourceTableName = SourceRows[0].Table.TableName;

            // Keep track of the target DataTable's original name.
            string strTargetTableName = TargetTable.TableName;
            // DataSet.Merge matches tables by name, so the target temporarily takes the source
            // table's name. The finally block restores the original name even if Merge throws.
            try
            {
                // Check table naming equality.
                if (strTargetTableName != strSourceTableName)
                {
                    // Name the target table to match that of the source table.
                    TargetTable.TableName = strSourceTableName;
                }

                // Determine if the table is already associated with a DataSet
                bool boolIsDataTableTied;
                // Merge is a DataSet method, so a detached table is put into a throwaway DataSet.
                // It is taken out again below so that it ends up detached, as the caller passed
                // it.
                if (TargetTable.DataSet == null)
                {
                    DataSet dstMerge = new DataSet();
                    dstMerge.Tables.Add(TargetTable);
                    boolIsDataTableTied = false;
                }
                else
                {
                    boolIsDataTableTied = true;
                }

                // Merge the source to the target table.
                TargetTable.DataSet.Merge(SourceRows, PreserveChanges, HandleMissingSchema);

                // Restore the original state of tying if overriden above.
                if (boolIsDataTableTied == false)
                {
                    // This runs only when Merge returns normally. The finally block restores only
                    // the name.
                    TargetTable.DataSet.Tables.Remove(TargetTable);
                }
            }
            finally
            {
                // Make sure to set the target table's name back to what it was.
                if (TargetTable.TableName != strTargetTableName)
                {
                    // Set it back to its original value.
                    TargetTable.TableName = strTargetTableName;
                }
            }
        }

        # endregion

        /// <summary>
        /// Primitives and enums pass. The listed types are tested with CheckType.IsAssignableFrom,
        /// so object, and any interface one of them implements, also returns true.
        /// Nullable&lt;T&gt; is neither primitive nor enum and returns false.
        /// </summary>
        public static bool IsDataTypeSupported(System.Type CheckType)
        {
            if (CheckType == null) return false;

            if (CheckType.IsPrimitive || CheckType.IsEnum) return true;

            // these are special cases related to data-binding that we consider valid:
            if (CheckType.IsAssignableFrom(typeof(string)) ||
                CheckType.IsAssignableFrom(typeof(DateTime)) ||
                CheckType.IsAssignableFrom(typeof(decimal)) ||
                CheckType.IsAssignableFrom(typeof(TimeSpan)) ||
                CheckType.IsAssignableFrom(typeof(Guid)))
            {
                return true;
            }

            // we've gotten this far; it isn't supported or we don't recognize it (custom obj.)
            return false;
        }

        #region LoadDataSet methods.

        /// <summary>
        /// Loads a DataSet with the data from a source Uri.
        /// </summary>
        /// <param name="dstFill">The destination in which to load.</param>
        /// <param name="uriFilePath">The source in which to load from.</param>
        /// <param name="xmlReadMode">The method in which the XmlDocument s read in.</param>
        public static void LoadDataSet(DataSet dstFill, Uri uriFilePath, XmlReadMode xmlReadMode)
        {
            // Check parameters validity.
            if (dstFill == null)
            {
                throw new ArgumentNullException(typeof(DataTable).FullName);
            }

            if (uriFilePath == null)
            {
                throw new ArgumentNullException(typeof(Uri).FullName);
            }

            // Only LocalPath is passed, so the Uri has to resolve to a local file path.
            dstFill.ReadXml(uriFilePath.LocalPath, xmlReadMode);
        }

        /// <summary>
        /// Loads a DataSet with the data from a source Uri.
        /// </summary>
        /// <param name="dstFill">The destination in which to load.</param>
        /// <param name="uriFilePath">The source in which to load from.</param>
        public static void LoadDataSet(DataSet dstFill, Uri uriFilePath)
        {
            // Auto lets ReadXml decide from the content whether it is reading a diffgram, inline
            // schema or plain data.
            XmlReadMode xrmDefault = XmlReadMode.Auto;
            LoadDataSet(dstFill, uriFilePath, xrmDefault);
        }

        /// <summary>
        /// Serializes the source XML data string into a new Dataset, and returns it.
        /// </summary>
        /// <param name="XmlDataString">Xml data string to load.</param>
        /// <param name="xmlReadMode">XmlReadMode to pass along to the Dataset's read method.</param>
        /// <returns>Returns a new DataSet built from the XML string defintion, if any.</returns>
        public static DataSet LoadDataSet(string XmlDataString, XmlReadMode xmlReadMode)
        {
            // When XmlDataString is null, the new DataSet is still returned, empty.
            DataSet dstFill = new DataSet();
            LoadDataSet(dstFill, XmlDataString, xmlReadMode);
            return dstFill;
        }

        /// <summary>
        /// Serializes the source XML data string into a new Dataset, and returns it.
        /// </summary>
        /// <param name="XmlDataString">Xml data string to load.</param>
        /// <returns>Returns a new DataSet built from the XML string defintion, if any.</returns>
        public static DataSet LoadDataSet(string XmlDataString)
        {
            XmlReadMode xrmDefault = XmlReadMode.Auto;
            return LoadDataSet(XmlDataString, xrmDefault);
        }

        /// <summary>
        /// Serializes the source XML data string into the referenced Dataset.
        /// </summary>
        /// <param name="dstFill">The adoNET Dataset in which to fill.</param>
        /// <param name="XmlDataString">Xml data string to load.</param>
        public static void LoadDataSet(DataSet dstFill, string XmlDataString)
        {
            XmlReadMode xrmDefault = XmlReadMode.Auto;
            LoadDataSet(dstFill, XmlDataString, xrmDefault);
        }

        /// <summary>
        /// Serializes the source XML data string into the referenced Dataset.
        /// This requires the validated XML schema to exist in the dataset already.
        /// </summary>
        /// <param name="dstFill">The adoNET Dataset in which to fill.</param>
        /// <param name="XmlDataString">Xml data string to load.</param>
        /// <param name="xmlReadMode">Xml validation and read mode to use.</param>
        public static void LoadDataSet(DataSet dstFill, string XmlDataString, XmlReadMode xmlReadMode)
        {
            // Short circuit.
            if (XmlDataString == null) return;

            // Check parameters validity.
            if (dstFill == null)
            {
                // A null XmlDataString returns before this check, so a null dstFill is only
                // reported when there is text to read.
                throw new ArgumentNullException(typeof(DataSet).FullName);
            }

            // Stream and read the XmlDataString into the dataset.
            StringReader srSerDataDoc = new StringReader(XmlDataString);
            XmlTextReader xtrSerDataDoc = new XmlTextReader(srSerDataDoc);
            // With no resolver, external resources referenced by the document are not fetched
            // while it is read.
            xtrSerDataDoc.XmlResolver = null;
            dstFill.ReadXml(xtrSerDataDoc, xmlReadMode);
            xtrSerDataDoc.Close();
            srSerDataDoc.Close();
        }

        /// <summary>
        /// Reads xmlSourceDoc into dstFill. This offers a path around schema checking/generation.
        /// </summary>
        /// <param name="xmlSourceDoc">The source xml doc to read.</param>
        /// <param name="dstFill">The destination to fill the data in.</param>
        public static void LoadDataSet(DataSet dstFill, XmlDocument xmlSourceDoc)
        {
            if (dstFill == null)
            {
                throw new ArgumentNullException(typeof(DataSet).FullName);
            }

            if (xmlSourceDoc == null)
            {
                throw new ArgumentNullException(typeof(XmlDocument).FullName);
            }

            // Either data or schema with no mapping information present, then this operatin out not to fail.
            XmlNodeReader xnrNodeRead = new XmlNodeReader(xmlSourceDoc);
            try
            {
                // No XmlReadMode is passed, so ReadXml uses its default. Any failure is rethrown
                // as a plain Exception that keeps the original as InnerException.
                dstFill.ReadXml(xnrNodeRead);
            }
            catch (System.Exception exBase)
            {
                throw new System.Exception("An exception occurred while attepting to load the " + dstFill.GetType().Name + " using the " + xmlSourceDoc.GetType().Name + " provided.", exBase);
            }
            xnrNodeRead.Close();
        }

        #endregion

        #region SerializeDataRow static method.

        /// <summary>
        /// Serializes the dataRow with its XML schema included.
        /// </summary>
        /// <param name="dataRow">DataRow to serialize to XML completely describing itself.</param>
        public static string SerializeDataRow(DataRow dataRow)
        {
            // Short circuit.
            if (dataRow == null) return string.Empty;

            // Create new data set to hold one datarow as info.
            DataSet dstSerDataRow = new DataSet("SerializedDataRow");
            // An empty table with the row's table name gives Merge a target to match by name.
            // AddWithKey then brings in the row's columns and primary key before the row is
            // copied.
            dstSerDataRow.Tables.Add(dataRow.Table.TableName);
            dstSerDataRow.Merge(new DataRow[] { dataRow }, false, MissingSchemaAction.AddWithKey);
            // The result is GetXml output for a one-row DataSet named SerializedDataRow.
            return dstSerDataRow.GetXml();
        }

        #endregion

        #region FindRowMatch method.

        /// <summary>
        /// Returns the matching DataRow in the matchTable data table gleaned from
        /// the primary keys in the sourceDataRow. 
        /// 
        /// This assumes that the matchTable's primary constraint columns are either also 
        /// present in the sourceDataRow's table or are accessible through relations as a 
        /// fully qualified column in the sourceDataRow's DataTable.ParentRelations. 
        /// 
        /// Supports null values for the matchTable.PrimaryKey[colIndex].ColumnName values.
        /// This means that if a primary key column name does not exist in the sourceTable, a
        /// null value for that column is constructed for the Find method, and therefore may 
        /// not return a valid/existing match.
        /// </summary>
        /// <param name="sourceDataRow">The data row whose column constraint values will be used to 
        /// to determine if a match already exists considering the matchTable's defined primary 
        /// constraint columns.</param>
        /// <param name="matchTable">The data table to search for the matching DataRow, if any.</param>
        public static DataRow FindRowMatch(DataRow sourceDataRow, DataTable matchTable)
        {
            // Make sure our state and arguments are valid and theres something to do.
            if (sourceDataRow == null || matchTable == null || matchTable.PrimaryKey.Length <= 0)
            {
                // Rows.Find needs a primary key, so a table without one gives null rather than
                // searching.
                return null; // returning a null row
            }

            // Our source table containing the matching column in the source row's table
            DataColumn dtcMatch;

            // Special case for one column primary records inside a data adapters source rows array.
            if (matchTable.PrimaryKey.Length == 1)
            {
                try
                {
                    // The column is looked up by the name of matchTable's key column. A lookup
                    // that throws is treated like a missing column.
                    dtcMatch = sourceDataRow.Table.Columns[matchTable.PrimaryKey[0].ColumnName];
                }
                catch
                {
                    dtcMatch = null;
                }

                // A missing key column returns null instead of searching with a null key.
                return (dtcMatch == null ? null : matchTable.Rows.Find(sourceDataRow[dtcMatch]));
            }

            // Create proper match values object array1 (if match possible at all).
            object[] objMatch = new object[matchTable.PrimaryKey.Length];
            DataColumn dtcMatchColumn; // the column to use to pull out the match values
            int i = -1;
            // Values are collected in PrimaryKey order, the order Rows.Find(object[]) expects. The
            // first key column absent from the source table ends the search with null.
            foreach (DataColumn dtc in matchTable.PrimaryKey)
            {
                // Get the source table's match column.
                try
                {
                    dtcMatchColumn = sourceDataRow.Table.Columns[dtc.ColumnName];
                }
                catch
                {
                    dtcMatchColumn = null;
                }

                if (dtcMatchColumn == null)
                {
                    // Cant do it.
                    return null;
                }

                // i starts at -1 and is incremented before use, so the first key value goes into
                // slot 0.
                i++;
                objMatch[i] = sourceDataRow[dtcMatchColumn];
            }

            // Returns null if not found. Returns found row if one exists in matchTable.
            return matchTable.Rows.Find(objMatch);
        }

        #endregion

        #region Select Distinct static methods.

        /// <summary>
        /// A null row array or column name gives an empty list. Duplicates are removed with
        /// ArrayList.Contains (Equals), keeping first-seen order; the cost grows with the square of
        /// the distinct count. With AsStrings, DBNull becomes the empty string, so DBNull and ""
        /// end up as one entry.
        /// </summary>
        public static System.Collections.ArrayList SelectDistinct(System.Data.DataRow[] SourceRows, string SourceColumn, bool AsStrings)
        {
            if (SourceRows == null || SourceColumn == null)
            {
                return new ArrayList(0);
            }

            ArrayList aRet = new ArrayList(SourceRows.Length);
            foreach (DataRow dr in SourceRows)
            {
                // The name is resolved against each row's own table, so every row must have a
                // column of that name.
                object objValue = dr[SourceColumn];

                if (AsStrings)
                {
                    objValue = (objValue == null ? (object)null : (object)(objValue.ToString()));
                }

                // if not already in aRet, add it.
                if (!aRet.Contains(objValue))
                    aRet.Add(objValue);
            }
            return aRet;
        }

        /// <summary>
        /// Same rules as the row-array overload. SourceColumn must belong to SourceTable for the
        /// DataRow indexer to accept it.
        /// </summary>
        public static System.Collections.ArrayList SelectDistinct(System.Data.DataTable SourceTable, System.Data.DataColumn SourceColumn, bool AsStrings)
        {
            if (SourceTable == null || SourceColumn == null)
            {
                return new ArrayList(0);
            }

            ArrayList aRet = new ArrayList(SourceTable.Rows.Count);
            foreach (DataRow dr in SourceTable.Rows)
            {
                object objValue = dr[SourceColumn];

                if (AsStrings)
                {
                    objValue = (objValue == null ? (object)null : (object)(objValue.ToString()));
                }

                // if not already in aRet, add it.
                if (!aRet.Contains(objValue))
                    aRet.Add(objValue);
            }
            return aRet;
        }

        #endregion

        #region MergeTables by SourceTable parameter

        /// <summary>
        /// Merges two data tables' content is it is allowed. In default mode,
        /// the TargetTable cannot contain primary key constraint.
        /// </summary>
        /// <param name="tblSource">Data source to copy rows from.</param>
        /// <param name="tblTarget">Data target to copy rows to.</param>
        /// <param name="PreserveChanges">Default to true to preserve changes in
        /// the TargetTable. Set to false to override.</param>
        /// <param name="HandleMissingSchema">What to do in the case of a missing
        /// target data adapter schema (table).</param>
        public static void MergeTables(DataTable tblSource, DataTable tblTarget,
            bool PreserveChanges, MissingSchemaAction HandleMissingSchema)
        {
            // Check argument
            if (tblSource == null)
            {
                throw new ArgumentNullException("Source DataTable");
            }

            if (tblTarget == null)
            {
                throw new ArgumentNullException("Target DataTable");
            }

            // Keep track of the target DataTable's original name.
            string strTargetTableName = tblTarget.TableName;
            // Same rename and temporary-DataSet steps as the row-array overload. tblSource itself
            // is not modified.
            try
            {
                // Check table naming equality.
                if (strTargetTableName != tblSource.TableName)
                {
                    // Name the target table to match that of the source table.
                    tblTarget.TableName = tblSource.TableName;
                }

                // Determine if the table is already associated with a DataSet
                bool boolIsDataTableTied;
                if (tblTarget.DataSet == null)
                {
                    DataSet dstMerge = new DataSet();
                    dstMerge.Tables.Add(tblTarget);
                    boolIsDataTableTied = false;
                }
                else
                {
                    boolIsDataTableTied = true;
                }

                // Merge the source to the target table.
                tblTarget.DataSet.Merge(tblSource, PreserveChanges, HandleMissingSchema);

                // Restore the original state of tying if overriden above.
                if (boolIsDataTableTied == false)
                {
                    tblTarget.DataSet.Tables.Remove(tblTarget);
                }
            }
            finally
            {
                // Make sure to set the target table's name back to what it was.
                if (tblTarget.TableName != strTargetTableName)
                {
                    // Set it back to its original value.
                    tblTarget.TableName = strTargetTableName;
                }
            }

        }

        #endregion

        #region Filter By Enum Constant Method and Others

        /// <summary>
        /// Builds an int enum value selection filter from a given Enum value and a datacolumn
        /// for use with a non-special case filtering statement.
        /// </summary>
        /// <param name="dtcFilterOn">The datacolumn to filter on.</param>
        /// <param name="enmValue">The enum value to filter column on the value of.</param>
        /// <returns>The enum filter for an intenum enumerated type. Usefull only for an int compare anyway.</returns>
        public static string FilterByEnum(DataColumn dtcFilterOn, System.Enum enmValue)
        {
            if (dtcFilterOn == null)
            {
                throw new ArgumentNullException(typeof(DataColumn).FullName);
            }
            // Parse round-trips the value to a boxed enum of its own type. The unboxing cast to
            // int succeeds only for enums whose underlying type is int. Example: column Status,
            // value 3 gives "[Status] = 3"; the brackets allow column names containing spaces.
            object intColVal = System.Enum.Parse(enmValue.GetType(), enmValue.ToString());
            return ("[" + dtcFilterOn.ColumnName + "] = " + ((int)intColVal).ToString());
        }

        #region ReApplyExpressions Method and Others

        /// <summary>
        /// Re-applies an expression from another column holding the expression information.
        /// </summary>
        /// <param name="tbl">The table to reapply expressions to.</param>
        public static void ReapplyExpressions(System.Data.DataTable tbl)
        {
            // Suspend and restore with same logic.
            SuspendExpressions(tbl);
            // Clearing and then setting the expressions again makes computed columns recalculate.
            // Only columns that have an expression at this moment are reapplied.
            RestoreExpressions(tbl);
        }

        /// <summary>
        /// Suspends all of the expressions within a data table for data operations.
        /// </summary>
        public static void SuspendExpressions(DataTable tbl)
        {
            // No-op.
            if (tbl == null)
            {
                return;
            }

            // Loop all of the columns.
            foreach (DataColumn col in tbl.Columns)
            {
                // The col has an expression append it to the extended properties if not already there.
                if (col.Expression != null && col.Expression != string.Empty)
                {
                    // The expression is kept in ExtendedProperties under "SuspendedExpression" so
                    // RestoreExpressions can put it back. Clearing it stops the column being
                    // computed while data is changed.
                    col.ExtendedProperties["SuspendedExpression"] = col.Expression;
                    col.Expression = string.Empty;
                }
                else
                {
                    // Make sure there is no offending suspended expression where there are no expressions
                    if (col.ExtendedProperties.Contains("SuspendedExpression"))
                    {
                        // A stale saved entry would make RestoreExpressions give this column an
                        // expression it no longer has.
                        col.ExtendedProperties.Remove("SuspendedExpression");
                    }
                }
            }
        }

        /// <summary>
        /// Restores all expressions that may have existed in any columns before suspension.
        /// Any columns with an expression in its ExtendedProperties ["SuspendedExpression"] 
        /// will result in the expression recapturing its original vitality once this method
        /// exits.
        /// </summary>
        public static void RestoreExpressions(DataTable tbl)
        {
            // No op.
            if (tbl == null)
            {
                // The saved entry is left in place, so a second restore applies the same
                // expression again until SuspendExpressions runs.
                return;
            }

            // Loop all of the columns.
            foreach (DataColumn col in tbl.Columns)
            {
                // Column has a suspended expression.
                if (col.ExtendedProperties.Contains("SuspendedExpression"))
                {
                    // Restore the suspended expression.
                    col.Expression = col.ExtendedProperties["SuspendedExpression"].ToString();
                }
            }
        }

        /// <summary>
        /// Remove any expressions from the data table columns. Set to string.empty.
        /// </summary>
        /// <param name="tbl">Data table whose columns are to have expressions cleared.</param>
        public static void ClearExpressions(DataTable tbl)
        {
            if (tbl == null)
            {
                // Nothing is saved first, so RestoreExpressions can only bring back expressions
                // stored by an earlier SuspendExpressions.
                return;
            }

            // Loop all of the columns.
            foreach (DataColumn col in tbl.Columns)
            {
                // Null out the expression.
                col.Expression = string.Empty;
            }
        }

        #endregion

        #endregion

        #region WriteDataTableXmlString

        /// <summary>
        /// Writes a configurable XML string schema/data/diffgram representation of the source table.
        /// </summary>
        /// <param name="WriteMode">Writing meta data rule to apply for the data formatting.
        /// Schema: Only WriteSchema mode. Data: Only WriteData mode. DiffGram: Only WriteDiffGram mode.</param>
        /// <param name="tblSource">The datatable to write out as an XML string.</param>
        public static string WriteDataTableXmlString(DataTable tblSource, XmlWriteMode WriteMode)
        {
            // Short circuit
            if (tblSource == null)
            {
                throw new ArgumentNullException(typeof(DataTable).FullName);
            }

            DataSet dstParent;
            if (tblSource.DataSet != null)
            {
                // The DataSet name is reused because WriteXml writes it as the root element name.
                dstParent = new DataSet(tblSource.DataSet.DataSetName);
            }
            else
            {
                dstParent = new DataSet();
            }
            // A DataTable belongs to at most one DataSet, so a copy with schema and data is
            // written. The source stays where it is.
            dstParent.Tables.Add(tblSource.Copy());

            return WriteDataSetXmlString(dstParent, WriteMode);
        }

        /// <summary>
        /// Writes a configurable XML string schema/data/diffgram representation of the source dataset.
        /// </summary>
        /// <param name="WriteMode">Writing meta data rule to apply for the data formatting.
        /// Schema: Only WriteSchema mode. Data: Only WriteData mode. DiffGram: Only WriteDiffGram mode.</param>
        /// <param name="dstSource">The dataset to write out as an XML string.</param>
        public static string WriteDataSetXmlString(DataSet dstSource, XmlWriteMode WriteMode)
        {
            // Short circuit
            if (dstSource == null)
            {
                throw new ArgumentNullException(typeof(DataSet).FullName);
            }

            // Write the dst's (dataset's) data (and schema according to the writemode) out as an XML schema based string.
            StringBuilder sbXml = new StringBuilder();
            using (StringWriter textWriter = new StringWriter(sbXml))
            {
                // With WriteSchema the inline schema precedes the data; DiffGram writes current
                // and original row versions.
                dstSource.WriteXml(textWriter, WriteMode);
                textWriter.Close();
            }

            return sbXml.ToString();
        }

        #endregion

        #region Schema Manipulation Method

        /// <summary>
        /// Merges one dataset's schema to a target dataset if it does not exist in the target.
        /// </summary>
        /// <param name="TargetDataSet">The target dataset to merge the source (dataset)'s schema into (if does not exist).</param>
        /// <param name="XmlSchemaString">The schema XML string to merge into the target dataset if not already present.</param>
        public static void LoadSchema(DataSet TargetDataSet, string XmlSchemaString)
        {
            // check for a null target before continuing.
            if (TargetDataSet == null)
            {
                throw new ArgumentNullException(typeof(DataSet).FullName);
            }

            // Check for a null xml schema.
            if (XmlSchemaString == null)
            {
                throw new ArgumentNullException("XmlSchemaString");
            }

            // Merge the source dataset's schema into the target dataset. Merge knows
            // and deals with the null table name exception issue which occurs when the
            // source dataset's schema is merged to a target dataset with same schema.
            StringReader srSchemaSource = new StringReader(XmlSchemaString);
            // The schema is added to whatever TargetDataSet already holds; rows are not touched.
            TargetDataSet.ReadXmlSchema(srSchemaSource);
            srSchemaSource.Close();
        }

        /// <summary>
        /// Merges one dataset's schema to a target dataset if it does not exist in the target.
        /// </summary>
        /// <param name="SourceDataSet">The source dataset whose schema to merge into the target dataset.</param>
        /// <param name="TargetDataSet">The target dataset to merge the source (dataset)'s schema into (if does not exist).</param>
        public static void MergeSchema(DataSet SourceDataSet, DataSet TargetDataSet)
        {
            // check for a null source and target before continuing.
            if (SourceDataSet == null)
            {
                throw new ArgumentNullException("SourceDataSet");

            }
            if (TargetDataSet == null)
            {
                throw new ArgumentNullException("TargetDataSet");
            }

            // Generate the xml schema based string for the source data set
            string strXmlDefinitions = SourceDataSet.GetXmlSchema();

            // Merge the source dataset's schema into the target dataset. Merge knows
            // and deals with the null table name exception issue which occurs when the
            // source dataset's schema is merged to a target dataset with same schema.
            DataCommon.LoadSchema(TargetDataSet, strXmlDefinitions);
        }

        #endregion
    }
}
