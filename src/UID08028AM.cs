/*
 * Business logic for one record type keyed by WO_NO and stored in the WORHDTM table. It checks
 * entered codes against lookup tables, fills defaults, searches into a Wxf grid, moves through
 * records, and adds, updates or deletes records after checking the user's rights. A caller is
 * expected to run Initialize first, because that is the only place the helper objects get the
 * transaction, live block and logon ID. The fields objRetrieveEntity, objCondition and
 * objEntityContainer are scratch state that each query block overwrites, so they carry no meaning
 * from one call to the next. _DataPermission.TABLE_NAME also changes with every lookup, so each
 * command sets it again before it checks rights on its own table. Problems are collected in
 * _Entity.Exceptions rather than thrown, and each command returns the entity it was given.
 */
#region USING

using System;
using System.Collections.Generic;
using Dot.StreamObject;
using Ixlelin.Entity;
using Ixlelin.Framework;
using Ixlelin.Framework.Business;
using Ixlelin.Framework.Util;

#endregion USING

namespace Ixlelin.UserPanel
{
    /// <summary>
    /// The class gets Trans, ZZLiveBlock and ZZLOGON_ID from BLogic, and every query and permission
    /// check below runs through these base members.
    /// </summary>
    public class UID08028AM : BLogic
    {
        #region Constant

        /// <summary>
        /// This value is the source tag passed to every ZZTrace.Debug call in the class.
        /// </summary>
        private const string ZFILE_NAME = "UID08028AM";
        private const string IXLELIN_EDITION = "MIN";

        #endregion Constant

        #region Const

        /// <summary>
        /// This query object is rebuilt by each lookup block and by Update and Delete, so code must
        /// not expect it to survive across calls.
        /// </summary>
        private CriteriaRetrieve objRetrieveEntity;
        /// <summary>
        /// This holds the result list of the most recent lookup. Because every lookup sets Top to
        /// 1, only element 0 is ever read.
        /// </summary>
        private List<EntityObject> objEntityContainer;
        /// <summary>
        /// This holds the condition of whichever query is being built. Retrieves adds its
        /// navigation filter to it, and the lookup blocks inside a method then replace it with
        /// their own.
        /// </summary>
        private Condition objCondition;

        #endregion Const

        #region Initial

        /// <summary>
        /// Field initializers run before the constructor body, so objDefault already exists when
        /// its UID_CODE is set here.
        /// </summary>
        public UID08028AM()
        {
            // This code matches the screen code that the _DocsPermission checks use in each
            // command.
            this.objDefault.UID_CODE = "UID08028A";
        }

        /// <summary>
        /// Default() uses this helper to look up the default value of each field. It relies on the
        /// UID_CODE set in the constructor and on the context copied in Initialize.
        /// </summary>
        Ixlelin.Framework.ZZDefault objDefault = new Ixlelin.Framework.ZZDefault();
        /// <summary>
        /// This helper adds row-level permission filters to queries. It also supplies the security
        /// codes stamped on new rows, which come from its ACCESS_AUTH after DataAccessRight runs.
        /// </summary>
        ZZDataPermission _DataPermission = new ZZDataPermission();
        /// <summary>
        /// This helper answers the screen-level rights check (ACCESS, ADDNEW, UPDATE, DELETE) at
        /// the start of each command.
        /// </summary>
        ZZDocsPermission _DocsPermission = new ZZDocsPermission();
        /// <summary>
        /// Retrieves reads the ZZOrderByAsc setting through this helper to decide the sort
        /// direction of WO_NO.
        /// </summary>
        ZZSetting _Setting = new ZZSetting();
        /// <summary>
        /// This helper turns the audit timestamps into strings for the U-prefixed display fields.
        /// </summary>
        Ixlelin.Framework.Util.XConvert _Convert = new Ixlelin.Framework.Util.XConvert();

        /// <summary>
        /// Copies the caller's live block, transaction and logon ID into every helper. Without this
        /// call the helpers would query with no transaction and no user.
        /// </summary>
        public void Initialize()
        {
            objDefault.ZZLiveBlock = this.ZZLiveBlock;
            objDefault.Trans = base.Trans;
            objDefault.ZZLOGON_ID = this.ZZLOGON_ID;

            _Convert.ZZLiveBlock = this.ZZLiveBlock;
            _Convert.Trans = this.Trans;

            _DataPermission.ZZLiveBlock = this.ZZLiveBlock;
            _DataPermission.Trans = this.Trans;
            // TABLE_NAME has to be set before DataAccessRight so that the rights are worked out
            // for WORHDTM. AddNew repeats this pair of steps because Verify points TABLE_NAME at
            // other tables.
            _DataPermission.TABLE_NAME = "WORHDTM";
            _DataPermission.ZZLOGON_ID = this.ZZLOGON_ID;
            _DataPermission.DataAccessRight();

            _DocsPermission.ZZLiveBlock = this.ZZLiveBlock;
            _DocsPermission.Trans = this.Trans;

            _Setting.ZZLOGON_ID = this.ZZLOGON_ID;
            _Setting.Trans = this.Trans;
        }

        #endregion Initial

        #region Verify

