/*
 * Records a link from an OID pair to a CID pair with a status flag, and builds a string Key from
 * the four numbers.
 */
using EVLELOR.DataContexts;


namespace EVLELOR
{
	public class GARROLIA_AC_Marker
	{
		public string Key { get; set; } 
		public int GID_OID { get; set; }
		public int OID { get; set; }
		public int GID_CID { get; set; }
		public int CID { get; set; }
		public string DelStat { get; set; }

		public GARROLIA_AC_Marker()
		{
		}

		public GARROLIA_AC_Marker(int GID_OID, int OID,	int GID_CID, int CID)
		{
			this.GID_OID = GID_OID;
			this.OID = OID;
			this.GID_CID = GID_CID;
			this.CID = CID;
			this.DelStat = "A";
			// Key joins the ids with underscores, e.g. (3, 17, 3, 42) gives "3_17_3_42". It is
			// built only here, so later changes to the ids leave it stale.
			this.Key = string.Format("{0}_{1}_{2}_{3}", GID_OID, OID, GID_CID, CID);
		}


		public GARROLIA_AC_Marker(int GID_OID, int OID, int GID_CID, int CID, string DelStat)
		{
			this.GID_OID = GID_OID;
			this.OID = OID;
			this.GID_CID = GID_CID;
			this.CID = CID;
			this.DelStat = DelStat;
			this.Key = string.Format("{0}_{1}_{2}_{3}", GID_OID, OID, GID_CID, CID);
		}
	}

}
