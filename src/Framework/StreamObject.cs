/*
 * Maps entity classes to SQLite tables through AttributeMapping on their properties, and reads and
 * writes them over one connection per StreamContext that opens on first use. Retrieve builds a
 * SELECT from a CriteriaRetrieve. Its Condition tree appends values to a shared list, so the
 * placeholders @p0, @p1 and so on line up with the values NewCommand binds by position. By-key
 * reads, SaveChanges and DeleteEntity find their row through KeyClause, which reads the primary
 * key columns from SQLite's table_info and caches them for all contexts. Writes need Writeable and
 * run in one transaction until Commit, RollBack or Close.
 */
#region USING

using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using Mono.Data.Sqlite;

#endregion USING

namespace Dot.StreamObject
{
    /// <summary>
    /// Base of every entity; Verified is true once the row was read from the database.
    /// </summary>
    public class EntityObject
    {
        /// <summary>
        /// Fill sets this after copying a row in, and SaveChanges sets it after an insert;
        /// RetrieveEntity by key clears it first, so it ends false when no row matched.
        /// </summary>
        private bool _Verified = false;

        public bool Verified
        {
            get { return _Verified; }
            set { _Verified = value; }
        }
    }

    /// <summary>
    /// Ties an entity property to its table and column.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class AttributeMapping : Attribute
    {
        /// <summary>
        /// TableOf reads this from the first mapped property only, so all mapped properties of one
        /// entity are expected to name the same table.
        /// </summary>
        public string TableName { get; set; } = "";
        /// <summary>
        /// Matched case-insensitively against result columns in Fill and against primary key names
        /// in KeyClause; quoted as it stands in INSERT and UPDATE.
        /// </summary>
        public string ColumnName { get; set; } = "";
        /// <summary>
        /// StreamContext never reads this; the grid uses it as a column's field name and caption
        /// key.
        /// </summary>
        public string Name { get; set; } = "";
    }

    /// <summary>
    /// One connection and, when Writeable, one transaction on the database named by the
    /// connection string of that name. A write not committed is rolled back on Close.
    /// </summary>
    public class StreamContext
    {
        #region Constants and Variables

        /// <summary>
        /// Shared by every StreamContext in the process and keyed by connection string plus the
        /// upper-cased table name, so one table is read once per database whatever case it is
        /// spelled in. Entries are only ever added, never removed.
        /// </summary>
        private static Dictionary<string, List<string>> _PrimaryKeys = new Dictionary<string, List<string>>();

        private string _ConnectionString;
        /// <summary>
        /// Opened by the first NewCommand, and reopened by the next one after Close.
        /// </summary>
        private SqliteConnection _Connection;
        /// <summary>
        /// Null until the first command of a Writeable context, and null again after Commit or
        /// RollBack. Commands of a context that is not Writeable get null and run without an
        /// explicit transaction.
        /// </summary>
        private SqliteTransaction _Transaction;

        /// <summary>
        /// Read on every NewCommand, so turning it on midway starts the transaction at the next
        /// command. Execute refuses to run while it is false.
        /// </summary>
        public bool Writeable { get; set; }

        /// <summary>
        /// The values of the statement that ZZQLite made, for the QueryRows that runs it.
        /// </summary>
        internal Dictionary<string, object> Parameters = new Dictionary<string, object>();

        #endregion

        /// <summary>
        /// Only looks up the connection string; no connection opens until a command is made. An
        /// unknown name throws here rather than at first use.
        /// </summary>
        public StreamContext(string cDbName)
        {
            ConnectionStringSettings objSettings = ConfigurationManager.ConnectionStrings[cDbName];
            if (objSettings == null)
            {
                throw new ConfigurationErrorsException("No connection string named '" + cDbName + "'");
            }
            _ConnectionString = objSettings.ConnectionString;
        }

        #region Connection

        internal SqliteCommand NewCommand(string cSQL, IList<object> objValues)
        {
            if (_Connection == null)
            {
                _Connection = new SqliteConnection(_ConnectionString);
                _Connection.Open();
            }
            if (Writeable && _Transaction == null)
            {
                _Transaction = _Connection.BeginTransaction();
            }
            SqliteCommand objCommand = _Connection.CreateCommand();
            objCommand.CommandText = cSQL;
            objCommand.Transaction = _Transaction;
            for (int i = 0; objValues != null && i < objValues.Count; i++)
            {
                objCommand.Parameters.AddWithValue("@p" + i, ToDbValue(objValues[i]));
            }
            return objCommand;
        }

