/*
 * Gives screen models their data helpers over a Dot.StreamObject StreamContext. VContexts turns
 * each selected row into a case-insensitive name/value bag, and most of the settings, defaults,
 * permission, numbering, caption, custom field, dependency, session and button classes run their
 * queries through VContexts.Rows and expose the result. Most need Trans set before use; ZZCaptions
 * and XLiveManagement instead open their own context from DbName. ZZSQLStatement and ZZQLite build
 * a list query from stored text plus added contains-matches, and Wxf collects rows for a list.
 * Business failures surface as LogisticException.
 */
#region USING

using System;
using System.Collections.Generic;
using System.Globalization;
using Dot.StreamObject;
using Ixlelin.Framework.Util;

#endregion USING

namespace Ixlelin.Framework
{
    /// <summary>
    /// A business error: the field or screen it is about, the message code and a value.
    /// </summary>
    public class LogisticException : Exception
    {
        public string Name { get; private set; }
        public string Logistic { get; private set; }
        public string Refx { get; private set; }

        /// <summary>
        /// The message joins the three values with single spaces, so ("ABC", "DataNotFd", "ABC")
        /// gives "ABC DataNotFd ABC". The properties keep the three values apart for callers.
        /// </summary>
        public LogisticException(string cName, string cLogistic, string cRefx) : base(cName + " " + cLogistic + " " + cRefx)
        {
            Name = cName;
            Logistic = cLogistic;
            Refx = cRefx;
        }
    }

    /// <summary>
    /// A name/value bag; a missing name reads "".
    /// </summary>
    public class VContexts
    {
        /// <summary>
        /// Keys compare ignoring case, so "LAST_NO" and "last_no" reach the same entry.
        /// </summary>
        private Dictionary<string, string> _Values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public VContexts()
        {
        }