        /// <summary>
        /// Checks one entity and adds every problem to its Exceptions list instead of stopping at
        /// the first. Missing required fields get DataMiss. Each non-empty code is then looked up
        /// with Top 1 under the data-permission filter. A code that is found and Verified is
        /// replaced by the stored value; a code with no row, or an unverified row, gets DataNotFd
        /// with the entered value. For example, an empty COMP_CODE together with an unknown
        /// ODTP_CODE gives two exceptions: DataMiss for COMP_CODE and DataNotFd for ODTP_CODE.
        /// </summary>
        public UID08028AE Verify(UID08028AE _Entity)
        {
            // WO_NO must not be null on entry, because Trim is called on it directly. WO_NO is not
            // a required field here, since AddNew generates it.
            _Entity.WO_NO = _Entity.WO_NO.Trim();

            // The six required fields are ODTP_CODE, COMP_CODE, CTR_CODE, ITEM_NO, ASSM_REQ_QTY
            // and ASSM_REQ_DATE. A field that is missing gets only DataMiss, because each lookup
            // block below runs only for non-empty values.
            if (Util.IsNullOrEmpty(_Entity.ODTP_CODE))
            {
                _Entity.Exceptions.Add(new LogisticException("ODTP_CODE", "DataMiss", ""));
            }

            if (Util.IsNullOrEmpty(_Entity.COMP_CODE))
            {
                _Entity.Exceptions.Add(new LogisticException("COMP_CODE", "DataMiss", ""));
            }

            if (Util.IsNullOrEmpty(_Entity.CTR_CODE))
            {
                _Entity.Exceptions.Add(new LogisticException("CTR_CODE", "DataMiss", ""));
            }

            if (Util.IsNullOrEmpty(_Entity.ITEM_NO))
            {
                _Entity.Exceptions.Add(new LogisticException("ITEM_NO", "DataMiss", ""));
            }

            if (Util.IsNullOrEmpty(_Entity.ASSM_REQ_QTY))
            {
                _Entity.Exceptions.Add(new LogisticException("ASSM_REQ_QTY", "DataMiss", ""));
            }

            if (Util.IsNullOrEmpty(_Entity.ASSM_REQ_DATE))
            {
                _Entity.Exceptions.Add(new LogisticException("ASSM_REQ_DATE", "DataMiss", ""));
            }

            // Every lookup block follows the same steps: build a Top-1 query, filter on the code,
            // point TABLE_NAME at the lookup table, add the permission condition, then read the
            // first row.
            if (!Util.IsNullOrEmpty(_Entity.ODTP_CODE))
            {
                objRetrieveEntity = new CriteriaRetrieve(typeof(ZUODTPTMEntity));
                objRetrieveEntity.Top = 1;
                this.objCondition = objRetrieveEntity.NewCondition();
                this.objCondition.Equals("ODTP_CODE", _Entity.ODTP_CODE);
                // TABLE_NAME must name the table being queried before AccessCondition runs, so
                // that the permission filter matches that table and not the one from the previous
                // block.
                _DataPermission.TABLE_NAME = "ZUODTPTM";
                _DataPermission.AccessCondition(this.objCondition);
                objEntityContainer = base.Trans.RetrieveEntitys(objRetrieveEntity);
                // An empty result can mean the code does not exist or that the user's data
                // permission hides the row. Both cases produce the same DataNotFd.
                if (objEntityContainer.Count == 0)
                {
                    _Entity.Exceptions.Add(new LogisticException("ODTP_CODE", "DataNotFd", _Entity.ODTP_CODE));
                }
                else
                {
                    ZUODTPTMEntity objZUODTPTMEntity = (ZUODTPTMEntity)objEntityContainer[0];
                    // A row that came back but is not Verified is treated the same as no row at
                    // all.
                    if (objZUODTPTMEntity.Verified)
                    {
                        // The entered code is overwritten with the stored one, so the entity
                        // leaves Verify holding the value exactly as the lookup table keeps it.
                        _Entity.ODTP_CODE = objZUODTPTMEntity.ODTP_CODE;
                    }
                    else
                    {
                        _Entity.Exceptions.Add(new LogisticException("ODTP_CODE", "DataNotFd", _Entity.ODTP_CODE));
                    }
                }
            }

            if (!Util.IsNullOrEmpty(_Entity.COMP_CODE))
            {
                this.objRetrieveEntity = new CriteriaRetrieve(typeof(ZNCOMPTMEntity));
                objRetrieveEntity.Top = 1;
                this.objCondition = objRetrieveEntity.NewCondition();
                this.objCondition.Equals("COMP_CODE", _Entity.COMP_CODE);
                _DataPermission.TABLE_NAME = "ZNCOMPTM";
                _DataPermission.AccessCondition(this.objCondition);
                objEntityContainer = base.Trans.RetrieveEntitys(objRetrieveEntity);
                if (objEntityContainer.Count == 0)
                {
                    _Entity.Exceptions.Add(new LogisticException("COMP_CODE", "DataNotFd", _Entity.COMP_CODE));
                }
                else
                {
                    ZNCOMPTMEntity objZNCOMPTMEntity = (ZNCOMPTMEntity)objEntityContainer[0];
                    if (objZNCOMPTMEntity.Verified)
                    {
                        _Entity.COMP_CODE = objZNCOMPTMEntity.COMP_CODE;
                    }
                    else
                    {
                        _Entity.Exceptions.Add(new LogisticException("COMP_CODE", "DataNotFd", _Entity.COMP_CODE));
                    }
                }
            }

            if (!Util.IsNullOrEmpty(_Entity.CTR_CODE))
            {
                this.objRetrieveEntity = new CriteriaRetrieve(typeof(CENTERMEntity));
                objRetrieveEntity.Top = 1;
                this.objCondition = objRetrieveEntity.NewCondition();
                this.objCondition.Equals("CTR_CODE", _Entity.CTR_CODE);
                _DataPermission.TABLE_NAME = "CENTERM";
                _DataPermission.AccessCondition(this.objCondition);
                objEntityContainer = base.Trans.RetrieveEntitys(objRetrieveEntity);
                if (objEntityContainer.Count == 0)
                {
                    _Entity.Exceptions.Add(new LogisticException("CTR_CODE", "DataNotFd", _Entity.CTR_CODE));
                }
                else
                {
                    CENTERMEntity objCENTERMEntity = (CENTERMEntity)objEntityContainer[0];
                    if (objCENTERMEntity.Verified)
                    {
                        _Entity.CTR_CODE = objCENTERMEntity.CTR_CODE;
                    }
                    else
                    {
                        _Entity.Exceptions.Add(new LogisticException("CTR_CODE", "DataNotFd", _Entity.CTR_CODE));
                    }
                }
            }

            // MO_DT and MO_NO are optional. They are checked only when the caller supplied them,
            // and an empty value adds no exception.
            if (!Util.IsNullOrEmpty(_Entity.MO_DT))
            {
                this.objRetrieveEntity = new CriteriaRetrieve(typeof(MORDTLMEntity));
                objRetrieveEntity.Top = 1;
                this.objCondition = objRetrieveEntity.NewCondition();
                this.objCondition.Equals("MO_DT", _Entity.MO_DT);
                _DataPermission.TABLE_NAME = "MORDTLM";
                _DataPermission.AccessCondition(this.objCondition);
                objEntityContainer = base.Trans.RetrieveEntitys(objRetrieveEntity);
                if (objEntityContainer.Count == 0)
                {
                    _Entity.Exceptions.Add(new LogisticException("MO_DT", "DataNotFd", _Entity.MO_DT));
                }
                else
                {
                    MORDTLMEntity objMORDTLMEntity = (MORDTLMEntity)objEntityContainer[0];
                    if (objMORDTLMEntity.Verified)
                    {
                        _Entity.MO_DT = objMORDTLMEntity.MO_DT;
                    }
                    else
                    {
                        _Entity.Exceptions.Add(new LogisticException("MO_DT", "DataNotFd", _Entity.MO_DT));
                    }
                }
            }

            if (!Util.IsNullOrEmpty(_Entity.MO_NO))
            {
                this.objRetrieveEntity = new CriteriaRetrieve(typeof(MORHDTMEntity));
                objRetrieveEntity.Top = 1;
                this.objCondition = objRetrieveEntity.NewCondition();
                this.objCondition.Equals("MO_NO", _Entity.MO_NO);
                _DataPermission.TABLE_NAME = "MORHDTM";
                _DataPermission.AccessCondition(this.objCondition);
                objEntityContainer = base.Trans.RetrieveEntitys(objRetrieveEntity);
                if (objEntityContainer.Count == 0)
                {
                    _Entity.Exceptions.Add(new LogisticException("MO_NO", "DataNotFd", _Entity.MO_NO));
                }
                else
                {
                    MORHDTMEntity objMORHDTMEntity = (MORHDTMEntity)objEntityContainer[0];
                    if (objMORHDTMEntity.Verified)
                    {
                        _Entity.MO_NO = objMORHDTMEntity.MO_NO;
                    }
                    else
                    {
                        _Entity.Exceptions.Add(new LogisticException("MO_NO", "DataNotFd", _Entity.MO_NO));
                    }
                }
            }

            // ITEM_NO is checked against PARTBLM, the same table that later supplies the item
            // names and UOM_CODE in Retrieves, AddNew and Update.
            if (!Util.IsNullOrEmpty(_Entity.ITEM_NO))
            {
                this.objRetrieveEntity = new CriteriaRetrieve(typeof(PARTBLMEntity));
                objRetrieveEntity.Top = 1;
                this.objCondition = objRetrieveEntity.NewCondition();
                this.objCondition.Equals("ITEM_NO", _Entity.ITEM_NO);
                _DataPermission.TABLE_NAME = "PARTBLM";
                _DataPermission.AccessCondition(this.objCondition);
                objEntityContainer = base.Trans.RetrieveEntitys(objRetrieveEntity);
                if (objEntityContainer.Count == 0)
                {
                    _Entity.Exceptions.Add(new LogisticException("ITEM_NO", "DataNotFd", _Entity.ITEM_NO));
                }
                else
                {
                    PARTBLMEntity objPARTBLMEntity = (PARTBLMEntity)objEntityContainer[0];
                    if (objPARTBLMEntity.Verified)
                    {
                        _Entity.ITEM_NO = objPARTBLMEntity.ITEM_NO;
                    }
                    else
                    {
                        _Entity.Exceptions.Add(new LogisticException("ITEM_NO", "DataNotFd", _Entity.ITEM_NO));
                    }
                }
            }

            if (!Util.IsNullOrEmpty(_Entity.ITEM_NO))
            {
                this.objRetrieveEntity = new CriteriaRetrieve(typeof(PARTBLMEntity));
                objRetrieveEntity.Top = 1;
                this.objCondition = objRetrieveEntity.NewCondition();
                this.objCondition.Equals("ITEM_NO", _Entity.ITEM_NO);
                _DataPermission.TABLE_NAME = "PARTBLM";
                _DataPermission.AccessCondition(this.objCondition);
                objEntityContainer = base.Trans.RetrieveEntitys(objRetrieveEntity);
                if (objEntityContainer.Count == 0)
                {
                    _Entity.Exceptions.Add(new LogisticException("ITEM_NO", "DataNotFd", _Entity.ITEM_NO));
                }
                else
                {
                    PARTBLMEntity objPARTBLMEntity = (PARTBLMEntity)objEntityContainer[0];
                    if (objPARTBLMEntity.Verified)
                    {
                        _Entity.ITEM_NO = objPARTBLMEntity.ITEM_NO;
                    }
                    else
                    {
                        _Entity.Exceptions.Add(new LogisticException("ITEM_NO", "DataNotFd", _Entity.ITEM_NO));
                    }
                }
            }

            // The same instance that came in is returned, with its fields normalized and any
            // exceptions added.
            return _Entity;
        }

