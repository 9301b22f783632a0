/*
 * Drives one screen over a WORHDTM record keyed by WO_NO. UID08028AUI passes the entity held by
 * the view object _UID08028AV to the model object _UID08028AM for retrieve, default, update, add,
 * delete and user-defined actions, then copies the result and its exceptions back to the view.
 * OnInit must run first, because it reads the database name, event arguments and logon id from the
 * view. Process then opens a writable StreamContext, gives it to the model and calls base.Process,
 * rolling back on an exception and always closing the context. UID08028AE carries the mapped
 * columns along with status, exception, security and audit values.
 */
using System;
using System.Collections.Generic;
using Ixlelin.Framework.Business;
using Ixlelin.Framework.Util;
using Dot.StreamObject;
using Ixlelin.Framework.UI;
using Ixlelin.Framework.Data;
using Ixlelin.Framework;


namespace Ixlelin.UserPanel
{
	public class UID08028AUI : BaseAction 
	{

		/// <summary>
		/// Every trace message in this class uses this value as its tag.
		/// </summary>
		private const string ZFILE_NAME = "UID08028AC";
		private const string IXLELIN_EDITION = "MIN";

		/// <summary>
		/// Entity Object
		/// </summary>

		private XEventArgs _XEventArgs = new XEventArgs();

		/// <summary>
		/// Receives the transaction in Process and the logon id in OnInit, and every data operation
		/// below goes through it.
		/// </summary>
		private UID08028AM _UID08028AM = new UID08028AM();

		/// <summary>
		/// Web User Interface Object
		/// </summary>

		private WebLookup objWebLookup = new WebLookup();

		private WebOption objWebOption = new WebOption();

		/// <summary>
		/// Only its VIEW_STATUS is set here, in the ACTIVETAB branch of OnRetrieve.
		/// </summary>
		private WebCellsPanel oWebWxfPanel = new WebCellsPanel();
		
		/// <summary>
		/// Variable
		/// </summary>

		private ZZCaptions _Captions = new ZZCaptions();

		/// <summary>
		/// The view is both source and destination for every action: it holds the current entity,
		/// panel state, event status and stage, and the exception list shown to the user.
		/// </summary>
		private UID08028AV _UID08028AV = new UID08028AV();

		/// <summary>
		/// Constructor
		/// </summary>

		public UID08028AUI()
		{

		}
		
		/// <summary>
		/// DEFAULT Actions
		/// </summary>

