/*
 * Drives one screen of a web application. BaseAction handles each request as OnInit, Process and
 * Render, and routes the posted event in ZZEventArgs to an overridable On* method. Window gathers
 * the screen's parts, copies posted values into them in its OnInit, and writes everything into one
 * post form whose script sends the next event back through hidden fields. XForm decides which
 * fields are editable from the view status, WebCellsPanel runs the list query and keeps one page
 * of rows with their keys, and dbToolbar loads the buttons. Status lists are matched by
 * AComponent.Holds throughout.
 */
#region USING

using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using Dot.StreamObject;
using Ixlelin.Framework.Data;
using Ixlelin.Framework.Util;

#endregion USING

namespace Ixlelin.Framework.UI
{
    #region Action

    /// <summary>
    /// The handler of one screen: each request is OnInit, Process and Render.
    /// </summary>
    public class BaseAction : IHttpHandler
    {
        public StreamContext Trans { get; set; }
        public string DbName { get; set; } = "";
        /// <summary>
        /// Process splits this at the first ';' into an action and a code.
        /// </summary>
        public string ZZEventArgs { get; set; } = "";
        public string ZZVIEW_STATUS_CODE { get; set; } = "";

        /// <summary>
        /// False makes ASP.NET create a new handler for each request, so these properties carry no
        /// state from one request to the next.
        /// </summary>
        public bool IsReusable
        {
            get { return false; }
        }

        /// <summary>
        /// The content type is set before anything is written. Render writes straight into the
        /// response output, and the flush pushes out whatever the writer still holds.
        /// </summary>
        public void ProcessRequest(HttpContext objHttpContext)
        {
            objHttpContext.Response.ContentType = "text/html";
            OnInit(objHttpContext);
            Process();
            HtmlTextWriter objTextWriter = new HtmlTextWriter(objHttpContext.Response.Output);
            Render(objTextWriter);
            objTextWriter.Flush();
        }

        public virtual void OnInit(HttpContext objHttpContext)
        {
        }

        /// <summary>
        /// ZZEventArgs is ACTION or ACTION;CODE: ADDNEW, UPDATE, DELETE and DEFAULT go to their
        /// On*, RETRIEVE or nothing to OnRetrieve(CODE), any other action to OnUserDef.
        /// </summary>
        public virtual void Process()
        {
            // A count of 2 keeps later separators inside the code, so UPDATE;A;B gives the action
            // UPDATE and the code A;B. A null ZZEventArgs counts as empty and leads to OnRetrieve
            // with an empty code.
            string[] z = (ZZEventArgs ?? "").Split(new char[] { ';' }, 2);
            string cDefined_Code = z.Length > 1 ? z[1] : "";
            // Matching is case-sensitive, so update goes to OnUserDef. ADDNEW, UPDATE, DELETE and
            // DEFAULT drop the code.
            switch (z[0])
            {
                case "ADDNEW":
                    OnAddNew();
                    break;
                case "UPDATE":
                    OnUpdate();
                    break;
                case "DELETE":
                    OnDelete();
                    break;
                case "DEFAULT":
                    OnDefault();
                    break;
                case "":
                case "RETRIEVE":
                    OnRetrieve(cDefined_Code);
                    break;
                default:
                    OnUserDef(z[0], cDefined_Code);
                    break;
            }
        }

        public virtual void Render(HtmlTextWriter objTextWriter)
        {
        }

        public virtual void OnRetrieve(string cDefined_Code)
        {
        }

        public virtual void OnDefault()
        {
        }

        public virtual void OnAddNew()
        {
        }

        public virtual void OnUpdate()
        {
        }

        public virtual void OnDelete()
        {
        }

        public virtual void OnUserDef(string cAction_Code, string cDefined_Code)
        {
        }
    }

    /// <summary>
    /// The status values of the request; IsPostBack is non-empty on a POST.
    /// </summary>
    public class XStatus
    {
        /// <summary>
        /// Window.Render writes these hidden fields in this same order, and the page's ZZPost fills
        /// three of them.
        /// </summary>
        internal static readonly string[] Keys = { "ZZEventArgs", "ZZEventStatus", "ZZEventStage", "ZZEventOpts", "ZZLiveBlock", "LOGON_LANG", "ZZVIEW_STATUS_CODE", "ZZVIEW_STAGEU_CODE" };

        internal VContexts Values = new VContexts();

        public void OnInit(HttpContext objHttpContext)
        {
            foreach (string cKey in Keys)
            {
                Values[cKey] = ZZGeneral.XRequest(objHttpContext, cKey);
            }
            // Compared with the exact method name, so any other method gives an empty value.
            Values["IsPostBack"] = objHttpContext.Request.HttpMethod == "POST" ? "YES" : "";
        }

        public string this[string cKey]
        {
            get { return Values[cKey]; }
            set { Values[cKey] = value; }
        }
    }

    #endregion

    #region Controls

