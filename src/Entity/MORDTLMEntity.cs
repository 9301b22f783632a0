/*
 * Maps one MORDTLM row to three string properties. Each is tied to its column by AttributeMapping
 * and reads "" until set, never null.
 */
using System;
using Dot.StreamObject;

namespace Ixlelin.Entity
{
    /// <summary>
    /// One row of MORDTLM.
    /// </summary>
    public class MORDTLMEntity : EntityObject
    {
        /// <summary>
        /// MO_DT is kept as a string, not a DateTime, so no date parsing happens in this class.
        /// </summary>
        private string _MO_DT = "";
        [AttributeMapping(TableName = "MORDTLM", ColumnName = "MO_DT")]
        public string MO_DT
        {
            get { return _MO_DT; }
            set { _MO_DT = value; }
        }

        private string _MO_NO = "";
        [AttributeMapping(TableName = "MORDTLM", ColumnName = "MO_NO")]
        public string MO_NO
        {
            get { return _MO_NO; }
            set { _MO_NO = value; }
        }

        private string _ITEM_NO = "";
        [AttributeMapping(TableName = "MORDTLM", ColumnName = "ITEM_NO")]
        public string ITEM_NO
        {
            get { return _ITEM_NO; }
            set { _ITEM_NO = value; }
        }
    }
}
