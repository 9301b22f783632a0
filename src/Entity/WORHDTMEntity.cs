/*
 * Maps one WORHDTM row to typed properties: each private field holds one column's value, and the
 * AttributeMapping on its property names the table and column. String fields start as "", numeric
 * ones as 0 and DateTime ones as new DateTime(), which equals DateTime.MinValue. An entity that
 * was never filled from a row therefore reads those values and never null. Several column names
 * here also appear in CENTERM, MORDTLM, MORHDTM, PARTBLM, WORDTLM, ZNCOMPTM and ZUODTPTM.
 */
using System;
using Dot.StreamObject;

namespace Ixlelin.Entity
{
    /// <summary>
    /// One row of WORHDTM.
    /// </summary>
    public class WORHDTMEntity : EntityObject
    {
        /// <summary>
        /// WO_NO is a string column; WORDTLM has a column of the same name.
        /// </summary>
        private string _WO_NO = "";
        [AttributeMapping(TableName = "WORHDTM", ColumnName = "WO_NO")]
        public string WO_NO
        {
            get { return _WO_NO; }
            set { _WO_NO = value; }
        }

        /// <summary>
        /// ODTP_XREV is an int, so an unset value reads 0 rather than null.
        /// </summary>
        private int _ODTP_XREV = 0;
        [AttributeMapping(TableName = "WORHDTM", ColumnName = "ODTP_XREV")]
        public int ODTP_XREV
        {
            get { return _ODTP_XREV; }
            set { _ODTP_XREV = value; }
        }

        private string _ODTP_STATUS = "";
        [AttributeMapping(TableName = "WORHDTM", ColumnName = "ODTP_STATUS")]
        public string ODTP_STATUS
        {
            get { return _ODTP_STATUS; }
            set { _ODTP_STATUS = value; }
        }

        /// <summary>
        /// ODTP_CODE shares its column name with ZUODTPTM. ZZHDKeyLib keys its counter on an
        /// ODTP_CODE and puts one in front of each number it builds.
        /// </summary>
        private string _ODTP_CODE = "";
        [AttributeMapping(TableName = "WORHDTM", ColumnName = "ODTP_CODE")]
        public string ODTP_CODE
        {
            get { return _ODTP_CODE; }
            set { _ODTP_CODE = value; }
        }

        /// <summary>
        /// COMP_CODE shares its column name with ZNCOMPTM, and ZZHDKeyLib keys its ZZHDKEY rows on
        /// a COMP_CODE as well.
        /// </summary>
        private string _COMP_CODE = "";
        [AttributeMapping(TableName = "WORHDTM", ColumnName = "COMP_CODE")]
        public string COMP_CODE
        {
            get { return _COMP_CODE; }
            set { _COMP_CODE = value; }
        }

        /// <summary>
        /// CTR_CODE shares its column name with the single column of CENTERM.
        /// </summary>
        private string _CTR_CODE = "";
        [AttributeMapping(TableName = "WORHDTM", ColumnName = "CTR_CODE")]
        public string CTR_CODE
        {
            get { return _CTR_CODE; }
            set { _CTR_CODE = value; }
        }

        /// <summary>
        /// MO_DT and MO_NO are strings here, as in MORDTLM; MORHDTM carries only MO_NO.
        /// </summary>
        private string _MO_DT = "";
        [AttributeMapping(TableName = "WORHDTM", ColumnName = "MO_DT")]
        public string MO_DT
        {
            get { return _MO_DT; }
            set { _MO_DT = value; }
        }

        private string _MO_NO = "";
        [AttributeMapping(TableName = "WORHDTM", ColumnName = "MO_NO")]
        public string MO_NO
        {
            get { return _MO_NO; }
            set { _MO_NO = value; }
        }

        /// <summary>
        /// ITEM_NO has the same column name as in PARTBLM and WORDTLM.
        /// </summary>
        private string _ITEM_NO = "";
        [AttributeMapping(TableName = "WORHDTM", ColumnName = "ITEM_NO")]
        public string ITEM_NO
        {
            get { return _ITEM_NO; }
            set { _ITEM_NO = value; }
        }

        /// <summary>
        /// The quantities are decimal, so base-10 fractions stay exact: 0.1 + 0.2 gives exactly
        /// 0.3. Both start at 0.
        /// </summary>
        private decimal _ASSM_REQ_QTY = 0;
        [AttributeMapping(TableName = "WORHDTM", ColumnName = "ASSM_REQ_QTY")]
        public decimal ASSM_REQ_QTY
        {
            get { return _ASSM_REQ_QTY; }
            set { _ASSM_REQ_QTY = value; }
        }

        private decimal _ASSM_FG_QTY = 0;
        [AttributeMapping(TableName = "WORHDTM", ColumnName = "ASSM_FG_QTY")]
        public decimal ASSM_FG_QTY
        {
            get { return _ASSM_FG_QTY; }
            set { _ASSM_FG_QTY = value; }
        }

        /// <summary>
        /// A DateTime cannot be null, so an unset date reads DateTime.MinValue, which is what new
        /// DateTime() returns.
        /// </summary>
        private DateTime _ASSM_REQ_DATE = new DateTime();
        [AttributeMapping(TableName = "WORHDTM", ColumnName = "ASSM_REQ_DATE")]
        public DateTime ASSM_REQ_DATE
        {
            get { return _ASSM_REQ_DATE; }
            set { _ASSM_REQ_DATE = value; }
        }