        /// <summary>
        /// Verifies each entity in input order and returns a new list holding the same entity
        /// objects. An empty input gives an empty list, and an entity with errors stays in the list
        /// with its Exceptions filled.
        /// </summary>
        public List<UID08028AE> Verify(List<UID08028AE> _Entitys)
        {
            List<UID08028AE> _TEs = new List<UID08028AE>();
            foreach (UID08028AE objUID08028AE in _Entitys)
            {
                _TEs.Add(Verify(objUID08028AE));
            }
            return _TEs;
        }

        /// <summary>
        /// Passes each editable field through objDefault.getDefault with the field name and its
        /// current value, and stores the result back. Audit, security, ATVT_CODE and
        /// DATA_STATUS_CODE fields are left alone.
        /// </summary>
        public UID08028AE Default(UID08028AE _Entity)
        {
            _Entity.WO_NO = objDefault.getDefault("WO_NO", _Entity.WO_NO);
            _Entity.ODTP_XREV = objDefault.getDefault("ODTP_XREV", _Entity.ODTP_XREV);
            _Entity.ODTP_STATUS = objDefault.getDefault("ODTP_STATUS", _Entity.ODTP_STATUS);
            _Entity.ODTP_CODE = objDefault.getDefault("ODTP_CODE", _Entity.ODTP_CODE);
            _Entity.COMP_CODE = objDefault.getDefault("COMP_CODE", _Entity.COMP_CODE);
            _Entity.CTR_CODE = objDefault.getDefault("CTR_CODE", _Entity.CTR_CODE);
            _Entity.MO_DT = objDefault.getDefault("MO_DT", _Entity.MO_DT);
            _Entity.MO_NO = objDefault.getDefault("MO_NO", _Entity.MO_NO);
            _Entity.ITEM_NO = objDefault.getDefault("ITEM_NO", _Entity.ITEM_NO);
            _Entity.ASSM_NAME01 = objDefault.getDefault("ASSM_NAME01", _Entity.ASSM_NAME01);
            _Entity.UOM_CODE = objDefault.getDefault("UOM_CODE", _Entity.UOM_CODE);
            _Entity.ASSM_NAME02 = objDefault.getDefault("ASSM_NAME02", _Entity.ASSM_NAME02);
            _Entity.ASSM_REQ_QTY = objDefault.getDefault("ASSM_REQ_QTY", _Entity.ASSM_REQ_QTY);
            _Entity.ASSM_FG_QTY = objDefault.getDefault("ASSM_FG_QTY", _Entity.ASSM_FG_QTY);
            _Entity.ASSM_REQ_DATE = objDefault.getDefault("ASSM_REQ_DATE", _Entity.ASSM_REQ_DATE);
            _Entity.ITEM_REQ_DATE = objDefault.getDefault("ITEM_REQ_DATE", _Entity.ITEM_REQ_DATE);
            _Entity.WO_ODTP_RMKS = objDefault.getDefault("WO_ODTP_RMKS", _Entity.WO_ODTP_RMKS);

            return _Entity;
        }

        /// <summary>
        /// Applies Default to each entity in order and returns a new list holding the same objects.
        /// </summary>
        public List<UID08028AE> Default(List<UID08028AE> _Entitys)
        {
            List<UID08028AE> _TEs = new List<UID08028AE>();
            foreach (UID08028AE objUID08028AE in _Entitys)
            {
                _TEs.Add(Default(objUID08028AE));
            }
            return _TEs;
        }

        #endregion Verify

        #region Commands

        #region Search

