/*
 * Builds one server-rendered screen for the UID08028A record set: a form of header fields, lookup
 * browsers, database-defined extra fields and audit captions, plus a paged grid panel, all hosted
 * by one Window. OnInit has to run first because it reads the request's status values, creates the
 * shared StreamContext (Trans) and builds every control that setValue, getValue and Render later
 * touch. setValue copies posted control text into the UID08028AE entity and getValue copies the
 * entity back into the controls, each through the same XConvert instance. Render builds the
 * toolbars, writes the view status and stage back into the status store, turns the quick-lookup
 * option and text into a grid filter, and renders the window.
 */
using System;
 
 
using System.Collections.Generic;
 
using System.Web;
 
using System.Web.UI;
 
using Ixlelin.Framework;
 
using Ixlelin.Framework.Business;
 
using Ixlelin.Framework.UI;
 
using Ixlelin.Framework.Util;
 
using Dot.StreamObject;
 
 
namespace Ixlelin.UserPanel {
    public class UID08028AV {

        /// <summary>
        /// Replaced in OnInit by the panels that dbTab creates, so anything written to this first
        /// instance before OnInit is not carried into the rendered window.
        /// </summary>
        private WebPanels objWebPanels = new WebPanels();
        private XEventArgs objXEventArgs = new XEventArgs();

        #region Element Defined Area

        /// <summary>
        /// Receives Trans in OnInit; its AccessRight answer decides whether the security and audit
        /// captions are placed on the form.
        /// </summary>
        private ZZDocsPermission _DocsPermission = new ZZDocsPermission();
        /// <summary>
        /// Keyed status store, loaded from the HttpContext in OnInit. Session values such as
        /// ZZLiveBlock and the view codes are read from it there, setValue reads its IsPostBack
        /// key, and Render writes the view codes back into it.
        /// </summary>
        private XStatus _STATUS_DATA = new XStatus();
        /// <summary>
        /// Quick-search text box. Its Text is exposed as ZZLookup, and Render only filters the grid
        /// when both this and _WebOption hold text.
        /// </summary>
        private WebLookup _WebLookup = new WebLookup();
        /// <summary>
        /// Column chooser for the quick search, filled in OnInit with WORHDTM column keys. Its Text
        /// is exposed as ZZWebOption and picks the filter branch in Render.
        /// </summary>
        private WebOption _WebOption = new WebOption();
        private Window oWindow = new Window();
        /// <summary>
        /// Stays null until OnInit creates it, so no method that uses the form may run before
        /// OnInit.
        /// </summary>
        private XForm oXForm;
        /// <summary>
        /// Replaced in Render by the button set that dbToolbar produces, which is then handed to
        /// the window.
        /// </summary>
        private WebBTNS objWebBTNS = new WebBTNS();
        /// <summary>
        /// Paged grid bound to the QID08028A query. It is configured in OnInit, then filtered and
        /// processed in Render.
        /// </summary>
        private WebCellsPanel _WebCellsPanel = new WebCellsPanel();

        /// <summary>
        /// Header field controls. Each input is configured and added to the form in OnInit and
        /// paired one-to-one with an entity property through setValue and getValue. The Brw fields
        /// are lookup browsers attached to their text boxes.
        /// </summary>
        private WebTextBox objWORHDTM_WO_NO = new WebTextBox();
        private WebDigitBox objWORHDTM_ODTP_XREV = new WebDigitBox();
        private WebTextBox objWORHDTM_ODTP_STATUS = new WebTextBox();
        private WebTextBox objWORHDTM_ODTP_CODE = new WebTextBox();
        private WebBrowser objWORHDTM_ODTP_CODEBrw = new WebBrowser();
        private WebTextBox objWORHDTM_COMP_CODE = new WebTextBox();
        private WebBrowser objWORHDTM_COMP_CODEBrw = new WebBrowser();
        private WebTextBox objWORHDTM_CTR_CODE = new WebTextBox();
        private WebBrowser objWORHDTM_CTR_CODEBrw = new WebBrowser();
        private WebTextBox objWORHDTM_MO_DT = new WebTextBox();
        private WebBrowser objWORHDTM_MO_DTBrw = new WebBrowser();
        private WebTextBox objWORHDTM_MO_NO = new WebTextBox();
        private WebBrowser objWORHDTM_MO_NOBrw = new WebBrowser();
        private WebTextBox objWORHDTM_ITEM_NO = new WebTextBox();
        private WebBrowser objWORHDTM_ITEM_NOBrw = new WebBrowser();
        private WebTextBox objVARIABLE_ASSM_NAME01 = new WebTextBox();
        private WebTextBox objVARIABLE_UOM_CODE = new WebTextBox();
        private WebTextBox objVARIABLE_ASSM_NAME02 = new WebTextBox();
        private WebFloatBox objWORHDTM_ASSM_REQ_QTY = new WebFloatBox();
        private WebFloatBox objWORHDTM_ASSM_FG_QTY = new WebFloatBox();
        private WebDateBox objWORHDTM_ASSM_REQ_DATE = new WebDateBox();
        private WebDateBox objWORHDTM_ITEM_REQ_DATE = new WebDateBox();
        private WebMemoBox objWORHDTM_WO_ODTP_RMKS = new WebMemoBox();
        /// <summary>
        /// Read-only captions. getValue fills them from the entity, but OnInit places them on the
        /// form only when the SECURITY_CODE access check passes.
        /// </summary>
        private WebCaption objWORHDTM_USECURITY_CODE1 = new WebCaption();
        private WebCaption objWORHDTM_USECURITY_CODE2 = new WebCaption();
        private WebCaption objWORHDTM_USECURITY_CODE3 = new WebCaption();
        private WebCaption objWORHDTM_USECURITY_CODE4 = new WebCaption();
        private WebCaption objWORHDTM_USECURITY_CODE5 = new WebCaption();
        private WebCaption objWORHDTM_USECURITY_CODE6 = new WebCaption();
        private WebCaption objWORHDTM_UZADD_DATE = new WebCaption();
        private WebCaption objWORHDTM_UZADD_USER = new WebCaption();
        private WebCaption objWORHDTM_UZCHG_DATE = new WebCaption();
        private WebCaption objWORHDTM_UZCHG_USER = new WebCaption();
        private WebCaption objWORHDTM_USECURITY_RIGHT = new WebCaption();
        private WebCaption objWORHDTM_USTAGE_CODE = new WebCaption();
        /// <summary>
        /// Hidden control added to the form in every case, placed in index order just after the
        /// WO_NO field.
        /// </summary>
        private WebHideBox objDATA_VFS_UXDIR_CODE = new WebHideBox();
        private WebCaption objWORHDTM_XUID_CODE = new WebCaption();
        /// <summary>
        /// Collects the controls generated from ZZCDF rows in OnInit, in the same order they are
        /// added to the form.
        /// </summary>
        private List<AComponent> _ZZCDFElect = new List<AComponent>();
        /// <summary>
        /// Handed to the window just before rendering, so exceptions added to this list before
        /// Render reach the window.
        /// </summary>
        public List<LogisticException> Exceptions = new List<LogisticException>();
        #endregion

        #region Constants and Variables


        // Program Overwrite

        private const string ZFILE_NAME = "UID08028AV";
        /// <summary>
        /// Passed to the grid panel as ZZMUKI_EDITION.
        /// </summary>
        private const string IXLELIN_EDITION = "MIN";
        private string _ATVT_CODE = "";
        /// <summary>
        /// Key for captions, permissions, toolbars, panels and the status store. OnInit assigns it
        /// again with the same value before any of these lookups.
        /// </summary>
        private string UID_CODE = "UID08028A";

        // System's Variables

        private string _DbName = "";
        /// <summary>
        /// Backs the DATA_STATUS_CODE property. The toolbars in Render read the entity's own
        /// DATA_STATUS_CODE, not this field.
        /// </summary>
        private string _DATA_STATUS_CODE = "NONE";
        private string _LOGON_LANG = "";
        private string _ZZLiveBlock = "";
        private string _ZZEventOpts = "";
        private string _ZZVIEW_STATUS_CODE = "";
        private string _ZZVIEW_STAGEU_CODE = "";
        private string _ZZEventStatus = "";
        private string _ZZEventStage = "";
        private string _ZZEventArgs = "";

        /// <summary>
        /// Database context created in OnInit from DbName and shared by the converter, captions,
        /// permissions, tabs, lookups, toolbars, grid and window.
        /// </summary>
        private StreamContext Trans;

        private string _ZZLOGON_ID = "";

        private XConvert _Convert = new XConvert();
        private ZZCaptions _Captions = new ZZCaptions();
        private UID08028AE _UID08028AEntity = new UID08028AE();

        #endregion