    public class AComponent
    {
        public string Name { get; set; } = "";
        public string Text { get; set; } = "";
        public string Caption { get; set; } = "";
        public string Title { get; set; } = "";
        public string OnBlurEvents { get; set; } = "";
        /// <summary>
        /// List of view statuses, separated by ',' or ';', in which the field is editable; HIDDEN
        /// makes XForm write the field as a hidden input.
        /// </summary>
        public string STATUS_CODE { get; set; } = "";
        /// <summary>
        /// Above 0, it sets maxlength and a display size capped at 40.
        /// </summary>
        public int Length { get; set; }
        public int Height { get; set; }
        public int Decimal_Point { get; set; }
        /// <summary>
        /// Adds an asterisk after the caption.
        /// </summary>
        public bool Compulsory { get; set; }
        /// <summary>
        /// Written as the colspan of the field's value cell.
        /// </summary>
        public int COLSPAN { get; set; } = 1;
        public int ROWSPAN { get; set; } = 1;
        /// <summary>
        /// Sort key for XForm.Render.
        /// </summary>
        public int Index { get; set; }
        /// <summary>
        /// Starts a new table row in XForm.Render, except on the first field.
        /// </summary>
        public bool NEW_LINE { get; set; }
        public bool NEW_CELL { get; set; }
        public bool LINE_REVEAL { get; set; }

        /// <summary>
        /// Every text put into the page passes through here; null becomes an empty string before
        /// HTML encoding.
        /// </summary>
        internal static string Enc(string z)
        {
            return HttpUtility.HtmlEncode(z ?? "");
        }

        /// <summary>
        /// True when the ','-list holds the status; an empty status counts as VIEW.
        /// </summary>
        internal static bool Holds(string cList, string cStatus)
        {
            // Each piece must match exactly. Holds("VIEW,EDIT", "") and Holds("EDIT;NEW", "NEW")
            // are true. Holds("VIEW, EDIT", "EDIT") is false because of the space, and a null or
            // empty list holds nothing.
            return (cList ?? "").Split(',', ';').Contains(cStatus == "" ? "VIEW" : cStatus);
        }

        /// <summary>
        /// The same Name fills both name and id, so the posted field and the element script looks
        /// up share it. Length 100 gives maxlength 100 and size 40.
        /// </summary>
        protected string Attributes(bool bEditable)
        {
            string z = " name=\"" + Enc(Name) + "\" id=\"" + Enc(Name) + "\"";
            if (Length > 0)
            {
                z += " maxlength=\"" + Length + "\" size=\"" + Math.Min(Length, 40) + "\"";
            }
            if (!bEditable)
            {
                z += " readonly=\"readonly\"";
            }
            if (OnBlurEvents != "")
            {
                z += " onblur=\"" + Enc(OnBlurEvents) + "\"";
            }
            if (Title != "")
            {
                z += " title=\"" + Enc(Title) + "\"";
            }
            return z;
        }

        internal virtual void Render(HtmlTextWriter objTextWriter, bool bEditable, StreamContext objTrans)
        {
            // The default rendering, also used by WebDigitBox and WebFloatBox, which add nothing
            // to it.
            objTextWriter.Write("<input type=\"text\"" + Attributes(bEditable) + " value=\"" + Enc(Text) + "\"/>");
        }
    }

    /// <summary>
    /// A text box; with a Browser it offers the values of the browser's ACTIVE_FIELD.
    /// </summary>
    public class WebTextBox : AComponent
    {
        public WebBrowser Browser { get; set; }
        public string UGET_CODE { get; set; } = "";

        internal override void Render(HtmlTextWriter objTextWriter, bool bEditable, StreamContext objTrans)
        {
            // Read-only fields and fields without a browser column get the plain input, so the
            // distinct-value query runs only for editable ones.
            if (!bEditable || Browser == null || Browser.ACTIVE_FIELD == "")
            {
                base.Render(objTextWriter, bEditable, objTrans);
                return;
            }
            // The list attribute ties the input to the datalist below through the shared dl_ id.
            objTextWriter.Write("<input type=\"text\" list=\"dl_" + Enc(Name) + "\"" + Attributes(bEditable) + " value=\"" + Enc(Text) + "\"/>");
            objTextWriter.Write("<datalist id=\"dl_" + Enc(Name) + "\">");
            // ACTIVE_FIELD is expected as table.column; the part before the first dot names the
            // table read from.
            string[] z = Browser.ACTIVE_FIELD.Split('.');
            // Quote turns T.C into "T"."C", so the column is qualified by its table. One query
            // runs for each render of the field.
            foreach (VContexts objRow in VContexts.Rows(objTrans, "SELECT DISTINCT " + StreamContext.Quote(Browser.ACTIVE_FIELD) + " AS VALUE FROM " + StreamContext.Quote(z[0]) + " ORDER BY 1"))
            {
                objTextWriter.Write("<option value=\"" + Enc(objRow.getValue("VALUE")) + "\"/>");
            }
            objTextWriter.Write("</datalist>");
        }
    }

    public class WebBrowser
    {
        public string UGET_CODE { get; set; } = "";
        public string Data_Viewer { get; set; } = "";
        public string ACTIVE_FIELD { get; set; } = "";
    }

    public class WebDigitBox : AComponent
    {
    }

    public class WebFloatBox : AComponent
    {
    }

    public class WebDateBox : AComponent
    {
        internal override void Render(HtmlTextWriter objTextWriter, bool bEditable, StreamContext objTrans)
        {
            objTextWriter.Write("<input type=\"date\"" + Attributes(bEditable) + " value=\"" + Enc(Text) + "\"/>");
        }
    }