        /// <summary>
        /// Runs query QID08028A with up to three filter pairs from the event data and loads the
        /// rows into a new Wxf grid on the entity. Each grid row also gets a PK_DATA string built
        /// from the row's primary-key columns. Without ACCESS rights it returns at once with
        /// NotAccessRight and no grid.
        /// </summary>
        public UID08028AE Search(XEventArgs objEventArgs, UID08028AE _Entity)
        {
            if (!_DocsPermission.AccessRight("UID08028A", base.ZZLOGON_ID, "ACCESS"))
            {
                _Entity.Exceptions.Add(new LogisticException("UID08028A", "NotAccessRight", ""));
                return _Entity;
            }
            Ixlelin.Framework.ZZSQLStatement objZZSQLStatement = new Framework.ZZSQLStatement();
            objZZSQLStatement.Trans = base.Trans;
            objZZSQLStatement.UID_CODE = "UID08028A";
            objZZSQLStatement.ZZLiveBlock = this.ZZLiveBlock;
            // Both this limit and the QueryRows limit are Top plus one. For example, Top 50
            // fetches at most 51 rows.
            objZZSQLStatement.Restrict = objEventArgs.Top + 1;
            objZZSQLStatement.Process("QID08028A");
            ZZQLite objZZQLite = objZZSQLStatement.oZZQLite;
            // Each T/V pair from the event data becomes one extra where clause. Keys T1 to T3 and
            // V1 to V3 are read directly.
            objZZQLite.AddXWhereClause("", objEventArgs.Data["T1"], objEventArgs.Data["V1"]);
            objZZQLite.AddXWhereClause("", objEventArgs.Data["T2"], objEventArgs.Data["V2"]);
            objZZQLite.AddXWhereClause("", objEventArgs.Data["T3"], objEventArgs.Data["V3"]);
            // Make has to run after all the where clauses are added, because SQLStatement is read
            // from the builder right after.
            objZZQLite.Make();

            #region Query Rows

            QueryRows objQueryRows = new QueryRows(base.Trans);
            objQueryRows.CommandText = objZZQLite.SQLStatement;
            objQueryRows.Top = objEventArgs.Top + 1;
            objQueryRows.Open();

            #endregion Query Rows

            #region Format Data Flow

            // The grid's columns are declared in AttributeMappings order between XDeclareStart and
            // XDeclareFinal. AddNew and Update on the grid need that declaration to be finished
            // first.
            Wxf Wxf = new Wxf();
            Wxf.XDeclareStart();
            foreach (AttributeMapping objAttributeMapping in objZZQLite.AttributeMappings)
            {
                Wxf.XDeclare(objAttributeMapping);
            }
            Wxf.XDeclareFinal();

            string _PK_DATA = "";
            ZZCOLUMN ZZCOLUMN = new ZZCOLUMN();
            ZZCOLUMN.Trans = base.Trans;
            object _Value;
            int i;
            // The row loop reads values by position i while walking AttributeMappings. This works
            // only because the mappings are in the same order as the columns of the generated SQL.
            while (!objQueryRows.EOF)
            {
                Wxf.AddNew();
                i = 0;
                // PK_DATA is cleared for each row, so one row's key parts never carry over into
                // the next row.
                _PK_DATA = "";
                foreach (AttributeMapping objAttributeMapping in objZZQLite.AttributeMappings)
                {
                    _Value = objQueryRows[i];
                    Wxf[objAttributeMapping.Name] = _Value;
                    // This loads the column metadata for the mapped table and column. Its
                    // PK_COLUMN_BIT then tells whether the column belongs to the key.
                    ZZCOLUMN.getDefault(objAttributeMapping.TableName, objAttributeMapping.ColumnName);
                    if (ZZCOLUMN.PK_COLUMN_BIT)
                    {
                        if (_PK_DATA != "")
                        {
                            _PK_DATA += "|";
                        }
                        // Each key column adds a Base64-encoded "COLUMN=value" segment, and
                        // segments are joined with "|". A row keyed only by WO_NO gets one segment
                        // with no separator; a row with two key columns gets "seg1|seg2".
                        _PK_DATA += Ixlelin.Framework.Util.ZZGeneral.Base64Encoder(objAttributeMapping.ColumnName + "=" + _Value);
                    }
                    i++;
                }
                Wxf.PK_DATA = _PK_DATA;
                Wxf.Update();
                objQueryRows.MoveNext();
            }
            // The reader is closed only after all rows have been copied into the grid.
            objQueryRows.Close();

            _Entity.Wxf = Wxf;

            #endregion Format Data Flow
            return _Entity;
        }
        #endregion Search



        #region Retrieves