        private DateTime _ITEM_REQ_DATE = new DateTime();
        [AttributeMapping(TableName = "WORHDTM", ColumnName = "ITEM_REQ_DATE")]
        public DateTime ITEM_REQ_DATE
        {
            get { return _ITEM_REQ_DATE; }
            set { _ITEM_REQ_DATE = value; }
        }

        /// <summary>
        /// WO_ODTP_RMKS is a plain string column that reads "" until set.
        /// </summary>
        private string _WO_ODTP_RMKS = "";
        [AttributeMapping(TableName = "WORHDTM", ColumnName = "WO_ODTP_RMKS")]
        public string WO_ODTP_RMKS
        {
            get { return _WO_ODTP_RMKS; }
            set { _WO_ODTP_RMKS = value; }
        }

        /// <summary>
        /// ZADD_DATE reads DateTime.MinValue until set; ZADD_USER beside it is a string that starts
        /// as "".
        /// </summary>
        private DateTime _ZADD_DATE = new DateTime();
        [AttributeMapping(TableName = "WORHDTM", ColumnName = "ZADD_DATE")]
        public DateTime ZADD_DATE
        {
            get { return _ZADD_DATE; }
            set { _ZADD_DATE = value; }
        }

        private string _ZADD_USER = "";
        [AttributeMapping(TableName = "WORHDTM", ColumnName = "ZADD_USER")]
        public string ZADD_USER
        {
            get { return _ZADD_USER; }
            set { _ZADD_USER = value; }
        }

        /// <summary>
        /// ZCHG_DATE and ZCHG_USER follow the same defaults as the ZADD pair: DateTime.MinValue and
        /// "".
        /// </summary>
        private DateTime _ZCHG_DATE = new DateTime();
        [AttributeMapping(TableName = "WORHDTM", ColumnName = "ZCHG_DATE")]
        public DateTime ZCHG_DATE
        {
            get { return _ZCHG_DATE; }
            set { _ZCHG_DATE = value; }
        }

        private string _ZCHG_USER = "";
        [AttributeMapping(TableName = "WORHDTM", ColumnName = "ZCHG_USER")]
        public string ZCHG_USER
        {
            get { return _ZCHG_USER; }
            set { _ZCHG_USER = value; }
        }

        /// <summary>
        /// ZSECURITY_CODE1 to ZSECURITY_CODE6 are the columns ZZDataPermission restricts on. For
        /// each i from 1 to 6 whose SECURITY_CODEi in the user's ZZDATAPM row is not empty, it adds
        /// an equality on ZSECURITY_CODEi. Example: SECURITY_CODE2 = "A" with the other five empty
        /// restricts only ZSECURITY_CODE2 to "A".
        /// </summary>
        private string _ZSECURITY_CODE1 = "";
        [AttributeMapping(TableName = "WORHDTM", ColumnName = "ZSECURITY_CODE1")]
        public string ZSECURITY_CODE1
        {
            get { return _ZSECURITY_CODE1; }
            set { _ZSECURITY_CODE1 = value; }
        }

        private string _ZSECURITY_CODE2 = "";
        [AttributeMapping(TableName = "WORHDTM", ColumnName = "ZSECURITY_CODE2")]
        public string ZSECURITY_CODE2
        {
            get { return _ZSECURITY_CODE2; }
            set { _ZSECURITY_CODE2 = value; }
        }

        private string _ZSECURITY_CODE3 = "";
        [AttributeMapping(TableName = "WORHDTM", ColumnName = "ZSECURITY_CODE3")]
        public string ZSECURITY_CODE3
        {
            get { return _ZSECURITY_CODE3; }
            set { _ZSECURITY_CODE3 = value; }
        }

        private string _ZSECURITY_CODE4 = "";
        [AttributeMapping(TableName = "WORHDTM", ColumnName = "ZSECURITY_CODE4")]
        public string ZSECURITY_CODE4
        {
            get { return _ZSECURITY_CODE4; }
            set { _ZSECURITY_CODE4 = value; }
        }

        private string _ZSECURITY_CODE5 = "";
        [AttributeMapping(TableName = "WORHDTM", ColumnName = "ZSECURITY_CODE5")]
        public string ZSECURITY_CODE5
        {
            get { return _ZSECURITY_CODE5; }
            set { _ZSECURITY_CODE5 = value; }
        }

        private string _ZSECURITY_CODE6 = "";
        [AttributeMapping(TableName = "WORHDTM", ColumnName = "ZSECURITY_CODE6")]
        public string ZSECURITY_CODE6
        {
            get { return _ZSECURITY_CODE6; }
            set { _ZSECURITY_CODE6 = value; }
        }

        /// <summary>
        /// ZSECURITY_RIGHT is an int, unlike the six string codes, and starts at 0.
        /// </summary>
        private int _ZSECURITY_RIGHT = 0;
        [AttributeMapping(TableName = "WORHDTM", ColumnName = "ZSECURITY_RIGHT")]
        public int ZSECURITY_RIGHT
        {
            get { return _ZSECURITY_RIGHT; }
            set { _ZSECURITY_RIGHT = value; }
        }
    }
}