        /// <summary>
        /// Normalises a value before binding. A DateTime becomes invariant text in year-month-day
        /// hour:minute:second form, which Fill parses back. A decimal becomes a double, and null
        /// becomes DBNull so the parameter goes out as SQL NULL. Any other value passes unchanged.
        /// </summary>
        internal static object ToDbValue(object o)
        {
            if (o is DateTime)
            {
                return ((DateTime)o).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            }
            if (o is decimal)
            {
                return Convert.ToDouble(o);
            }
            return o ?? DBNull.Value;
        }

        /// <summary>
        /// Rows of a query, each a column name to value map.
        /// </summary>
        internal List<Dictionary<string, object>> Select(string cSQL, params object[] objValues)
        {
            List<Dictionary<string, object>> objRows = new List<Dictionary<string, object>>();
            using (SqliteCommand objCommand = NewCommand(cSQL, objValues))
            using (SqliteDataReader objReader = objCommand.ExecuteReader())
            {
                while (objReader.Read())
                {
                    // Case-insensitive keys let Fill find a column whose result name differs only
                    // in case from the mapped ColumnName. If a query returns the same column name
                    // twice, only the later value is kept.
                    Dictionary<string, object> objRow = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                    for (int i = 0; i < objReader.FieldCount; i++)
                    {
                        objRow[objReader.GetName(i)] = objReader.GetValue(i);
                    }
                    objRows.Add(objRow);
                }
            }
            return objRows;
        }