        /// <summary>
        /// Each column value is stored as an invariant-culture string, so a decimal 1.5 reads "1.5"
        /// whatever the thread culture. A null value ends up as "" through the setter.
        /// </summary>
        internal VContexts(Dictionary<string, object> objRow)
        {
            foreach (KeyValuePair<string, object> objPair in objRow)
            {
                this[objPair.Key] = Convert.ToString(objPair.Value, CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Reading a missing key gives "" rather than throwing, and writing null stores "". Callers
        /// therefore test for "", not null.
        /// </summary>
        public string this[string cKey]
        {
            get
            {
                string z;
                return _Values.TryGetValue(cKey, out z) ? z : "";
            }
            set { _Values[cKey] = value ?? ""; }
        }

        public int Count
        {
            get { return _Values.Count; }
        }

        internal IEnumerable<KeyValuePair<string, string>> Items
        {
            get { return _Values; }
        }

        public string getValue(string cKey)
        {
            return this[cKey];
        }

        /// <summary>
        /// Parsing is left to XConvert.ToInt, so an empty or non-numeric value gives whatever that
        /// method returns.
        /// </summary>
        public int getInteger(string cKey)
        {
            return new XConvert().ToInt(this[cKey]);
        }

        /// <summary>
        /// Only "YES", "TRUE" or "1", in any case, is true; "Y", "on" or a missing key read false.
        /// </summary>
        public bool getBoolean(string cKey)
        {
            string z = this[cKey].ToUpperInvariant();
            return z == "YES" || z == "TRUE" || z == "1";
        }

        internal static List<VContexts> Rows(StreamContext objTrans, string cSQL, params object[] objValues)
        {
            return objTrans.Select(cSQL, objValues).ConvertAll(o => new VContexts(o));
        }
    }

    #region Settings and Permissions

    /// <summary>
    /// A ZZSETTING value read as a switch: "YES" is true.
    /// </summary>
    public class ZZSetting
    {
        public StreamContext Trans { get; set; }
        public string ZZLOGON_ID { get; set; } = "";

        /// <summary>
        /// A missing ZZSETTING row falls back to cDefault, and the first row wins when several
        /// match. Either way only "YES", in any case, is true, so "TRUE" or "1" read false here,
        /// unlike VContexts.getBoolean.
        /// </summary>
        public bool getBoolean(string cSETTING_CODE, string cDefault)
        {
            List<VContexts> objRows = VContexts.Rows(Trans, "SELECT SETTING_VALUE FROM ZZSETTING WHERE SETTING_CODE = @p0", cSETTING_CODE);
            string z = objRows.Count == 0 ? cDefault : objRows[0].getValue("SETTING_VALUE");
            return z.ToUpperInvariant() == "YES";
        }
    }

    /// <summary>
    /// The ZZDEFAULT value of a screen's column, converted to the column's type, else the value
    /// passed in.
    /// </summary>
    public class ZZDefault
    {
        private XConvert _Convert = new XConvert();

        public string UID_CODE { get; set; } = "";
        public string ZZLiveBlock { get; set; } = "";
        public StreamContext Trans { get; set; }
        public string ZZLOGON_ID { get; set; } = "";

        /// <summary>
        /// Returns null, not "", when no ZZDEFAULT row exists. This lets the overloads tell "no
        /// default" apart from an empty stored default.
        /// </summary>
        private string Value(string cCOLUMN_NAME)
        {
            List<VContexts> objRows = VContexts.Rows(Trans, "SELECT DEFAULT_VALUE FROM ZZDEFAULT WHERE UID_CODE = @p0 AND COLUMN_NAME = @p1", UID_CODE, cCOLUMN_NAME);
            return objRows.Count == 0 ? null : objRows[0].getValue("DEFAULT_VALUE");
        }

        /// <summary>
        /// An empty stored DEFAULT_VALUE wins over z, because only a missing row gives null.
        /// </summary>
        public string getDefault(string cCOLUMN_NAME, string z)
        {
            return Value(cCOLUMN_NAME) ?? z;
        }

        /// <summary>
        /// A stored value is parsed by XConvert; with no row, n comes back unchanged. The decimal
        /// and DateTime overloads follow the same pattern.
        /// </summary>
        public int getDefault(string cCOLUMN_NAME, int n)
        {
            string z = Value(cCOLUMN_NAME);
            return z == null ? n : _Convert.ToInt(z);
        }

        public decimal getDefault(string cCOLUMN_NAME, decimal d)
        {
            string z = Value(cCOLUMN_NAME);
            return z == null ? d : _Convert.ToDecimal(z);
        }

        public DateTime getDefault(string cCOLUMN_NAME, DateTime t)
        {
            string z = Value(cCOLUMN_NAME);
            return z == null ? t : _Convert.ToDateTime(z);
        }
    }

    /// <summary>
    /// A user's right on a screen: ACCESS, ADDNEW, UPDATE, DELETE or SECURITY_CODE.
    /// </summary>
    public class ZZDocsPermission
    {
        public string ZZLiveBlock { get; set; } = "";
        public StreamContext Trans { get; set; }

        /// <summary>
        /// Returns true as soon as one ZZDOCSPM row matches all three values; the right code is
        /// compared exactly as passed.
        /// </summary>
        public bool AccessRight(string cUID_CODE, string cLOGON_ID, string cRIGHT_CODE)
        {
            return VContexts.Rows(Trans, "SELECT 1 FROM ZZDOCSPM WHERE UID_CODE = @p0 AND LOGON_ID = @p1 AND RIGHT_CODE = @p2", cUID_CODE, cLOGON_ID, cRIGHT_CODE).Count > 0;
        }
    }

    /// <summary>
    /// A user's security codes on a table (ZZDATAPM): the rows he may read, update and delete are
    /// the ones that carry his codes.
    /// </summary>
    public class ZZDataPermission
    {
        public string ZZLiveBlock { get; set; } = "";
        public StreamContext Trans { get; set; }
        public string TABLE_NAME { get; set; } = "";
        public string ZZLOGON_ID { get; set; } = "";
        /// <summary>
        /// Holds the row last loaded by DataAccessRight. It stays an empty VContexts until that
        /// call, and also when the user has no ZZDATAPM row for the table.
        /// </summary>
        public VContexts ACCESS_AUTH { get; private set; } = new VContexts();

        /// <summary>
        /// Returns the first ZZDATAPM row for ZZLOGON_ID and TABLE_NAME, or an empty bag. With no
        /// row, every SECURITY_CODE reads "" and no restriction is added.
        /// </summary>
        private VContexts Auth()
        {
            List<VContexts> objRows = VContexts.Rows(Trans, "SELECT * FROM ZZDATAPM WHERE LOGON_ID = @p0 AND TABLE_NAME = @p1", ZZLOGON_ID, TABLE_NAME);
            return objRows.Count == 0 ? new VContexts() : objRows[0];
        }

        public void DataAccessRight()
        {
            ACCESS_AUTH = Auth();
        }

        /// <summary>
        /// Queries ZZDATAPM afresh on each call rather than using ACCESS_AUTH, so DataAccessRight
        /// need not run first. For each SECURITY_CODEi from 1 to 6 that is not empty, it calls
        /// objCondition.Equals with ZSECURITY_CODEi and that value. Example: SECURITY_CODE1 "X" and
        /// SECURITY_CODE4 "Y" give two calls, and the other four codes add none.
        /// </summary>
        private void Restrict(Condition objCondition)
        {
            VContexts objAuth = Auth();
            for (int i = 1; i <= 6; i++)
            {
                if (objAuth.getValue("SECURITY_CODE" + i) != "")
                {
                    objCondition.Equals("ZSECURITY_CODE" + i, objAuth.getValue("SECURITY_CODE" + i));
                }
            }
        }

        /// <summary>
        /// Access, update and delete all apply the same Restrict, so a user's codes limit all three
        /// alike.
        /// </summary>
        public void AccessCondition(Condition objCondition)
        {
            Restrict(objCondition);
        }

        public void UpdateCondition(Condition objCondition)
        {
            Restrict(objCondition);
        }

        public void DeleteCondition(Condition objCondition)
        {
            Restrict(objCondition);
        }
    }

    #endregion

    #region Numbers and Statements

    /// <summary>
    /// The next document number of a company, order type and class, taken from ZZHDKEY in the
    /// same transaction: ODTP_CODE and the number in six digits.
    /// </summary>
    public class ZZHDKeyLib
    {
        public string COMP_CODE { get; set; } = "";
        public string ODTP_CODE { get; set; } = "";
        public string ODTP_CLASS_CODE { get; set; } = "";
        public StreamContext Trans { get; set; }
        public string ORD_NO { get; private set; } = "";

        /// <summary>
        /// Reads LAST_NO and writes the next value back on the same Trans. When no row exists for
        /// the key, the number is 1 and a fresh row is inserted with LAST_NO 1.
        /// </summary>
        public void Process()
        {
            List<VContexts> objRows = VContexts.Rows(Trans, "SELECT LAST_NO FROM ZZHDKEY WHERE COMP_CODE = @p0 AND ODTP_CODE = @p1 AND ODTP_CLASS_CODE = @p2", COMP_CODE, ODTP_CODE, ODTP_CLASS_CODE);
            int nLAST_NO = 1;
            if (objRows.Count == 0)
            {
                Trans.Execute("INSERT INTO ZZHDKEY (COMP_CODE, ODTP_CODE, ODTP_CLASS_CODE, LAST_NO) VALUES (@p0, @p1, @p2, 1)", COMP_CODE, ODTP_CODE, ODTP_CLASS_CODE);
            }
            else
            {
                // The stored number is parsed by XConvert.ToInt before 1 is added.
                nLAST_NO = objRows[0].getInteger("LAST_NO") + 1;
                Trans.Execute("UPDATE ZZHDKEY SET LAST_NO = @p3 WHERE COMP_CODE = @p0 AND ODTP_CODE = @p1 AND ODTP_CLASS_CODE = @p2", COMP_CODE, ODTP_CODE, ODTP_CLASS_CODE, nLAST_NO);
            }
            // ToString("000000") pads to at least six digits: ODTP_CODE "AB" with a stored LAST_NO
            // of 41 gives "AB000042". A number above 999999 prints all its digits.
            ORD_NO = ODTP_CODE + nLAST_NO.ToString("000000");
        }
    }

    /// <summary>
    /// Loads a list query of ZZSQL into a ZZQLite.
    /// </summary>
    public class ZZSQLStatement
    {
        public StreamContext Trans { get; set; }
        public string UID_CODE { get; set; } = "";
        public string ZZLiveBlock { get; set; } = "";
        public int Restrict { get; set; }
        public ZZQLite oZZQLite { get; private set; }

        /// <summary>
        /// Throws LogisticException with code "DataNotFd" when no ZZSQL row has the code. Otherwise
        /// the first row's SQL_TEXT and ORDER_TEXT, with Restrict as the row limit, make a new
        /// ZZQLite for the caller to extend and then Make.
        /// </summary>
        public void Process(string cUSQL_CODE)
        {
            List<VContexts> objRows = VContexts.Rows(Trans, "SELECT SQL_TEXT, ORDER_TEXT FROM ZZSQL WHERE USQL_CODE = @p0", cUSQL_CODE);
            if (objRows.Count == 0)
            {
                throw new LogisticException(cUSQL_CODE, "DataNotFd", cUSQL_CODE);
            }
            oZZQLite = new ZZQLite(Trans, objRows[0].getValue("SQL_TEXT"), objRows[0].getValue("ORDER_TEXT"), Restrict);
        }
    }

    /// <summary>
    /// A list query with the where clauses added to it; its values travel as parameters on the
    /// StreamContext.
    /// </summary>
    public class ZZQLite
    {
        private StreamContext _Trans;
        private string _SQL_TEXT;
        private string _ORDER_TEXT;
        private int _Restrict;
        /// <summary>
        /// Each entry is one parenthesized group of OR-ed LIKE tests, and Make joins the groups
        /// with AND.
        /// </summary>
        private List<string> _Where = new List<string>();
        private Dictionary<string, object> _Parameters = new Dictionary<string, object>();

        public string SQLStatement { get; private set; } = "";
        public List<AttributeMapping> AttributeMappings { get; private set; } = new List<AttributeMapping>();

        internal ZZQLite(StreamContext objTrans, string cSQL_TEXT, string cORDER_TEXT, int nRestrict)
        {
            _Trans = objTrans;
            _SQL_TEXT = cSQL_TEXT;
            _ORDER_TEXT = cORDER_TEXT;
            _Restrict = nRestrict;

            // One mapping per selected TABLE.COLUMN
            int nFrom = cSQL_TEXT.IndexOf(" FROM ", StringComparison.OrdinalIgnoreCase);
            // Substring(6, ...) skips the first six characters, so SQL_TEXT must start with the
            // six letters of SELECT and contain " FROM ". With no " FROM ", nFrom is -1 and
            // Substring throws ArgumentOutOfRangeException.
            foreach (string z in cSQL_TEXT.Substring(6, nFrom - 6).Split(','))
            {
                // A qualified name is split on '.': "WORHDTM.WO_NO" maps to table WORHDTM with
                // column and name WO_NO, while a bare "WO_NO" gets table "".
                string[] zs = z.Trim().Split('.');
                AttributeMapping objMapping = new AttributeMapping();
                objMapping.TableName = zs.Length > 1 ? zs[0] : "";
                objMapping.ColumnName = zs[zs.Length - 1];
                objMapping.Name = objMapping.ColumnName;
                AttributeMappings.Add(objMapping);
            }
        }

        /// <summary>
        /// A contains-match of the text on one column, or with "ZZLOOKUP_ANY_COLUMN" on any of
        /// the ';'-list of columns; empty columns or text add nothing.
        /// </summary>
        public void AddXWhereClause(string cKind, string cColumns, string cText)
        {
            if (String.IsNullOrEmpty(cColumns) || String.IsNullOrEmpty(cText))
            {
                return;
            }
            // The text is wrapped in % for a contains-match and bound as a parameter, not pasted
            // into the SQL; column names are passed through StreamContext.Quote.
            string cName = "@zq" + _Parameters.Count;
            _Parameters[cName] = "%" + cText + "%";
            // Only the ZZLOOKUP_ANY_COLUMN kind splits the list; any other kind treats cColumns as
            // one column. Example: "A;B" with "x" under ZZLOOKUP_ANY_COLUMN gives (A LIKE @zq0 OR
            // B LIKE @zq0), with both names quoted and both tests sharing one parameter.
            string[] zs = cKind == "ZZLOOKUP_ANY_COLUMN" ? cColumns.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries) : new string[] { cColumns };
            for (int i = 0; i < zs.Length; i++)
            {
                zs[i] = StreamContext.Quote(zs[i].Trim()) + " LIKE " + cName;
            }
            _Where.Add("(" + String.Join(" OR ", zs) + ")");
        }

        /// <summary>
        /// Rebuilds SQLStatement from the stored text on each call, so Make can run again after
        /// more clauses. The groups are appended with AND when the text already contains " WHERE ",
        /// else with WHERE. ORDER BY is added when ORDER_TEXT is not empty, and a Restrict of 50
        /// appends " LIMIT 50".
        /// </summary>
        public void Make()
        {
            SQLStatement = _SQL_TEXT;
            if (_Where.Count > 0)
            {
                SQLStatement += (_SQL_TEXT.IndexOf(" WHERE ", StringComparison.OrdinalIgnoreCase) >= 0 ? " AND " : " WHERE ") + String.Join(" AND ", _Where);
            }
            if (_ORDER_TEXT != "")
            {
                SQLStatement += " ORDER BY " + _ORDER_TEXT;
            }
            if (_Restrict > 0)
            {
                SQLStatement += " LIMIT " + _Restrict;
            }
            // Replaces the context's Parameters with this query's dictionary rather than merging
            // into it.
            _Trans.Parameters = _Parameters;
        }
    }

    /// <summary>
    /// Tells whether a column is part of its table's primary key.
    /// </summary>
    public class ZZCOLUMN
    {
        public StreamContext Trans { get; set; }
        public bool PK_COLUMN_BIT { get; private set; }

        /// <summary>
        /// Recomputes PK_COLUMN_BIT on every call. An empty table name gives false without asking
        /// Trans; otherwise the column name matches a key ignoring case.
        /// </summary>
        public void getDefault(string cTABLE_NAME, string cCOLUMN_NAME)
        {
            PK_COLUMN_BIT = cTABLE_NAME != "" && Trans.PrimaryKeys(cTABLE_NAME).Exists(z => String.Equals(z, cCOLUMN_NAME, StringComparison.OrdinalIgnoreCase));
        }
    }

    /// <summary>
    /// The rows of a list: the declared columns, then one row at a time with its PK_DATA.
    /// </summary>
    public class Wxf
    {
        /// <summary>
        /// The row being filled is null until AddNew, so the indexer and PK_DATA need AddNew first.
        /// </summary>
        private VContexts _Row;

        public List<AttributeMapping> Columns { get; private set; } = new List<AttributeMapping>();
        public List<VContexts> Rows { get; private set; } = new List<VContexts>();

        /// <summary>
        /// Starts fresh lists, dropping any columns and rows collected before.
        /// </summary>
        public void XDeclareStart()
        {
            Columns = new List<AttributeMapping>();
            Rows = new List<VContexts>();
        }

        public void XDeclare(AttributeMapping objAttributeMapping)
        {
            Columns.Add(objAttributeMapping);
        }

        public void XDeclareFinal()
        {
        }

        public void AddNew()
        {
            _Row = new VContexts();
        }

        /// <summary>
        /// Values are stored as invariant-culture strings, so reading back gives a string: 2.5m
        /// reads "2.5".
        /// </summary>
        public object this[string cName]
        {
            get { return _Row[cName]; }
            set { _Row[cName] = Convert.ToString(value, CultureInfo.InvariantCulture); }
        }

        /// <summary>
        /// PK_DATA is just the row's "PK_DATA" entry, the same one the indexer reaches under that
        /// name, case ignored.
        /// </summary>
        public string PK_DATA
        {
            get { return _Row["PK_DATA"]; }
            set { _Row["PK_DATA"] = value; }
        }

        /// <summary>
        /// Adds the current row object itself, not a copy made here. Without a new AddNew, further
        /// writes change the row already in Rows.
        /// </summary>
        public void Update()
        {
            Rows.Add(_Row);
        }
    }

    #endregion

    #region Screen Settings

    /// <summary>
    /// The captions of ZZCAPTION; a label without a caption reads as itself.
    /// </summary>
    public class ZZCaptions
    {
        /// <summary>
        /// Keyed "UID_CODE|LABEL_ID". Rows with an empty UID_CODE land under "|LABEL_ID" and serve
        /// as the shared caption for every screen.
        /// </summary>
        private Dictionary<string, string> _Captions = new Dictionary<string, string>();

        public string DbName { get; set; } = "";

        /// <summary>
        /// Opens its own StreamContext from DbName and closes it in finally, even when the query
        /// throws. Loading again adds to or overwrites the loaded captions without clearing them,
        /// and a later duplicate key overwrites an earlier one.
        /// </summary>
        public void LoadCaption()
        {
            StreamContext objTrans = new StreamContext(DbName);
            try
            {
                foreach (VContexts objRow in VContexts.Rows(objTrans, "SELECT UID_CODE, LABEL_ID, CAPTION FROM ZZCAPTION"))
                {
                    _Captions[objRow.getValue("UID_CODE") + "|" + objRow.getValue("LABEL_ID")] = objRow.getValue("CAPTION");
                }
            }
            finally
            {
                objTrans.Close();
            }
        }

        /// <summary>
        /// Falls back from the screen's caption to the shared one, then to the label itself. With
        /// only "|Save" loaded, Caption("X", "Save") returns the shared caption; with neither, it
        /// returns "Save".
        /// </summary>
        public string Caption(string cUID_CODE, string cLABEL_ID)
        {
            string z;
            return _Captions.TryGetValue(cUID_CODE + "|" + cLABEL_ID, out z) ? z : Caption(cLABEL_ID);
        }

        public string Caption(string cLABEL_ID)
        {
            string z;
            return _Captions.TryGetValue("|" + cLABEL_ID, out z) ? z : cLABEL_ID;
        }
    }

    /// <summary>
    /// The custom fields of a screen (ZZCDF), by ORDINAL.
    /// </summary>
    public class ZZCDF
    {
        public string UID_CODE { get; set; } = "";
        public StreamContext Trans { get; set; }
        public List<VContexts> ZZCDFS { get; private set; } = new List<VContexts>();

        public void Process()
        {
            // Replaces ZZCDFS with the screen's rows ordered by ORDINAL; no rows give an empty
            // list, not null.
            ZZCDFS = VContexts.Rows(Trans, "SELECT * FROM ZZCDF WHERE UID_CODE = @p0 ORDER BY ORDINAL", UID_CODE);
        }
    }

    /// <summary>
    /// The fields of a screen that depend on another (ZZDEPEND).
    /// </summary>
    public class XDepend
    {
        public string UID_CODE { get; set; } = "";
        public StreamContext Trans { get; set; }
        public List<VContexts> Depends { get; private set; } = new List<VContexts>();

        public void Process()
        {
            // Replaces Depends; each row carries FIELD_NAME and DEPEND_FIELD, in no ORDER BY
            // sequence.
            Depends = VContexts.Rows(Trans, "SELECT FIELD_NAME, DEPEND_FIELD FROM ZZDEPEND WHERE UID_CODE = @p0", UID_CODE);
        }
    }

    /// <summary>
    /// Holds only UID_CODE and Trans; nothing in it runs a query.
    /// </summary>
    public class XOption
    {
        public string UID_CODE { get; set; } = "";
        public StreamContext Trans { get; set; }
    }

    /// <summary>
    /// The live sessions of ZZLIVE, which stands in for the sign-in service: an unknown block
    /// reads as an empty VContexts.
    /// </summary>
    public class XLiveManagement
    {
        /// <summary>
        /// A single instance is created with the type. DbName is set on that instance, and each
        /// read opens and closes its own StreamContext.
        /// </summary>
        private static XLiveManagement _Instance = new XLiveManagement();

        public string DbName { get; set; } = "";

        public static XLiveManagement getInstance()
        {
            return _Instance;
        }

        /// <summary>
        /// Only LOGON_ID and LOGON_LANG are selected. An unknown block gives an empty bag, so both
        /// read "".
        /// </summary>
        public VContexts this[string cLIVE_BLOCK]
        {
            get
            {
                StreamContext objTrans = new StreamContext(DbName);
                try
                {
                    List<VContexts> objRows = VContexts.Rows(objTrans, "SELECT LOGON_ID, LOGON_LANG FROM ZZLIVE WHERE LIVE_BLOCK = @p0", cLIVE_BLOCK);
                    return objRows.Count == 0 ? new VContexts() : objRows[0];
                }
                finally
                {
                    objTrans.Close();
                }
            }
        }
    }

    /// <summary>
    /// The buttons of the ';'-list of button sets in ZZBTNS whose DATA_STATUS is empty or the
    /// entity's; BTNS is null when there is none.
    /// </summary>
    public class ZZBTNS
    {
        public string BTNS_CODE { get; set; } = "";
        public string UID_CODE { get; set; } = "";
        public string BTN_CLASS_CODE { get; set; } = "";
        public StreamContext Trans { get; set; }
        public string DATA_STATUS_CODE { get; set; } = "";
        public string VIEW_STAGEU_CODE { get; set; } = "";
        public List<VContexts> BTNS { get; private set; }

        public void Process()
        {
            List<VContexts> objBtns = new List<VContexts>();
            foreach (string cBTNS_CODE in BTNS_CODE.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                foreach (VContexts objRow in VContexts.Rows(Trans, "SELECT * FROM ZZBTNS WHERE BTNS_CODE = @p0 AND (@p1 = '' OR BTN_CLASS_CODE = @p1) ORDER BY ORDINAL", cBTNS_CODE, BTN_CLASS_CODE))
                {
                    if (objRow.getValue("DATA_STATUS") == "" || objRow.getValue("DATA_STATUS") == DATA_STATUS_CODE)
                    {
                        objBtns.Add(objRow);
                    }
                }
            }
            // When no button is kept, BTNS is null rather than an empty list, so callers test it
            // for null.
            BTNS = objBtns.Count == 0 ? null : objBtns;
        }
    }

    #endregion
}