		public override void OnRetrieve(string cDefined_Code)
		{
			// The shared event arguments carry the retrieve mode into _UID08028AM.Retrieves below.
			_XEventArgs.UDEF_CODE = cDefined_Code;
			
			// The branches below write key fields into the view's current entity before it is
			// passed to Retrieves.
			UID08028AE objEntity = _UID08028AV.Entity;

			String _LOOKUP_COLUMN_NAME;
			Spliter objSpliter;

			// The lookup has three cases. An empty ZZWebOption searches WO_NO, a named column
			// searches that column, and ZZLOOKUP_ANY_COLUMN searches a fixed column list. Each
			// case also saves the lookup text and column in the panel state so that ACTIVETAB can
			// restore them.
			if(cDefined_Code == "LOOKUP") 
			{
				if(_UID08028AV.ZZWebOption != ""){
					if(_UID08028AV.ZZWebOption != "ZZLOOKUP_ANY_COLUMN"){
						_XEventArgs.Data["LOOKUP_DATA"] = _UID08028AV.ZZLookup;
						_XEventArgs.Data["LOOKUP_COLUMN_NAME"] = _UID08028AV.ZZWebOption;

						_UID08028AV.ZZPanels["UID08028A", "lookup"] = _UID08028AV.ZZLookup;
						_UID08028AV.ZZPanels["UID08028A", "column"] = _UID08028AV.ZZWebOption;
					}
					else
					{
						// The string is built with a leading separator, so it reads
						// ";WORHDTM.WO_NO;WORHDTM.ODTP_STATUS;..." across nine columns.
						_LOOKUP_COLUMN_NAME = "";
						_LOOKUP_COLUMN_NAME += ";WORHDTM.WO_NO"; //PK
						_LOOKUP_COLUMN_NAME += ";WORHDTM.ODTP_STATUS";
						_LOOKUP_COLUMN_NAME += ";WORHDTM.ODTP_CODE";
						_LOOKUP_COLUMN_NAME += ";WORHDTM.COMP_CODE";
						_LOOKUP_COLUMN_NAME += ";WORHDTM.CTR_CODE";
						_LOOKUP_COLUMN_NAME += ";WORHDTM.MO_DT";
						_LOOKUP_COLUMN_NAME += ";WORHDTM.MO_NO";
						_LOOKUP_COLUMN_NAME += ";WORHDTM.ITEM_NO";
						_LOOKUP_COLUMN_NAME += ";WORHDTM.WO_ODTP_RMKS";
						
						_XEventArgs.Data["LOOKUP_DATA"] = _UID08028AV.ZZLookup;
						_XEventArgs.Data["LOOKUP_COLUMN_NAME"] = _LOOKUP_COLUMN_NAME;
						_UID08028AV.ZZPanels["UID08028A", "lookup"] = _UID08028AV.ZZLookup;
						// The panel stores the marker rather than the column list, so a restored
						// state takes this same branch again.
						_UID08028AV.ZZPanels["UID08028A", "column"] = "ZZLOOKUP_ANY_COLUMN";
					}
				}
				else{
					_XEventArgs.Data["LOOKUP_DATA"] = _UID08028AV.ZZLookup;
					_XEventArgs.Data["LOOKUP_COLUMN_NAME"] = "WO_NO";

					_UID08028AV.ZZPanels["UID08028A", "lookup"] = _UID08028AV.ZZLookup;
					// ZZWebOption is empty in this branch, so the stored column is empty and a
					// later restore comes back to the WO_NO default.
					_UID08028AV.ZZPanels["UID08028A", "column"] = _UID08028AV.ZZWebOption;
				}

			}
			else if(cDefined_Code == "PICKUP")
			{
				// ZZEventOpts is split into pairs on '|' and each pair into key and value on '=',
				// with DecodeBase64 set. Only WO_NO is taken from it. PK_DATA on the entity builds
				// a Base64 string of the same WO_NO=value form.
				objSpliter = new Spliter(_UID08028AV.ZZEventOpts);
				objSpliter.Separator = '|';
				objSpliter.Separatorb = '=';
				objSpliter.DecodeBase64 = true;
				objSpliter.Split();

				objEntity.WO_NO = objSpliter["WO_NO"];

			}
			else if(cDefined_Code == "ACTIVETAB")
			{
				// Restores the lookup text, column, stage and view status saved in the panel state
				// for UID08028A, and takes the key from the entry stored under XWO_NO.
				_UID08028AV.ZZLookup = _UID08028AV.ZZPanels["UID08028A", "lookup"];
				_UID08028AV.ZZWebOption = _UID08028AV.ZZPanels["UID08028A", "column"];
				_UID08028AV.ZZEventStage = _UID08028AV.ZZPanels["UID08028A", "stage"];
				oWebWxfPanel.VIEW_STATUS = _UID08028AV.ZZPanels.getVContexts("UID08028A", "view_status");
				
				objEntity.WO_NO = _UID08028AV.ZZPanels["UID08028A", "XWO_NO"];
			}

			// Any other code, such as the "NEXT" passed by OnDelete, skips all three branches and
			// retrieves with the entity as it stands.
			Dot.StreamObject.ZZTrace.Debug(ZFILE_NAME, "...123456...DATA_STATUS_CODE1 ");
			// Retrieves returns a separate entity, and the view adopts it only once its status has
			// been checked below.
			UID08028AE objEntity2 = _UID08028AM.Retrieves(_XEventArgs, objEntity);
			Dot.StreamObject.ZZTrace.Debug(ZFILE_NAME, "...123456...DATA_STATUS_CODE2 " + objEntity2.DATA_STATUS_CODE);
			foreach(LogisticException objException in	objEntity2.Exceptions)
			{
				Dot.StreamObject.ZZTrace.Debug(ZFILE_NAME, "...123456...Exceptions " + objException.Name + " - " + objException.Logistic + " - " + objException.Refx);
			}
			Dot.StreamObject.ZZTrace.Debug(ZFILE_NAME, "...123456...Count " + objEntity2.Exceptions.Count);
			Dot.StreamObject.ZZTrace.Debug(ZFILE_NAME, objEntity2.WO_NO);
			// In both branches the result replaces the view's entity and status codes only when
			// DATA_STATUS_CODE is "Verified". A new UID08028AE starts as "Unproven", so a result
			// whose status is left unchanged leaves the previous record on screen.
			if(cDefined_Code == "LOOKUP") 
			{
				if(objEntity2.DATA_STATUS_CODE == "Verified")
				{
					_UID08028AV.Entity = objEntity2;
					_UID08028AV.ZZVIEW_STATUS_CODE = _UID08028AV.ZZEventStatus;
					_UID08028AV.ZZVIEW_STAGEU_CODE = _UID08028AV.ZZEventStage;
				}
			}
			else
			{
				if(objEntity2.DATA_STATUS_CODE == "Verified")
				{
					_UID08028AV.Entity = objEntity2;
					_UID08028AV.ZZVIEW_STATUS_CODE = _UID08028AV.ZZEventStatus;
					_UID08028AV.ZZVIEW_STAGEU_CODE = _UID08028AV.ZZEventStage;
				}
			}
			// Exceptions are copied whether or not the record was adopted, so the view shows what
			// this call produced.
			_UID08028AV.Exceptions = objEntity2.Exceptions;
		}
		
