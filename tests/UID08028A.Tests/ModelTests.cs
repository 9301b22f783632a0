/*
 * Tests for the UID08028AM work-order model, run against a TestDb, plus round trips through
 * XConvert and Spliter. xUnit builds a new instance of the class for each test, so every test gets
 * its own database from the field initializer, and Dispose releases it. The helpers build a valid
 * order, drive Retrieves with a command and data pairs, and flatten exceptions into one comparable
 * string. Tests that write must call Trans.Commit and Trans.Close on the model before _Db.Sql
 * reads the tables back. Tests that expect a refusal use a fresh model from _Db.Model().
 */
using System;
using System.Linq;
using Ixlelin.Framework;
using Ixlelin.Framework.Business;
using Ixlelin.Framework.Data;
using Ixlelin.Framework.Util;
using Ixlelin.UserPanel;
using Xunit;

namespace UID08028A.Tests
{
    public class ModelTests : IDisposable
    {
        /// <summary>
        /// One database per test instance; the tests change its tables freely because no other test
        /// sees them.
        /// </summary>
        private TestDb _Db = new TestDb();

        public void Dispose()
        {
            _Db.Dispose();
        }

        /// <summary>
        /// Fills every field that Verify requires with codes the test data knows, so
        /// Verify(Order()) reports nothing. MO_NO is left unset. COMP_CODE is a parameter so the
        /// numbering test can switch to C02, and cWO_NO defaults to "" so AddNew can assign the
        /// number.
        /// </summary>
        private UID08028AE Order(string cWO_NO = "", string cCOMP_CODE = "C01")
        {
            UID08028AE objEntity = new UID08028AE();
            objEntity.WO_NO = cWO_NO;
            objEntity.ODTP_CODE = "WO";
            objEntity.COMP_CODE = cCOMP_CODE;
            objEntity.CTR_CODE = "CT01";
            objEntity.MO_DT = "MO000001-01";
            objEntity.ITEM_NO = "P-1000";
            objEntity.ASSM_REQ_QTY = 5;
            objEntity.ASSM_REQ_DATE = new DateTime(2026, 12, 1);
            return objEntity;
        }

        /// <summary>
        /// cData is read as name/value pairs into objEventArgs.Data, so ("LOOKUP_DATA", "Order 7")
        /// sets Data["LOOKUP_DATA"] = "Order 7". The transaction is closed without a commit because
        /// Retrieves only reads.
        /// </summary>
        private UID08028AE Retrieve(string cUDEF_CODE, string cWO_NO, params string[] cData)
        {
            UID08028AM objModel = _Db.Model();
            XEventArgs objEventArgs = new XEventArgs();
            objEventArgs.UDEF_CODE = cUDEF_CODE;
            for (int i = 0; i < cData.Length; i += 2)
            {
                objEventArgs.Data[cData[i]] = cData[i + 1];
            }
            UID08028AE objEntity = new UID08028AE();
            objEntity.WO_NO = cWO_NO;
            objEntity = objModel.Retrieves(objEventArgs, objEntity);
            objModel.Trans.Close();
            return objEntity;
        }

        /// <summary>
        /// An entity with no exceptions gives "". Distinct drops repeated name:logistic pairs, so
        /// each test can compare the whole result with a single expected string.
        /// </summary>
        private static string Errors(UID08028AE objEntity)
        {
            return String.Join(",", objEntity.Exceptions.Select(o => o.Name + ":" + o.Logistic).Distinct());
        }

