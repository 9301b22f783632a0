/*
 * Maps one MORHDTM row. MO_NO holds its column as a string, reads "" until set, and is named by
 * its AttributeMapping.
 */
using System;
using Dot.StreamObject;

namespace Ixlelin.Entity
{
    /// <summary>
    /// One row of MORHDTM.
    /// </summary>
    public class MORHDTMEntity : EntityObject
    {
        private string _MO_NO = "";
        [AttributeMapping(TableName = "MORHDTM", ColumnName = "MO_NO")]
        public string MO_NO
        {
            get { return _MO_NO; }
            set { _MO_NO = value; }
        }
    }
}
