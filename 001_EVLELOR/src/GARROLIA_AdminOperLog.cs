/*
 * Writes admin operation log entries through the DAL and reads them back a page at a time. Each
 * entry carries the static ORIGIN_TYPE and ORIGIN_DESC values current at the moment of the call.
 * Callers pass object overviews: a type, ids, a name and a list of display-name/value properties.
 * These are turned into a text description, either a full property list or a per-property diff of
 * old against new. The three-argument overview Add infers Create, Modify or Delete from which side
 * is present, then defers to the four-argument Add, which computes the diff and decides whether
 * anything is written.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Linq;
using EVLELOR.DataContexts;

namespace EVLELOR
{
	public static partial class GARROLIA_AOL
	{
		/// <summary>
		/// Appended after every item, so built descriptions end with a trailing ", ". The
		/// four-argument Add trims only whitespace.
		/// </summary>
		private static string SepStr = ", ";
		/// <summary>
		/// Static and shared by every caller in the process, so a value set for one operation stays
		/// in effect for all later entries until it is changed.
		/// </summary>
		private static string _ORIGIN_TYPE = "";
		public static string ORIGIN_TYPE
		{
			get
			{
				return _ORIGIN_TYPE;
			}
			set
			{
				if(_ORIGIN_TYPE != value)
					_ORIGIN_TYPE = value;
			}
		}
		
		private static string _ORIGIN_DESC = "";
		public static string ORIGIN_DESC
		{
			get
			{
				return _ORIGIN_DESC;
			}
			set
			{
				if(_ORIGIN_DESC != value)
					_ORIGIN_DESC = value;
			}
		}

		/// <summary>
		/// Logs fixed values without an overview. The user is dereferenced, so it must not be null.
		/// Both local and UTC times are stored, with status "A".
		/// </summary>
		public static void Add(GARROLIA_Object_Type Obj_Type, int? Obj_GID, int? Obj_ID, string Obj_Name, AOL_Operation_Type Oper_Type, string Oper_Desc, GARROLIA_User user)
		{
			DAL.P_TBL_ADMIN_OPER_LOG_ADDMOD(GS.SYSGID, null, Obj_Type.ToString(), Obj_GID, Obj_ID, Obj_Name, 
				Oper_Type.ToString(), Oper_Desc, ORIGIN_TYPE, ORIGIN_DESC, user.FULLNAME, user.GID, user.OID, DateTime.Now, DateTime.UtcNow, "A");
		}

		/// <summary>
		/// A Delete entry gets an empty description; other operation types list the overview's
		/// non-default properties.
		/// </summary>
		public static void Add(GARROLIA_Obj_Overview OView, AOL_Operation_Type Oper_Type, GARROLIA_User user)
		{
			string ov = "";
			if(Oper_Type != AOL_Operation_Type.Delete)
				ov = GetStrFromOView(OView);
			DAL.P_TBL_ADMIN_OPER_LOG_ADDMOD(GS.SYSGID, null, OView.ObjType.ToString(), OView.GID, OView.ID, OView.NAME, 
				Oper_Type.ToString(), ov, ORIGIN_TYPE, ORIGIN_DESC, user.FULLNAME, user.GID, user.OID, DateTime.Now, DateTime.UtcNow, "A");
		}
		
		/// <summary>
		/// Nulls are replaced by new overviews so IsNull can be read on both sides. If both sides
		/// are IsNull the type stays Unknown, and the four-argument Add then writes nothing because
		/// it finds no object to log.
		/// </summary>
		public static void Add(GARROLIA_Obj_Overview Ori, GARROLIA_Obj_Overview New, GARROLIA_User user)
		{
			AOL_Operation_Type Oper_Type = AOL_Operation_Type.Unknown;
			if(Ori == null) Ori = new GARROLIA_Obj_Overview();
			if(New == null) New = new GARROLIA_Obj_Overview();

			if(Ori.IsNull && !New.IsNull) 
				Oper_Type = AOL_Operation_Type.Create;
			if(!Ori.IsNull && !New.IsNull)
				Oper_Type = AOL_Operation_Type.Modify;
			if(!Ori.IsNull && New.IsNull)
				Oper_Type = AOL_Operation_Type.Delete;

			Add(Ori, New, Oper_Type, user);
		}


		public static void AddCommand(string Command, GARROLIA_User user)
		{
			DAL.P_TBL_ADMIN_OPER_LOG_ADDMOD(GS.SYSGID, null, null, null, null, null, AOL_Operation_Type.Command.ToString(), Command, ORIGIN_TYPE, ORIGIN_DESC, user.FULLNAME, user.GID, user.OID, DateTime.Now, DateTime.UtcNow, "A");
		}

		/// <summary>
		/// Returns "" for null or empty input, otherwise the value followed by the separator.
		/// </summary>
		private static string AddSepStr(string Val)
		{
			if(string.IsNullOrEmpty(Val))
				return "";

			return Val + SepStr;
		}

		/// <summary>
		/// Logs against New when present, otherwise Ori. No row is written when both are absent or
		/// when the diff text is empty, so a Modify with no changed property leaves no entry.
		/// </summary>
		public static void Add(GARROLIA_Obj_Overview Ori, GARROLIA_Obj_Overview New, AOL_Operation_Type Oper_Type, GARROLIA_User user)
		{
			GARROLIA_Obj_Overview obj = null;
			if(New != null && !New.IsNull) obj = New;
			if(obj == null && Ori != null && !Ori.IsNull) obj = Ori;

			if(obj != null)
				{
				string list = GetDiffFromOViews(Ori, New).Trim();

				if(!string.IsNullOrEmpty(list))
					DAL.P_TBL_ADMIN_OPER_LOG_ADDMOD(GS.SYSGID, null, obj.ObjType.ToString(), obj.GID, obj.ID, obj.NAME, 
						Oper_Type.ToString(), list, ORIGIN_TYPE, ORIGIN_DESC, user.FULLNAME, user.GID, user.OID, DateTime.Now, DateTime.UtcNow, "A");
				}
		}

		/// <summary>
		/// Lists only properties whose Value differs from DefValue. Hidden values print as "Set".
		/// E.g. Value "A1" with DefValue "" under "Key/Box" gives "Key/Box: A1, ".
		/// </summary>
		public static string GetStrFromOView(GARROLIA_Obj_Overview OView)
		{
			StringBuilder list = new StringBuilder("");
			if(OView != null && !OView.IsNull)
			{
				foreach(GARROLIA_Prop_Desc pd in OView.Props)
					if(pd.Value != pd.DefValue)
						if(pd.HideValue)
							list.Append(pd.DispName + ": " + "Set" + SepStr);
						else
							list.Append(pd.DispName + ": " + pd.Value + SepStr);
			}
			return list.ToString();
		}

		/// <summary>
		/// When both sides are present, only New's properties that have a same-named property in
		/// Ori are compared. Properties on one side only are ignored. A visible change prints
		/// "Name: old -&gt; new, ", a hidden one "Name: Changed, ". When only one side is present,
		/// Ori yields "&lt;NAME&gt; Deleted" and New yields its full property list.
		/// </summary>
		public static string GetDiffFromOViews(GARROLIA_Obj_Overview Ori, GARROLIA_Obj_Overview New)
		{
			StringBuilder list = new StringBuilder("");
			if(Ori != null && New != null)
				{
				if(!Ori.IsNull && !New.IsNull)
					{
					foreach(GARROLIA_Prop_Desc np in New.Props)
						{
						// With duplicate display names, only the first match in Ori is compared.
						GARROLIA_Prop_Desc op = Ori.Props.FirstOrDefault(p => p.DispName == np.DispName);
						if(op != null)
							if(!np.HideValue)
								{
								if((np.Value != op.Value))
									list.Append(np.DispName + ": " + op.Value + " -> " + np.Value + SepStr);
								}
							else
								if(op.Value != np.Value)
									list.Append(np.DispName + ": Changed" + SepStr);
						}
					}
				else
					{
					// Reached when at least one side is IsNull; each present side is described on
					// its own.
					if(!Ori.IsNull)
						list.Append(Ori.NAME + " Deleted");
					if(!New.IsNull)
						list.Append(GetStrFromOView(New));
					}
				}
			else
				{
				if(Ori != null && !Ori.IsNull)
					list.Append(Ori.NAME + " Deleted");
				if(New != null && !New.IsNull)
					list.Append(GetStrFromOView(New));
				}

			return list.ToString();
		}

		/// <summary>
		/// Passes every filter straight to the stored procedure; the paging and filtering rules
		/// live there.
		/// </summary>
		public static List<P_WEB_ADMIN_OPER_LOG_GETALLResult> GetList(GARROLIA_AOL_GetList_Params p)
		{
			return DAL.P_WEB_ADMIN_OPER_LOG_GETALL(p.RowCnt, p.PageIndex, p.OperType, p.ObjType, p.OriginType, p.ObjGID, p.ObjID, p.DateStart, p.DateEnd, p.LM_OPER_GID, p.LM_OPER_ID, p.SearchStr, p.DelStat);
		}
	}

	/// <summary>
	/// Filter set for GetList. It defaults to 100 rows, page 1 and status "A"; string filters
	/// default to "" and nullable filters to null.
	/// </summary>
	public class GARROLIA_AOL_GetList_Params
	{
		/// <summary>
		/// Any value is accepted here, including zero or negative.
		/// </summary>
		private int _RowCnt = 100;
		public int RowCnt
		{
			get
			{
				return _RowCnt;
			}
			set
			{
				if(_RowCnt != value)
					_RowCnt = value;
			}
		}

		private int _PageIndex = 1;
		public int PageIndex
		{
			get
			{
				return _PageIndex;
			}
			set
			{
				// Values of zero or less are ignored and the previous page is kept, so passing 0
				// leaves the default of 1.
				if(_PageIndex != value)
					if(value > 0)
						_PageIndex = value;
			}
		}

		private string _OperType = "";
		public string OperType
		{
			get
			{
				return _OperType;
			}
			set
			{
				if(_OperType != value)
					_OperType = value;
			}
		}

		private string _ObjType = "";
		public string ObjType
		{
			get
			{
				return _ObjType;
			}
			set
			{
				if(_ObjType != value)
					_ObjType = value;
			}
		}

		private string _OriginType = "";
		public string OriginType
		{
			get
			{
				return _OriginType;
			}
			set
			{
				if(_OriginType != value)
					_OriginType = value;
			}
		}

		private int? _ObjGID = null;
		public int? ObjGID
		{
			get
			{
				return _ObjGID;
			}
			set
			{
				if(_ObjGID != value)
					_ObjGID = value;
			}
		}

		private int? _ObjID = null;
		public int? ObjID
		{
			get
			{
				return _ObjID;
			}
			set
			{
				if(_ObjID != value)
					_ObjID = value;
			}
		}

		private DateTime? _DateStart = null;
		public DateTime? DateStart
		{
			get
			{
				return _DateStart;
			}
			set
			{
				if(_DateStart != value)
					_DateStart = value;
			}
		}

		private DateTime? _DateEnd = null;
		public DateTime? DateEnd
		{
			get
			{
				return _DateEnd;
			}
			set
			{
				if(_DateEnd != value)
					_DateEnd = value;
			}
		}

		private int? _LM_OPER_GID = null;
		public int? LM_OPER_GID
		{
			get
			{
				return _LM_OPER_GID;
			}
			set
			{
				if(_LM_OPER_GID != value)
					_LM_OPER_GID = value;
			}
		}

		private int? _LM_OPER_ID = null;
		public int? LM_OPER_ID
		{
			get
			{
				return _LM_OPER_ID;
			}
			set
			{
				if(_LM_OPER_ID != value)
					_LM_OPER_ID = value;
			}
		}

		private string _SearchStr = "";
		public string SearchStr
		{
			get
			{
				return _SearchStr;
			}
			set
			{
				if(_SearchStr != value)
					_SearchStr = value;
			}
		}

		private string _DelStat = "A";
		public string DelStat
		{
			get
			{
				return _DelStat;
			}
			set
			{
				if(_DelStat != value)
					_DelStat = value;
			}
		}


		public GARROLIA_AOL_GetList_Params()
		{
		}

		/// <summary>
		/// Assigns through the property setters, so the PageIndex rule also applies here.
		/// </summary>
		public GARROLIA_AOL_GetList_Params(int RowCnt, int PageIndex, string OperType, string ObjType, string OriginType, int? ObjGID, int? ObjID, DateTime? DateStart, DateTime? DateEnd, int? LM_OPER_GID, int? LM_OPER_ID, string SearchStr, string DelStat)
		{
			this.RowCnt = RowCnt;
			this.PageIndex = PageIndex;
			this.OperType = OperType;
			this.ObjType = ObjType;
			this.OriginType = OriginType;
			this.ObjGID = ObjGID;
			this.ObjID = ObjID;
			this.DateStart = DateStart;
			this.DateEnd = DateEnd;
			this.LM_OPER_GID = LM_OPER_GID;
			this.LM_OPER_ID = LM_OPER_ID;
			this.SearchStr = SearchStr;
			this.DelStat = DelStat;
		}
	}
}