        /// <summary>
        /// Assign value from web variable to Entity
        /// </summary>
        public void setValue() {

            #region Header Section
            // Program Overwrite
            _UID08028AEntity.WO_NO = _Convert.ToString(objWORHDTM_WO_NO.Text);





            // Each entity property is filled by passing the matching control's Text through
            // _Convert, typed to match the property: ToInt for the revision, ToString for the
            // codes and names. Because _Convert receives ZZLiveBlock and Trans in OnInit, this
            // method relies on OnInit having run first.
            _UID08028AEntity.ODTP_XREV = _Convert.ToInt(objWORHDTM_ODTP_XREV.Text);




            _UID08028AEntity.ODTP_STATUS = _Convert.ToString(objWORHDTM_ODTP_STATUS.Text);
            _UID08028AEntity.ODTP_CODE = _Convert.ToString(objWORHDTM_ODTP_CODE.Text);


            _UID08028AEntity.COMP_CODE = _Convert.ToString(objWORHDTM_COMP_CODE.Text);


            _UID08028AEntity.CTR_CODE = _Convert.ToString(objWORHDTM_CTR_CODE.Text);


            _UID08028AEntity.MO_DT = _Convert.ToString(objWORHDTM_MO_DT.Text);




            _UID08028AEntity.MO_NO = _Convert.ToString(objWORHDTM_MO_NO.Text);


            _UID08028AEntity.ITEM_NO = _Convert.ToString(objWORHDTM_ITEM_NO.Text);


            // The three VARIABLE controls are not WORHDTM columns, yet their text is still copied
            // into the entity just like the header fields.
            _UID08028AEntity.ASSM_NAME01 = _Convert.ToString(objVARIABLE_ASSM_NAME01.Text);
            _UID08028AEntity.UOM_CODE = _Convert.ToString(objVARIABLE_UOM_CODE.Text);
            _UID08028AEntity.ASSM_NAME02 = _Convert.ToString(objVARIABLE_ASSM_NAME02.Text);
            // Both quantities are decimal float boxes configured with two decimal places in
            // OnInit.
            _UID08028AEntity.ASSM_REQ_QTY = _Convert.ToDecimal(objWORHDTM_ASSM_REQ_QTY.Text);
            _UID08028AEntity.ASSM_FG_QTY = _Convert.ToDecimal(objWORHDTM_ASSM_FG_QTY.Text);

            // Date boxes are parsed with ToDateTime. What an empty box yields is decided by
            // XConvert.
            _UID08028AEntity.ASSM_REQ_DATE = _Convert.ToDateTime(objWORHDTM_ASSM_REQ_DATE.Text);
            _UID08028AEntity.ITEM_REQ_DATE = _Convert.ToDateTime(objWORHDTM_ITEM_REQ_DATE.Text);

            _UID08028AEntity.WO_ODTP_RMKS = _Convert.ToString(objWORHDTM_WO_ODTP_RMKS.Text);

            #endregion



            // Only on a first request (IsPostBack empty in the status store) can a non-empty
            // lnk_WORHDTM_WO_NO request value replace the WO_NO read from the text box. For
            // example, a first request carrying lnk_WORHDTM_WO_NO=A100 sets the entity's WO_NO to
            // A100. On a postback, or when that value is empty, the text box value stands.
            if (_STATUS_DATA["IsPostBack"] == "") {

                if (ZZGeneral.XRequest("lnk_WORHDTM_WO_NO") != "") {
                    _UID08028AEntity.WO_NO = ZZGeneral.XRequest("lnk_WORHDTM_WO_NO");

                }

            }
        }

        /// <summary>
        /// Assign value from Entity to web variable
        /// </summary>
        public void getValue() {

            // Program Overwrite.

            objWebPanels["UID08028A", "XWO_NO"] = _Convert.ToString(_UID08028AEntity.WO_NO);

            #region Header Section

            // Once WO_NO has also been stored in the UID08028A panel under XWO_NO, every header
            // control gets its text back from the entity through _Convert.ToString. This mirrors
            // setValue field for field, so a value survives a setValue/getValue round trip.
            objWORHDTM_WO_NO.Text = _Convert.ToString(_UID08028AEntity.WO_NO);




            // The integer revision is turned back into text for the digit box.
            objWORHDTM_ODTP_XREV.Text = _Convert.ToString(_UID08028AEntity.ODTP_XREV);




            objWORHDTM_ODTP_STATUS.Text = _Convert.ToString(_UID08028AEntity.ODTP_STATUS);




            objWORHDTM_ODTP_CODE.Text = _Convert.ToString(_UID08028AEntity.ODTP_CODE);




            objWORHDTM_COMP_CODE.Text = _Convert.ToString(_UID08028AEntity.COMP_CODE);




            objWORHDTM_CTR_CODE.Text = _Convert.ToString(_UID08028AEntity.CTR_CODE);




            objWORHDTM_MO_DT.Text = _Convert.ToString(_UID08028AEntity.MO_DT);




            objWORHDTM_MO_NO.Text = _Convert.ToString(_UID08028AEntity.MO_NO);




            objWORHDTM_ITEM_NO.Text = _Convert.ToString(_UID08028AEntity.ITEM_NO);



            // The VARIABLE controls are written back as well, so their values are redisplayed even
            // though they have no WORHDTM column.
            objVARIABLE_ASSM_NAME01.Text = _Convert.ToString(_UID08028AEntity.ASSM_NAME01);

            objVARIABLE_UOM_CODE.Text = _Convert.ToString(_UID08028AEntity.UOM_CODE);

            objVARIABLE_ASSM_NAME02.Text = _Convert.ToString(_UID08028AEntity.ASSM_NAME02);

            objWORHDTM_ASSM_REQ_QTY.Text = _Convert.ToString(_UID08028AEntity.ASSM_REQ_QTY);

            objWORHDTM_ASSM_FG_QTY.Text = _Convert.ToString(_UID08028AEntity.ASSM_FG_QTY);





            // Dates go back through _Convert.ToString, so the format shown is whatever XConvert
            // produces.
            objWORHDTM_ASSM_REQ_DATE.Text = _Convert.ToString(_UID08028AEntity.ASSM_REQ_DATE);





            objWORHDTM_ITEM_REQ_DATE.Text = _Convert.ToString(_UID08028AEntity.ITEM_REQ_DATE);




            objWORHDTM_WO_ODTP_RMKS.Text = _Convert.ToString(_UID08028AEntity.WO_ODTP_RMKS);

            #endregion


            #region Tail Setting

            // Security and audit captions are assigned straight from the entity without _Convert.
            // USECURITY_RIGHT is the only one that needs ToString().
            objWORHDTM_USECURITY_CODE1.Text = _UID08028AEntity.USECURITY_CODE1;
            objWORHDTM_USECURITY_CODE2.Text = _UID08028AEntity.USECURITY_CODE2;
            objWORHDTM_USECURITY_CODE3.Text = _UID08028AEntity.USECURITY_CODE3;
            objWORHDTM_USECURITY_CODE4.Text = _UID08028AEntity.USECURITY_CODE4;
            objWORHDTM_USECURITY_CODE5.Text = _UID08028AEntity.USECURITY_CODE5;
            objWORHDTM_USECURITY_CODE6.Text = _UID08028AEntity.USECURITY_CODE6;
            objWORHDTM_USECURITY_RIGHT.Text = _UID08028AEntity.USECURITY_RIGHT.ToString();

            // Creation and change stamps are shown as the entity holds them. They reach the page
            // only if the permission check in OnInit added these captions to the form.
            objWORHDTM_UZADD_DATE.Text = _UID08028AEntity.UZADD_DATE;
            objWORHDTM_UZADD_USER.Text = _UID08028AEntity.UZADD_USER;
            objWORHDTM_UZCHG_DATE.Text = _UID08028AEntity.UZCHG_DATE;
            objWORHDTM_UZCHG_USER.Text = _UID08028AEntity.UZCHG_USER;
            #endregion
        }