        [Fact]
        public void VerifyReportsMissingAndUnknownCodes()
        {
            // The expected string fixes both which fields are required and the order they are
            // checked in; MO_DT and MO_NO are not in it.
            Assert.Equal("ODTP_CODE:DataMiss,COMP_CODE:DataMiss,CTR_CODE:DataMiss,ITEM_NO:DataMiss,ASSM_REQ_QTY:DataMiss,ASSM_REQ_DATE:DataMiss",
                Errors(_Db.Model().Verify(new UID08028AE())));

            UID08028AE objEntity = Order();
            // The chained assignment sets all six codes to "X", so each one fails its existence
            // check with DataNotFd instead of DataMiss.
            objEntity.ODTP_CODE = objEntity.COMP_CODE = objEntity.CTR_CODE = objEntity.MO_DT = objEntity.MO_NO = objEntity.ITEM_NO = "X";
            Assert.Equal("ODTP_CODE:DataNotFd,COMP_CODE:DataNotFd,CTR_CODE:DataNotFd,MO_DT:DataNotFd,MO_NO:DataNotFd,ITEM_NO:DataNotFd",
                Errors(_Db.Model().Verify(objEntity)));
            Assert.Empty(_Db.Model().Verify(Order()).Exceptions);
        }

        [Fact]
        public void DefaultTakesTheScreensDefaults()
        {
            // With no ZZDEFAULT row for WO_ODTP_RMKS, Default is expected to leave "kept" alone
            // while it clears the key, item, quantity and date and sets the status to Draft.
            _Db.Sql("DELETE FROM ZZDEFAULT WHERE COLUMN_NAME = @p0", "WO_ODTP_RMKS");
            UID08028AE objEntity = Order("WO000001");
            objEntity.ODTP_STATUS = "Released";
            objEntity.WO_ODTP_RMKS = "kept";
            objEntity = _Db.Model().Default(objEntity);
            Assert.Equal("", objEntity.WO_NO);
            Assert.Equal("Draft", objEntity.ODTP_STATUS);
            Assert.Equal("", objEntity.ITEM_NO);
            Assert.Equal(0, objEntity.ASSM_REQ_QTY);
            Assert.Equal(DateTime.MinValue, objEntity.ASSM_REQ_DATE);
            Assert.Equal("kept", objEntity.WO_ODTP_RMKS);
        }

        [Fact]
        public void RetrievesMovesThroughTheOrders()
        {
            // The expected data is 18 orders, WO000001 to WO000018, ordered ascending by WO_NO.
            // Moving past either end gives DataEOF or DataBOF instead of a row.
            Assert.Equal("WO000001", Retrieve("FIRST", "").WO_NO);
            Assert.Equal("WO000018", Retrieve("LAST", "").WO_NO);
            Assert.Equal("WO000006", Retrieve("NEXT", "WO000005").WO_NO);
            Assert.Equal("WO000004", Retrieve("PREV", "WO000005").WO_NO);
            UID08028AE objEntity = Retrieve("NEXT", "WO000018");
            Assert.Equal("WO_NO:DataEOF", Errors(objEntity));
            Assert.Equal("Unproven", objEntity.DATA_STATUS_CODE);
            Assert.Equal("WO_NO:DataBOF", Errors(Retrieve("PREV", "WO000001")));

            // Setting ZZOrderByAsc to NO reverses every direction: FIRST now gives WO000018, and
            // NEXT from WO000005 gives WO000004.
            _Db.Sql("UPDATE ZZSETTING SET SETTING_VALUE = 'NO' WHERE SETTING_CODE = 'ZZOrderByAsc'");
            Assert.Equal("WO000018", Retrieve("FIRST", "").WO_NO);
            Assert.Equal("WO000001", Retrieve("LAST", "").WO_NO);
            Assert.Equal("WO000004", Retrieve("NEXT", "WO000005").WO_NO);
            Assert.Equal("WO000006", Retrieve("PREV", "WO000005").WO_NO);

            // With the table emptied, LAST reports DataBlank, yet CANCEL still returns a Verified
            // entity.
            _Db.Sql("DELETE FROM WORHDTM");
            Assert.Equal("WO_NO:DataBlank", Errors(Retrieve("LAST", "")));
            Assert.Equal("Verified", Retrieve("CANCEL", "").DATA_STATUS_CODE);
        }