		public override void OnDefault()
		{
			// The model's result is committed and adopted only when it carries no exceptions.
			// Otherwise nothing is committed here, and the view keeps its entity while showing the
			// exceptions.
			UID08028AE objEntity = _UID08028AM.Default(_UID08028AV.Entity);

			if(objEntity.Exceptions.Count == 0)
			{
				base.Trans.Commit();
				_UID08028AV.Entity = objEntity;
				_UID08028AV.ZZVIEW_STATUS_CODE = _UID08028AV.ZZEventStatus;
				_UID08028AV.ZZVIEW_STAGEU_CODE = _UID08028AV.ZZEventStage;
			}
			_UID08028AV.Exceptions = objEntity.Exceptions;
		}

		public override void OnUpdate()
		{
			// Follows the same pattern as OnDefault, with the resulting status and each
			// exception's Name, Logistic and Refx traced first.
			UID08028AE objEntity = _UID08028AM.Update(_UID08028AV.Entity);
			Dot.StreamObject.ZZTrace.Debug(ZFILE_NAME, "...123456...DATA_STATUS_CODE2 " + objEntity.DATA_STATUS_CODE);
			foreach(LogisticException objException in	objEntity.Exceptions)
			{
				Dot.StreamObject.ZZTrace.Debug(ZFILE_NAME, "...123456...Exceptions " + objException.Name + " - " + objException.Logistic + " - " + objException.Refx);
			}
			Dot.StreamObject.ZZTrace.Debug(ZFILE_NAME, "...123456...Count " + objEntity.Exceptions.Count);

			if(objEntity.Exceptions.Count == 0)
			{
				base.Trans.Commit();
				_UID08028AV.Entity = objEntity;
				_UID08028AV.ZZVIEW_STATUS_CODE = _UID08028AV.ZZEventStatus;
				_UID08028AV.ZZVIEW_STAGEU_CODE = _UID08028AV.ZZEventStage;
			}
			_UID08028AV.Exceptions = objEntity.Exceptions;
		}

		public override void OnAddNew()
		{
			// Follows the same pattern as OnUpdate, applied to a new record.
			UID08028AE objEntity = _UID08028AM.AddNew(_UID08028AV.Entity);
			Dot.StreamObject.ZZTrace.Debug(ZFILE_NAME, "...123456...DATA_STATUS_CODE2 " + objEntity.DATA_STATUS_CODE);
			foreach(LogisticException objException in	objEntity.Exceptions)
			{
				Dot.StreamObject.ZZTrace.Debug(ZFILE_NAME, "...123456...Exceptions " + objException.Name + " - " + objException.Logistic + " - " + objException.Refx);
			}
			Dot.StreamObject.ZZTrace.Debug(ZFILE_NAME, "...123456...Count " + objEntity.Exceptions.Count);

			if(objEntity.Exceptions.Count == 0)
			{
				base.Trans.Commit();
				_UID08028AV.Entity = objEntity;
				_UID08028AV.ZZVIEW_STATUS_CODE = _UID08028AV.ZZEventStatus;
				_UID08028AV.ZZVIEW_STAGEU_CODE = _UID08028AV.ZZEventStage;
			}
			_UID08028AV.Exceptions = objEntity.Exceptions;
		}

		public override void OnDelete()
		{
			// After a clean delete and commit, OnRetrieve("NEXT") runs with the view's entity
			// still holding the deleted WO_NO. The view adopts that retrieve's result only if it
			// comes back "Verified", and the status codes are then set either way.
			UID08028AE objEntity = _UID08028AM.Delete(_UID08028AV.Entity);

			if(objEntity.Exceptions.Count == 0)
			{           
				base.Trans.Commit();
				OnRetrieve("NEXT");
				_UID08028AV.ZZVIEW_STATUS_CODE = _UID08028AV.ZZEventStatus;
				_UID08028AV.ZZVIEW_STAGEU_CODE = _UID08028AV.ZZEventStage;
			}
			_UID08028AV.Exceptions = objEntity.Exceptions;
		}