        /// <summary>
        /// It will refer before change HTML
        /// </summary>
        public void OnInit(HttpContext objHttpContext) {

            // DbName must be set before Trans is created further down, since StreamContext is
            // built from it.
            UID_CODE = "UID08028A";
            DbName = ZZGeneral.DbName();

            // The status store has to be loaded from the request before any key is read. The
            // screen and query codes written into it here let later framework calls find this
            // screen, and QID08028A matches the grid's USQL_CODE.
            _STATUS_DATA.OnInit(objHttpContext);
            _STATUS_DATA["ZZXUID_CODE"] = UID_CODE;
            _STATUS_DATA["ZZUSQL_CODE"] = "QID08028A";

            // Copies session and event values into the properties. The two view codes read here
            // are written back into the status store by Render, which carries them from request to
            // request.
            ZZEventOpts = _STATUS_DATA["ZZEventOpts"];
            ZZLiveBlock = _STATUS_DATA["ZZLiveBlock"];
            LOGON_LANG = _STATUS_DATA["LOGON_LANG"];

            ZZEventStatus = _STATUS_DATA["ZZEventStatus"];
            ZZEventStage = _STATUS_DATA["ZZEventStage"];
            ZZEventArgs = _STATUS_DATA["ZZEventArgs"];

            ZZVIEW_STATUS_CODE = _STATUS_DATA["ZZVIEW_STATUS_CODE"];
            ZZVIEW_STAGEU_CODE = _STATUS_DATA["ZZVIEW_STAGEU_CODE"];

            // From this point on, every helper object receives this same Trans, so it must exist
            // before _Convert, _DocsPermission, dbTab and the rest are set up.
            Trans = new StreamContext(DbName);

            ZZTrace.Debug(ZFILE_NAME, "...123456...---" + ZZLiveBlock);

            // The singleton needs DbName set before it is indexed by ZZLiveBlock. LOGON_ID comes
            // from that block, and LOGON_LANG is taken from it only when the status store gave an
            // empty language.
            XLiveManagement objXManagement = XLiveManagement.getInstance();
            objXManagement.DbName = DbName;

            ZZLOGON_ID = objXManagement[ZZLiveBlock].getValue("LOGON_ID");
            if (LOGON_LANG == "") {
                LOGON_LANG = objXManagement[ZZLiveBlock].getValue("LOGON_LANG");
            }
            // The converter gets the session block and Trans here, ahead of any setValue or
            // getValue conversion.
            _Convert.ZZLiveBlock = ZZLiveBlock;
            _Convert.Trans = Trans;

            // A fresh caption object is created here, and LoadCaption further down must run before
            // any Caption lookup.
            _Captions = new ZZCaptions();
            _Captions.DbName = DbName;

            _DocsPermission.Trans = Trans;

            #region "Load Top Panel Description"


            // dbTab builds the top panels for this screen and replaces objWebPanels. Later writes
            // to objWebPanels in getValue and Render therefore reach the panels the window
            // renders.
            Ixlelin.Framework.UI.dbTab objXTab = new dbTab();
            objXTab.UID_CODE = this.UID_CODE;
            objXTab.Trans = Trans;
            objXTab.Create();

            objWebPanels = objXTab.Panels;
            oWindow.AddPanels(objWebPanels);

            oWindow.Trans = Trans;
            oWindow.ZZLiveBlock = ZZLiveBlock;
            oWindow.LOGON_LANG = LOGON_LANG;

            // Used only to read the ZZLOOKUP_ANY_COLUMN setting below.
            ZZSetting objSetting = new ZZSetting();
            objSetting.Trans = Trans;


            #endregion


            #region "Generate Dynamic Web Control"

            // Loads caption text once, before the option list and the controls ask for their
            // labels.
            _Captions.LoadCaption();



            // The option list starts in VIEW status. Its status changes only when the any-column
            // setting is on.
            _WebOption.Name = "Txt_Quick_Field";
            _WebOption.STATUS_CODE = "VIEW";
            _WebOption.VIEW_STATUS_CODE = "VIEW";

            // When the setting is true, the any-column entry is added first and the option's
            // STATUS_CODE and VIEW_STAGEU_CODE become HIDDEN. Its key ZZLOOKUP_ANY_COLUMN is the
            // exact value Render tests for.
            Boolean ZZLOOKUP_ANY_COLUMN = objSetting.getBoolean("ZZLOOKUP_ANY_COLUMN", "YES");
            if (ZZLOOKUP_ANY_COLUMN) {
                _WebOption.Add("ZZLOOKUP_ANY_COLUMN", this._Captions.Caption(UID_CODE, "lbl_ZZLOOKUP_ANY_COLUMN"));
                _WebOption.STATUS_CODE = "HIDDEN";
                _WebOption.VIEW_STAGEU_CODE = "HIDDEN";

            }

            // Keys are table.column names that Render passes to AddXWhereClause. These nine are
            // the same columns Render lists in ZZ_WxfWhere, so the two lists must be kept in step.
            // ITEM_NO is labelled with the lbl_ASSM_NO caption.
            _WebOption.Add("WORHDTM.WO_NO", this._Captions.Caption(UID_CODE, "lbl_WO_NO"));
            _WebOption.Add("WORHDTM.ODTP_STATUS", this._Captions.Caption(UID_CODE, "lbl_ODTP_STATUS"));
            _WebOption.Add("WORHDTM.ODTP_CODE", this._Captions.Caption(UID_CODE, "lbl_ODTP_CODE"));
            _WebOption.Add("WORHDTM.COMP_CODE", this._Captions.Caption(UID_CODE, "lbl_COMP_CODE"));
            _WebOption.Add("WORHDTM.CTR_CODE", this._Captions.Caption(UID_CODE, "lbl_CTR_CODE"));
            _WebOption.Add("WORHDTM.MO_DT", this._Captions.Caption(UID_CODE, "lbl_MO_DT"));
            _WebOption.Add("WORHDTM.MO_NO", this._Captions.Caption(UID_CODE, "lbl_MO_NO"));
            _WebOption.Add("WORHDTM.ITEM_NO", this._Captions.Caption(UID_CODE, "lbl_ASSM_NO"));
            _WebOption.Add("WORHDTM.WO_ODTP_RMKS", this._Captions.Caption(UID_CODE, "lbl_WO_ODTP_RMKS"));



            // The lookup runs the QDD08028A query, is linked to the option list and is registered
            // with the window.
            _WebLookup.UGET_CODE = "QDD08028A";
            _WebLookup.Trans = Trans;
            _WebLookup.DbName = DbName;
            _WebLookup.XWebOption = _WebOption;
            oWindow.AddLookUp(_WebLookup);

            #region Create XForm
            XOption objOption = new XOption();
            objOption.UID_CODE = UID_CODE;
            objOption.Trans = Trans;

            // The dependency object is only processed after all form controls have been added,
            // then attached to the form.
            XDepend objDepend = new XDepend();
            objDepend.UID_CODE = UID_CODE;
            objDepend.Trans = Trans;


            // Processed after the fixed fields are on the form; its rows then become extra
            // controls.
            ZZCDF objZZCDF = new ZZCDF();
            objZZCDF.UID_CODE = UID_CODE;
            objZZCDF.Trans = Trans;

            oXForm = new XForm();
            oXForm.UID_CODE = this.UID_CODE;
            oXForm.DbName = DbName;




            // Fixed fields follow one pattern. Name is the client id that the blur scripts pass
            // back, Index rises in steps of 1000 from 102000 to 118000 across the 17 fields, and
            // NEW_LINE is true on WO_NO, ODTP_CODE, MO_DT, ITEM_NO, UOM_CODE, ASSM_REQ_QTY,
            // ASSM_REQ_DATE and WO_ODTP_RMKS and false on the fields that follow each of them.
            objWORHDTM_WO_NO.Name = "Txt_WORHDTM_WO_NO";
            objWORHDTM_WO_NO.OnBlurEvents = "";
            objWORHDTM_WO_NO.Length = 12;
            objWORHDTM_WO_NO.Height = 0;
            objWORHDTM_WO_NO.Decimal_Point = 0;
            objWORHDTM_WO_NO.STATUS_CODE = "";
            objWORHDTM_WO_NO.Compulsory = false;
            objWORHDTM_WO_NO.Caption = _Captions.Caption(UID_CODE, "lbl_WO_NO");
            objWORHDTM_WO_NO.COLSPAN = 1;
            objWORHDTM_WO_NO.ROWSPAN = 1;
            objWORHDTM_WO_NO.Index = 102000;
            objWORHDTM_WO_NO.NEW_LINE = true;
            objWORHDTM_WO_NO.NEW_CELL = true;
            objWORHDTM_WO_NO.LINE_REVEAL = false;

            oXForm.AddObject(objWORHDTM_WO_NO);




            // A digit box with no decimals, matching the ToInt conversion that setValue applies to
            // this field.
            objWORHDTM_ODTP_XREV.Name = "Txt_WORHDTM_ODTP_XREV";
            objWORHDTM_ODTP_XREV.OnBlurEvents = "";
            objWORHDTM_ODTP_XREV.Length = 10;
            objWORHDTM_ODTP_XREV.Height = 0;
            objWORHDTM_ODTP_XREV.Decimal_Point = 0;
            objWORHDTM_ODTP_XREV.STATUS_CODE = "";
            objWORHDTM_ODTP_XREV.Compulsory = false;
            objWORHDTM_ODTP_XREV.Caption = _Captions.Caption(UID_CODE, "lbl_ODTP_XREV");
            objWORHDTM_ODTP_XREV.COLSPAN = 1;
            objWORHDTM_ODTP_XREV.ROWSPAN = 1;
            objWORHDTM_ODTP_XREV.Index = 103000;
            objWORHDTM_ODTP_XREV.NEW_LINE = false;
            objWORHDTM_ODTP_XREV.NEW_CELL = true;
            objWORHDTM_ODTP_XREV.LINE_REVEAL = false;

            oXForm.AddObject(objWORHDTM_ODTP_XREV);




            objWORHDTM_ODTP_STATUS.Name = "Txt_WORHDTM_ODTP_STATUS";
            objWORHDTM_ODTP_STATUS.OnBlurEvents = "";
            objWORHDTM_ODTP_STATUS.Length = 8;
            objWORHDTM_ODTP_STATUS.Height = 0;
            objWORHDTM_ODTP_STATUS.Decimal_Point = 0;
            objWORHDTM_ODTP_STATUS.STATUS_CODE = "";
            objWORHDTM_ODTP_STATUS.Compulsory = false;
            objWORHDTM_ODTP_STATUS.Caption = _Captions.Caption(UID_CODE, "lbl_ODTP_STATUS");
            objWORHDTM_ODTP_STATUS.COLSPAN = 1;
            objWORHDTM_ODTP_STATUS.ROWSPAN = 1;
            objWORHDTM_ODTP_STATUS.Index = 104000;
            objWORHDTM_ODTP_STATUS.NEW_LINE = false;
            objWORHDTM_ODTP_STATUS.NEW_CELL = true;
            objWORHDTM_ODTP_STATUS.LINE_REVEAL = false;

            oXForm.AddObject(objWORHDTM_ODTP_STATUS);

            // ODTP_CODE and COMP_CODE are the only fields whose STATUS_CODE is ADDNEW alone, while
            // CTR_CODE, MO_DT, ITEM_NO, the required quantity, both dates and the remarks use
            // ADDNEW,UPDATE. ODTP_CODE is one of six compulsory fields.
            objWORHDTM_ODTP_CODE.Name = "Txt_WORHDTM_ODTP_CODE";
            objWORHDTM_ODTP_CODE.OnBlurEvents = "";
            objWORHDTM_ODTP_CODE.Length = 8;
            objWORHDTM_ODTP_CODE.Height = 0;
            objWORHDTM_ODTP_CODE.Decimal_Point = 0;
            objWORHDTM_ODTP_CODE.STATUS_CODE = "ADDNEW";
            objWORHDTM_ODTP_CODE.Compulsory = true;
            objWORHDTM_ODTP_CODE.Caption = _Captions.Caption(UID_CODE, "lbl_ODTP_CODE");
            objWORHDTM_ODTP_CODE.COLSPAN = 1;
            objWORHDTM_ODTP_CODE.ROWSPAN = 1;
            objWORHDTM_ODTP_CODE.Index = 105000;
            objWORHDTM_ODTP_CODE.NEW_LINE = true;
            objWORHDTM_ODTP_CODE.NEW_CELL = true;
            objWORHDTM_ODTP_CODE.LINE_REVEAL = false;

            oXForm.AddObject(objWORHDTM_ODTP_CODE);
            // A browser is attached to each of six fields: ODTP_CODE, COMP_CODE, CTR_CODE, MO_DT,
            // MO_NO and ITEM_NO.
            objWORHDTM_ODTP_CODE.Browser = objWORHDTM_ODTP_CODEBrw;





            // The browser's UGET_CODE, its ACTIVE_FIELD and the text box's UGET_CODE and blur
            // script all name the same lookup, so a change to one should be made in all four. The
            // blur script replaces the empty OnBlurEvents set above and passes the lookup code,
            // XREF and the control's Name.
            objWORHDTM_ODTP_CODEBrw.UGET_CODE = "BXD20125A";
            objWORHDTM_ODTP_CODEBrw.Data_Viewer = "";
            objWORHDTM_ODTP_CODEBrw.ACTIVE_FIELD = "ZUODTPTM.ODTP_CODE";
            objWORHDTM_ODTP_CODE.OnBlurEvents = "RefreshData('BXD20125A','XREF','Txt_WORHDTM_ODTP_CODE');";
            objWORHDTM_ODTP_CODE.UGET_CODE = "BXD20125A";

            objWORHDTM_COMP_CODE.Name = "Txt_WORHDTM_COMP_CODE";
            objWORHDTM_COMP_CODE.OnBlurEvents = "";
            objWORHDTM_COMP_CODE.Length = 8;
            objWORHDTM_COMP_CODE.Height = 0;
            objWORHDTM_COMP_CODE.Decimal_Point = 0;
            objWORHDTM_COMP_CODE.STATUS_CODE = "ADDNEW";
            objWORHDTM_COMP_CODE.Compulsory = true;
            objWORHDTM_COMP_CODE.Caption = _Captions.Caption(UID_CODE, "lbl_COMP_CODE");
            objWORHDTM_COMP_CODE.COLSPAN = 1;
            objWORHDTM_COMP_CODE.ROWSPAN = 1;
            objWORHDTM_COMP_CODE.Index = 106000;
            objWORHDTM_COMP_CODE.NEW_LINE = false;
            objWORHDTM_COMP_CODE.NEW_CELL = true;
            objWORHDTM_COMP_CODE.LINE_REVEAL = false;

            oXForm.AddObject(objWORHDTM_COMP_CODE);
            objWORHDTM_COMP_CODE.Browser = objWORHDTM_COMP_CODEBrw;





            // Same wiring for COMP_CODE, using lookup code COMP_CODE and the ZNCOMPTM.COMP_CODE
            // field.
            objWORHDTM_COMP_CODEBrw.UGET_CODE = "COMP_CODE";
            objWORHDTM_COMP_CODEBrw.Data_Viewer = "";
            objWORHDTM_COMP_CODEBrw.ACTIVE_FIELD = "ZNCOMPTM.COMP_CODE";
            objWORHDTM_COMP_CODE.OnBlurEvents = "RefreshData('COMP_CODE','XREF','Txt_WORHDTM_COMP_CODE');";
            objWORHDTM_COMP_CODE.UGET_CODE = "COMP_CODE";

            objWORHDTM_CTR_CODE.Name = "Txt_WORHDTM_CTR_CODE";
            objWORHDTM_CTR_CODE.OnBlurEvents = "";
            objWORHDTM_CTR_CODE.Length = 8;
            objWORHDTM_CTR_CODE.Height = 0;
            objWORHDTM_CTR_CODE.Decimal_Point = 0;
            objWORHDTM_CTR_CODE.STATUS_CODE = "ADDNEW,UPDATE";
            objWORHDTM_CTR_CODE.Compulsory = true;
            objWORHDTM_CTR_CODE.Caption = _Captions.Caption(UID_CODE, "lbl_CTR_CODE");
            objWORHDTM_CTR_CODE.COLSPAN = 1;
            objWORHDTM_CTR_CODE.ROWSPAN = 1;
            objWORHDTM_CTR_CODE.Index = 107000;
            objWORHDTM_CTR_CODE.NEW_LINE = false;
            objWORHDTM_CTR_CODE.NEW_CELL = true;
            objWORHDTM_CTR_CODE.LINE_REVEAL = false;

            oXForm.AddObject(objWORHDTM_CTR_CODE);
            objWORHDTM_CTR_CODE.Browser = objWORHDTM_CTR_CODEBrw;





            // Same wiring for CTR_CODE, using lookup code CTR_CODE and the CENTERM.CTR_CODE field.
            objWORHDTM_CTR_CODEBrw.UGET_CODE = "CTR_CODE";
            objWORHDTM_CTR_CODEBrw.Data_Viewer = "";
            objWORHDTM_CTR_CODEBrw.ACTIVE_FIELD = "CENTERM.CTR_CODE";
            objWORHDTM_CTR_CODE.OnBlurEvents = "RefreshData('CTR_CODE','XREF','Txt_WORHDTM_CTR_CODE');";
            objWORHDTM_CTR_CODE.UGET_CODE = "CTR_CODE";

            objWORHDTM_MO_DT.Name = "Txt_WORHDTM_MO_DT";
            objWORHDTM_MO_DT.OnBlurEvents = "";
            objWORHDTM_MO_DT.Length = 16;
            objWORHDTM_MO_DT.Height = 0;
            objWORHDTM_MO_DT.Decimal_Point = 0;
            objWORHDTM_MO_DT.STATUS_CODE = "ADDNEW,UPDATE";
            objWORHDTM_MO_DT.Compulsory = false;
            objWORHDTM_MO_DT.Caption = _Captions.Caption(UID_CODE, "lbl_MO_DT");
            objWORHDTM_MO_DT.COLSPAN = 1;
            objWORHDTM_MO_DT.ROWSPAN = 1;
            objWORHDTM_MO_DT.Index = 108000;
            objWORHDTM_MO_DT.NEW_LINE = true;
            objWORHDTM_MO_DT.NEW_CELL = true;
            objWORHDTM_MO_DT.LINE_REVEAL = false;

            oXForm.AddObject(objWORHDTM_MO_DT);
            objWORHDTM_MO_DT.Browser = objWORHDTM_MO_DTBrw;





            // OnBlurEvents is assigned twice below, so only the later value takes effect: on blur
            // the control calls RefreshData with BXD20313A and VIEW, while its browser and
            // UGET_CODE still use MO_DTL.
            objWORHDTM_MO_DTBrw.UGET_CODE = "MO_DTL";
            objWORHDTM_MO_DTBrw.Data_Viewer = "";
            objWORHDTM_MO_DTBrw.ACTIVE_FIELD = "MORDTLM.MO_DT";
            objWORHDTM_MO_DT.OnBlurEvents = "RefreshData('MO_DTL','XREF','Txt_WORHDTM_MO_DT');";
            objWORHDTM_MO_DT.OnBlurEvents = "RefreshData('BXD20313A','VIEW','Txt_WORHDTM_MO_DT');";
            objWORHDTM_MO_DT.UGET_CODE = "MO_DTL";

            objWORHDTM_MO_NO.Name = "Txt_WORHDTM_MO_NO";
            objWORHDTM_MO_NO.OnBlurEvents = "";
            objWORHDTM_MO_NO.Length = 12;
            objWORHDTM_MO_NO.Height = 0;
            objWORHDTM_MO_NO.Decimal_Point = 0;
            objWORHDTM_MO_NO.STATUS_CODE = "";
            objWORHDTM_MO_NO.Compulsory = false;
            objWORHDTM_MO_NO.Caption = _Captions.Caption(UID_CODE, "lbl_MO_NO");
            objWORHDTM_MO_NO.COLSPAN = 1;
            objWORHDTM_MO_NO.ROWSPAN = 1;
            objWORHDTM_MO_NO.Index = 109000;
            objWORHDTM_MO_NO.NEW_LINE = false;
            objWORHDTM_MO_NO.NEW_CELL = true;
            objWORHDTM_MO_NO.LINE_REVEAL = false;

            oXForm.AddObject(objWORHDTM_MO_NO);
            objWORHDTM_MO_NO.Browser = objWORHDTM_MO_NOBrw;





            // Same wiring for MO_NO, using lookup code MO_NO and the MORHDTM.MO_NO field.
            objWORHDTM_MO_NOBrw.UGET_CODE = "MO_NO";
            objWORHDTM_MO_NOBrw.Data_Viewer = "";
            objWORHDTM_MO_NOBrw.ACTIVE_FIELD = "MORHDTM.MO_NO";
            objWORHDTM_MO_NO.OnBlurEvents = "RefreshData('MO_NO','XREF','Txt_WORHDTM_MO_NO');";
            objWORHDTM_MO_NO.UGET_CODE = "MO_NO";

            objWORHDTM_ITEM_NO.Name = "Txt_WORHDTM_ITEM_NO";
            objWORHDTM_ITEM_NO.OnBlurEvents = "";
            objWORHDTM_ITEM_NO.Length = 18;
            objWORHDTM_ITEM_NO.Height = 0;
            objWORHDTM_ITEM_NO.Decimal_Point = 0;
            objWORHDTM_ITEM_NO.STATUS_CODE = "ADDNEW,UPDATE";
            objWORHDTM_ITEM_NO.Compulsory = true;
            objWORHDTM_ITEM_NO.Caption = _Captions.Caption(UID_CODE, "lbl_ASSM_NO");
            objWORHDTM_ITEM_NO.COLSPAN = 1;
            objWORHDTM_ITEM_NO.ROWSPAN = 1;
            objWORHDTM_ITEM_NO.Index = 110000;
            objWORHDTM_ITEM_NO.NEW_LINE = true;
            objWORHDTM_ITEM_NO.NEW_CELL = true;
            objWORHDTM_ITEM_NO.LINE_REVEAL = false;

            oXForm.AddObject(objWORHDTM_ITEM_NO);
            objWORHDTM_ITEM_NO.Browser = objWORHDTM_ITEM_NOBrw;





            // As with MO_DT, the second OnBlurEvents assignment is the one kept, so blur calls
            // RefreshData with BXD20184A and VIEW, while the browser uses ITEM_NO and
            // PARTBLM.ITEM_NO.
            objWORHDTM_ITEM_NOBrw.UGET_CODE = "ITEM_NO";
            objWORHDTM_ITEM_NOBrw.Data_Viewer = "";
            objWORHDTM_ITEM_NOBrw.ACTIVE_FIELD = "PARTBLM.ITEM_NO";
            objWORHDTM_ITEM_NO.OnBlurEvents = "RefreshData('ITEM_NO','XREF','Txt_WORHDTM_ITEM_NO');";
            objWORHDTM_ITEM_NO.OnBlurEvents = "RefreshData('BXD20184A','VIEW','Txt_WORHDTM_ITEM_NO');";
            objWORHDTM_ITEM_NO.UGET_CODE = "ITEM_NO";

            // ASSM_NAME01 and ASSM_NAME02 span four columns and leave STATUS_CODE empty. UOM_CODE
            // sits between them and starts its own line.
            objVARIABLE_ASSM_NAME01.Name = "Txt_VARIABLE_ASSM_NAME01";
            objVARIABLE_ASSM_NAME01.OnBlurEvents = "";
            objVARIABLE_ASSM_NAME01.Length = 40;
            objVARIABLE_ASSM_NAME01.Height = 0;
            objVARIABLE_ASSM_NAME01.Decimal_Point = 0;
            objVARIABLE_ASSM_NAME01.STATUS_CODE = "";
            objVARIABLE_ASSM_NAME01.Compulsory = false;
            objVARIABLE_ASSM_NAME01.Caption = _Captions.Caption(UID_CODE, "lbl_ASSM_NAME01");
            objVARIABLE_ASSM_NAME01.COLSPAN = 4;
            objVARIABLE_ASSM_NAME01.ROWSPAN = 1;
            objVARIABLE_ASSM_NAME01.Index = 111000;
            objVARIABLE_ASSM_NAME01.NEW_LINE = false;
            objVARIABLE_ASSM_NAME01.NEW_CELL = true;
            objVARIABLE_ASSM_NAME01.LINE_REVEAL = false;

            oXForm.AddObject(objVARIABLE_ASSM_NAME01);

            objVARIABLE_UOM_CODE.Name = "Txt_VARIABLE_UOM_CODE";
            objVARIABLE_UOM_CODE.OnBlurEvents = "";
            objVARIABLE_UOM_CODE.Length = 6;
            objVARIABLE_UOM_CODE.Height = 0;
            objVARIABLE_UOM_CODE.Decimal_Point = 0;
            objVARIABLE_UOM_CODE.STATUS_CODE = "";
            objVARIABLE_UOM_CODE.Compulsory = false;
            objVARIABLE_UOM_CODE.Caption = _Captions.Caption(UID_CODE, "lbl_UOM_CODE");
            objVARIABLE_UOM_CODE.COLSPAN = 1;
            objVARIABLE_UOM_CODE.ROWSPAN = 1;
            objVARIABLE_UOM_CODE.Index = 112000;
            objVARIABLE_UOM_CODE.NEW_LINE = true;
            objVARIABLE_UOM_CODE.NEW_CELL = true;
            objVARIABLE_UOM_CODE.LINE_REVEAL = false;

            oXForm.AddObject(objVARIABLE_UOM_CODE);

            objVARIABLE_ASSM_NAME02.Name = "Txt_VARIABLE_ASSM_NAME02";
            objVARIABLE_ASSM_NAME02.OnBlurEvents = "";
            objVARIABLE_ASSM_NAME02.Length = 40;
            objVARIABLE_ASSM_NAME02.Height = 0;
            objVARIABLE_ASSM_NAME02.Decimal_Point = 0;
            objVARIABLE_ASSM_NAME02.STATUS_CODE = "";
            objVARIABLE_ASSM_NAME02.Compulsory = false;
            objVARIABLE_ASSM_NAME02.Caption = _Captions.Caption(UID_CODE, "lbl_ASSM_NAME02");
            objVARIABLE_ASSM_NAME02.COLSPAN = 4;
            objVARIABLE_ASSM_NAME02.ROWSPAN = 1;
            objVARIABLE_ASSM_NAME02.Index = 113000;
            objVARIABLE_ASSM_NAME02.NEW_LINE = false;
            objVARIABLE_ASSM_NAME02.NEW_CELL = true;
            objVARIABLE_ASSM_NAME02.LINE_REVEAL = false;

            oXForm.AddObject(objVARIABLE_ASSM_NAME02);

            // Quantities use float boxes of length 18 with two decimals. The required quantity is
            // compulsory under ADDNEW,UPDATE, while the FG quantity leaves STATUS_CODE empty.
            objWORHDTM_ASSM_REQ_QTY.Name = "Txt_WORHDTM_ASSM_REQ_QTY";
            objWORHDTM_ASSM_REQ_QTY.OnBlurEvents = "";
            objWORHDTM_ASSM_REQ_QTY.Length = 18;
            objWORHDTM_ASSM_REQ_QTY.Height = 0;
            objWORHDTM_ASSM_REQ_QTY.Decimal_Point = 2;
            objWORHDTM_ASSM_REQ_QTY.STATUS_CODE = "ADDNEW,UPDATE";
            objWORHDTM_ASSM_REQ_QTY.Compulsory = true;
            objWORHDTM_ASSM_REQ_QTY.Caption = _Captions.Caption(UID_CODE, "lbl_ASSM_REQ_QTY");
            objWORHDTM_ASSM_REQ_QTY.COLSPAN = 1;
            objWORHDTM_ASSM_REQ_QTY.ROWSPAN = 1;
            objWORHDTM_ASSM_REQ_QTY.Index = 114000;
            objWORHDTM_ASSM_REQ_QTY.NEW_LINE = true;
            objWORHDTM_ASSM_REQ_QTY.NEW_CELL = true;
            objWORHDTM_ASSM_REQ_QTY.LINE_REVEAL = false;

            oXForm.AddObject(objWORHDTM_ASSM_REQ_QTY);

            objWORHDTM_ASSM_FG_QTY.Name = "Txt_WORHDTM_ASSM_FG_QTY";
            objWORHDTM_ASSM_FG_QTY.OnBlurEvents = "";
            objWORHDTM_ASSM_FG_QTY.Length = 18;
            objWORHDTM_ASSM_FG_QTY.Height = 0;
            objWORHDTM_ASSM_FG_QTY.Decimal_Point = 2;
            objWORHDTM_ASSM_FG_QTY.STATUS_CODE = "";
            objWORHDTM_ASSM_FG_QTY.Compulsory = false;
            objWORHDTM_ASSM_FG_QTY.Caption = _Captions.Caption(UID_CODE, "lbl_ASSM_FG_QTY");
            objWORHDTM_ASSM_FG_QTY.COLSPAN = 1;
            objWORHDTM_ASSM_FG_QTY.ROWSPAN = 1;
            objWORHDTM_ASSM_FG_QTY.Index = 115000;
            objWORHDTM_ASSM_FG_QTY.NEW_LINE = false;
            objWORHDTM_ASSM_FG_QTY.NEW_CELL = true;
            objWORHDTM_ASSM_FG_QTY.LINE_REVEAL = false;

            oXForm.AddObject(objWORHDTM_ASSM_FG_QTY);

            // Date boxes have Length 0 and take their Title from the lbl_Date_Column_Title
            // caption, which is looked up without the screen code.
            objWORHDTM_ASSM_REQ_DATE.Name = "Txt_WORHDTM_ASSM_REQ_DATE";
            objWORHDTM_ASSM_REQ_DATE.OnBlurEvents = "";
            objWORHDTM_ASSM_REQ_DATE.Length = 0;
            objWORHDTM_ASSM_REQ_DATE.Height = 0;
            objWORHDTM_ASSM_REQ_DATE.Decimal_Point = 0;
            objWORHDTM_ASSM_REQ_DATE.STATUS_CODE = "ADDNEW,UPDATE";
            objWORHDTM_ASSM_REQ_DATE.Compulsory = true;
            objWORHDTM_ASSM_REQ_DATE.Caption = _Captions.Caption(UID_CODE, "lbl_ASSM_REQ_DATE");
            objWORHDTM_ASSM_REQ_DATE.COLSPAN = 1;
            objWORHDTM_ASSM_REQ_DATE.ROWSPAN = 1;
            objWORHDTM_ASSM_REQ_DATE.Index = 116000;
            objWORHDTM_ASSM_REQ_DATE.NEW_LINE = true;
            objWORHDTM_ASSM_REQ_DATE.NEW_CELL = true;
            objWORHDTM_ASSM_REQ_DATE.LINE_REVEAL = false;
            objWORHDTM_ASSM_REQ_DATE.Title = _Captions.Caption("lbl_Date_Column_Title");

            oXForm.AddObject(objWORHDTM_ASSM_REQ_DATE);

            objWORHDTM_ITEM_REQ_DATE.Name = "Txt_WORHDTM_ITEM_REQ_DATE";
            objWORHDTM_ITEM_REQ_DATE.OnBlurEvents = "";
            objWORHDTM_ITEM_REQ_DATE.Length = 0;
            objWORHDTM_ITEM_REQ_DATE.Height = 0;
            objWORHDTM_ITEM_REQ_DATE.Decimal_Point = 0;
            objWORHDTM_ITEM_REQ_DATE.STATUS_CODE = "ADDNEW,UPDATE";
            objWORHDTM_ITEM_REQ_DATE.Compulsory = false;
            objWORHDTM_ITEM_REQ_DATE.Caption = _Captions.Caption(UID_CODE, "lbl_ITEM_REQ_DATE");
            objWORHDTM_ITEM_REQ_DATE.COLSPAN = 1;
            objWORHDTM_ITEM_REQ_DATE.ROWSPAN = 1;
            objWORHDTM_ITEM_REQ_DATE.Index = 117000;
            objWORHDTM_ITEM_REQ_DATE.NEW_LINE = false;
            objWORHDTM_ITEM_REQ_DATE.NEW_CELL = true;
            objWORHDTM_ITEM_REQ_DATE.LINE_REVEAL = false;
            objWORHDTM_ITEM_REQ_DATE.Title = _Captions.Caption("lbl_Date_Column_Title");

            oXForm.AddObject(objWORHDTM_ITEM_REQ_DATE);

            // The remarks memo allows length 80 and spans four columns.
            objWORHDTM_WO_ODTP_RMKS.Name = "Txt_WORHDTM_WO_ODTP_RMKS";
            objWORHDTM_WO_ODTP_RMKS.OnBlurEvents = "";
            objWORHDTM_WO_ODTP_RMKS.Length = 80;
            objWORHDTM_WO_ODTP_RMKS.Height = 0;
            objWORHDTM_WO_ODTP_RMKS.Decimal_Point = 0;
            objWORHDTM_WO_ODTP_RMKS.STATUS_CODE = "ADDNEW,UPDATE";
            objWORHDTM_WO_ODTP_RMKS.Compulsory = false;
            objWORHDTM_WO_ODTP_RMKS.Caption = _Captions.Caption(UID_CODE, "lbl_WO_ODTP_RMKS");
            objWORHDTM_WO_ODTP_RMKS.COLSPAN = 4;
            objWORHDTM_WO_ODTP_RMKS.ROWSPAN = 1;
            objWORHDTM_WO_ODTP_RMKS.Index = 118000;
            objWORHDTM_WO_ODTP_RMKS.NEW_LINE = true;
            objWORHDTM_WO_ODTP_RMKS.NEW_CELL = true;
            objWORHDTM_WO_ODTP_RMKS.LINE_REVEAL = false;

            oXForm.AddObject(objWORHDTM_WO_ODTP_RMKS);
            // Each ZZCDF row becomes one control, its type chosen by CDF_TP_CODE: D gives a date
            // box, L a check box, N a float box and any other code a text box. For example, a row
            // with CDF_TP_CODE N, CDF_CODE Q1 and DECIMAL_POINT 3 becomes a float box named
            // Txt_CDF_Q1 with three decimals.
            objZZCDF.Process();

            AComponent objAComponent;
            foreach (VContexts objContext in objZZCDF.ZZCDFS) {
                if (objContext.getValue("CDF_TP_CODE") == "D") {
                    objAComponent = new WebDateBox();
                }
                else if (objContext.getValue("CDF_TP_CODE") == "L") {
                    objAComponent = new WebCheckBox();
                }
                else if (objContext.getValue("CDF_TP_CODE") == "N") {
                    objAComponent = new WebFloatBox();
                }
                else {
                    objAComponent = new WebTextBox();
                }

                objAComponent.Name = "Txt_CDF_" + objContext.getValue("CDF_CODE");
                // Length, decimals and status come from the row, Height is fixed at 1, and
                // Compulsory is the inverse of COLUMN_NULLABLE, so a nullable column yields an
                // optional field.
                objAComponent.Length = objContext.getInteger("CDF_LENGTH");
                objAComponent.Height = 1;
                objAComponent.Decimal_Point = objContext.getInteger("DECIMAL_POINT");
                objAComponent.STATUS_CODE = objContext.getValue("STATUS_CODE");
                objAComponent.Compulsory = !objContext.getBoolean("COLUMN_NULLABLE");
                // The caption comes from the LABEL_ID entry when one is given; otherwise the row's
                // CDF_NAME01 text is shown as is.
                if (objContext.getValue("LABEL_ID") != "") {
                    objAComponent.Caption = _Captions.Caption(UID_CODE, objContext.getValue("LABEL_ID"));
                }
                else {
                    objAComponent.Caption = objContext.getValue("CDF_NAME01");
                }
                objAComponent.COLSPAN = 1;
                objAComponent.ROWSPAN = 1;
                // Index comes from the row's ORDINAL instead of the 1000-step sequence, so the
                // stored number alone sets where the field falls among the fixed fields.
                objAComponent.Index = objContext.getInteger("ORDINAL");
                objAComponent.NEW_LINE = true;
                objAComponent.NEW_CELL = true;
                objAComponent.LINE_REVEAL = false;
                _ZZCDFElect.Add(objAComponent);
                oXForm.AddObject(objAComponent);
            } //Foreach
            // The six security codes, the right, the stage and the four audit captions are placed
            // through AuthObject only when AccessRight passes for the logged-on user and
            // SECURITY_CODE. Otherwise they stay off the form, even though getValue and Render
            // still set their text.
            if (_DocsPermission.AccessRight(UID_CODE, this.ZZLOGON_ID, "SECURITY_CODE")) {



                // NEW_LINE is set on codes 1, 3 and 5, which pairs 1 with 2, 3 with 4 and 5 with
                // 6.
                objWORHDTM_USECURITY_CODE1.NEW_LINE = true;
                objWORHDTM_USECURITY_CODE1.Name = "Txt_WORHDTM_USECURITY_CODE1";
                objWORHDTM_USECURITY_CODE1.Caption = _Captions.Caption(UID_CODE, "lbl_USECURITY_CODE1");

                oXForm.AuthObject(objWORHDTM_USECURITY_CODE1);

                objWORHDTM_USECURITY_CODE2.Name = "Txt_WORHDTM_USECURITY_CODE2";
                objWORHDTM_USECURITY_CODE2.Caption = _Captions.Caption(UID_CODE, "lbl_USECURITY_CODE2");

                oXForm.AuthObject(objWORHDTM_USECURITY_CODE2);

                objWORHDTM_USECURITY_CODE3.NEW_LINE = true;
                objWORHDTM_USECURITY_CODE3.Name = "Txt_WORHDTM_USECURITY_CODE3";
                objWORHDTM_USECURITY_CODE3.Caption = _Captions.Caption(UID_CODE, "lbl_USECURITY_CODE3");

                oXForm.AuthObject(objWORHDTM_USECURITY_CODE3);

                objWORHDTM_USECURITY_CODE4.Name = "Txt_WORHDTM_USECURITY_CODE4";
                objWORHDTM_USECURITY_CODE4.Caption = _Captions.Caption(UID_CODE, "lbl_USECURITY_CODE4");

                oXForm.AuthObject(objWORHDTM_USECURITY_CODE4);

                objWORHDTM_USECURITY_CODE5.NEW_LINE = true;
                objWORHDTM_USECURITY_CODE5.Name = "Txt_WORHDTM_USECURITY_CODE5";
                objWORHDTM_USECURITY_CODE5.Caption = _Captions.Caption(UID_CODE, "lbl_USECURITY_CODE5");

                oXForm.AuthObject(objWORHDTM_USECURITY_CODE5);

                objWORHDTM_USECURITY_CODE6.Name = "Txt_WORHDTM_USECURITY_CODE6";
                objWORHDTM_USECURITY_CODE6.Caption = _Captions.Caption(UID_CODE, "lbl_USECURITY_CODE6");

                oXForm.AuthObject(objWORHDTM_USECURITY_CODE6);

                // The stage caption has NEW_LINE false so it follows the right. Render sets its
                // text from ZZVIEW_STAGEU_CODE.
                objWORHDTM_USECURITY_RIGHT.NEW_LINE = true;
                objWORHDTM_USECURITY_RIGHT.Name = "Txt_WORHDTM_USECURITY_RIGHT";
                objWORHDTM_USECURITY_RIGHT.Caption = _Captions.Caption(UID_CODE, "lbl_USECURITY_RIGHT");
                oXForm.AuthObject(objWORHDTM_USECURITY_RIGHT);

                objWORHDTM_USTAGE_CODE.NEW_LINE = false;
                objWORHDTM_USTAGE_CODE.Name = "Txt_WORHDTM_USTAGE_CODE";
                objWORHDTM_USTAGE_CODE.Caption = _Captions.Caption(UID_CODE, "lbl_USTAGE_CODE");

                oXForm.AuthObject(objWORHDTM_USTAGE_CODE);

                objWORHDTM_UZADD_DATE.NEW_LINE = true;
                objWORHDTM_UZADD_DATE.Name = "Txt_WORHDTM_UZADD_DATE";
                objWORHDTM_UZADD_DATE.Caption = _Captions.Caption(UID_CODE, "lbl_UZADD_DATE");

                oXForm.AuthObject(objWORHDTM_UZADD_DATE);

                objWORHDTM_UZADD_USER.Name = "Txt_WORHDTM_UZADD_USER";
                objWORHDTM_UZADD_USER.Caption = _Captions.Caption(UID_CODE, "lbl_UZADD_USER");

                oXForm.AuthObject(objWORHDTM_UZADD_USER);

                objWORHDTM_UZCHG_DATE.NEW_LINE = true;
                objWORHDTM_UZCHG_DATE.Name = "Txt_WORHDTM_UZCHG_DATE";
                objWORHDTM_UZCHG_DATE.Caption = _Captions.Caption(UID_CODE, "lbl_UZCHG_DATE");

                oXForm.AuthObject(objWORHDTM_UZCHG_DATE);

                objWORHDTM_UZCHG_USER.Name = "Txt_WORHDTM_UZCHG_USER";
                objWORHDTM_UZCHG_USER.Caption = _Captions.Caption(UID_CODE, "lbl_UZCHG_USER");

                oXForm.AuthObject(objWORHDTM_UZCHG_USER);
            }

            // Added with AddObject outside the permission block, so it reaches the form in every
            // case, hidden, with Index 102002 just after WO_NO's 102000.
            objDATA_VFS_UXDIR_CODE.Name = "Txt_DATA_VFS_UXDIR_CODE";
            objDATA_VFS_UXDIR_CODE.Caption = _Captions.Caption(UID_CODE, "lbl_UXDIR_CODE");
            objDATA_VFS_UXDIR_CODE.NEW_CELL = true;
            objDATA_VFS_UXDIR_CODE.NEW_LINE = true;
            objDATA_VFS_UXDIR_CODE.Index = 102002;
            objDATA_VFS_UXDIR_CODE.STATUS_CODE = "HIDDEN";

            oXForm.AddObject(objDATA_VFS_UXDIR_CODE);
            // Its text is fixed to the screen code. It is added through AuthObject outside the
            // permission block, unlike the other captions.
            objWORHDTM_XUID_CODE.NEW_LINE = true;
            objWORHDTM_XUID_CODE.Name = "Txt_WORHDTM_XUID_CODE";
            objWORHDTM_XUID_CODE.Caption = _Captions.Caption(UID_CODE, "lbl_XUID_CODE");
            objWORHDTM_XUID_CODE.Text = UID_CODE;

            oXForm.AuthObject(objWORHDTM_XUID_CODE);

            // Dependencies are processed only now, with every control on the form, and the
            // finished form is then added to the window.
            objDepend.Process();
            oXForm.AddXDepend(objDepend.Depends);
            oWindow.AddWebForm(oXForm);
            #endregion

            #region  "Define Cell Panel"
            // The grid uses the same query code, QID08028A, that was written into the status
            // store, renders 15 rows per page and starts in VIEW status.
            _WebCellsPanel.ZZMUKI_EDITION = IXLELIN_EDITION;
            _WebCellsPanel.Name = "Wxf";
            _WebCellsPanel.UID_CODE = UID_CODE;
            _WebCellsPanel.USQL_CODE = "QID08028A";
            _WebCellsPanel.STATUS_CODE = "VIEW";
            _WebCellsPanel.IsRender = true;
            _WebCellsPanel.DbName = DbName;
            _WebCellsPanel.PageSize = 15;
            // OnInit runs after the grid's properties are set. WxfLook_Up is set afterwards.
            _WebCellsPanel.OnInit(objHttpContext);
            _WebCellsPanel.WxfLook_Up = true;


            // USQL_CODE holds a non-empty constant, so the grid is added to the window. Render
            // tests the same condition before filtering.
            if (_WebCellsPanel.USQL_CODE != "") {
                oWindow.AddWxfPanel(_WebCellsPanel);
            }


            #endregion


            #endregion

            #region "Events Command From Panel"
            // The window's OnInit comes last, once panels, lookup, form and grid have all been
            // added to it.
            oWindow.DbName = DbName;
            oWindow.OnInit(objHttpContext);
            #endregion

        }

