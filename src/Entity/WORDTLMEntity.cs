/*
 * Maps one WORDTLM row. WO_NO and ITEM_NO are strings that read "" until set, WO_LINE_NO is an int
 * that starts at 0, and each is tied to its column by AttributeMapping.
 */
using System;
using Dot.StreamObject;

namespace Ixlelin.Entity
{
    /// <summary>
    /// One row of WORDTLM.
    /// </summary>
    public class WORDTLMEntity : EntityObject
    {
        private string _WO_NO = "";
        [AttributeMapping(TableName = "WORDTLM", ColumnName = "WO_NO")]
        public string WO_NO
        {
            get { return _WO_NO; }
            set { _WO_NO = value; }
        }

        /// <summary>
        /// An unset line number reads 0, not null, because the field is a value-type int.
        /// </summary>
        private int _WO_LINE_NO = 0;
        [AttributeMapping(TableName = "WORDTLM", ColumnName = "WO_LINE_NO")]
        public int WO_LINE_NO
        {
            get { return _WO_LINE_NO; }
            set { _WO_LINE_NO = value; }
        }

        private string _ITEM_NO = "";
        [AttributeMapping(TableName = "WORDTLM", ColumnName = "ITEM_NO")]
        public string ITEM_NO
        {
            get { return _ITEM_NO; }
            set { _ITEM_NO = value; }
        }
    }
}