		/// <summary>
		/// USER DEFINE Actions XStatus
		/// </summary>

		public override void OnUserDef(string cAction_Code, string cDefined_Code)
		{
			// The arguments tell the model which action and code were requested, the current view
			// status, and that the sender is UID08028A. Unlike the other actions, this path does
			// not commit.
			_XEventArgs.UDEF_CODE = cDefined_Code;
			_XEventArgs.Events = cAction_Code;
			_XEventArgs.STATUS_CODE = _UID08028AV.ZZVIEW_STATUS_CODE;
			_XEventArgs.Sender = "UID08028A";
			
			UID08028AE objEntity = _UID08028AM.UserDefine(_XEventArgs, _UID08028AV.Entity);

			if(objEntity.Exceptions.Count == 0)
			{
				_UID08028AV.Entity = objEntity;
				_UID08028AV.ZZVIEW_STATUS_CODE = _UID08028AV.ZZEventStatus;
				_UID08028AV.ZZVIEW_STAGEU_CODE = _UID08028AV.ZZEventStage;
				Dot.StreamObject.ZZTrace.Debug(ZFILE_NAME, cAction_Code +  "," + cDefined_Code);
			}

			_UID08028AV.Exceptions = objEntity.Exceptions;

		}
		
		/// <summary>
		/// Runs the requested action inside a writable transaction.
		/// </summary>

		public override void Process()
		{
			try
			{
				// A new writable context is created on every call, using the DbName copied from
				// the view in OnInit.
				base.Trans = new StreamContext(this.DbName);
				base.Trans.Writeable = true;

				// The model receives the context and live block before Initialize and base.Process
				// run, so it already holds them when they are called.
				_UID08028AM.Trans = base.Trans;
				_UID08028AM.ZZLiveBlock = _UID08028AV.ZZLiveBlock;

				_UID08028AM.Initialize();
                base.Process ();
			
				Dot.StreamObject.ZZTrace.Debug(ZFILE_NAME, "Process");
			}
			catch(LogisticException e)
			{
				// A LogisticException is added to the view's exceptions so the user sees it. A
				// failed rollback is only traced.
				_UID08028AV.Exceptions.Add(e);
				Dot.StreamObject.ZZTrace.Error(ZFILE_NAME, e);
				try
				{
					base.Trans.RollBack();
				}
				catch(Exception e1)
				{
					Dot.StreamObject.ZZTrace.Error(ZFILE_NAME, e1);
				}
			}
			catch(Exception e)
			{
				// Any other exception is traced but not added to the view, and an error during
				// rollback is swallowed.
				Dot.StreamObject.ZZTrace.Error(ZFILE_NAME, e);
				try
				{
					base.Trans.RollBack();
				}
				catch(Exception)
				{
			  
				}
			}
			finally
			{
				// The context is closed whether the action committed, rolled back or failed.
				base.Trans.Close();
				Dot.StreamObject.ZZTrace.Debug(ZFILE_NAME, "Finally");
			}

	  }

		/// <summary>
		/// Action Methods
		/// </summary>

		public override void OnInit(System.Web.HttpContext objHttpContext)
		{
			// The view must initialize from the HTTP context first, because the database name,
			// event arguments, view status and logon id are read from it afterwards.
			_UID08028AV.OnInit(objHttpContext);

			//Init
			base.DbName = _UID08028AV.DbName;
			base.ZZEventArgs = _UID08028AV.ZZEventArgs;
			base.ZZVIEW_STATUS_CODE = _UID08028AV.ZZVIEW_STATUS_CODE;

			_UID08028AM.ZZLOGON_ID = _UID08028AV.ZZLOGON_ID;
			// setValue is called only after the base and model values have been copied from the
			// view.
			_UID08028AV.setValue(); 
		}
		/// <summary>
		/// Render The Web User Interface
		/// </summary>
		/// 
		public override void Render(System.Web.UI.HtmlTextWriter objTextWriter)
		{
			// getValue runs before the view writes its HTML.
			_UID08028AV.getValue();
			_UID08028AV.Render(objTextWriter);
		}
	}