        /// <summary>
        /// Checks before any command is made, so a context that is not Writeable never opens a
        /// transaction through a write. Returns the count of affected rows as the provider reports
        /// it.
        /// </summary>
        internal int Execute(string cSQL, params object[] objValues)
        {
            if (!Writeable)
            {
                throw new InvalidOperationException("The StreamContext is not Writeable");
            }
            using (SqliteCommand objCommand = NewCommand(cSQL, objValues))
            {
                return objCommand.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Clearing the field lets the next command of a Writeable context start a new transaction.
        /// With nothing pending, it does nothing.
        /// </summary>
        public void Commit()
        {
            if (_Transaction != null)
            {
                _Transaction.Commit();
                _Transaction = null;
            }
        }

        public void RollBack()
        {
            if (_Transaction != null)
            {
                _Transaction.Rollback();
                _Transaction = null;
            }
        }

        /// <summary>
        /// Rolls back first, so any write not yet committed is lost. The context can still be used,
        /// because the next command reopens the connection.
        /// </summary>
        public void Close()
        {
            RollBack();
            if (_Connection != null)
            {
                _Connection.Close();
                _Connection = null;
            }
        }

        #endregion

        #region Mapping

        /// <summary>
        /// Quotes each dot-separated part as an SQL identifier and doubles any quote inside it, so
        /// main.Order becomes "main"."Order". A dot always splits, so a name with a dot inside is
        /// quoted as two parts.
        /// </summary>
        internal static string Quote(string cName)
        {
            string[] z = cName.Split('.');
            for (int i = 0; i < z.Length; i++)
            {
                z[i] = "\"" + z[i].Replace("\"", "\"\"") + "\"";
            }
            return String.Join(".", z);
        }

        /// <summary>
        /// Only properties that carry AttributeMapping take part. The order is the one
        /// GetProperties returns, and SaveChanges uses it for both its column list and its value
        /// list. Reflection runs again on every call.
        /// </summary>
        internal static List<KeyValuePair<PropertyInfo, AttributeMapping>> Mappings(Type objType)
        {
            List<KeyValuePair<PropertyInfo, AttributeMapping>> objMappings = new List<KeyValuePair<PropertyInfo, AttributeMapping>>();
            foreach (PropertyInfo objProperty in objType.GetProperties())
            {
                AttributeMapping objMapping = (AttributeMapping)Attribute.GetCustomAttribute(objProperty, typeof(AttributeMapping));
                if (objMapping != null)
                {
                    objMappings.Add(new KeyValuePair<PropertyInfo, AttributeMapping>(objProperty, objMapping));
                }
            }
            return objMappings;
        }

        /// <summary>
        /// An entity type with no mapped property throws ArgumentOutOfRangeException here.
        /// </summary>
        internal static string TableOf(Type objType)
        {
            return Mappings(objType)[0].Value.TableName;
        }

        /// <summary>
        /// The primary key columns of a table, from the database's own table info.
        /// </summary>
        internal List<string> PrimaryKeys(string cTableName)
        {
            // For example, connection string cs and table Users give the cache key cs|USERS.
            string z = _ConnectionString + "|" + cTableName.ToUpperInvariant();
            lock (_PrimaryKeys)
            {
                if (_PrimaryKeys.ContainsKey(z))
                {
                    return _PrimaryKeys[z];
                }
            }
            List<string> objKeys = new List<string>();
            // table_info gives one row per column. Its pk is 0 for a column outside the key and
            // the column's 1-based position inside it, so a composite key yields several names, in
            // table column order.
            foreach (Dictionary<string, object> objRow in Select("PRAGMA table_info(" + Quote(cTableName) + ")"))
            {
                if (Convert.ToInt32(objRow["pk"]) > 0)
                {
                    objKeys.Add(Convert.ToString(objRow["name"]));
                }
            }
            // The cached list is the same object later callers receive, so callers must not change
            // it.
            lock (_PrimaryKeys)
            {
                _PrimaryKeys[z] = objKeys;
            }
            return objKeys;
        }

        /// <summary>
        /// Copies each mapped column found in the row into its property. A missing column, null or
        /// DBNull leaves the property as it was, so a NULL column does not reset an earlier value.
        /// DateTime properties take a DateTime or parse stored text invariantly. Others go through
        /// Convert.ChangeType, so an Int64 from SQLite fits an int property and a double fits a
        /// decimal one. Marks the entity Verified even if no column matched.
        /// </summary>
        private static void Fill(EntityObject objEntity, Dictionary<string, object> objRow)
        {
            foreach (KeyValuePair<PropertyInfo, AttributeMapping> objPair in Mappings(objEntity.GetType()))
            {
                object o;
                if (!objRow.TryGetValue(objPair.Value.ColumnName, out o) || o == null || o == DBNull.Value)
                {
                    continue;
                }
                Type objType = objPair.Key.PropertyType;
                if (objType == typeof(DateTime))
                {
                    o = o is DateTime ? o : DateTime.Parse(Convert.ToString(o), CultureInfo.InvariantCulture);
                }
                else
                {
                    o = Convert.ChangeType(o, objType, CultureInfo.InvariantCulture);
                }
                objPair.Key.SetValue(objEntity, o, null);
            }
            objEntity.Verified = true;
        }

        private string KeyClause(EntityObject objEntity, List<object> objValues)
        {
            string cTableName = TableOf(objEntity.GetType());
            StringBuilder z = new StringBuilder();
            foreach (string cKey in PrimaryKeys(cTableName))
            {
                foreach (KeyValuePair<PropertyInfo, AttributeMapping> objPair in Mappings(objEntity.GetType()))
                {
                    if (String.Equals(objPair.Value.ColumnName, cKey, StringComparison.OrdinalIgnoreCase))
                    {
                        z.Append(z.Length == 0 ? " WHERE " : " AND ");
                        z.Append(Quote(cKey) + " = @p" + objValues.Count);
                        objValues.Add(objPair.Key.GetValue(objEntity, null));
                    }
                }
            }
            return z.ToString();
        }

        #endregion

        #region Retrieve

        /// <summary>
        /// Conditions add their values to objValues while the text is built, so the list given to
        /// Select matches the placeholders in order. An nTop above 0 becomes a LIMIT, while 0 or
        /// less reads every row. Each row becomes a new EntityType instance, which needs a public
        /// parameterless constructor, and Fill marks it Verified.
        /// </summary>
        private List<EntityObject> Retrieve(CriteriaRetrieve objCriteria, int nTop)
        {
            List<object> objValues = new List<object>();
            string cSQL = "SELECT * FROM " + Quote(TableOf(objCriteria.EntityType));
            string cWhere = objCriteria.Where(objValues);
            if (cWhere != "")
            {
                cSQL += " WHERE " + cWhere;
            }
            cSQL += objCriteria.OrderText();
            if (nTop > 0)
            {
                cSQL += " LIMIT " + nTop;
            }
            List<EntityObject> objEntitys = new List<EntityObject>();
            foreach (Dictionary<string, object> objRow in Select(cSQL, objValues.ToArray()))
            {
                EntityObject objEntity = (EntityObject)Activator.CreateInstance(objCriteria.EntityType);
                Fill(objEntity, objRow);
                objEntitys.Add(objEntity);
            }
            return objEntitys;
        }

        public List<EntityObject> RetrieveEntitys(CriteriaRetrieve objCriteria)
        {
            return Retrieve(objCriteria, objCriteria.Top);
        }

        public List<T> RetrieveEntitys<T>(CriteriaRetrieve objCriteria) where T : EntityObject
        {
            // Each entity is cast to T, so an EntityType not assignable to T throws
            // InvalidCastException.
            return Retrieve(objCriteria, objCriteria.Top).ConvertAll(o => (T)o);
        }

        /// <summary>
        /// The first entity that meets the criteria, or null.
        /// </summary>
        public EntityObject RetrieveEntity(CriteriaRetrieve objCriteria)
        {
            // Reads at most one row, whatever Top holds.
            List<EntityObject> objEntitys = Retrieve(objCriteria, 1);
            return objEntitys.Count == 0 ? null : objEntitys[0];
        }

        /// <summary>
        /// Fills the entity from the row of its primary key; Verified tells whether it was found.
        /// </summary>
        public void RetrieveEntity(EntityObject objEntity)
        {
            List<object> objValues = new List<object>();
            // The key values come from the entity's current property values.
            string cSQL = "SELECT * FROM " + Quote(TableOf(objEntity.GetType())) + KeyClause(objEntity, objValues);
            List<Dictionary<string, object>> objRows = Select(cSQL, objValues.ToArray());
            // Cleared only once the query has run; Fill sets it again when a row came back.
            objEntity.Verified = false;
            if (objRows.Count > 0)
            {
                Fill(objEntity, objRows[0]);
            }
        }

        #endregion

        #region Write

        /// <summary>
        /// Updates the row of an entity that was read (Verified) and inserts it otherwise.
        /// </summary>
        public void SaveChanges(EntityObject objEntity)
        {
            // Column names and values are gathered in the same order, so column i matches @p i in
            // both branches below.
            List<object> objValues = new List<object>();
            List<string> objColumns = new List<string>();
            foreach (KeyValuePair<PropertyInfo, AttributeMapping> objPair in Mappings(objEntity.GetType()))
            {
                objColumns.Add(Quote(objPair.Value.ColumnName));
                objValues.Add(objPair.Key.GetValue(objEntity, null));
            }
            string cTableName = Quote(TableOf(objEntity.GetType()));
            // Verified alone decides between UPDATE and INSERT; whether the row exists is not
            // checked.
            if (objEntity.Verified)
            {
                string[] z = new string[objColumns.Count];
                for (int i = 0; i < z.Length; i++)
                {
                    z[i] = objColumns[i] + " = @p" + i;
                }
                // SET uses @p0 to @p(n-1); KeyClause then numbers the key values from n and
                // appends them to the same list.
                Execute("UPDATE " + cTableName + " SET " + String.Join(", ", z) + KeyClause(objEntity, objValues), objValues.ToArray());
            }
            else
            {
                string[] z = new string[objColumns.Count];
                for (int i = 0; i < z.Length; i++)
                {
                    z[i] = "@p" + i;
                }
                Execute("INSERT INTO " + cTableName + " (" + String.Join(", ", objColumns) + ") VALUES (" + String.Join(", ", z) + ")", objValues.ToArray());
                // A second SaveChanges of the same object therefore updates the inserted row
                // instead of inserting it again.
                objEntity.Verified = true;
            }
        }

        /// <summary>
        /// Verified stays as it was after the delete.
        /// </summary>
        public void DeleteEntity(EntityObject objEntity)
        {
            List<object> objValues = new List<object>();
            Execute("DELETE FROM " + Quote(TableOf(objEntity.GetType())) + KeyClause(objEntity, objValues), objValues.ToArray());
        }

        #endregion
    }

    /// <summary>
    /// What to read: the entity type, its conditions, the order and how many rows (0 = all).
    /// </summary>
    public class CriteriaRetrieve
    {
        /// <summary>
        /// Joined by AND, in the order NewCondition created them.
        /// </summary>
        private List<Condition> _Conditions = new List<Condition>();
        private List<string> _OrderBy = new List<string>();

        public Type EntityType { get; private set; }
        /// <summary>
        /// Used by RetrieveEntitys; RetrieveEntity passes 1 instead.
        /// </summary>
        public int Top { get; set; }

        public CriteriaRetrieve(Type objType)
        {
            EntityType = objType;
        }

        /// <summary>
        /// Returns a condition that is already registered, so terms added to it later still take
        /// part.
        /// </summary>
        public Condition NewCondition()
        {
            Condition objCondition = new Condition();
            _Conditions.Add(objCondition);
            return objCondition;
        }

        public void OrderBy(string cColumnName, bool bAsc)
        {
            // Each call adds a later sort key. The column is quoted and the direction is fixed to
            // ASC or DESC.
            _OrderBy.Add(StreamContext.Quote(cColumnName) + (bAsc ? " ASC" : " DESC"));
        }

        /// <summary>
        /// A condition with no terms and no children gives empty text and is dropped. An empty
        /// criteria therefore yields an empty string, and Retrieve adds no WHERE.
        /// </summary>
        internal string Where(List<object> objValues)
        {
            List<string> z = new List<string>();
            foreach (Condition objCondition in _Conditions)
            {
                string cWhere = objCondition.Where(objValues);
                if (cWhere != "")
                {
                    z.Add(cWhere);
                }
            }
            return String.Join(" AND ", z);
        }

        internal string OrderText()
        {
            return _OrderBy.Count == 0 ? "" : " ORDER BY " + String.Join(", ", _OrderBy);
        }
    }

    /// <summary>
    /// Terms joined by AND; the children of one condition are joined by OR and the group is
    /// ANDed with the condition's own terms.
    /// </summary>
    public class Condition
    {
        /// <summary>
        /// Each term keeps the quoted column and operator as text and the value apart, so Where
        /// binds every value as a placeholder.
        /// </summary>
        private List<KeyValuePair<string, object>> _Terms = new List<KeyValuePair<string, object>>();
        private List<Condition> _Conditions = new List<Condition>();

        public void Equals(string cColumnName, object objValue)
        {
            _Terms.Add(new KeyValuePair<string, object>(StreamContext.Quote(cColumnName) + " = ", objValue));
        }

        public void GreaterThan(string cColumnName, object objValue)
        {
            _Terms.Add(new KeyValuePair<string, object>(StreamContext.Quote(cColumnName) + " > ", objValue));
        }

        public void LessThan(string cColumnName, object objValue)
        {
            _Terms.Add(new KeyValuePair<string, object>(StreamContext.Quote(cColumnName) + " < ", objValue));
        }

        /// <summary>
        /// A contains-match of the text; an empty column or text adds nothing.
        /// </summary>
        public void Expression(string cColumnName, string cText)
        {
            if (String.IsNullOrEmpty(cColumnName) || String.IsNullOrEmpty(cText))
            {
                return;
            }
            _Terms.Add(new KeyValuePair<string, object>(StreamContext.Quote(cColumnName) + " LIKE ", "%" + cText + "%"));
        }

        /// <summary>
        /// A child is ORed with its siblings, while its own terms are ANDed inside its parentheses.
        /// </summary>
        public Condition NewCondition()
        {
            Condition objCondition = new Condition();
            _Conditions.Add(objCondition);
            return objCondition;
        }

        internal string Where(List<object> objValues)
        {
            List<string> z = new List<string>();
            foreach (KeyValuePair<string, object> objTerm in _Terms)
            {
                z.Add(objTerm.Key + "@p" + objValues.Count);
                objValues.Add(objTerm.Value);
            }
            List<string> objOr = new List<string>();
            foreach (Condition objCondition in _Conditions)
            {
                string cWhere = objCondition.Where(objValues);
                if (cWhere != "")
                {
                    objOr.Add("(" + cWhere + ")");
                }
            }
            if (objOr.Count > 0)
            {
                z.Add("(" + String.Join(" OR ", objOr) + ")");
            }
            return String.Join(" AND ", z);
        }
    }

    /// <summary>
    /// Reads the rows of a statement one at a time; the values of the statement are the ones
    /// kept on the StreamContext.
    /// </summary>
    public class QueryRows
    {
        /// <summary>
        /// Supplies the connection and transaction; the command and reader below stay open from
        /// Open to Close.
        /// </summary>
        private StreamContext _Trans;
        private SqliteCommand _Command;
        private SqliteDataReader _Reader;
        /// <summary>
        /// Values of the current row, replaced on each MoveNext; null before the first row.
        /// </summary>
        private object[] _Row;
        /// <summary>
        /// Rows handed out so far, compared against Top.
        /// </summary>
        private int _Count;

        public string CommandText { get; set; } = "";
        public int Top { get; set; }
        /// <summary>
        /// True until Open finds a first row, and true again once the rows or the Top limit run
        /// out.
        /// </summary>
        public bool EOF { get; private set; } = true;

        public QueryRows(StreamContext objTrans)
        {
            _Trans = objTrans;
        }

        /// <summary>
        /// Must run before the indexer or MoveNext, which use the reader it creates. NewCommand
        /// binds no positional values here; the context's Parameters are then added by name as they
        /// stand, without ToDbValue. The first row is read at once, so EOF right after Open means
        /// the statement returned nothing.
        /// </summary>
        public void Open()
        {
            _Command = _Trans.NewCommand(CommandText, null);
            foreach (KeyValuePair<string, object> objPair in _Trans.Parameters)
            {
                _Command.Parameters.AddWithValue(objPair.Key, objPair.Value);
            }
            _Reader = _Command.ExecuteReader();
            _Count = 0;
            MoveNext();
        }

        /// <summary>
        /// Index of a column in the statement's select list; reads the current row only.
        /// </summary>
        public object this[int nIndex]
        {
            get { return _Row[nIndex]; }
        }

        public void MoveNext()
        {
            // The Top check comes first, so once Top rows have been handed out the reader is not
            // advanced again; Top 0 means no limit. With Top 2, the third call leaves EOF true.
            EOF = (Top > 0 && _Count >= Top) || !_Reader.Read();
            if (!EOF)
            {
                _Row = new object[_Reader.FieldCount];
                _Reader.GetValues(_Row);
                _Count++;
            }
        }

        /// <summary>
        /// A second call finds _Reader null and does nothing. The connection stays open with the
        /// StreamContext.
        /// </summary>
        public void Close()
        {
            if (_Reader != null)
            {
                _Reader.Close();
                _Command.Dispose();
                _Reader = null;
            }
        }
    }

    /// <summary>
    /// Log files: Debug is written only while IXLELIN_DEBUG_LOG is on, Error always.
    /// </summary>
    public class ZZTrace
    {
        /// <summary>
        /// Static, so one switch covers every caller in the process.
        /// </summary>
        public static bool IXLELIN_DEBUG_LOG = false;

        public static void Debug(string cFileName, string cText)
        {
            if (IXLELIN_DEBUG_LOG)
            {
                Write(cFileName, "DEBUG " + cText);
            }
        }

        public static void Error(string cFileName, string cText)
        {
            Write(cFileName, "ERROR " + cText);
        }

        public static void Error(string cFileName, Exception e)
        {
            // The exception becomes text through its ToString, which carries the type, message and
            // stack trace.
            Write(cFileName, "ERROR " + e);
        }

        private static void Write(string cFileName, string cText)
        {
            // Uses the application's DataDirectory when it is set as a string, and the temp folder
            // otherwise.
            string cFolder = AppDomain.CurrentDomain.GetData("DataDirectory") as string ?? Path.GetTempPath();
            try
            {
                // Each call appends one line stamped with local time, and the file is created on
                // first write. An IOException while appending is dropped, so the caller goes on.
                File.AppendAllText(Path.Combine(cFolder, cFileName + ".log"), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ") + cText + Environment.NewLine);
            }
            catch (IOException)
            {
            }
        }
    }
}