        /// <summary>
        /// Reads one WORHDTM row chosen by the navigation command in UDEF_CODE and copies it into
        /// the entity. It then adds fields looked up from MORDTLM and PARTBLM. Although Top comes
        /// from the event, only the first row returned is used, so the sort order and the strict
        /// comparisons decide which record that is.
        /// </summary>
        public UID08028AE Retrieves(XEventArgs objEventArgs, UID08028AE _Entity)
        {
            if (!_DocsPermission.AccessRight("UID08028A", base.ZZLOGON_ID, "ACCESS"))
            {
                _Entity.Exceptions.Add(new LogisticException("UID08028A", "NotAccessRight", ""));
                return _Entity;
            }
            List<UID08028AE> _TEs = new List<UID08028AE>();
            CriteriaRetrieve _RetrieveEntity = new CriteriaRetrieve(typeof(WORHDTMEntity));
            _RetrieveEntity.Top = objEventArgs.Top;
            this.objCondition = _RetrieveEntity.NewCondition();

            // When this setting is false, every navigation direction below is reversed.
            bool _OrderByASC = _Setting.getBoolean("ZZOrderByAsc", "YES");
            switch (objEventArgs.UDEF_CODE)
            {
                // FIRST has no filter and sorts in the configured direction, so row 0 is the first
                // record.
                case "FIRST":
                    _RetrieveEntity.OrderBy("WO_NO", _OrderByASC);
                    break;

                // LAST sorts in the opposite direction, so row 0 is the last record.
                case "LAST":
                    _RetrieveEntity.OrderBy("WO_NO", !_OrderByASC);
                    break;

                // NEXT starts from P_DATA when it is non-empty, otherwise from the current WO_NO.
                // A strict comparison plus a sort in the same direction makes row 0 the next key.
                // For example, in ascending order with keys W003, W005 and W007 and a current key
                // of W005, the result is W007.
                case "NEXT":
                    if (_Entity.P_DATA == "")
                    {
                        if (_OrderByASC)
                        {
                            this.objCondition.GreaterThan("WO_NO", _Entity.WO_NO);
                        }
                        else
                        {
                            this.objCondition.LessThan("WO_NO", _Entity.WO_NO);
                        }
                    }
                    else
                    {
                        if (_OrderByASC)
                        {
                            this.objCondition.GreaterThan("WO_NO", _Entity.P_DATA);
                        }
                        else
                        {
                            this.objCondition.LessThan("WO_NO", _Entity.P_DATA);
                        }
                    }
                    _RetrieveEntity.OrderBy("WO_NO", _OrderByASC);
                    break;

                // PREV uses a strict comparison and sorts the opposite way, so row 0 is the
                // nearest key before the current one. From W005 in the example above, the result
                // is W003.
                case "PREV":
                    if (_OrderByASC)
                    {
                        this.objCondition.LessThan("WO_NO", _Entity.WO_NO);
                    }
                    else
                    {
                        this.objCondition.GreaterThan("WO_NO", _Entity.WO_NO);
                    }
                    _RetrieveEntity.OrderBy("WO_NO", !_OrderByASC);
                    break;

                // CANCEL reloads the first record in order. If the table is empty, the code
                // further down only sets DATA_STATUS_CODE to Verified.
                case "CANCEL":
                    _RetrieveEntity.OrderBy("WO_NO", _OrderByASC);
                    break;

                // LOOKUP splits LOOKUP_COLUMN_NAME on ";" and applies each expression with
                // LOOKUP_DATA. The appended ";" always adds a trailing element, so "A;B" becomes
                // "A;B;" and splits into "A", "B" and "".
                case "LOOKUP":
                    ZZTrace.Debug(ZFILE_NAME, "...LOOKUP_COLUMN_NAME...[" + objEventArgs.Data["LOOKUP_COLUMN_NAME"]);
                    ZZTrace.Debug(ZFILE_NAME, "...LOOKUP_DATA...[" + objEventArgs.Data["LOOKUP_DATA"]);
                    string _LOOKUP_COLUMN_NAME = objEventArgs.Data["LOOKUP_COLUMN_NAME"];
                    string _LOOKUP_DATA = objEventArgs.Data["LOOKUP_DATA"];

                    _LOOKUP_COLUMN_NAME += ";";
                    string[] _Exps = _LOOKUP_COLUMN_NAME.Split(';');
                    for (int cnt = 0; cnt < _Exps.Length; cnt++)
                    {
                        string _Exp = _Exps[cnt];
                        // When the event data holds more than one entry, each expression goes into
                        // a new sub-condition created from objCondition. Otherwise it is added to
                        // objCondition directly.
                        if (objEventArgs.Data.Count > 1)
                        {
                            Condition _NCondition = this.objCondition.NewCondition();
                            _NCondition.Expression(_Exp, _LOOKUP_DATA);
                        }
                        else
                        {
                            this.objCondition.Expression(_Exp, _LOOKUP_DATA);
                        }
                    }

                    _RetrieveEntity.OrderBy("WO_NO", _OrderByASC);
                    break;

                // ACTIVETAB and any unrecognized command match WO_NO exactly when it is non-empty.
                // With an empty WO_NO they return the first record in sorted order.
                case "ACTIVETAB":
                    if (_Entity.WO_NO != "")
                    {
                        this.objCondition.Equals("WO_NO", _Entity.WO_NO);
                    }
                    _RetrieveEntity.OrderBy("WO_NO", _OrderByASC);
                    break;

                default:
                    if (_Entity.WO_NO != "")
                    {
                        this.objCondition.Equals("WO_NO", _Entity.WO_NO);
                    }
                    _RetrieveEntity.OrderBy("WO_NO", _OrderByASC);
                    break;
            }
            // The permission filter is added only after the navigation filter is complete, so it
            // narrows whichever record the command would otherwise pick.
            _DataPermission.AccessCondition(this.objCondition);
            List<WORHDTMEntity> WORHDTMEntitys = base.Trans.RetrieveEntitys<WORHDTMEntity>(_RetrieveEntity);
            ZZTrace.Debug(ZFILE_NAME, "...123456...[" + WORHDTMEntitys.Count);
            // An empty result is reported according to the command: NEXT gives DataEOF, PREV gives
            // DataBOF, and FIRST or LAST give DataBlank. LOOKUP and ACTIVETAB add nothing, and
            // CANCEL only marks the entity Verified.
            if ((WORHDTMEntitys.Count == 0) && (objEventArgs.UDEF_CODE == "NEXT"))
            {
                _Entity.Exceptions.Add(new LogisticException("WO_NO", "DataEOF", "DataEOF"));
            }
            else if ((WORHDTMEntitys.Count == 0) && (objEventArgs.UDEF_CODE == "PREV"))
            {
                _Entity.Exceptions.Add(new LogisticException("WO_NO", "DataBOF", "DataBOF"));
            }
            else if ((WORHDTMEntitys.Count == 0) && ((objEventArgs.UDEF_CODE == "FIRST") || (objEventArgs.UDEF_CODE == "LAST")))
            {
                _Entity.Exceptions.Add(new LogisticException("WO_NO", "DataBlank", "DataBlank"));
            }
            else if ((WORHDTMEntitys.Count == 0) && objEventArgs.UDEF_CODE == "LOOKUP")
            {
            }
            else if ((WORHDTMEntitys.Count == 0) && (objEventArgs.UDEF_CODE == "ACTIVETAB"))
            {
            }
            else
            {
                if (WORHDTMEntitys.Count == 0)
                {
                    if (objEventArgs.UDEF_CODE == "CANCEL")
                    {
                        _Entity.DATA_STATUS_CODE = "Verified";
                    }
                }
                else
                {
                    // Only row 0 is used. The fields of the entity are overwritten from it.
                    WORHDTMEntity objWORHDTMEntity = WORHDTMEntitys[0];
                    // Debug logging is on for the rest of this retrieve only.
                    bool _DEBUG_LOG = ZZTrace.IXLELIN_DEBUG_LOG;
                    ZZTrace.IXLELIN_DEBUG_LOG = true;
                    _Entity.WO_NO = objWORHDTMEntity.WO_NO;
                    _Entity.ODTP_XREV = objWORHDTMEntity.ODTP_XREV;
                    _Entity.ODTP_STATUS = objWORHDTMEntity.ODTP_STATUS;
                    _Entity.ODTP_CODE = objWORHDTMEntity.ODTP_CODE;
                    _Entity.COMP_CODE = objWORHDTMEntity.COMP_CODE;
                    _Entity.CTR_CODE = objWORHDTMEntity.CTR_CODE;
                    _Entity.MO_DT = objWORHDTMEntity.MO_DT;
                    _Entity.MO_NO = objWORHDTMEntity.MO_NO;
                    _Entity.ITEM_NO = objWORHDTMEntity.ITEM_NO;
                    _Entity.ASSM_REQ_QTY = objWORHDTMEntity.ASSM_REQ_QTY;
                    _Entity.ASSM_FG_QTY = objWORHDTMEntity.ASSM_FG_QTY;
                    _Entity.ASSM_REQ_DATE = objWORHDTMEntity.ASSM_REQ_DATE;
                    _Entity.ITEM_REQ_DATE = objWORHDTMEntity.ITEM_REQ_DATE;
                    _Entity.WO_ODTP_RMKS = objWORHDTMEntity.WO_ODTP_RMKS;
                    // Audit dates pass through _Convert, so the U-prefixed fields hold strings
                    // rather than DateTime values.
                    _Entity.UZADD_DATE = _Convert.ToDateTimeString(objWORHDTMEntity.ZADD_DATE);
                    _Entity.UZADD_USER = objWORHDTMEntity.ZADD_USER;
                    _Entity.UZCHG_DATE = _Convert.ToDateTimeString(objWORHDTMEntity.ZCHG_DATE);
                    _Entity.UZCHG_USER = objWORHDTMEntity.ZCHG_USER;
                    _Entity.USECURITY_CODE1 = objWORHDTMEntity.ZSECURITY_CODE1;
                    _Entity.USECURITY_CODE2 = objWORHDTMEntity.ZSECURITY_CODE2;
                    _Entity.USECURITY_CODE3 = objWORHDTMEntity.ZSECURITY_CODE3;
                    _Entity.USECURITY_CODE4 = objWORHDTMEntity.ZSECURITY_CODE4;
                    _Entity.USECURITY_CODE5 = objWORHDTMEntity.ZSECURITY_CODE5;
                    _Entity.USECURITY_CODE6 = objWORHDTMEntity.ZSECURITY_CODE6;
                    ZZTrace.Debug(ZFILE_NAME, "_Entity.MO_DT=" + _Entity.MO_DT);
                    // The MO_DT lookup runs before the ITEM_NO lookup on purpose. A verified
                    // MORDTLM row replaces ITEM_NO and MO_NO, so the item names below come from
                    // that item and not from the one stored on the record. A missing or unverified
                    // row leaves the values unchanged and adds no exception.
                    if (!Util.IsNullOrEmpty(_Entity.MO_DT))
                    {
                        this.objRetrieveEntity = new CriteriaRetrieve(typeof(MORDTLMEntity));
                        objRetrieveEntity.Top = 1;
                        this.objCondition = objRetrieveEntity.NewCondition();
                        this.objCondition.Equals("MO_DT", _Entity.MO_DT);
                        _DataPermission.TABLE_NAME = "MORDTLM";
                        _DataPermission.AccessCondition(this.objCondition);
                        objEntityContainer = base.Trans.RetrieveEntitys(objRetrieveEntity);
                        ZZTrace.Debug(ZFILE_NAME, "MORDTLM" + objEntityContainer.Count);
                        if (objEntityContainer.Count > 0)
                        {
                            MORDTLMEntity objMORDTLMEntity = (MORDTLMEntity)objEntityContainer[0];
                            if (objMORDTLMEntity.Verified)
                            {
                                _Entity.MO_DT = objMORDTLMEntity.MO_DT;
                                _Entity.ITEM_NO = objMORDTLMEntity.ITEM_NO;
                                _Entity.MO_NO = objMORDTLMEntity.MO_NO;
                            }
                            else
                            {
                            }
                        }
                        else
                        {
                        }
                    }
                    ZZTrace.Debug(ZFILE_NAME, "_Entity.ITEM_NO=" + _Entity.ITEM_NO);
                    // ASSM_NAME01, ASSM_NAME02 and UOM_CODE are filled only from PARTBLM here.
                    // AddNew and Update do not write them to WORHDTM.
                    if (!Util.IsNullOrEmpty(_Entity.ITEM_NO))
                    {
                        this.objRetrieveEntity = new CriteriaRetrieve(typeof(PARTBLMEntity));
                        objRetrieveEntity.Top = 1;
                        this.objCondition = objRetrieveEntity.NewCondition();
                        this.objCondition.Equals("ITEM_NO", _Entity.ITEM_NO);
                        _DataPermission.TABLE_NAME = "PARTBLM";
                        _DataPermission.AccessCondition(this.objCondition);
                        objEntityContainer = base.Trans.RetrieveEntitys(objRetrieveEntity);
                        ZZTrace.Debug(ZFILE_NAME, "PARTBLM" + objEntityContainer.Count);
                        if (objEntityContainer.Count > 0)
                        {
                            PARTBLMEntity objPARTBLMEntity = (PARTBLMEntity)objEntityContainer[0];
                            if (objPARTBLMEntity.Verified)
                            {
                                _Entity.ITEM_NO = objPARTBLMEntity.ITEM_NO;
                                _Entity.ASSM_NAME01 = objPARTBLMEntity.ITEM_NAME01;
                                _Entity.ASSM_NAME02 = objPARTBLMEntity.ITEM_NAME02;
                                _Entity.UOM_CODE = objPARTBLMEntity.UOM_CODE;

                            }
                            else
                            {
                            }
                        }
                        else
                        {
                        }
                    }
                    // Verified is set only after a row has been found and copied.
                    _Entity.DATA_STATUS_CODE = "Verified";
                    ZZTrace.IXLELIN_DEBUG_LOG = _DEBUG_LOG;
                }
            }

            return _Entity;
        }