        /// <summary>
        /// Out put Web Component from Entity and Event
        /// </summary>
        /// <param name="objTextWriter"></param>
        public void Render(HtmlTextWriter objTextWriter) {
            // Passes the grid's view status and the current stage to the top panels before the
            // toolbar is built.
            objWebPanels.setValue("UID08028A", "view_status", _WebCellsPanel.VIEW_STATUS);
            objWebPanels["UID08028A", "stage"] = ZZVIEW_STAGEU_CODE;

            #region Create ToolBar

            // The basic toolbar is driven by the entity's DATA_STATUS_CODE. Its button set
            // replaces objWebBTNS and is added to the window further down.
            dbToolbar objToolbar = new dbToolbar();
            objToolbar.BTNS_CODE = "BASIC;";
            objToolbar.UID_CODE = UID_CODE;
            objToolbar.Trans = Trans;
            objToolbar.DATA_STATUS_CODE = _UID08028AEntity.DATA_STATUS_CODE;
            objToolbar.Process();
            objWebBTNS = objToolbar.XWebBTNS;

            #region "User Define Button"

            // Builds the FUNS-class buttons for the UID08028A_FUNS and Basic_VFS codes against the
            // entity's data status.
            ZZBTNS objAllBtns = new ZZBTNS();
            objAllBtns.BTNS_CODE = "UID08028A_FUNS;Basic_VFS";
            objAllBtns.UID_CODE = UID_CODE;
            objAllBtns.BTN_CLASS_CODE = "FUNS";
            objAllBtns.Trans = Trans;
            objAllBtns.DATA_STATUS_CODE = _UID08028AEntity.DATA_STATUS_CODE;
            objAllBtns.Process();

            if (objAllBtns.BTNS != null) {

            }
            #endregion

            #region Print Value Added

            // Builds the PRINT-class buttons, which also take the current view stage into account.
            ZZBTNS objXBtns = new ZZBTNS();
            objXBtns.BTNS_CODE = "ADVANCE;UID08028A";
            objXBtns.UID_CODE = UID_CODE;
            objXBtns.BTN_CLASS_CODE = "PRINT";
            objXBtns.VIEW_STAGEU_CODE = ZZVIEW_STAGEU_CODE;
            objXBtns.Trans = Trans;
            objXBtns.DATA_STATUS_CODE = _UID08028AEntity.DATA_STATUS_CODE;
            objXBtns.Process();
            if (objXBtns.BTNS != null) {
            }
            #endregion


            #endregion
            oWindow.AddToolBar(objWebBTNS);

            // Writing the view codes back into the status store carries them into the next
            // request, where OnInit reads them again.
            objWORHDTM_USTAGE_CODE.Text = ZZVIEW_STAGEU_CODE;
            _STATUS_DATA["ZZVIEW_STATUS_CODE"] = _ZZVIEW_STATUS_CODE;
            _STATUS_DATA["ZZVIEW_STAGEU_CODE"] = _ZZVIEW_STAGEU_CODE;

            oWindow.VIEW_STATUS_CODE = _ZZVIEW_STATUS_CODE;
            oWindow.VIEW_STAGEU_CODE = _ZZVIEW_STAGEU_CODE;

            // The grid gets Trans, the view codes, the event arguments and the entity's PK_DATA as
            // its pointer before any filter is added.
            _WebCellsPanel.Trans = Trans;
            _WebCellsPanel.VIEW_STATUS_CODE = _ZZVIEW_STATUS_CODE;
            _WebCellsPanel.VIEW_STAGEU_CODE = _ZZVIEW_STAGEU_CODE;
            _WebCellsPanel.ZZEventArgs = _ZZEventArgs;
            _WebCellsPanel.Pointer_Value = _UID08028AEntity.PK_DATA;
            if (_WebCellsPanel.USQL_CODE != "") {
                // A filter is added only when both the option and the lookup text are non-empty.
                // Otherwise the grid is processed unfiltered.
                if ((_WebOption.Text != "" && _WebLookup.Text != "")) {


                    // Builds a list with a leading semicolon:
                    // ";WORHDTM.WO_NO;WORHDTM.ODTP_STATUS;...;WORHDTM.WO_ODTP_RMKS", nine columns
                    // in all, matching the option entries added in OnInit.
                    String ZZ_WxfWhere = "";

                    ZZ_WxfWhere += ";WORHDTM.WO_NO";

                    ZZ_WxfWhere += ";WORHDTM.ODTP_STATUS";

                    ZZ_WxfWhere += ";WORHDTM.ODTP_CODE";

                    ZZ_WxfWhere += ";WORHDTM.COMP_CODE";

                    ZZ_WxfWhere += ";WORHDTM.CTR_CODE";

                    ZZ_WxfWhere += ";WORHDTM.MO_DT";

                    ZZ_WxfWhere += ";WORHDTM.MO_NO";

                    ZZ_WxfWhere += ";WORHDTM.ITEM_NO";

                    ZZ_WxfWhere += ";WORHDTM.WO_ODTP_RMKS";


                    ZZTrace.Error(ZFILE_NAME, "lookup_xxxxxx" + _WebOption.Text);
                    // An option text that already contains a semicolon is passed as a column list
                    // in any-column mode. The exact key ZZLOOKUP_ANY_COLUMN is expanded to
                    // ZZ_WxfWhere. Any other option is a single column, so option WORHDTM.MO_NO
                    // with lookup A1 gives AddXWhereClause("", "WORHDTM.MO_NO", "A1").
                    if (_WebOption.Text.IndexOf(";") >= 0) {
                        _WebCellsPanel.AddXWhereClause("ZZLOOKUP_ANY_COLUMN", _WebOption.Text, _WebLookup.Text);
                    }
                    else {
                        if (_WebOption.Text == "ZZLOOKUP_ANY_COLUMN") {
                            _WebCellsPanel.AddXWhereClause("ZZLOOKUP_ANY_COLUMN", ZZ_WxfWhere, _WebLookup.Text);
                        }
                        else {
                            _WebCellsPanel.AddXWhereClause("", _WebOption.Text, _WebLookup.Text);
                        }
                    }

                }
            }
            // Runs the grid query after the filter, so the clause added above applies to this
            // render.
            _WebCellsPanel.Process();

            #region "Render Window"


            // The window receives the status store, the screen code, Trans and the exception list
            // before it renders. The empty template is passed as is.
            oWindow.WindowsStatus = _STATUS_DATA;
            oWindow.UID_CODE = UID_CODE;
            oWindow.Template = "";
            oWindow.Trans = Trans;
            oWindow.Exceptions = Exceptions;
            oWindow.Render(objTextWriter);
            #endregion

        }