    /// <summary>
    /// AttributeMapping ties each mapped property to a WORHDTM or VARIABLE column. The unmapped
    /// members carry status, exceptions, security and audit values between the model and the view.
    /// </summary>
    public class UID08028AE : EntityObject
    {
        /// <summary>
        /// Entity Object
        /// </summary>
        /// 

        private string _WO_NO = "";
        [AttributeMapping(TableName = "WORHDTM",ColumnName = "WO_NO")]
        public string WO_NO
        {
            get { return _WO_NO; }
            set { _WO_NO = value; }
        }

        private int _ODTP_XREV = 0;
        [AttributeMapping(TableName = "WORHDTM", ColumnName = "ODTP_XREV")]
        public int ODTP_XREV
        {
            get { return _ODTP_XREV; }
            set { _ODTP_XREV = value; }
        }

        private string _ODTP_STATUS = "";
        [AttributeMapping(TableName = "WORHDTM", ColumnName = "ODTP_STATUS")]
        public string ODTP_STATUS
        {
            get { return _ODTP_STATUS; }
            set { _ODTP_STATUS = value; }
        }

        private string _ODTP_CODE = "";

        [AttributeMapping(TableName = "WORHDTM", ColumnName = "ODTP_CODE")]
        public string ODTP_CODE
        {
            get { return _ODTP_CODE; }
            set { _ODTP_CODE = value; }
        }
        
        private string _COMP_CODE = "";

        [AttributeMapping(TableName = "WORHDTM", ColumnName = "COMP_CODE")]
        public string COMP_CODE
        {
            get { return _COMP_CODE; }
            set { _COMP_CODE = value; }
        }
        
        private string _CTR_CODE = "";

        [AttributeMapping(TableName = "WORHDTM", ColumnName = "CTR_CODE")]
        public string CTR_CODE
        {
            get { return _CTR_CODE; }
            set { _CTR_CODE = value; }
        }
        
        private string _MO_DT = "";
        [AttributeMapping(TableName = "WORHDTM", ColumnName = "MO_DT")]
        public string MO_DT
        {
            get { return _MO_DT; }
            set { _MO_DT = value; }
        }
        
        private string _MO_NO = "";
        [AttributeMapping(TableName = "WORHDTM", ColumnName = "MO_NO")]
        public string MO_NO
        {
            get { return _MO_NO; }
            set { _MO_NO = value; }
        }

        private string _ITEM_NO = "";
        [AttributeMapping(TableName = "WORHDTM", ColumnName = "ITEM_NO")]
        public string ITEM_NO
        {
            get { return _ITEM_NO; }
            set { _ITEM_NO = value; }
        }

        private string _ASSM_NAME01 = "";

        [AttributeMapping(TableName = "VARIABLE", ColumnName = "ASSM_NAME01")]
        public string ASSM_NAME01
        {
            get { return _ASSM_NAME01; }
            set { _ASSM_NAME01 = value; }
        }

        private string _UOM_CODE = "";
        [AttributeMapping(TableName = "VARIABLE", ColumnName = "UOM_CODE")]
        public string UOM_CODE
        {
            get { return _UOM_CODE; }
            set { _UOM_CODE = value; }
        }

        private string _ASSM_NAME02 = "";

        [AttributeMapping(TableName = "VARIABLE", ColumnName = "ASSM_NAME02")]
        public string ASSM_NAME02
        {
            get { return _ASSM_NAME02; }
            set { _ASSM_NAME02 = value; }
        }
        
        private decimal _ASSM_REQ_QTY = 0;
        [AttributeMapping(TableName = "WORHDTM", ColumnName = "ASSM_REQ_QTY")]
        public decimal ASSM_REQ_QTY
        {
            get { return _ASSM_REQ_QTY; }
            set { _ASSM_REQ_QTY = value; }
        }
        
        private decimal _ASSM_FG_QTY = 0;
        [AttributeMapping(TableName = "WORHDTM", ColumnName = "ASSM_FG_QTY")]
        public decimal ASSM_FG_QTY
        {
            get { return _ASSM_FG_QTY; }
            set { _ASSM_FG_QTY = value; }
        }

        /// <summary>
        /// A new DateTime equals DateTime.MinValue, so both dates start at that value until they
        /// are filled.
        /// </summary>
        private DateTime _ASSM_REQ_DATE = new DateTime();
        [AttributeMapping(TableName = "WORHDTM", ColumnName = "ASSM_REQ_DATE")]
        public DateTime ASSM_REQ_DATE
        {
            get { return _ASSM_REQ_DATE; }
            set { _ASSM_REQ_DATE = value; }
        }