        #endregion Retrieves

        #region AddNew

        /// <summary>
        /// Adds a new record. It checks ADDNEW rights and runs Verify, then generates WO_NO,
        /// refuses a key that already exists, and stamps audit and security fields. It then saves
        /// the row with ODTP_STATUS forced to Draft and finally adds MORDTLM and PARTBLM lookup
        /// values to the returned entity.
        /// </summary>
        public UID08028AE AddNew(UID08028AE _Entity)
        {
            if (!_DocsPermission.AccessRight("UID08028A", base.ZZLOGON_ID, "ADDNEW"))
            {
                _Entity.Exceptions.Add(new LogisticException("UID08028A", "NotAddnewRight", ""));
                return _Entity;
            }
            _Entity.ATVT_CODE = "ADDNEW";
            // A single problem from Verify stops the add before a key is generated or anything is
            // saved.
            _Entity = this.Verify(_Entity);
            if (_Entity.Exceptions.Count > 0)
                return _Entity;

            WORHDTMEntity objWORHDTMEntity = new WORHDTMEntity();

            // HDKeyLib Generation
            Ixlelin.Framework.ZZHDKeyLib objZZHDKeyLib = new Ixlelin.Framework.ZZHDKeyLib();
            objZZHDKeyLib.Trans = this.Trans;
            objZZHDKeyLib.COMP_CODE = _Entity.COMP_CODE;
            objZZHDKeyLib.ODTP_CODE = _Entity.ODTP_CODE;
            objZZHDKeyLib.ODTP_CLASS_CODE = "WO";
            objZZHDKeyLib.Process();
            _Entity.WO_NO = objZZHDKeyLib.ORD_NO;

            objWORHDTMEntity.WO_NO = _Entity.WO_NO;

            //Check data exist
            base.Trans.RetrieveEntity(objWORHDTMEntity);
            if (objWORHDTMEntity.Verified)
            {
                _Entity.Exceptions.Add(new LogisticException("WO_NO", "DataExist", _Entity.WO_NO));
                return _Entity;
            }

            // Only the creation stamps are set. ZCHG_DATE and ZCHG_USER stay as the new entity
            // left them, and the U fields below show those unset values.
            objWORHDTMEntity.ZADD_DATE = DateTime.Now;
            objWORHDTMEntity.ZADD_USER = base.ZZLOGON_ID;
            // TABLE_NAME is set back to WORHDTM and DataAccessRight runs again, because Verify
            // left TABLE_NAME on a lookup table. ACCESS_AUTH then supplies the six security codes
            // and SECURITY_RIGHT stamped on the row.
            _DataPermission.TABLE_NAME = "WORHDTM";
            _DataPermission.DataAccessRight();
            objWORHDTMEntity.ZSECURITY_CODE1 = _DataPermission.ACCESS_AUTH.getValue("SECURITY_CODE1");
            objWORHDTMEntity.ZSECURITY_CODE2 = _DataPermission.ACCESS_AUTH.getValue("SECURITY_CODE2");
            objWORHDTMEntity.ZSECURITY_CODE3 = _DataPermission.ACCESS_AUTH.getValue("SECURITY_CODE3");
            objWORHDTMEntity.ZSECURITY_CODE4 = _DataPermission.ACCESS_AUTH.getValue("SECURITY_CODE4");
            objWORHDTMEntity.ZSECURITY_CODE5 = _DataPermission.ACCESS_AUTH.getValue("SECURITY_CODE5");
            objWORHDTMEntity.ZSECURITY_CODE6 = _DataPermission.ACCESS_AUTH.getValue("SECURITY_CODE6");
            objWORHDTMEntity.ZSECURITY_RIGHT = _DataPermission.ACCESS_AUTH.getInteger("SECURITY_RIGHT");

            _Entity.UZADD_DATE = _Convert.ToDateTimeString(objWORHDTMEntity.ZADD_DATE);
            _Entity.UZADD_USER = objWORHDTMEntity.ZADD_USER;
            _Entity.UZCHG_DATE = _Convert.ToDateTimeString(objWORHDTMEntity.ZCHG_DATE);
            _Entity.UZCHG_USER = objWORHDTMEntity.ZCHG_USER;
            _Entity.USECURITY_CODE1 = objWORHDTMEntity.ZSECURITY_CODE1;
            _Entity.USECURITY_CODE2 = objWORHDTMEntity.ZSECURITY_CODE2;
            _Entity.USECURITY_CODE3 = objWORHDTMEntity.ZSECURITY_CODE3;
            _Entity.USECURITY_CODE4 = objWORHDTMEntity.ZSECURITY_CODE4;
            _Entity.USECURITY_CODE5 = objWORHDTMEntity.ZSECURITY_CODE5;
            _Entity.USECURITY_CODE6 = objWORHDTMEntity.ZSECURITY_CODE6;

            // ASSM_FG_QTY is not among the fields copied, so a new row does not take the caller's
            // value for it.
            objWORHDTMEntity.WO_NO = _Entity.WO_NO;
            objWORHDTMEntity.ODTP_XREV = _Entity.ODTP_XREV;
            objWORHDTMEntity.ODTP_STATUS = _Entity.ODTP_STATUS;
            objWORHDTMEntity.ODTP_CODE = _Entity.ODTP_CODE;
            objWORHDTMEntity.COMP_CODE = _Entity.COMP_CODE;
            objWORHDTMEntity.CTR_CODE = _Entity.CTR_CODE;
            objWORHDTMEntity.MO_DT = _Entity.MO_DT;
            objWORHDTMEntity.MO_NO = _Entity.MO_NO;
            objWORHDTMEntity.ITEM_NO = _Entity.ITEM_NO;
            objWORHDTMEntity.ASSM_REQ_QTY = _Entity.ASSM_REQ_QTY;
            objWORHDTMEntity.ASSM_REQ_DATE = _Entity.ASSM_REQ_DATE;
            objWORHDTMEntity.ITEM_REQ_DATE = _Entity.ITEM_REQ_DATE;
            objWORHDTMEntity.WO_ODTP_RMKS = _Entity.WO_ODTP_RMKS;
            // Draft overrides the ODTP_STATUS copied from the caller just above. The entity
            // returned to the caller shows Draft as well.
            _Entity.ODTP_STATUS = "Draft";
            objWORHDTMEntity.ODTP_STATUS = _Entity.ODTP_STATUS;
            base.Trans.SaveChanges(objWORHDTMEntity);

            ZZTrace.Debug(ZFILE_NAME, "_Entity.MO_DT=" + _Entity.MO_DT);
            // This MORDTLM and PARTBLM lookup runs after SaveChanges, so it changes only the
            // returned entity. For example, if the MO line holds a different ITEM_NO, the stored
            // row keeps the caller's item while the returned entity shows the MO line's item.
            if (!Util.IsNullOrEmpty(_Entity.MO_DT))
            {
                this.objRetrieveEntity = new CriteriaRetrieve(typeof(MORDTLMEntity));
                objRetrieveEntity.Top = 1;
                this.objCondition = objRetrieveEntity.NewCondition();
                this.objCondition.Equals("MO_DT", _Entity.MO_DT);
                _DataPermission.TABLE_NAME = "MORDTLM";
                _DataPermission.AccessCondition(this.objCondition);
                objEntityContainer = base.Trans.RetrieveEntitys(objRetrieveEntity);
                ZZTrace.Debug(ZFILE_NAME, "MORDTLM" + objEntityContainer.Count);
                if (objEntityContainer.Count > 0)
                {
                    MORDTLMEntity objMORDTLMEntity = (MORDTLMEntity)objEntityContainer[0];
                    if (objMORDTLMEntity.Verified)
                    {
                        _Entity.MO_DT = objMORDTLMEntity.MO_DT;
                        _Entity.ITEM_NO = objMORDTLMEntity.ITEM_NO;
                        _Entity.MO_NO = objMORDTLMEntity.MO_NO;
                    }
                    else
                    {
                    }
                }
                else
                {
                }
            }
            ZZTrace.Debug(ZFILE_NAME, "_Entity.ITEM_NO=" + _Entity.ITEM_NO);
            if (!Util.IsNullOrEmpty(_Entity.ITEM_NO))
            {
                this.objRetrieveEntity = new CriteriaRetrieve(typeof(PARTBLMEntity));
                objRetrieveEntity.Top = 1;
                this.objCondition = objRetrieveEntity.NewCondition();
                this.objCondition.Equals("ITEM_NO", _Entity.ITEM_NO);
                _DataPermission.TABLE_NAME = "PARTBLM";
                _DataPermission.AccessCondition(this.objCondition);
                objEntityContainer = base.Trans.RetrieveEntitys(objRetrieveEntity);
                ZZTrace.Debug(ZFILE_NAME, "PARTBLM" + objEntityContainer.Count);
                if (objEntityContainer.Count > 0)
                {
                    PARTBLMEntity objPARTBLMEntity = (PARTBLMEntity)objEntityContainer[0];
                    if (objPARTBLMEntity.Verified)
                    {
                        _Entity.ITEM_NO = objPARTBLMEntity.ITEM_NO;
                        _Entity.ASSM_NAME01 = objPARTBLMEntity.ITEM_NAME01;
                        _Entity.ASSM_NAME02 = objPARTBLMEntity.ITEM_NAME02;
                        _Entity.UOM_CODE = objPARTBLMEntity.UOM_CODE;

                    }
                    else
                    {
                    }
                }
                else
                {
                }
            }

            // Reaching this point means the row was saved, so the entity is marked Verified.
            _Entity.DATA_STATUS_CODE = "Verified";
            return _Entity;
        }

