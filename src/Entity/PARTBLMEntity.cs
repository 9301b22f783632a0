/*
 * Maps one PARTBLM row to four string properties. Each AttributeMapping names table PARTBLM and
 * one column, and each value reads "" until set, never null.
 */
using System;
using Dot.StreamObject;

namespace Ixlelin.Entity
{
    /// <summary>
    /// One row of PARTBLM.
    /// </summary>
    public class PARTBLMEntity : EntityObject
    {
        /// <summary>
        /// ITEM_NO is also a column name of MORDTLM, WORDTLM and WORHDTM.
        /// </summary>
        private string _ITEM_NO = "";
        [AttributeMapping(TableName = "PARTBLM", ColumnName = "ITEM_NO")]
        public string ITEM_NO
        {
            get { return _ITEM_NO; }
            set { _ITEM_NO = value; }
        }

        /// <summary>
        /// ITEM_NAME01 and ITEM_NAME02 are two independent string columns; setting one leaves the
        /// other as it was.
        /// </summary>
        private string _ITEM_NAME01 = "";
        [AttributeMapping(TableName = "PARTBLM", ColumnName = "ITEM_NAME01")]
        public string ITEM_NAME01
        {
            get { return _ITEM_NAME01; }
            set { _ITEM_NAME01 = value; }
        }

        private string _ITEM_NAME02 = "";
        [AttributeMapping(TableName = "PARTBLM", ColumnName = "ITEM_NAME02")]
        public string ITEM_NAME02
        {
            get { return _ITEM_NAME02; }
            set { _ITEM_NAME02 = value; }
        }

        private string _UOM_CODE = "";
        [AttributeMapping(TableName = "PARTBLM", ColumnName = "UOM_CODE")]
        public string UOM_CODE
        {
            get { return _UOM_CODE; }
            set { _UOM_CODE = value; }
        }
    }
}
