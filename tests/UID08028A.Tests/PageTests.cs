/*
 * Drives the UID08028A page end to end, posting name/value pairs through TestDb.Page and checking
 * the HTML that comes back. xUnit builds a new instance for each fact, so each test gets its own
 * freshly seeded database, which Dispose tears down. Page puts ZZLiveBlock=DEMO at the front of
 * every request. Event adds ZZEventArgs, which names the action and sub-action, and ZZEventStatus,
 * the view state the request moves to. The helpers read results back by regex rather than by
 * parsing the HTML. The seed holds the 18 orders WO000001 to WO000018.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using Ixlelin.Framework.Util;
using Xunit;

namespace UID08028A.Tests
{
    public class PageTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new class instance per fact, so this gives each test an untouched
        /// database.
        /// </summary>
        private TestDb _Db = new TestDb();

        public void Dispose()
        {
            _Db.Dispose();
        }

        /// <summary>
        /// The values must alternate name and value, because TestDb.Page reads them two at a time.
        /// </summary>
        private string Page(params string[] cValues)
        {
            return _Db.Page(new[] { "ZZLiveBlock", "DEMO" }.Concat(cValues).ToArray());
        }

        /// <summary>
        /// This captures the value attribute of the first tag in which value follows the given
        /// name. With no match, Groups[1].Value is "". cName is used as regex text.
        /// </summary>
        private static string Value(string cPage, string cName)
        {
            return Regex.Match(cPage, "name=\"" + cName + "\"[^>]*value=\"([^\"]*)\"").Groups[1].Value;
        }

        /// <summary>
        /// A field counts as editable unless readonly appears after its name within the same tag,
        /// so a field missing from the page also counts as editable.
        /// </summary>
        private static bool Editable(string cPage, string cName)
        {
            return !Regex.IsMatch(cPage, "name=\"" + cName + "\"[^>]*readonly");
        }

        /// <summary>
        /// Grid rows are counted by their RETRIEVE;PICKUP onclick, so the header row and other
        /// tables are left out.
        /// </summary>
        private static int GridRows(string cPage)
        {
            return Regex.Matches(cPage, "<tr[^>]*RETRIEVE;PICKUP").Count;
        }

        /// <summary>
        /// The form of an order as the page posts it.
        /// </summary>
        private static string[] Form(string cWO_NO, string cRMKS = "")
        {
            // Names and values alternate, so index 1 is the order number, 3 is ODTP_CODE and 5 is
            // COMP_CODE. NewOpensACleanFormAndSaveAddsTheOrder overwrites indexes 3 and 5 to make
            // a save fail.
            return new[] { "Txt_WORHDTM_WO_NO", cWO_NO, "Txt_WORHDTM_ODTP_CODE", "WO", "Txt_WORHDTM_COMP_CODE", "C01", "Txt_WORHDTM_CTR_CODE", "CT02",
                "Txt_WORHDTM_ITEM_NO", "P-1000", "Txt_WORHDTM_ASSM_REQ_QTY", "3", "Txt_WORHDTM_ASSM_REQ_DATE", "2026-12-24", "Txt_WORHDTM_WO_ODTP_RMKS", cRMKS };
        }

        /// <summary>
        /// The current state travels separately as ZZVIEW_STATUS_CODE when a test posts it, as the
        /// save tests do.
        /// </summary>
        private string Event(string cEventArgs, string cEventStatus, params string[] cValues)
        {
            return Page(new[] { "ZZEventArgs", cEventArgs, "ZZEventStatus", cEventStatus }.Concat(cValues).ToArray());
        }

        #region Browse

        [Fact]
        public void OpenShowsTheFirstOrderToolbarSearchAndGrid()
        {
            // A bare request, with no event, shows the first order in VIEW.
            string z = Page();
            Assert.Equal("WO000001", Value(z, "Txt_WORHDTM_WO_NO"));
            Assert.Equal("Pump unit", Value(z, "Txt_VARIABLE_ASSM_NAME01"));
            Assert.Contains("<th>Required qty *</th>", z);
            Assert.Contains(">Next</button>", z);
            Assert.Contains(">Edit</button>", z);
            Assert.DoesNotContain(">Save</button>", z);
            Assert.Contains("name=\"Txt_Quick_Data\"", z);
            // Page 0 of the grid holds 15 rows, and the ZZPage('Wxf',1) pager gives the other 3 of
            // the 18 orders.
            Assert.Equal(15, GridRows(z));
            Assert.Contains("ZZPage('Wxf',1)", z);
            Assert.Equal(3, GridRows(Page("Wxf_Page", "1")));
        }

        [Fact]
        public void FirstPrevNextLastStopAtTheEnds()
        {
            // NEXT, PREV and FIRST move relative to the posted order number, while LAST needs
            // none.
            Assert.Equal("WO000002", Value(Event("RETRIEVE;NEXT", "VIEW", "Txt_WORHDTM_WO_NO", "WO000001"), "Txt_WORHDTM_WO_NO"));
            Assert.Equal("WO000017", Value(Event("RETRIEVE;PREV", "VIEW", "Txt_WORHDTM_WO_NO", "WO000018"), "Txt_WORHDTM_WO_NO"));
            Assert.Equal("WO000018", Value(Event("RETRIEVE;LAST", "VIEW"), "Txt_WORHDTM_WO_NO"));
            Assert.Equal("WO000001", Value(Event("RETRIEVE;FIRST", "VIEW", "Txt_WORHDTM_WO_NO", "WO000007"), "Txt_WORHDTM_WO_NO"));

            // At either end the current order stays shown with a message instead of wrapping
            // around.
            string z = Event("RETRIEVE;NEXT", "VIEW", "Txt_WORHDTM_WO_NO", "WO000018");
            Assert.Contains("no next record", z);
            Assert.Equal("WO000018", Value(z, "Txt_WORHDTM_WO_NO"));
            Assert.Contains("no previous record", Event("RETRIEVE;PREV", "VIEW", "Txt_WORHDTM_WO_NO", "WO000001"));
        }

        [Fact]
        public void QuickSearchOverAllColumnsOrOneChosenColumn()
        {
            // The ZZLOOKUP_ANY_COLUMN choice searches every column. P-3000 hits 6 orders, and the
            // first of them, WO000002, is shown.
            string z = Event("RETRIEVE;LOOKUP", "VIEW", "Txt_Quick_Field", "ZZLOOKUP_ANY_COLUMN", "Txt_Quick_Data", "P-3000");
            Assert.Equal("WO000002", Value(z, "Txt_WORHDTM_WO_NO"));
            Assert.Equal(6, GridRows(z));
            // A search that finds nothing leaves the grid at its unfiltered size.
            Assert.Equal(GridRows(Page()), GridRows(Event("RETRIEVE;LOOKUP", "VIEW", "Txt_Quick_Field", "WORHDTM.ZADD_USER", "Txt_Quick_Data", "NOBODY")));

            // The setting is read on each request, so turning it off drops the any-column choice
            // and WO_NO becomes the first option.
            _Db.Sql("UPDATE ZZSETTING SET SETTING_VALUE = 'NO' WHERE SETTING_CODE = 'ZZLOOKUP_ANY_COLUMN'");
            Assert.Contains("<select name=\"Txt_Quick_Field\"><option value=\"WORHDTM.WO_NO\"", Page());
            z = Event("RETRIEVE;LOOKUP", "VIEW", "Txt_Quick_Field", "WORHDTM.WO_ODTP_RMKS", "Txt_Quick_Data", "Order 1");
            Assert.Equal("WO000001", Value(z, "Txt_WORHDTM_WO_NO"));
            Assert.Equal(10, GridRows(z));
            // Only the chosen column is searched, so the same text looked for in ITEM_NO fills no
            // grid rows.
            Assert.Equal(0, GridRows(Event("RETRIEVE;LOOKUP", "VIEW", "Txt_Quick_Field", "WORHDTM.ITEM_NO", "Txt_Quick_Data", "Order 1")));
        }

        [Fact]
        public void PickingAGridRowShowsThatOrder()
        {
            // ZZEventOpts carries the row key Base64-encoded, in the same form that the grid row
            // posts from its onclick.
            string z = Event("RETRIEVE;PICKUP", "VIEW", "ZZEventOpts", ZZGeneral.Base64Encoder("WO_NO=WO000011"));
            Assert.Equal("WO000011", Value(z, "Txt_WORHDTM_WO_NO"));
            Assert.Contains("<tr class=\"ZZPointer\" onclick=\"ZZPost('RETRIEVE;PICKUP','VIEW','" + ZZGeneral.Base64Encoder("WO_NO=WO000011") + "')\"><td>WO000011</td>", z);
        }

        [Fact]
        public void TheTabPutsBackTheSearchAndTheOrder()
        {
            string z = Event("RETRIEVE;LOOKUP", "VIEW", "Txt_Quick_Field", "ZZLOOKUP_ANY_COLUMN", "Txt_Quick_Data", "CT01");
            // Posting ZZPanels back carries the search along, so NEXT moves within the CT01
            // result.
            z = Event("RETRIEVE;NEXT", "VIEW", "Txt_WORHDTM_WO_NO", Value(z, "Txt_WORHDTM_WO_NO"), "ZZPanels", Value(z, "ZZPanels"));
            Assert.Equal("WO000003", Value(z, "Txt_WORHDTM_WO_NO"));
            // ACTIVETAB rebuilds both the order and the search from ZZPanels alone, with no order
            // number posted.
            z = Event("RETRIEVE;ACTIVETAB", "VIEW", "ZZPanels", Value(z, "ZZPanels"));
            Assert.Equal("WO000003", Value(z, "Txt_WORHDTM_WO_NO"));
            Assert.Equal("CT01", Value(z, "Txt_Quick_Data"));
            Assert.Equal(9, GridRows(z));

            // With an empty Quick_Field the text still finds the order by number. The chosen
            // column is recorded, encoded, in ZZPanels.
            z = Event("RETRIEVE;LOOKUP", "VIEW", "Txt_Quick_Field", "", "Txt_Quick_Data", "WO000005");
            Assert.Equal("WO000005", Value(z, "Txt_WORHDTM_WO_NO"));
            Assert.Contains(ZZGeneral.Base64Encoder("UID08028A.column="), Value(z, "ZZPanels"));
        }

        [Fact]
        public void ALinkOpensItsOrderOnTheFirstRequest()
        {
            // An lnk_ parameter opens its order on the first request, without any event.
            Assert.Equal("WO000005", Value(Page("lnk_WORHDTM_WO_NO", "WO000005"), "Txt_WORHDTM_WO_NO"));
        }

        #endregion

        #region Edit

        [Fact]
        public void NewOpensACleanFormAndSaveAddsTheOrder()
        {
            // DEFAULT into ADDNEW drops the posted WO000001 and "old". The number stays blank and
            // read-only until a save assigns it, and the status starts as Draft.
            string z = Event("DEFAULT", "ADDNEW", Form("WO000001", "old"));
            Assert.Equal("", Value(z, "Txt_WORHDTM_WO_NO"));
            Assert.Equal("Draft", Value(z, "Txt_WORHDTM_ODTP_STATUS"));
            Assert.Equal("", Value(z, "Txt_WORHDTM_ITEM_NO"));
            Assert.Equal("ADDNEW", Value(z, "ZZVIEW_STATUS_CODE"));
            Assert.True(Editable(z, "Txt_WORHDTM_ODTP_CODE"));
            Assert.False(Editable(z, "Txt_WORHDTM_WO_NO"));
            Assert.Contains(">Save</button>", z);

            // An unknown order type "XX" and a blank company make the save fail.
            string[] objForm = Form("");
            objForm[3] = "XX";
            objForm[5] = "";
            z = Event("ADDNEW", "VIEW", new[] { "ZZVIEW_STATUS_CODE", "ADDNEW" }.Concat(objForm).ToArray());
            // Each error is listed as field, message and value, and the form stays in ADDNEW with
            // what was typed.
            Assert.Contains("<td>ODTP_CODE</td><td>not found</td><td>XX</td>", z);
            Assert.Contains("<td>COMP_CODE</td><td>is required</td>", z);
            Assert.Equal("ADDNEW", Value(z, "ZZVIEW_STATUS_CODE"));
            Assert.Equal("XX", Value(z, "Txt_WORHDTM_ODTP_CODE"));

            // A good save takes the number after WO000018, fills the looked-up name and unit, and
            // returns to VIEW.
            z = Event("ADDNEW", "VIEW", new[] { "ZZVIEW_STATUS_CODE", "ADDNEW" }.Concat(Form("")).ToArray());
            Assert.Equal("WO000019", Value(z, "Txt_WORHDTM_WO_NO"));
            Assert.Equal("Draft", Value(z, "Txt_WORHDTM_ODTP_STATUS"));
            Assert.Equal("Gear box", Value(z, "Txt_VARIABLE_ASSM_NAME01"));
            Assert.Equal("PCS", Value(z, "Txt_VARIABLE_UOM_CODE"));
            Assert.Equal("VIEW", Value(z, "ZZVIEW_STATUS_CODE"));
            Assert.Equal(1L, _Db.Sql("SELECT count(*) FROM WORHDTM WHERE WO_NO = 'WO000019'"));
        }

        [Fact]
        public void EditSaveKeepsTheChangeAndCancelDropsIt()
        {
            // In UPDATE the order type is locked, while CTR_CODE stays editable.
            string z = Event("RETRIEVE", "UPDATE", "Txt_WORHDTM_WO_NO", "WO000003");
            Assert.Equal("UPDATE", Value(z, "ZZVIEW_STATUS_CODE"));
            Assert.True(Editable(z, "Txt_WORHDTM_CTR_CODE"));
            Assert.False(Editable(z, "Txt_WORHDTM_ODTP_CODE"));

            z = Event("UPDATE", "VIEW", new[] { "ZZVIEW_STATUS_CODE", "UPDATE" }.Concat(Form("WO000003", "Changed")).ToArray());
            // The remarks render as element text, not as a value attribute, so Value cannot read
            // them.
            Assert.Equal("Changed", Regex.Match(z, "name=\"Txt_WORHDTM_WO_ODTP_RMKS\"[^>]*>([^<]*)<").Groups[1].Value);
            Assert.Contains("<span id=\"Txt_WORHDTM_UZCHG_USER\">ADMIN</span>", z);
            // The stored row confirms the remark and the posted CTR_CODE.
            Assert.Equal("Changed|CT02", _Db.Sql("SELECT WO_ODTP_RMKS || '|' || CTR_CODE FROM WORHDTM WHERE WO_NO = 'WO000003'"));

            // CANCEL posts "Unsaved" but writes nothing, so the remark saved above remains.
            z = Event("RETRIEVE;CANCEL", "VIEW", new[] { "ZZVIEW_STATUS_CODE", "UPDATE" }.Concat(Form("WO000003", "Unsaved")).ToArray());
            Assert.Equal("VIEW", Value(z, "ZZVIEW_STATUS_CODE"));
            Assert.Equal("Changed", _Db.Sql("SELECT WO_ODTP_RMKS FROM WORHDTM WHERE WO_NO = 'WO000003'"));
        }

        [Fact]
        public void DeleteShowsTheNextOrder()
        {
            // Delete removes the header together with its WORDTLM lines, then shows the next
            // order.
            Assert.Equal("WO000002", Value(Event("DELETE", "VIEW", "Txt_WORHDTM_WO_NO", "WO000001"), "Txt_WORHDTM_WO_NO"));
            Assert.Equal(0L, _Db.Sql("SELECT count(*) FROM WORHDTM WHERE WO_NO = 'WO000001'"));
            Assert.Equal(0L, _Db.Sql("SELECT count(*) FROM WORDTLM WHERE WO_NO = 'WO000001'"));
            // Deleting the last order still removes it before reporting that there is no next
            // record: 18 minus these 2 deletes leaves 16.
            Assert.Contains("no next record", Event("DELETE", "VIEW", "Txt_WORHDTM_WO_NO", "WO000018"));
            Assert.Equal(16L, _Db.Sql("SELECT count(*) FROM WORHDTM"));
        }

        [Fact]
        public void RightsDecideWhatAUserMayDoAndSee()
        {
            // GUEST may not add, change or delete, and does not see the security field. An unknown
            // logon gets no access. The count stays at 18, so no refused write got through.
            Assert.Contains("Security code 1", Page());
            Assert.Contains("no right to add", Event("ADDNEW", "VIEW", new[] { "ZZLiveBlock", "GUEST" }.Concat(Form("")).ToArray()));
            Assert.Contains("no right to change", Event("UPDATE", "VIEW", new[] { "ZZLiveBlock", "GUEST" }.Concat(Form("WO000001")).ToArray()));
            Assert.Contains("no right to delete", Event("DELETE", "VIEW", "ZZLiveBlock", "GUEST", "Txt_WORHDTM_WO_NO", "WO000001"));
            Assert.DoesNotContain("Security code 1", _Db.Page("ZZLiveBlock", "GUEST"));
            Assert.Contains("no access right", _Db.Page("ZZLiveBlock", "UNKNOWN"));
            Assert.Equal(18L, _Db.Sql("SELECT count(*) FROM WORHDTM"));
        }

        [Fact]
        public void CustomFieldsAndDependentFields()
        {
            string z = Event("DEFAULT", "ADDNEW");
            // The custom field PRIORITY renders after the remarks field, with maxlength 3.
            Assert.Matches("<th>Priority</th><td colspan=\"1\"><input type=\"text\" name=\"Txt_CDF_PRIORITY\" id=\"Txt_CDF_PRIORITY\" maxlength=\"3\"", z);
            Assert.True(z.IndexOf("Txt_WORHDTM_WO_ODTP_RMKS") < z.IndexOf("Txt_CDF_PRIORITY"));
            Assert.False(Editable(z, "Txt_WORHDTM_ITEM_REQ_DATE"));
            // ITEM_REQ_DATE stays read-only until ASSM_REQ_DATE has a value.
            z = Event("ADDNEW", "VIEW", "ZZVIEW_STATUS_CODE", "ADDNEW", "Txt_WORHDTM_ASSM_REQ_DATE", "2026-12-24");
            Assert.True(Editable(z, "Txt_WORHDTM_ITEM_REQ_DATE"));
        }

        [Fact]
        public void BrowserFieldsOfferTheirPickList()
        {
            string z = Event("DEFAULT", "ADDNEW");
            Assert.Contains("list=\"dl_Txt_WORHDTM_ITEM_NO\"", z);
            // The pick list is an HTML datalist bound through the list attribute.
            Assert.Contains("<datalist id=\"dl_Txt_WORHDTM_ITEM_NO\"><option value=\"P-1000\"/><option value=\"P-2000\"/><option value=\"P-3000\"/></datalist>", z);
            // The onblur handler's quotes come out HTML-encoded as &#39;.
            Assert.Contains("onblur=\"RefreshData(&#39;COMP_CODE&#39;,&#39;XREF&#39;,&#39;Txt_WORHDTM_COMP_CODE&#39;);\"", z);
            Assert.Contains("function RefreshData(", z);
        }

        [Fact]
        public void AUserDefinedActionComesBackWithTheEntity()
        {
            // A user-defined action returns with the posted order shown and no error block.
            string z = Event("PRINT;ALL", "VIEW", Form("WO000004", "as typed"));
            Assert.Equal("WO000004", Value(z, "Txt_WORHDTM_WO_NO"));
            Assert.Equal("CT02", Value(z, "Txt_WORHDTM_CTR_CODE"));
            Assert.DoesNotContain("class=\"ZZErrors\"", z);
        }

        #endregion
    }
}