        #endregion AddNew

        #region Update

        /// <summary>
        /// Updates an existing record. It checks UPDATE rights, requires WO_NO and runs Verify,
        /// then loads the row under the update permission filter. It stamps the change audit
        /// fields, copies the editable fields, saves, and then adds lookup values to the entity.
        /// Unlike AddNew, the caller's ODTP_STATUS is saved as given.
        /// </summary>
        public UID08028AE Update(UID08028AE _Entity)
        {
            if (!_DocsPermission.AccessRight("UID08028A", base.ZZLOGON_ID, "UPDATE"))
            {
                _Entity.Exceptions.Add(new LogisticException("UID08028A", "NotUpdateRight", ""));
                return _Entity;
            }
            _Entity.ATVT_CODE = "UPDATE";
            // An empty WO_NO is recorded, but Verify still runs so that every field problem is
            // reported together before returning.
            if (_Entity.WO_NO == "")
            {
                _Entity.Exceptions.Add(new LogisticException("WO_NO", "DataMiss", ""));
            }
            _Entity = Verify(_Entity);
            if (_Entity.Exceptions.Count > 0)
                return _Entity;
            objRetrieveEntity = new CriteriaRetrieve(typeof(WORHDTMEntity));
            objCondition = objRetrieveEntity.NewCondition();
            objCondition.Equals("WO_NO", _Entity.WO_NO);
            // TABLE_NAME is set back to WORHDTM because Verify pointed it at the lookup tables.
            _DataPermission.TABLE_NAME = "WORHDTM";
            // UpdateCondition is used here instead of AccessCondition, so rows the user may read
            // but not change are not found, and the update ends with DataNotFd.
            _DataPermission.UpdateCondition(objCondition);
            EntityObject Entity = base.Trans.RetrieveEntity(objRetrieveEntity);
            // No row and an unverified row both end in DataNotFd with an empty value.
            if (Entity != null)
            {
                WORHDTMEntity objWORHDTMEntity = (WORHDTMEntity)Entity;
                if (objWORHDTMEntity.Verified)
                {
                    objWORHDTMEntity.ZCHG_DATE = DateTime.Now;
                    objWORHDTMEntity.ZCHG_USER = base.ZZLOGON_ID;

                    objWORHDTMEntity.WO_NO = _Entity.WO_NO;
                    objWORHDTMEntity.ODTP_XREV = _Entity.ODTP_XREV;
                    objWORHDTMEntity.ODTP_STATUS = _Entity.ODTP_STATUS;
                    objWORHDTMEntity.ODTP_CODE = _Entity.ODTP_CODE;
                    objWORHDTMEntity.COMP_CODE = _Entity.COMP_CODE;
                    objWORHDTMEntity.CTR_CODE = _Entity.CTR_CODE;
                    objWORHDTMEntity.MO_DT = _Entity.MO_DT;
                    objWORHDTMEntity.MO_NO = _Entity.MO_NO;
                    objWORHDTMEntity.ITEM_NO = _Entity.ITEM_NO;
                    objWORHDTMEntity.ASSM_REQ_QTY = _Entity.ASSM_REQ_QTY;
                    objWORHDTMEntity.ASSM_REQ_DATE = _Entity.ASSM_REQ_DATE;
                    objWORHDTMEntity.ITEM_REQ_DATE = _Entity.ITEM_REQ_DATE;
                    objWORHDTMEntity.WO_ODTP_RMKS = _Entity.WO_ODTP_RMKS;
                    // The row is saved before the MORDTLM and PARTBLM lookups, so values those
                    // lookups change reach only the returned entity.
                    base.Trans.SaveChanges(objWORHDTMEntity);

                    ZZTrace.Debug(ZFILE_NAME, "_Entity.MO_DT=" + _Entity.MO_DT);
                    if (!Util.IsNullOrEmpty(_Entity.MO_DT))
                    {
                        this.objRetrieveEntity = new CriteriaRetrieve(typeof(MORDTLMEntity));
                        objRetrieveEntity.Top = 1;
                        this.objCondition = objRetrieveEntity.NewCondition();
                        this.objCondition.Equals("MO_DT", _Entity.MO_DT);
                        _DataPermission.TABLE_NAME = "MORDTLM";
                        _DataPermission.AccessCondition(this.objCondition);
                        objEntityContainer = base.Trans.RetrieveEntitys(objRetrieveEntity);
                        ZZTrace.Debug(ZFILE_NAME, "MORDTLM"+objEntityContainer.Count);
                        if (objEntityContainer.Count > 0)
                        {
                            MORDTLMEntity objMORDTLMEntity = (MORDTLMEntity)objEntityContainer[0];
                            if (objMORDTLMEntity.Verified)
                            {
                                _Entity.MO_DT = objMORDTLMEntity.MO_DT;
                                _Entity.ITEM_NO = objMORDTLMEntity.ITEM_NO;
                                _Entity.MO_NO = objMORDTLMEntity.MO_NO;
                            }
                            else
                            {
                            }
                        }
                        else
                        {
                        }
                    }
                    ZZTrace.Debug(ZFILE_NAME, "_Entity.ITEM_NO=" + _Entity.ITEM_NO);
                    if (!Util.IsNullOrEmpty(_Entity.ITEM_NO))
                    {
                        this.objRetrieveEntity = new CriteriaRetrieve(typeof(PARTBLMEntity));
                        objRetrieveEntity.Top = 1;
                        this.objCondition = objRetrieveEntity.NewCondition();
                        this.objCondition.Equals("ITEM_NO", _Entity.ITEM_NO);
                        _DataPermission.TABLE_NAME = "PARTBLM";
                        _DataPermission.AccessCondition(this.objCondition);
                        objEntityContainer = base.Trans.RetrieveEntitys(objRetrieveEntity);
                        ZZTrace.Debug(ZFILE_NAME, "PARTBLM" + objEntityContainer.Count);
                        if (objEntityContainer.Count > 0)
                        {
                            PARTBLMEntity objPARTBLMEntity = (PARTBLMEntity)objEntityContainer[0];
                            if (objPARTBLMEntity.Verified)
                            {
                                _Entity.ITEM_NO = objPARTBLMEntity.ITEM_NO;
                                _Entity.ASSM_NAME01 = objPARTBLMEntity.ITEM_NAME01;
                                _Entity.ASSM_NAME02 = objPARTBLMEntity.ITEM_NAME02;
                                _Entity.UOM_CODE = objPARTBLMEntity.UOM_CODE;
                                
                            }
                            else
                            {
                            }
                        }
                        else
                        {
                        }
                    }


                    // The creation stamps and security codes shown come from the stored row. The
                    // change stamps come from the values set just above.
                    _Entity.UZADD_DATE = _Convert.ToDateTimeString(objWORHDTMEntity.ZADD_DATE);
                    _Entity.UZADD_USER = objWORHDTMEntity.ZADD_USER;
                    _Entity.UZCHG_DATE = _Convert.ToDateTimeString(objWORHDTMEntity.ZCHG_DATE);
                    _Entity.UZCHG_USER = objWORHDTMEntity.ZCHG_USER;
                    _Entity.USECURITY_CODE1 = objWORHDTMEntity.ZSECURITY_CODE1;
                    _Entity.USECURITY_CODE2 = objWORHDTMEntity.ZSECURITY_CODE2;
                    _Entity.USECURITY_CODE3 = objWORHDTMEntity.ZSECURITY_CODE3;
                    _Entity.USECURITY_CODE4 = objWORHDTMEntity.ZSECURITY_CODE4;
                    _Entity.USECURITY_CODE5 = objWORHDTMEntity.ZSECURITY_CODE5;
                    _Entity.USECURITY_CODE6 = objWORHDTMEntity.ZSECURITY_CODE6;
                    _Entity.DATA_STATUS_CODE = "Verified";
                }
                else
                {
                    _Entity.Exceptions.Add(new LogisticException("WO_NO", "DataNotFd", ""));
                }
            }
            else
            {
                _Entity.Exceptions.Add(new LogisticException("WO_NO", "DataNotFd", ""));
            }
            return _Entity;
        }