        [Fact]
        public void RetrievesFindsByLookupTabAndKey()
        {
            // LOOKUP_COLUMN_NAME takes either one column or a list that starts with ';'. Here
            // P-3000 matches on ITEM_NO, and WO000002 is its lowest-numbered order, as the search
            // test confirms.
            Assert.Equal("WO000007", Retrieve("LOOKUP", "", "LOOKUP_DATA", "Order 7", "LOOKUP_COLUMN_NAME", "WORHDTM.WO_ODTP_RMKS").WO_NO);
            Assert.Equal("WO000002", Retrieve("LOOKUP", "", "LOOKUP_DATA", "P-3000", "LOOKUP_COLUMN_NAME", ";WORHDTM.WO_NO;WORHDTM.ITEM_NO").WO_NO);
            // A lookup that finds nothing leaves the status Unproven and adds no exception.
            UID08028AE objEntity = Retrieve("LOOKUP", "WO000003", "LOOKUP_DATA", "none", "LOOKUP_COLUMN_NAME", "WO_NO");
            Assert.Equal("Unproven", objEntity.DATA_STATUS_CODE);
            Assert.Empty(objEntity.Exceptions);
            Assert.Equal("WO000009", Retrieve("ACTIVETAB", "WO000009").WO_NO);
            // ACTIVETAB with an empty key falls back to the first order, and CANCEL returns the
            // first order even when a key is given.
            Assert.Equal("WO000001", Retrieve("ACTIVETAB", "").WO_NO);
            Assert.Equal("WO000001", Retrieve("CANCEL", "WO000005").WO_NO);

            // MO_NO and ITEM_NO are blanked on the stored row. The assertions still expect
            // Retrieves to return them filled, together with the item names, unit and required
            // date, so these values do not come only from those two columns.
            _Db.Sql("UPDATE WORHDTM SET MO_NO = '', ITEM_NO = '' WHERE WO_NO = 'WO000009'");
            objEntity = Retrieve("", "WO000009");
            Assert.Equal("Verified", objEntity.DATA_STATUS_CODE);
            Assert.Equal("MO000001", objEntity.MO_NO);
            Assert.Equal("P-1000", objEntity.ITEM_NO);
            Assert.Equal("Gear box", objEntity.ASSM_NAME01);
            Assert.Equal("Gear box, 5 speed", objEntity.ASSM_NAME02);
            Assert.Equal("PCS", objEntity.UOM_CODE);
            Assert.Equal(new DateTime(2026, 9, 15), objEntity.ASSM_REQ_DATE);
        }

        [Fact]
        public void AddNewNumbersStampsAndSavesTheOrder()
        {
            // This ZZDATAPM row gives ADMIN security code S1 and right 70, and AddNew is expected
            // to stamp both onto the new row along with the adding user.
            _Db.Sql("INSERT INTO ZZDATAPM (LOGON_ID, TABLE_NAME, SECURITY_CODE1, SECURITY_RIGHT) VALUES ('ADMIN', 'WORHDTM', 'S1', 70)");
            UID08028AM objModel = _Db.Model();
            UID08028AE objEntity = objModel.AddNew(Order());
            Assert.Empty(objEntity.Exceptions);
            Assert.Equal("WO000019", objEntity.WO_NO);
            Assert.Equal("Draft", objEntity.ODTP_STATUS);
            Assert.Equal("Gear box", objEntity.ASSM_NAME01);
            Assert.Equal("ADMIN", objEntity.UZADD_USER);
            Assert.Equal("S1", objEntity.USECURITY_CODE1);
            // A second AddNew in the same uncommitted transaction takes the next number, WO000020.
            Assert.Equal("WO000020", objModel.AddNew(Order()).WO_NO);
            objModel.Trans.Commit();
            objModel.Trans.Close();
            Assert.Equal("ADMIN|S1|70|5|Draft", _Db.Sql("SELECT ZADD_USER || '|' || ZSECURITY_CODE1 || '|' || ZSECURITY_RIGHT || '|' || ASSM_REQ_QTY || '|' || ODTP_STATUS FROM WORHDTM WHERE WO_NO = 'WO000019'"));

            // Company C02 has no ZZHDKEY row, so its numbers start at 1 and WO000001 is taken
            Assert.Equal("WO_NO:DataExist", Errors(_Db.Model().AddNew(Order("", "C02"))));
        }

