/*
 * Maps one CENTERM row. CTR_CODE holds that column as a string, reads "" until set, and is tied to
 * the column by its AttributeMapping.
 */
using System;
using Dot.StreamObject;

namespace Ixlelin.Entity
{
    /// <summary>
    /// One row of CENTERM.
    /// </summary>
    public class CENTERMEntity : EntityObject
    {
        private string _CTR_CODE = "";
        [AttributeMapping(TableName = "CENTERM", ColumnName = "CTR_CODE")]
        public string CTR_CODE
        {
            get { return _CTR_CODE; }
            set { _CTR_CODE = value; }
        }
    }
}