        #endregion Update

        #region Delete

        /// <summary>
        /// Deletes a record and its WORDTLM detail rows. It checks DELETE rights, and an empty
        /// WO_NO returns at once without running Verify. The header row is found under the delete
        /// permission filter and deleted first, and then every detail row with the same WO_NO is
        /// deleted.
        /// </summary>
        public UID08028AE Delete(UID08028AE _Entity)
        {
            if (!_DocsPermission.AccessRight("UID08028A", base.ZZLOGON_ID, "DELETE"))
            {
                _Entity.Exceptions.Add(new LogisticException("UID08028A", "NotDeleteRight", ""));
                return _Entity;
            }
            _Entity.ATVT_CODE = "DELETE";
            if (_Entity.WO_NO == "")
            {
                _Entity.Exceptions.Add(new LogisticException("WO_NO", "DataMiss", ""));
                return _Entity;
            }
            objRetrieveEntity = new CriteriaRetrieve(typeof(WORHDTMEntity));
            objCondition = objRetrieveEntity.NewCondition();
            objCondition.Equals("WO_NO", _Entity.WO_NO);
            // DeleteCondition limits the header search to rows the user may delete. A row hidden
            // by it gives DataNotFd.
            _DataPermission.DeleteCondition(objCondition);
            EntityObject Entity = base.Trans.RetrieveEntity(objRetrieveEntity);
            if (Entity != null)
            {
                if (Entity.Verified)
                {
                    base.Trans.DeleteEntity(Entity);

                    // The detail query reuses objCondition for the WO_NO filter. It is built only
                    // after the header row has been found and deleted.
                    CriteriaRetrieve objRetrieveDetail = new CriteriaRetrieve(typeof(WORDTLMEntity));
                    objCondition = objRetrieveDetail.NewCondition();
                    objCondition.Equals("WO_NO", _Entity.WO_NO);
                    List<EntityObject> EntityContainer = base.Trans.RetrieveEntitys(objRetrieveDetail);
                    // Each detail row returned is deleted. When there are no details, only the
                    // header is removed.
                    for (int entityIndex = 0; entityIndex < EntityContainer.Count; entityIndex++)
                    {
                        base.Trans.DeleteEntity(EntityContainer[entityIndex]);
                    }
                }
                else
                {
                    _Entity.Exceptions.Add(new LogisticException("WO_NO", "DataNotFd", ""));
                    return _Entity;
                }
            }
            else
            {
                _Entity.Exceptions.Add(new LogisticException("WO_NO", "DataNotFd", ""));
            }
            return _Entity;
        }

        #endregion Delete

        #region UserDefine

        /// <summary>
        /// No user-defined commands are handled. The entity is returned unchanged and nothing is
        /// checked.
        /// </summary>
        public UID08028AE UserDefine(XEventArgs objEventArgs, UID08028AE _Entity)
        {
            return _Entity;
        }

        #endregion UserDefine

        #endregion Commands
    }
}