        [Fact]
        public void UpdateSavesTheChangeAndRefusesAnUnknownOrder()
        {
            // Update is expected to stamp the changing user and date. The stored CTR_CODE stays
            // CT01, the value Order supplies.
            UID08028AM objModel = _Db.Model();
            UID08028AE objEntity = Order("WO000003");
            objEntity.WO_ODTP_RMKS = "Changed";
            objEntity = objModel.Update(objEntity);
            Assert.Empty(objEntity.Exceptions);
            Assert.Equal("ADMIN", objEntity.UZCHG_USER);
            Assert.NotEqual("", objEntity.UZCHG_DATE);
            objModel.Trans.Commit();
            objModel.Trans.Close();
            Assert.Equal("Changed|ADMIN|CT01", _Db.Sql("SELECT WO_ODTP_RMKS || '|' || ZCHG_USER || '|' || CTR_CODE FROM WORHDTM WHERE WO_NO = 'WO000003'"));

            Assert.Equal("WO_NO:DataNotFd", Errors(_Db.Model().Update(Order("WO999999"))));
        }

        [Fact]
        public void DeleteRemovesTheOrderAndItsLines()
        {
            // Delete removes the header and its WORDTLM lines. One detail line from another order
            // remains, which shows the delete is limited to WO000001.
            UID08028AM objModel = _Db.Model();
            Assert.Empty(objModel.Delete(Order("WO000001")).Exceptions);
            objModel.Trans.Commit();
            objModel.Trans.Close();
            Assert.Equal(0L, _Db.Sql("SELECT count(*) FROM WORHDTM WHERE WO_NO = 'WO000001'"));
            Assert.Equal(0L, _Db.Sql("SELECT count(*) FROM WORDTLM WHERE WO_NO = 'WO000001'"));
            Assert.Equal(1L, _Db.Sql("SELECT count(*) FROM WORDTLM"));
            // A fresh model is used because the first one's transaction is already closed.
            Assert.Equal("WO_NO:DataNotFd", Errors(_Db.Model().Delete(Order("WO000001"))));
        }

        [Fact]
        public void SearchListsTheFilteredOrdersWithTheirKeys()
        {
            // Each filter is a pair: Data["Tn"] names the column and Data["Vn"] holds the value,
            // so T1/V1 and T2/V2 combine to give three orders.
            XEventArgs objEventArgs = new XEventArgs();
            objEventArgs.Top = 10;
            objEventArgs.Data["T1"] = "WORHDTM.ITEM_NO";
            objEventArgs.Data["V1"] = "P-3000";
            objEventArgs.Data["T2"] = "WORHDTM.CTR_CODE";
            objEventArgs.Data["V2"] = "CT01";
            Wxf objWxf = _Db.Model().Search(objEventArgs, new UID08028AE()).Wxf;
            Assert.Equal(new[] { "WO000002", "WO000008", "WO000014" }, objWxf.Rows.Select(o => o.getValue("WO_NO")));
            // PK_DATA holds the row key as Base64 of "WO_NO=value", the form Spliter decodes in
            // the last test.
            Assert.Equal(ZZGeneral.Base64Encoder("WO_NO=WO000002"), objWxf.Rows[0].getValue("PK_DATA"));

            // An empty T2 drops that filter. The row counts show one row more than Top each time:
            // Top 2 gives 3 rows, and Top 12 gives 13.
            objEventArgs.Data["T2"] = "";
            objEventArgs.Top = 2;
            Assert.Equal(3, _Db.Model().Search(objEventArgs, new UID08028AE()).Wxf.Rows.Count);
            objEventArgs.Data["T1"] = "";
            objEventArgs.Top = 12;
            Assert.Equal(13, _Db.Model().Search(objEventArgs, new UID08028AE()).Wxf.Rows.Count);
        }

        [Fact]
        public void UserDefineGivesTheEntityBack()
        {
            UID08028AE objEntity = Order("WO000004");
            // Assert.Same checks that the very instance passed in is returned.
            Assert.Same(objEntity, _Db.Model().UserDefine(new XEventArgs(), objEntity));
        }