        /// <summary>
        /// Replacing the entity changes what getValue shows, which data status drives the toolbars
        /// and which PK_DATA the grid points at.
        /// </summary>
        public UID08028AE Entity {
            get { return _UID08028AEntity; }
            set { _UID08028AEntity = value; }
        }

        /// <summary>
        /// Reads and writes the lookup box's text, one of the two values Render needs before it
        /// filters.
        /// </summary>
        public string ZZLookup {
            get { return _WebLookup.Text; }
            set { _WebLookup.Text = value; }
        }

        /// <summary>
        /// Reads and writes the selected option, which chooses the filter branch in Render.
        /// </summary>
        public string ZZWebOption {
            get { return _WebOption.Text; }
            set { _WebOption.Text = value; }
        }

        /// <summary>
        /// A value set before OnInit is replaced there by the dbTab panels.
        /// </summary>
        public WebPanels ZZPanels {
            get { return objWebPanels; }
            set { objWebPanels = value; }
        }

        /// <summary>
        /// OnInit overwrites this with ZZGeneral.DbName(), so a value set earlier does not survive
        /// it.
        /// </summary>
        public String DbName {
            get { return _DbName; }
            set { _DbName = value; }
        }

        /// <summary>
        /// Filled from the status store in OnInit and copied into the converter and the window
        /// there.
        /// </summary>
        public String ZZLiveBlock {
            get { return _ZZLiveBlock; }
            set { _ZZLiveBlock = value; }
        }