    public class WebMemoBox : AComponent
    {
        internal override void Render(HtmlTextWriter objTextWriter, bool bEditable, StreamContext objTrans)
        {
            objTextWriter.Write("<textarea rows=\"2\" cols=\"60\"" + Attributes(bEditable) + ">" + Enc(Text) + "</textarea>");
        }
    }

    public class WebCheckBox : AComponent
    {
        internal override void Render(HtmlTextWriter objTextWriter, bool bEditable, StreamContext objTrans)
        {
            // Text YES means checked, and a checked box posts YES. readonly does not stop a
            // checkbox from toggling, so a read-only one also returns false from onclick.
            objTextWriter.Write("<input type=\"checkbox\" value=\"YES\"" + Attributes(bEditable) + (Text == "YES" ? " checked=\"checked\"" : "") + (bEditable ? "" : " onclick=\"return false\"") + "/>");
        }
    }

    public class WebCaption : AComponent
    {
        internal override void Render(HtmlTextWriter objTextWriter, bool bEditable, StreamContext objTrans)
        {
            // Only a span with an id and no name, so its text is not posted back.
            objTextWriter.Write("<span id=\"" + Enc(Name) + "\">" + Enc(Text) + "</span>");
        }
    }

    public class WebHideBox : AComponent
    {
        internal override void Render(HtmlTextWriter objTextWriter, bool bEditable, StreamContext objTrans)
        {
            // Written without an id and without the other attributes that Attributes adds.
            objTextWriter.Write("<input type=\"hidden\" name=\"" + Enc(Name) + "\" value=\"" + Enc(Text) + "\"/>");
        }
    }

    #endregion

    #region Form

    /// <summary>
    /// The fields of a screen in Index order; a field is editable when its STATUS_CODE list holds
    /// the view status and the field it depends on is not empty.
    /// </summary>
    public class XForm
    {
        private List<AComponent> _Objects = new List<AComponent>();
        /// <summary>
        /// Rendered in a separate table, always read-only and in the order they were added.
        /// </summary>
        private List<AComponent> _Auths = new List<AComponent>();
        /// <summary>
        /// Rows with FIELD_NAME and DEPEND_FIELD; each keeps the named field read-only while the
        /// field it depends on is empty.
        /// </summary>
        private List<VContexts> _Depends = new List<VContexts>();

        public string UID_CODE { get; set; } = "";
        public string DbName { get; set; } = "";

        public void AddObject(AComponent objAComponent)
        {
            _Objects.Add(objAComponent);
        }

        public void AuthObject(AComponent objAComponent)
        {
            _Auths.Add(objAComponent);
        }

        public void AddXDepend(List<VContexts> objDepends)
        {
            // Replaces the whole list rather than adding to it.
            _Depends = objDepends;
        }

        /// <summary>
        /// Window.OnInit walks these to copy posted values in.
        /// </summary>
        internal List<AComponent> Objects
        {
            get { return _Objects; }
        }