        private DateTime _ITEM_REQ_DATE = new DateTime();
        [AttributeMapping(TableName = "WORHDTM", ColumnName = "ITEM_REQ_DATE")]
        public DateTime ITEM_REQ_DATE
        {
            get { return _ITEM_REQ_DATE; }
            set { _ITEM_REQ_DATE = value; }
        }
                
        private string _WO_ODTP_RMKS = "";
        [AttributeMapping(TableName = "WORHDTM", ColumnName = "WO_ODTP_RMKS")]
        public string WO_ODTP_RMKS
        {
            get { return _WO_ODTP_RMKS; }
            set { _WO_ODTP_RMKS = value; }
        }

        /// <summary>
        /// Starts empty. Every action in UID08028AUI checks its Count or copies it to the view.
        /// </summary>
        public List<LogisticException> Exceptions = new List<LogisticException>();
        private string _DATA_ATVT_CODE = "";
        /// <summary>
        /// Starts as "Unproven". OnRetrieve adopts a retrieved entity only when this has become
        /// "Verified".
        /// </summary>
        private string _DATA_STATUS_CODE = "Unproven";
        private string _ATVT_CODE = "";
        private string _P_DATA = "";

        private Wxf _Wxf = new Wxf();
        public string DATA_STATUS_CODE
        {
            get { return _DATA_STATUS_CODE; }
            set { _DATA_STATUS_CODE = value; }
        }

        public string DATA_ATVT_CODE
        {
            get { return _DATA_ATVT_CODE; }
            set { _DATA_ATVT_CODE = value; }    
        }

        public string ATVT_CODE
        {
            get { return _ATVT_CODE; }
            set { _ATVT_CODE = value; }
        }

        public string P_DATA
        {
            get { return _P_DATA; }
            set { _P_DATA = value; }
        }

        public Wxf Wxf 
        {
            get { return _Wxf; }
            set { _Wxf = value; }
        }

        /// <summary>
        /// Computed on each read from the current WO_NO. For example, WO_NO "A1" passes "WO_NO=A1"
        /// to ZZGeneral.Base64Encoder.
        /// </summary>
        public string PK_DATA
        {
            get 
            {
                return ZZGeneral.Base64Encoder("WO_NO=" + WO_NO);
            }

        }
        private string _USECURITY_CODE1 = "";
        private string _USECURITY_CODE2 = "";
        private string _USECURITY_CODE3 = "";
        private string _USECURITY_CODE4 = "";
        private string _USECURITY_CODE5 = "";
        private string _USECURITY_CODE6 = "";
        /// <summary>
        /// The six security codes start empty and the right starts at 50. Nothing in this class
        /// reads them.
        /// </summary>
        private int _USECURITY_RIGHT = 50;

        public string USECURITY_CODE1
        {
            get { return _USECURITY_CODE1; }
            set { _USECURITY_CODE1 = value; }
        }

        public string USECURITY_CODE2
        {
            get { return _USECURITY_CODE2; }
            set { _USECURITY_CODE2 = value; }
        }

        public string USECURITY_CODE3
        {
            get { return _USECURITY_CODE3; }
            set { _USECURITY_CODE3 = value; }
        }

        public string USECURITY_CODE4
        {
            get { return _USECURITY_CODE4; }
            set { _USECURITY_CODE4 = value; }
        }

        public string USECURITY_CODE5
        {
            get { return _USECURITY_CODE5; }
            set { _USECURITY_CODE5 = value; }
        }

        public string USECURITY_CODE6
        {
            get { return _USECURITY_CODE6; }
            set { _USECURITY_CODE6 = value; }
        }

        public int USECURITY_RIGHT
        {
            get { return _USECURITY_RIGHT; }
            set { _USECURITY_RIGHT = value; }
        }


        /// <summary>
        /// The audit values are kept as strings and carry no AttributeMapping.
        /// </summary>
        private string _UZADD_DATE = "";

        public string UZADD_DATE
        {
            get { return _UZADD_DATE; }
            set { _UZADD_DATE = value; }
        }


        private string _UZADD_USER = "";

        public string UZADD_USER
        {
            get { return _UZADD_USER; }
            set { _UZADD_USER = value; }
        }

        private string _UZCHG_DATE = "";

        public string UZCHG_DATE
        {
            get { return _UZCHG_DATE; }
            set { _UZCHG_DATE = value; }
        }

        private string _UZCHG_USER = "";

        public string UZCHG_USER
        {
            get { return _UZCHG_USER; }
            set { _UZCHG_USER = value; }
        }



    }
}