        /// <summary>
        /// Taken from the live block in OnInit and used for the SECURITY_CODE access check.
        /// </summary>
        public String ZZLOGON_ID {
            get { return _ZZLOGON_ID; }
            set { _ZZLOGON_ID = value; }
        }

        public String ZZEventOpts {
            get { return _ZZEventOpts; }
            set { _ZZEventOpts = value; }
        }

        /// <summary>
        /// Render writes this value back into the status store and passes it to the window and the
        /// grid.
        /// </summary>
        public String ZZVIEW_STATUS_CODE {
            get { return _ZZVIEW_STATUS_CODE; }
            set { _ZZVIEW_STATUS_CODE = value; }
        }

        /// <summary>
        /// Read from the status store in OnInit, then used for the panel stage, the print buttons,
        /// the stage caption, the window and the grid in Render.
        /// </summary>
        public String ZZVIEW_STAGEU_CODE {
            get { return _ZZVIEW_STAGEU_CODE; }
            set { _ZZVIEW_STAGEU_CODE = value; }
        }

        public String ZZEventStatus {
            get { return _ZZEventStatus; }
            set { _ZZEventStatus = value; }
        }

        public String ZZEventStage {
            get { return _ZZEventStage; }
            set { _ZZEventStage = value; }
        }

        /// <summary>
        /// Read from the status store in OnInit and passed to the grid in Render.
        /// </summary>
        public String ZZEventArgs {
            get { return _ZZEventArgs; }
            set { _ZZEventArgs = value; }
        }

        /// <summary>
        /// Taken from the status store, or from the live block when the store gives an empty
        /// string, then passed to the window.
        /// </summary>
        public String LOGON_LANG {
            get { return _LOGON_LANG; }
            set { _LOGON_LANG = value; }
        }

        /// <summary>
        /// Only stored here.
        /// </summary>
        public String ATVT_CODE {
            get { return _ATVT_CODE; }
            set { _ATVT_CODE = value; }
        }

        /// <summary>
        /// Defaults to NONE. The toolbars read the entity's DATA_STATUS_CODE, not this property.
        /// </summary>
        public String DATA_STATUS_CODE {
            get { return _DATA_STATUS_CODE; }
            set { _DATA_STATUS_CODE = value; }
        }
    }
}