        private bool Editable(AComponent objAComponent, string cVIEW_STATUS_CODE)
        {
            if (!AComponent.Holds(objAComponent.STATUS_CODE, cVIEW_STATUS_CODE))
            {
                return false;
            }
            foreach (VContexts objDepend in _Depends)
            {
                // For example, a row with FIELD_NAME CITY and DEPEND_FIELD COUNTRY keeps CITY
                // read-only while the COUNTRY field's Text is empty. A DEPEND_FIELD that is not
                // among the form's fields never blocks.
                if (objDepend.getValue("FIELD_NAME") == objAComponent.Name && _Objects.Exists(o => o.Name == objDepend.getValue("DEPEND_FIELD") && o.Text == ""))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Writes one table with a caption cell and a value cell per field. NEW_LINE closes the row
        /// before a field, except for the first, so fields without it continue on the same row. The
        /// function passed in decides editability field by field.
        /// </summary>
        private static void Render(HtmlTextWriter objTextWriter, IEnumerable<AComponent> objObjects, Func<AComponent, bool> Editable, StreamContext objTrans)
        {
            objTextWriter.Write("<table class=\"ZZForm\"><tr>");
            bool bFirst = true;
            foreach (AComponent objAComponent in objObjects)
            {
                if (objAComponent.NEW_LINE && !bFirst)
                {
                    objTextWriter.Write("</tr><tr>");
                }
                bFirst = false;
                objTextWriter.Write("<th>" + AComponent.Enc(objAComponent.Caption) + (objAComponent.Compulsory ? " *" : "") + "</th><td colspan=\"" + objAComponent.COLSPAN + "\">");
                objAComponent.Render(objTextWriter, Editable(objAComponent), objTrans);
                objTextWriter.Write("</td>");
            }
            objTextWriter.Write("</tr></table>");
        }

        internal void Render(HtmlTextWriter objTextWriter, string cVIEW_STATUS_CODE, StreamContext objTrans)
        {
            // OrderBy is stable, so fields with equal Index keep the order they were added.
            List<AComponent> objObjects = _Objects.OrderBy(o => o.Index).ToList();
            // WebHideBox and HIDDEN fields stay out of the table and are written as hidden inputs
            // after it, so their values still post back.
            Render(objTextWriter, objObjects.Where(o => !(o is WebHideBox) && o.STATUS_CODE != "HIDDEN"), o => Editable(o, cVIEW_STATUS_CODE), objTrans);
            foreach (AComponent objAComponent in objObjects.Where(o => o is WebHideBox || o.STATUS_CODE == "HIDDEN"))
            {
                objTextWriter.Write("<input type=\"hidden\" name=\"" + AComponent.Enc(objAComponent.Name) + "\" value=\"" + AComponent.Enc(objAComponent.Text) + "\"/>");
            }
            // Auth fields are not sorted by Index and get a fixed false, so they always render
            // read-only.
            Render(objTextWriter, _Auths, o => false, objTrans);
        }
    }

    #endregion

    #region Lookup and Panels

    /// <summary>
    /// The quick search: the text and the column option.
    /// </summary>
    public class WebLookup
    {
        /// <summary>
        /// The posted field name of the search text, read by Window.OnInit and written by
        /// Window.Render.
        /// </summary>
        internal const string Name = "Txt_Quick_Data";

        public string Text { get; set; } = "";
        public string UGET_CODE { get; set; } = "";
        public StreamContext Trans { get; set; }
        public string DbName { get; set; } = "";
        public WebOption XWebOption { get; set; }
    }

    /// <summary>
    /// A choice of values; Text is the first one until one is posted; "HIDDEN" renders it as a
    /// hidden field.
    /// </summary>
    public class WebOption
    {
        /// <summary>
        /// Null means nothing was set yet, which the getter turns into the first option.
        /// </summary>
        private string _Text;

        /// <summary>
        /// Pairs of value and caption; the select lists them in the order added.
        /// </summary>
        internal List<KeyValuePair<string, string>> Options = new List<KeyValuePair<string, string>>();

        public string Name { get; set; } = "";
        public string STATUS_CODE { get; set; } = "";
        public string VIEW_STATUS_CODE { get; set; } = "";
        public string VIEW_STAGEU_CODE { get; set; } = "";

        public string Text
        {
            // With options A and B, Text is A before any set, and A again after setting null.
            // After setting C, which is not offered, it is empty. An empty value stays empty
            // rather than falling back.
            get { return _Text ?? (Options.Count > 0 ? Options[0].Key : ""); }
            // The value names the columns a search runs on, so only an offered one is taken;
            // any other counts as no choice.
            set { _Text = String.IsNullOrEmpty(value) || Options.Exists(o => o.Key == value) ? value : ""; }
        }

        public void Add(string cValue, string cCaption)
        {
            Options.Add(new KeyValuePair<string, string>(cValue, cCaption));
        }
    }

    /// <summary>
    /// Values of the screen's panels kept across requests in one hidden field.
    /// </summary>
    public class WebPanels
    {
        internal const string Name = "ZZPanels";

        /// <summary>
        /// Keys join the screen's UID_CODE and a key with '.', so two screens can hold the same key
        /// apart.
        /// </summary>
        internal VContexts Values = new VContexts();
        /// <summary>
        /// Codes of the screens shown as tab buttons.
        /// </summary>
        internal List<string> Tabs = new List<string>();

        public string this[string cUID_CODE, string cKey]
        {
            get { return Values[cUID_CODE + "." + cKey]; }
            set { Values[cUID_CODE + "." + cKey] = value; }
        }

        /// <summary>
        /// The pieces "key=value", each Base64, joined by '|'.
        /// </summary>
        internal static string Encode(VContexts objValues)
        {
            // Each piece is the Base64 of key=value, so a '|' inside a key or value cannot split
            // the pieces.
            return String.Join("|", objValues.Items.Select(o => ZZGeneral.Base64Encoder(o.Key + "=" + o.Value)));
        }

        /// <summary>
        /// Reverses Encode through Spliter, with '|' between pieces, '=' between key and value, and
        /// Base64 decoding turned on.
        /// </summary>
        internal static VContexts Decode(string z)
        {
            Spliter objSpliter = new Spliter(z);
            objSpliter.Separator = '|';
            objSpliter.Separatorb = '=';
            objSpliter.DecodeBase64 = true;
            objSpliter.Split();
            VContexts objValues = new VContexts();
            foreach (string cKey in objSpliter.Keys)
            {
                objValues[cKey] = objSpliter[cKey];
            }
            return objValues;
        }

        /// <summary>
        /// Nests a whole VContexts as one value: it is encoded here, and the panel's Values are
        /// encoded again when Window writes the hidden field.
        /// </summary>
        public void setValue(string cUID_CODE, string cKey, VContexts objValues)
        {
            this[cUID_CODE, cKey] = Encode(objValues);
        }

        /// <summary>
        /// Reads back what setValue stored under the same UID_CODE and key.
        /// </summary>
        public VContexts getVContexts(string cUID_CODE, string cKey)
        {
            return Decode(this[cUID_CODE, cKey]);
        }
    }

    /// <summary>
    /// The panels of a screen: one tab for the screen itself.
    /// </summary>
    public class dbTab
    {
        public string UID_CODE { get; set; } = "";
        public StreamContext Trans { get; set; }
        /// <summary>
        /// Null until Create runs.
        /// </summary>
        public WebPanels Panels { get; private set; }

        /// <summary>
        /// Each call starts a new WebPanels, dropping earlier values and tabs.
        /// </summary>
        public void Create()
        {
            Panels = new WebPanels();
            Panels.Tabs.Add(UID_CODE);
        }
    }

    #endregion

    #region Grid

    /// <summary>
    /// The list of a screen: the rows of its list query, PageSize rows a page.
    /// </summary>
    public class WebCellsPanel
    {
        /// <summary>
        /// Each entry holds kind, columns and text, and Process passes them on to ZZQLite in the
        /// order added.
        /// </summary>
        private List<string[]> _Where = new List<string[]>();

        public string ZZMUKI_EDITION { get; set; } = "";
        public string Name { get; set; } = "";
        public string UID_CODE { get; set; } = "";
        public string USQL_CODE { get; set; } = "";
        public string STATUS_CODE { get; set; } = "";
        public bool IsRender { get; set; }
        public string DbName { get; set; } = "";
        /// <summary>
        /// Rows per page; also the step between the page links in Render.
        /// </summary>
        public int PageSize { get; set; } = 15;
        public bool WxfLook_Up { get; set; }
        /// <summary>
        /// Holds PAGE, the zero-based page number, for the length of the request.
        /// </summary>
        public VContexts VIEW_STATUS { get; set; } = new VContexts();
        public StreamContext Trans { get; set; }
        public string VIEW_STATUS_CODE { get; set; } = "";
        public string VIEW_STAGEU_CODE { get; set; } = "";
        public string ZZEventArgs { get; set; } = "";
        public string Pointer_Value { get; set; } = "";

        /// <summary>
        /// Rebuilt by every Process, so a rerun does not keep rows from the run before.
        /// </summary>
        internal Wxf Wxf = new Wxf();
        /// <summary>
        /// Count of all rows the query returned, not only those on the page.
        /// </summary>
        internal int RowCount;

        internal int Page
        {
            get { return VIEW_STATUS.getInteger("PAGE"); }
            set { VIEW_STATUS["PAGE"] = value.ToString(); }
        }

        public void OnInit(HttpContext objHttpContext)
        {
            // Reads the hidden Name_Page field that Render writes and ZZPage sets before posting.
            Page = new XConvert().ToInt(ZZGeneral.XRequest(objHttpContext, Name + "_Page"));
        }

        public void AddXWhereClause(string cKind, string cColumns, string cText)
        {
            _Where.Add(new string[] { cKind, cColumns, cText });
        }

        /// <summary>
        /// Runs the list query and keeps the rows of the current page, each with its PK_DATA.
        /// </summary>
        public void Process()
        {
            ZZSQLStatement objZZSQLStatement = new ZZSQLStatement();
            objZZSQLStatement.Trans = Trans;
            objZZSQLStatement.UID_CODE = UID_CODE;
            objZZSQLStatement.Process(USQL_CODE);
            ZZQLite objZZQLite = objZZSQLStatement.oZZQLite;
            foreach (string[] z in _Where)
            {
                objZZQLite.AddXWhereClause(z[0], z[1], z[2]);
            }
            // Where clauses are added after the statement is loaded and before Make builds the
            // final text.
            objZZQLite.Make();

            QueryRows objQueryRows = new QueryRows(Trans);
            objQueryRows.CommandText = objZZQLite.SQLStatement;
            objQueryRows.Open();

            Wxf = new Wxf();
            Wxf.XDeclareStart();
            foreach (AttributeMapping objAttributeMapping in objZZQLite.AttributeMappings)
            {
                Wxf.XDeclare(objAttributeMapping);
            }
            Wxf.XDeclareFinal();

            ZZCOLUMN objZZCOLUMN = new ZZCOLUMN();
            objZZCOLUMN.Trans = Trans;
            // Page 2 with PageSize 15 keeps rows 30 to 44, counted from 0; a negative page counts
            // as page 0.
            int nFirst = Math.Max(Page, 0) * PageSize;
            // Every row is read, not just the page, so RowCount ends as the full count used for
            // the page links.
            for (RowCount = 0; !objQueryRows.EOF; RowCount++)
            {
                if (RowCount >= nFirst && RowCount < nFirst + PageSize)
                {
                    Wxf.AddNew();
                    string z = "";
                    int i = 0;
                    foreach (AttributeMapping objAttributeMapping in objZZQLite.AttributeMappings)
                    {
                        // The i-th value of the row goes to the i-th mapping, so the statement's
                        // columns must come in the order of AttributeMappings.
                        Wxf[objAttributeMapping.Name] = objQueryRows[i];
                        objZZCOLUMN.getDefault(objAttributeMapping.TableName, objAttributeMapping.ColumnName);
                        if (objZZCOLUMN.PK_COLUMN_BIT)
                        {
                            // Key columns go into PK_DATA as Base64 pieces of column=value joined
                            // by '|', the same shape as WebPanels.Encode, so a row's key travels
                            // through the page as one string.
                            z += (z != "" ? "|" : "") + ZZGeneral.Base64Encoder(objAttributeMapping.ColumnName + "=" + objQueryRows[i]);
                        }
                        i++;
                    }
                    Wxf.PK_DATA = z;
                    Wxf.Update();
                }
                objQueryRows.MoveNext();
            }
            objQueryRows.Close();

            // A page past the end, after the list got shorter, shows the last page
            if (RowCount > 0 && nFirst >= RowCount)
            {
                // With 31 rows, PageSize 15 and page 5, nFirst 75 is past the end. The page
                // becomes 30 / 15 = 2, and the rerun's nFirst 30 is below 31, so it shows the one
                // last row without recursing again. The whole query runs a second time.
                Page = (RowCount - 1) / PageSize;
                Process();
            }
        }

        internal void Render(HtmlTextWriter objTextWriter, ZZCaptions objCaptions)
        {
            // Nothing is written when IsRender is off or the view status is outside STATUS_CODE,
            // not even the page field.
            if (!IsRender || !AComponent.Holds(STATUS_CODE, VIEW_STATUS_CODE))
            {
                return;
            }
            // Carries the page into the next post, where OnInit reads it.
            objTextWriter.Write("<input type=\"hidden\" name=\"" + AComponent.Enc(Name) + "_Page\" id=\"" + AComponent.Enc(Name) + "_Page\" value=\"" + Page + "\"/>");
            objTextWriter.Write("<table class=\"ZZGrid\"><tr>");
            foreach (AttributeMapping objAttributeMapping in Wxf.Columns)
            {
                objTextWriter.Write("<th>" + AComponent.Enc(objCaptions.Caption(UID_CODE, "lbl_" + objAttributeMapping.Name)) + "</th>");
            }
            objTextWriter.Write("</tr>");
            foreach (VContexts objRow in Wxf.Rows)
            {
                string z = objRow.getValue("PK_DATA");
                // The row whose PK_DATA equals Pointer_Value gets the highlight class.
                objTextWriter.Write("<tr" + (z == Pointer_Value ? " class=\"ZZPointer\"" : ""));
                if (WxfLook_Up)
                {
                    // PK_DATA is JavaScript-encoded for the string and then HTML-encoded for the
                    // attribute. A click posts RETRIEVE;PICKUP with status VIEW and the row key as
                    // ZZEventOpts.
                    objTextWriter.Write(" onclick=\"ZZPost('RETRIEVE;PICKUP','VIEW','" + AComponent.Enc(HttpUtility.JavaScriptStringEncode(z)) + "')\"");
                }
                objTextWriter.Write(">");
                foreach (AttributeMapping objAttributeMapping in Wxf.Columns)
                {
                    objTextWriter.Write("<td>" + AComponent.Enc(objRow.getValue(objAttributeMapping.Name)) + "</td>");
                }
                objTextWriter.Write("</tr>");
            }
            objTextWriter.Write("</table>");
            // Rounds up and keeps at least one page: 31 rows at 15 a page give 3 links, and 0 rows
            // give 1.
            int nPages = Math.Max(1, (RowCount + PageSize - 1) / PageSize);
            objTextWriter.Write("<div class=\"ZZPages\">");
            for (int i = 0; i < nPages; i++)
            {
                // Links show numbers from 1, while ZZPage sends the zero-based index; the current
                // page is bold and not a link.
                objTextWriter.Write(i == Page ? "<b>" + (i + 1) + "</b> " : "<a href=\"#\" onclick=\"ZZPage('" + AComponent.Enc(Name) + "'," + i + ");return false\">" + (i + 1) + "</a> ");
            }
            objTextWriter.Write("</div>");
        }
    }

    #endregion

    #region Toolbar

    /// <summary>
    /// The toolbar's buttons: LABEL_ID, EVENT_ARGS, EVENT_STATUS and VIEW_STATUS of each.
    /// </summary>
    public class WebBTNS
    {
        internal List<VContexts> Buttons = new List<VContexts>();
    }

    /// <summary>
    /// Builds a toolbar from the button sets of ZZBTNS.
    /// </summary>
    public class dbToolbar
    {
        public string BTNS_CODE { get; set; } = "";
        public string UID_CODE { get; set; } = "";
        public StreamContext Trans { get; set; }
        public string DATA_STATUS_CODE { get; set; } = "";
        public WebBTNS XWebBTNS { get; private set; } = new WebBTNS();

        /// <summary>
        /// Replaces XWebBTNS on each call. When ZZBTNS yields no list, the toolbar stays an empty
        /// list rather than null, so Window can loop over it.
        /// </summary>
        public void Process()
        {
            ZZBTNS objZZBTNS = new ZZBTNS();
            objZZBTNS.BTNS_CODE = BTNS_CODE;
            objZZBTNS.UID_CODE = UID_CODE;
            objZZBTNS.Trans = Trans;
            objZZBTNS.DATA_STATUS_CODE = DATA_STATUS_CODE;
            objZZBTNS.Process();
            XWebBTNS = new WebBTNS();
            if (objZZBTNS.BTNS != null)
            {
                XWebBTNS.Buttons = objZZBTNS.BTNS;
            }
        }
    }

    #endregion

    #region Window

    /// <summary>
    /// The page of a screen: takes the posted values into the controls and writes the panels,
    /// the toolbar, the exceptions, the quick search, the form and the grid as one post form.
    /// </summary>
    public class Window
    {
        /// <summary>
        /// ZZPost fills the three event fields that Render leaves blank and submits ZZForm. ZZPage
        /// stores the page in the grid's hidden field and posts RETRIEVE with status VIEW.
        /// RefreshData skips fields that have no datalist or are read-only, and gives the ZZMiss
        /// class to a non-empty value that is not among the options.
        /// </summary>
        private const string SCRIPT =
            "function ZZPost(a,s,o){var f=document.getElementById('ZZForm');f.ZZEventArgs.value=a;f.ZZEventStatus.value=s;f.ZZEventOpts.value=o||'';f.submit();}\n" +
            "function ZZPage(n,p){document.getElementById(n+'_Page').value=p;ZZPost('RETRIEVE','VIEW');}\n" +
            "function RefreshData(u,m,n){var e=document.getElementById(n);if(!e||!e.list||e.readOnly)return;var ok=e.value=='';" +
            "for(var i=0;i<e.list.options.length;i++){if(e.list.options[i].value==e.value)ok=true;}e.className=ok?'':'ZZMiss';}\n";

        private const string STYLE =
            "body{font-family:sans-serif;font-size:13px}th{text-align:left;font-weight:normal;color:#444}" +
            ".ZZGrid{border-collapse:collapse}.ZZGrid td,.ZZGrid th{border:1px solid #ccc;padding:2px 6px}.ZZGrid tr[onclick]{cursor:pointer}" +
            "[readonly]{background:#eee;color:#555}.ZZPointer{background:#ffd}.ZZMiss{background:#fcc}.ZZErrors{color:#b00}.ZZTabs button.ZZActive{font-weight:bold}";

        /// <summary>
        /// Each panel set writes its own ZZPanels field, and every one reads back the same posted
        /// field.
        /// </summary>
        private List<WebPanels> _Panels = new List<WebPanels>();
        private WebLookup _WebLookup;
        private XForm _XForm;
        private WebCellsPanel _WebCellsPanel;
        /// <summary>
        /// Starts empty, so Render works without AddToolBar.
        /// </summary>
        private WebBTNS _WebBTNS = new WebBTNS();

        public StreamContext Trans { get; set; }
        public string ZZLiveBlock { get; set; } = "";
        public string LOGON_LANG { get; set; } = "";
        public string DbName { get; set; } = "";
        public string VIEW_STATUS_CODE { get; set; } = "";
        public string VIEW_STAGEU_CODE { get; set; } = "";
        public string UID_CODE { get; set; } = "";
        public string Template { get; set; } = "";
        public XStatus WindowsStatus { get; set; } = new XStatus();
        public List<LogisticException> Exceptions { get; set; } = new List<LogisticException>();

        public void AddPanels(WebPanels objWebPanels)
        {
            _Panels.Add(objWebPanels);
        }

        /// <summary>
        /// Only one lookup, form, grid and toolbar are kept; a second Add replaces the first.
        /// Registration must come before OnInit and Render, which use only what is registered.
        /// </summary>
        public void AddLookUp(WebLookup objWebLookup)
        {
            _WebLookup = objWebLookup;
        }

        public void AddWebForm(XForm objXForm)
        {
            _XForm = objXForm;
        }

        public void AddWxfPanel(WebCellsPanel objWebCellsPanel)
        {
            _WebCellsPanel = objWebCellsPanel;
        }

        public void AddToolBar(WebBTNS objWebBTNS)
        {
            _WebBTNS = objWebBTNS;
        }

        /// <summary>
        /// Puts the posted values into the panels, the form's fields and the quick search.
        /// </summary>
        public void OnInit(HttpContext objHttpContext)
        {
            // The posted panel values are decoded into every registered panel; when XRequest gives
            // null, the panels keep what they hold.
            string z = ZZGeneral.XRequest(objHttpContext, WebPanels.Name);
            foreach (WebPanels objWebPanels in _Panels)
            {
                if (z != null)
                {
                    objWebPanels.Values = WebPanels.Decode(z);
                }
            }
            if (_XForm != null)
            {
                foreach (AComponent objAComponent in _XForm.Objects)
                {
                    // A null from XRequest keeps the field's current Text, so a default survives a
                    // request that did not post the field.
                    objAComponent.Text = ZZGeneral.XRequest(objHttpContext, objAComponent.Name) ?? objAComponent.Text;
                }
            }
            if (_WebLookup != null)
            {
                _WebLookup.Text = ZZGeneral.XRequest(objHttpContext, WebLookup.Name) ?? _WebLookup.Text;
                if (_WebLookup.XWebOption != null)
                {
                    // The option's setter turns a value that is not offered into no choice.
                    _WebLookup.XWebOption.Text = ZZGeneral.XRequest(objHttpContext, _WebLookup.XWebOption.Name) ?? _WebLookup.XWebOption.Text;
                }
            }
        }

        /// <summary>
        /// Args and status are JavaScript-encoded for the quoted call, then HTML-encoded for the
        /// attribute. cClass is either a whole attribute with its leading space or empty.
        /// </summary>
        private static string Button(string cCaption, string cEventArgs, string cEventStatus, string cClass)
        {
            return "<button type=\"button\"" + cClass + " onclick=\"ZZPost('" + AComponent.Enc(HttpUtility.JavaScriptStringEncode(cEventArgs)) + "','" +
                AComponent.Enc(HttpUtility.JavaScriptStringEncode(cEventStatus)) + "')\">" + AComponent.Enc(cCaption) + "</button> ";
        }

        public void Render(HtmlTextWriter objTextWriter)
        {
            // Loaded once per render and used for the title, tabs, buttons, exceptions, search
            // button and grid headers.
            ZZCaptions objCaptions = new ZZCaptions();
            objCaptions.DbName = DbName;
            objCaptions.LoadCaption();

            objTextWriter.Write("<!DOCTYPE html><html><head><meta charset=\"utf-8\"/><title>" + AComponent.Enc(objCaptions.Caption(UID_CODE, UID_CODE)) + "</title>");
            objTextWriter.Write("<style>" + STYLE + "</style><script>" + SCRIPT + "</script></head><body>");
            // The form posts back to the page named by UID_CODE.
            objTextWriter.Write("<form id=\"ZZForm\" method=\"post\" action=\"" + AComponent.Enc(UID_CODE) + ".aspx\">");

            #region Status and Panels
            foreach (string cKey in XStatus.Keys)
            {
                // The three event fields are written blank so a plain submit carries no earlier
                // event; ZZPost fills them before submitting. The other keys pass the request's
                // values on.
                string z = cKey == "ZZEventArgs" || cKey == "ZZEventOpts" || cKey == "ZZEventStatus" ? "" : WindowsStatus[cKey];
                objTextWriter.Write("<input type=\"hidden\" name=\"" + cKey + "\" value=\"" + AComponent.Enc(z) + "\"/>");
            }
            objTextWriter.Write("<div class=\"ZZTabs\">");
            foreach (WebPanels objWebPanels in _Panels)
            {
                // Writes the encoded Values that OnInit decodes on the next post.
                objTextWriter.Write("<input type=\"hidden\" name=\"" + WebPanels.Name + "\" value=\"" + AComponent.Enc(WebPanels.Encode(objWebPanels.Values)) + "\"/>");
                foreach (string cTab in objWebPanels.Tabs)
                {
                    // Every tab posts RETRIEVE;ACTIVETAB with status VIEW; the tab equal to this
                    // screen's UID_CODE gets the ZZActive class.
                    objTextWriter.Write(Button(objCaptions.Caption(cTab, cTab), "RETRIEVE;ACTIVETAB", "VIEW", cTab == UID_CODE ? " class=\"ZZActive\"" : ""));
                }
            }
            objTextWriter.Write("</div>");
            #endregion

            #region Toolbar and Exceptions
            objTextWriter.Write("<div class=\"ZZToolbar\">");
            foreach (VContexts objButton in _WebBTNS.Buttons)
            {
                // A button shows only when its VIEW_STATUS list holds the current view status, and
                // an empty status counts as VIEW.
                if (AComponent.Holds(objButton.getValue("VIEW_STATUS"), VIEW_STATUS_CODE))
                {
                    objTextWriter.Write(Button(objCaptions.Caption(UID_CODE, objButton.getValue("LABEL_ID")), objButton.getValue("EVENT_ARGS"), objButton.getValue("EVENT_STATUS"), ""));
                }
            }
            objTextWriter.Write("</div>");
            if (Exceptions.Count > 0)
            {
                objTextWriter.Write("<table class=\"ZZErrors\">");
                foreach (LogisticException objException in Exceptions)
                {
                    // Each exception shows its name, the caption of its Logistic code and its
                    // Refx.
                    objTextWriter.Write("<tr><td>" + AComponent.Enc(objException.Name) + "</td><td>" + AComponent.Enc(objCaptions.Caption(UID_CODE, objException.Logistic)) + "</td><td>" + AComponent.Enc(objException.Refx) + "</td></tr>");
                }
                objTextWriter.Write("</table>");
            }
            #endregion

            #region Quick Search
            if (_WebLookup != null && _WebLookup.XWebOption != null)
            {
                WebOption objWebOption = _WebLookup.XWebOption;
                // The search is shown only when the option's VIEW_STATUS_CODE list holds the view
                // status.
                bool bShow = AComponent.Holds(objWebOption.VIEW_STATUS_CODE, VIEW_STATUS_CODE);
                objTextWriter.Write("<div class=\"ZZLookup\">");
                // When not shown, the option and the search text still go out as hidden fields, so
                // their values carry into the next post.
                if (objWebOption.STATUS_CODE == "HIDDEN" || !bShow)
                {
                    objTextWriter.Write("<input type=\"hidden\" name=\"" + AComponent.Enc(objWebOption.Name) + "\" value=\"" + AComponent.Enc(objWebOption.Text) + "\"/>");
                }
                else
                {
                    objTextWriter.Write("<select name=\"" + AComponent.Enc(objWebOption.Name) + "\">");
                    foreach (KeyValuePair<string, string> objOption in objWebOption.Options)
                    {
                        // The option equal to Text is selected; with no choice posted, that is the
                        // first option.
                        objTextWriter.Write("<option value=\"" + AComponent.Enc(objOption.Key) + "\"" + (objOption.Key == objWebOption.Text ? " selected=\"selected\"" : "") + ">" + AComponent.Enc(objOption.Value) + "</option>");
                    }
                    objTextWriter.Write("</select> ");
                }
                objTextWriter.Write("<input type=\"" + (bShow ? "text" : "hidden") + "\" name=\"" + WebLookup.Name + "\" value=\"" + AComponent.Enc(_WebLookup.Text) + "\"/> ");
                objTextWriter.Write((bShow ? Button(objCaptions.Caption(UID_CODE, "lbl_LOOKUP"), "RETRIEVE;LOOKUP", "VIEW", "") : "") + "</div>");
            }
            #endregion

            // Form and grid sit inside the same form element, so their fields post together with
            // the event.
            if (_XForm != null)
            {
                _XForm.Render(objTextWriter, VIEW_STATUS_CODE, Trans);
            }
            if (_WebCellsPanel != null)
            {
                _WebCellsPanel.Render(objTextWriter, objCaptions);
            }
            objTextWriter.Write("</form></body></html>");
        }
    }

    #endregion
}