        [Fact]
        public void EveryCommandNeedsItsRight()
        {
            // Rights failures are named after the program, UID08028A. GUEST may read but not add,
            // update or delete, and NOBODY may not even retrieve or search.
            Assert.Equal("UID08028A:NotAddnewRight", Errors(_Db.Model("GUEST").AddNew(Order())));
            Assert.Equal("UID08028A:NotUpdateRight", Errors(_Db.Model("GUEST").Update(Order("WO000001"))));
            Assert.Equal("UID08028A:NotDeleteRight", Errors(_Db.Model("GUEST").Delete(Order("WO000001"))));
            Assert.Equal("UID08028A:NotAccessRight", Errors(_Db.Model("NOBODY").Retrieves(new XEventArgs(), Order())));
            Assert.Equal("UID08028A:NotAccessRight", Errors(_Db.Model("NOBODY").Search(new XEventArgs(), Order())));
        }

        [Fact]
        public void SecurityCodesRestrictReadUpdateAndDelete()
        {
            // Once ADMIN holds code S1, only rows marked S1 are visible. FIRST jumps to WO000005,
            // and WO000003 reads as missing for both update and delete.
            _Db.Sql("INSERT INTO ZZDATAPM (LOGON_ID, TABLE_NAME, SECURITY_CODE1) VALUES ('ADMIN', 'WORHDTM', 'S1')");
            _Db.Sql("UPDATE WORHDTM SET ZSECURITY_CODE1 = 'S1' WHERE WO_NO = 'WO000005'");
            Assert.Equal("WO000005", Retrieve("FIRST", "").WO_NO);
            Assert.Equal("WO_NO:DataNotFd", Errors(_Db.Model().Update(Order("WO000003"))));
            Assert.Equal("WO_NO:DataNotFd", Errors(_Db.Model().Delete(Order("WO000003"))));
            Assert.Empty(_Db.Model().Update(Order("WO000005")).Exceptions);
        }

        [Fact]
        public void XConvertReadsBackWhatItWrites()
        {
            // Each value written by ToString must parse back to itself, while text that fails to
            // parse falls back to MinValue or 0. For example, "1x" is not a whole integer, so
            // ToInt returns 0.
            XConvert objConvert = new XConvert();
            DateTime t = new DateTime(2026, 3, 4);
            Assert.Equal(t, objConvert.ToDateTime(objConvert.ToString(t)));
            Assert.Equal(12.5m, objConvert.ToDecimal(objConvert.ToString(12.5m)));
            Assert.Equal(7, objConvert.ToInt(objConvert.ToString(7)));
            Assert.Equal("", objConvert.ToString(DateTime.MinValue));
            Assert.Equal("", objConvert.ToDateTimeString(DateTime.MinValue));
            Assert.Equal("2026-03-04 05:06:07", objConvert.ToDateTimeString(new DateTime(2026, 3, 4, 5, 6, 7)));
            Assert.Equal(DateTime.MinValue, objConvert.ToDateTime("soon"));
            Assert.Equal(0, objConvert.ToDecimal("many"));
            Assert.Equal(0, objConvert.ToInt("1x"));
        }

        [Fact]
        public void SpliterDecodesBase64Pieces()
        {
            // Each piece between '|' is Base64-decoded and then split at its first '=', so
            // "WO_NO=A=1" yields the value "A=1". All options are set before Split() is called.
            Spliter objSpliter = new Spliter(ZZGeneral.Base64Encoder("WO_NO=A=1") + "|" + ZZGeneral.Base64Encoder("ODTP_CODE=WO"));
            objSpliter.Separator = '|';
            objSpliter.Separatorb = '=';
            objSpliter.DecodeBase64 = true;
            objSpliter.Split();
            Assert.Equal("A=1", objSpliter["WO_NO"]);
            Assert.Equal("WO", objSpliter["ODTP_CODE"]);
            // A key that is not present returns "" rather than null.
            Assert.Equal("", objSpliter["MO_NO"]);
        }
    }
}
