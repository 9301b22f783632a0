/*
 * Maps one ZNCOMPTM row. COMP_CODE holds that column as a string, reads "" until set, and is tied
 * to it by AttributeMapping.
 */
using System;
using Dot.StreamObject;

namespace Ixlelin.Entity
{
    /// <summary>
    /// One row of ZNCOMPTM.
    /// </summary>
    public class ZNCOMPTMEntity : EntityObject
    {
        private string _COMP_CODE = "";
        [AttributeMapping(TableName = "ZNCOMPTM", ColumnName = "COMP_CODE")]
        public string COMP_CODE
        {
            get { return _COMP_CODE; }
            set { _COMP_CODE = value; }
        }
    }
}
