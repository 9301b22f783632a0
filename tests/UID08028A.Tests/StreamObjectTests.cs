/*
 * Exercises the StreamContext data layer directly against the seeded database. It covers how
 * criteria combine, ordering with Top, save, retrieve and delete, and rollback on close. Numbers
 * runs a query through a read-only context and returns the order numbers in the order the rows
 * come back.
 */
using System;
using System.Collections.Generic;
using Dot.StreamObject;
using Ixlelin.Entity;
using Xunit;

namespace UID08028A.Tests
{
    public class StreamObjectTests : IDisposable
    {
        private TestDb _Db = new TestDb();

        public void Dispose()
        {
            _Db.Dispose();
        }

        private List<string> Numbers(CriteriaRetrieve objCriteria)
        {
            // Reading needs no write access, and the context is closed before the list is
            // returned.
            StreamContext objTrans = _Db.Trans(false);
            List<string> z = objTrans.RetrieveEntitys<WORHDTMEntity>(objCriteria).ConvertAll(o => o.WO_NO);
            objTrans.Close();
            return z;
        }

        [Fact]
        public void ConditionAndsItsTermsAndOrsItsChildren()
        {
            CriteriaRetrieve objCriteria = new CriteriaRetrieve(typeof(WORHDTMEntity));
            Condition objCondition = objCriteria.NewCondition();
            // Terms on one condition are ANDed, and its child conditions are ORed. The filter is
            // therefore CT02 AND (WO000003 OR WO000004 OR an empty expression). Only WO000003
            // comes back, so the empty child adds no match.
            objCondition.Equals("CTR_CODE", "CT02");
            objCondition.Expression("", "x");
            objCondition.NewCondition().Equals("WO_NO", "WO000003");
            // A table-qualified column name is accepted the same as a bare one.
            objCondition.NewCondition().Equals("WORHDTM.WO_NO", "WO000004");
            objCondition.NewCondition().Expression("WO_NO", "");
            objCriteria.OrderBy("WO_NO", true);
            Assert.Equal(new[] { "WO000003" }, Numbers(objCriteria));

            objCriteria = new CriteriaRetrieve(typeof(WORHDTMEntity));
            // An empty expression filters nothing, so all 18 orders return.
            objCriteria.NewCondition().NewCondition().Expression("WO_NO", "");
            Assert.Equal(18, Numbers(objCriteria).Count);
        }

        [Fact]
        public void OrderByWithTop()
        {
            CriteriaRetrieve objCriteria = new CriteriaRetrieve(typeof(WORHDTMEntity));
            // Top 3 over a descending order keeps the last three numbers.
            objCriteria.Top = 3;
            objCriteria.OrderBy("WO_NO", false);
            Assert.Equal(new[] { "WO000018", "WO000017", "WO000016" }, Numbers(objCriteria));
        }

        [Fact]
        public void SaveChangesInsertsThenUpdatesAndDeleteEntityRemoves()
        {
            StreamContext objTrans = _Db.Trans(true);
            WORDTLMEntity objEntity = new WORDTLMEntity();
            objEntity.WO_NO = "WO000003";
            objEntity.WO_LINE_NO = 1;
            objEntity.ITEM_NO = "P-1";
            objTrans.SaveChanges(objEntity);
            objEntity.ITEM_NO = "P-2";
            objTrans.SaveChanges(objEntity);
            objTrans.Commit();
            Assert.Equal("P-2", _Db.Sql("SELECT group_concat(ITEM_NO) FROM WORDTLM WHERE WO_NO = 'WO000003'"));

            WORDTLMEntity objRead = new WORDTLMEntity();
            objRead.WO_NO = "WO000003";
            objRead.WO_LINE_NO = 1;
            // RetrieveEntity reads by key and sets Verified when a row exists. The context stays
            // usable after Commit.
            objTrans.RetrieveEntity(objRead);
            Assert.True(objRead.Verified);
            objTrans.DeleteEntity(objRead);
            objTrans.Commit();
            objTrans.RetrieveEntity(objRead);
            Assert.False(objRead.Verified);
            objTrans.Close();
        }

        [Fact]
        public void CloseWithoutCommitRollsBackAndWritesNeedWriteable()
        {
            StreamContext objTrans = _Db.Trans(true);
            // Criteria with no condition return one order. The delete is undone because Close runs
            // without Commit, which leaves all 18 rows.
            WORHDTMEntity objEntity = (WORHDTMEntity)objTrans.RetrieveEntity(new CriteriaRetrieve(typeof(WORHDTMEntity)));
            objTrans.DeleteEntity(objEntity);
            objTrans.Close();
            Assert.Equal(18L, _Db.Sql("SELECT count(*) FROM WORHDTM"));

            objTrans = _Db.Trans(false);
            // A context opened without write access throws on delete.
            Assert.Throws<InvalidOperationException>(() => objTrans.DeleteEntity(objEntity));
            objTrans.Close();
        }
    }
}
