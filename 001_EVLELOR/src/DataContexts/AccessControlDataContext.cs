/*
 * Holds typed rows that LINQ to SQL builds from three stored-procedure result sets: temporary
 * access codes with owner details, time restrictions, and user commands. Each column uses a
 * ColumnAttribute whose Storage names the backing field. LINQ to SQL therefore fills the private
 * fields directly when reading rows, and the public setters run only when other code assigns
 * values. The classes share no state and hold no references to each other. Each row carries
 * TOTALROWCNT and ROWNUMBER beside its own columns. Only the temporary-code row implements
 * IExportableToCSV, which turns its owner and code fields into one semicolon-separated line.
 */
using EVLELOR.GARROLIA_Objects;
using System;
using System.Data;
using System.Data.Linq;
using System.Data.SqlClient;
using EVLELOR.GARROLIA_Interfaces;
using System.Data.Linq.Mapping;

namespace EVLELOR.DataContexts
{
  /// <summary>
  /// One row per temporary access code. The owner columns are nullable because their DbTypes carry
  /// no NOT NULL. GID_CID, CID and CODE_TYPE are plain ints because they map to NOT NULL columns.
  /// ToCSV reads only the string properties, CODE_TYPE and MASK.
  /// </summary>
  public class P_WEB_TEMP_AC_GETALLResult : IExportableToCSV
  {
    /// <summary>
    /// TOTALROWCNT and ROWNUMBER are read from each row like any other column; nothing in this
    /// class computes or checks them.
    /// </summary>
    private System.Nullable<int> _TOTALROWCNT;

    private System.Nullable<long> _ROWNUMBER;

    /// <summary>
    /// Identifiers come in pairs: GID_OID with OID, GID_TID with TID, and GID_CID with CID. Each
    /// one maps to its own column, and ToCSV uses none of them.
    /// </summary>
    private System.Nullable<int> _GID_OID;

    private System.Nullable<int> _OID;

    private System.Nullable<int> _GID_TID;

    private System.Nullable<int> _TID;

    private System.Nullable<int> _OWN_TYPE;

    private string _NAME_PREFIX;

    private string _FIRSTNAME;

    private string _MIDNAME;

    private string _LASTNAME;

    private System.Nullable<int> _OWN_GRP_ID;

    private string _OWN_ADDR;

    private string _TEL_NUM1;

    private string _TEL_NUM2;

    private string _OWN_MASK;

    private string _EXTR_INFO1;

    private string _EXTR_INFO2;

    private string _EXTR_INFO3;

    private string _EXTR_INFO4;

    private System.Nullable<int> _EXTINF_ID;

    /// <summary>
    /// This field is non-nullable because the column is declared Int NOT NULL, so a NULL in this
    /// column cannot be stored in the int field.
    /// </summary>
    private int _GID_CID;

    private int _CID;

    /// <summary>
    /// ToCSV compares this value with AccessCodeType.CARD_REFERRENCE cast to int. Only that value
    /// lets MASK affect the exported note field.
    /// </summary>
    private int _CODE_TYPE;

    private string _CODE;

    private string _CODENAME;

    /// <summary>
    /// ToCSV uses only the first two characters. The character obtained for position 0 must be 'T',
    /// and position 1 then selects 'A' or 'C'. OWN_MASK is a separate column and is not read here.
    /// </summary>
    private string _MASK;

    /// <summary>
    /// PINCODE is mapped like CODE, but ToCSV never writes it, so exported lines do not contain it.
    /// </summary>
    private string _PINCODE;

    /// <summary>
    /// Storage points LINQ to SQL at the field, so reading rows bypasses this setter. The DbType
    /// Int has no NOT NULL, which is why the property is Nullable&lt;int&gt;.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TOTALROWCNT", DbType="Int")]
    public System.Nullable<int> TOTALROWCNT
    {
      get
      {
        return this._TOTALROWCNT;
      }
      set
      {
        // The compare-before-assign does nothing beyond skipping a redundant write, since no
        // change notification is raised. For Nullable<int> the lifted != treats null and a value
        // as different, so setting 5 over null assigns.
        if ((this._TOTALROWCNT != value))
        {
          this._TOTALROWCNT = value;
        }
      }
    }
    
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ROWNUMBER", DbType="BigInt")]
    public System.Nullable<long> ROWNUMBER
    {
      get
      {
        return this._ROWNUMBER;
      }
      set
      {
        if ((this._ROWNUMBER != value))
        {
          this._ROWNUMBER = value;
        }
      }
    }
    
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GID_OID", DbType="Int")]
    public System.Nullable<int> GID_OID
    {
      get
      {
        return this._GID_OID;
      }
      set
      {
        if ((this._GID_OID != value))
        {
          this._GID_OID = value;
        }
      }
    }
    
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OID", DbType="Int")]
    public System.Nullable<int> OID
    {
      get
      {
        return this._OID;
      }
      set
      {
        if ((this._OID != value))
        {
          this._OID = value;
        }
      }
    }
    
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GID_TID", DbType="Int")]
    public System.Nullable<int> GID_TID
    {
      get
      {
        return this._GID_TID;
      }
      set
      {
        if ((this._GID_TID != value))
        {
          this._GID_TID = value;
        }
      }
    }
    
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TID", DbType="Int")]
    public System.Nullable<int> TID
    {
      get
      {
        return this._TID;
      }
      set
      {
        if ((this._TID != value))
        {
          this._TID = value;
        }
      }
    }
    
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OWN_TYPE", DbType="Int")]
    public System.Nullable<int> OWN_TYPE
    {
      get
      {
        return this._OWN_TYPE;
      }
      set
      {
        if ((this._OWN_TYPE != value))
        {
          this._OWN_TYPE = value;
        }
      }
    }
    
    /// <summary>
    /// NVarChar(5) is the database width only. The property does not enforce it, so a longer string
    /// assigned in code stays in memory unchanged.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NAME_PREFIX", DbType="NVarChar(5)")]
    public string NAME_PREFIX
    {
      get
      {
        return this._NAME_PREFIX;
      }
      set
      {
        if ((this._NAME_PREFIX != value))
        {
          this._NAME_PREFIX = value;
        }
      }
    }
    
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FIRSTNAME", DbType="NVarChar(80)")]
    public string FIRSTNAME
    {
      get
      {
        return this._FIRSTNAME;
      }
      set
      {
        if ((this._FIRSTNAME != value))
        {
          this._FIRSTNAME = value;
        }
      }
    }
    
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MIDNAME", DbType="NVarChar(80)")]
    public string MIDNAME
    {
      get
      {
        return this._MIDNAME;
      }
      set
      {
        if ((this._MIDNAME != value))
        {
          this._MIDNAME = value;
        }
      }
    }
    
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LASTNAME", DbType="NVarChar(80)")]
    public string LASTNAME
    {
      get
      {
        return this._LASTNAME;
      }
      set
      {
        if ((this._LASTNAME != value))
        {
          this._LASTNAME = value;
        }
      }
    }
    
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OWN_GRP_ID", DbType="Int")]
    public System.Nullable<int> OWN_GRP_ID
    {
      get
      {
        return this._OWN_GRP_ID;
      }
      set
      {
        if ((this._OWN_GRP_ID != value))
        {
          this._OWN_GRP_ID = value;
        }
      }
    }
    
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OWN_ADDR", DbType="NVarChar(100)")]
    public string OWN_ADDR
    {
      get
      {
        return this._OWN_ADDR;
      }
      set
      {
        if ((this._OWN_ADDR != value))
        {
          this._OWN_ADDR = value;
        }
      }
    }
    
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TEL_NUM1", DbType="NVarChar(20)")]
    public string TEL_NUM1
    {
      get
      {
        return this._TEL_NUM1;
      }
      set
      {
        if ((this._TEL_NUM1 != value))
        {
          this._TEL_NUM1 = value;
        }
      }
    }
    
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TEL_NUM2", DbType="NVarChar(20)")]
    public string TEL_NUM2
    {
      get
      {
        return this._TEL_NUM2;
      }
      set
      {
        if ((this._TEL_NUM2 != value))
        {
          this._TEL_NUM2 = value;
        }
      }
    }
    
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OWN_MASK", DbType="VarChar(20)")]
    public string OWN_MASK
    {
      get
      {
        return this._OWN_MASK;
      }
      set
      {
        if ((this._OWN_MASK != value))
        {
          this._OWN_MASK = value;
        }
      }
    }
    
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EXTR_INFO1", DbType="NVarChar(50)")]
    public string EXTR_INFO1
    {
      get
      {
        return this._EXTR_INFO1;
      }
      set
      {
        if ((this._EXTR_INFO1 != value))
        {
          this._EXTR_INFO1 = value;
        }
      }
    }
    
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EXTR_INFO2", DbType="NVarChar(50)")]
    public string EXTR_INFO2
    {
      get
      {
        return this._EXTR_INFO2;
      }
      set
      {
        if ((this._EXTR_INFO2 != value))
        {
          this._EXTR_INFO2 = value;
        }
      }
    }
    
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EXTR_INFO3", DbType="NVarChar(50)")]
    public string EXTR_INFO3
    {
      get
      {
        return this._EXTR_INFO3;
      }
      set
      {
        if ((this._EXTR_INFO3 != value))
        {
          this._EXTR_INFO3 = value;
        }
      }
    }
    
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EXTR_INFO4", DbType="NVarChar(50)")]
    public string EXTR_INFO4
    {
      get
      {
        return this._EXTR_INFO4;
      }
      set
      {
        if ((this._EXTR_INFO4 != value))
        {
          this._EXTR_INFO4 = value;
        }
      }
    }
    
    /// <summary>
    /// This is a nullable identifier column. It is not part of the CSV output, although the four
    /// EXTR_INFO strings are.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EXTINF_ID", DbType="Int")]
    public System.Nullable<int> EXTINF_ID
    {
      get
      {
        return this._EXTINF_ID;
      }
      set
      {
        if ((this._EXTINF_ID != value))
        {
          this._EXTINF_ID = value;
        }
      }
    }
    
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GID_CID", DbType="Int NOT NULL")]
    public int GID_CID
    {
      get
      {
        return this._GID_CID;
      }
      set
      {
        if ((this._GID_CID != value))
        {
          this._GID_CID = value;
        }
      }
    }
    
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CID", DbType="Int NOT NULL")]
    public int CID
    {
      get
      {
        return this._CID;
      }
      set
      {
        if ((this._CID != value))
        {
          this._CID = value;
        }
      }
    }
    
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CODE_TYPE", DbType="Int NOT NULL")]
    public int CODE_TYPE
    {
      get
      {
        return this._CODE_TYPE;
      }
      set
      {
        if ((this._CODE_TYPE != value))
        {
          this._CODE_TYPE = value;
        }
      }
    }
    
    /// <summary>
    /// CODE is the code value itself and becomes the twelfth CSV field. The column is VarChar(128)
    /// and nullable, so a NULL code exports as an empty field.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CODE", DbType="VarChar(128)")]
    public string CODE
    {
      get
      {
        return this._CODE;
      }
      set
      {
        if ((this._CODE != value))
        {
          this._CODE = value;
        }
      }
    }
    
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CODENAME", DbType="NVarChar(64)")]
    public string CODENAME
    {
      get
      {
        return this._CODENAME;
      }
      set
      {
        if ((this._CODENAME != value))
        {
          this._CODENAME = value;
        }
      }
    }
    
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MASK", DbType="VarChar(20)")]
    public string MASK
    {
      get
      {
        return this._MASK;
      }
      set
      {
        if ((this._MASK != value))
        {
          this._MASK = value;
        }
      }
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PINCODE", DbType = "VarChar(128)")]
    public string PINCODE
    {
      get
      {
        return this._PINCODE;
      }
      set
      {
        if ((this._PINCODE != value))
        {
          this._PINCODE = value;
        }
      }
    }

    /// <summary>
    /// Builds the CSV line by concatenation. Lang goes only to STRES.Get for the pending-change
    /// note and does not affect the other fields. Null strings concatenate as empty, so the result
    /// always has 14 fields and 13 semicolons whichever columns are NULL. Example: a row with only
    /// FIRSTNAME "Ann" and CODE "123" set, and no pending change, yields ";Ann;;;;;;;;;;123;;".
    /// </summary>
    public string ToCSV(string Lang)
    {
      // Type stays empty unless both checks below pass, which leaves the last CSV field blank for
      // ordinary codes.
      string Type = "";
      // Both parts must hold: the code type must equal the card-reference value, and the character
      // obtained for MASK position 0 must be 'T'. For any other CODE_TYPE, && short-circuits and
      // MASK is never examined.
      if (CODE_TYPE == (int)AccessCodeType.CARD_REFERRENCE && CU.GetCharFromStr(MASK, 0, '0') == 'T')
      {
        // The second MASK character chooses the note. Any character other than 'A' or 'C' leaves
        // Type empty, even when the first character was 'T'.
        char c = CU.GetCharFromStr(MASK, 1, '0');
        // Example: CODE_TYPE equal to CARD_REFERRENCE and MASK starting with "TA" give the
        // localized ChangeTo text, then ": ", then the localized AccessCode text.
        if (c == 'A')
        {
          Type = STRES.Get(Resid.ChangeTo, Lang) + ": " + STRES.Get(Resid.AccessCode, Lang);
        }

        // This is a separate if rather than else-if, but c holds one character, so at most one of
        // the two branches can run. A MASK starting with "TC" yields the ChangeTo text followed by
        // the Card text.
        if (c == 'C')
        {
          Type = STRES.Get(Resid.ChangeTo, Lang) + ": " + STRES.Get(Resid.Card, Lang);
        }
      }
      // Field order is fixed: prefix, first, middle and last name, address, two phone numbers,
      // four extra-info values, code, code name, then the note. Identifiers, MASK and PINCODE are
      // left out. Values are inserted as stored, without quoting or escaping.
      return NAME_PREFIX + ";" + FIRSTNAME + ";" + MIDNAME + ";" + LASTNAME + ";" + OWN_ADDR + ";" + TEL_NUM1 + ";" + TEL_NUM2 + ";" + EXTR_INFO1 + ";" + EXTR_INFO2 + ";" + EXTR_INFO3 + ";" + EXTR_INFO4 + ";" + CODE + ";" + CODENAME + ";" + Type;
    }
  }

  /// <summary>
  /// One row per time restriction. It has no export method and only holds columns. GID and TID come
  /// from NOT NULL columns and are plain ints, while NAME and TYPE may be NULL.
  /// </summary>
  public class P_WEB_TIME_RESTRICTION_GETALLResult
  {

    private System.Nullable<int> _TOTALROWCNT;

    private System.Nullable<long> _ROWNUMBER;

    private int _GID;

    private int _TID;

    private string _NAME;

    private System.Nullable<int> _TYPE;

    /// <summary>
    /// LM_OPER_GID, LM_OPER_ID and LM_DATE all map to NOT NULL columns, so every row carries them
    /// as plain int and DateTime values.
    /// </summary>
    private int _LM_OPER_GID;

    private int _LM_OPER_ID;

    private System.DateTime _LM_DATE;

    /// <summary>
    /// Backing field for a VarChar(1) column, kept as a string rather than a char. Its mapping
    /// marks it CanBeNull = false.
    /// </summary>
    private string _DEL_STAT;

    private int _SYNC_STAT;

    private System.Nullable<int> _CHK;

    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_TOTALROWCNT", DbType = "Int")]
    public System.Nullable<int> TOTALROWCNT
    {
      get
      {
        return this._TOTALROWCNT;
      }
      set
      {
        if ((this._TOTALROWCNT != value))
        {
          this._TOTALROWCNT = value;
        }
      }
    }

    /// <summary>
    /// BigInt maps to long, so ROWNUMBER is Nullable&lt;long&gt; while TOTALROWCNT is
    /// Nullable&lt;int&gt;.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ROWNUMBER", DbType = "BigInt")]
    public System.Nullable<long> ROWNUMBER
    {
      get
      {
        return this._ROWNUMBER;
      }
      set
      {
        if ((this._ROWNUMBER != value))
        {
          this._ROWNUMBER = value;
        }
      }
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_GID", DbType = "Int NOT NULL")]
    public int GID
    {
      get
      {
        return this._GID;
      }
      set
      {
        if ((this._GID != value))
        {
          this._GID = value;
        }
      }
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_TID", DbType = "Int NOT NULL")]
    public int TID
    {
      get
      {
        return this._TID;
      }
      set
      {
        if ((this._TID != value))
        {
          this._TID = value;
        }
      }
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_NAME", DbType = "NVarChar(50)")]
    public string NAME
    {
      get
      {
        return this._NAME;
      }
      set
      {
        if ((this._NAME != value))
        {
          this._NAME = value;
        }
      }
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_TYPE", DbType = "Int")]
    public System.Nullable<int> TYPE
    {
      get
      {
        return this._TYPE;
      }
      set
      {
        if ((this._TYPE != value))
        {
          this._TYPE = value;
        }
      }
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LM_OPER_GID", DbType = "Int NOT NULL")]
    public int LM_OPER_GID
    {
      get
      {
        return this._LM_OPER_GID;
      }
      set
      {
        if ((this._LM_OPER_GID != value))
        {
          this._LM_OPER_GID = value;
        }
      }
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LM_OPER_ID", DbType = "Int NOT NULL")]
    public int LM_OPER_ID
    {
      get
      {
        return this._LM_OPER_ID;
      }
      set
      {
        if ((this._LM_OPER_ID != value))
        {
          this._LM_OPER_ID = value;
        }
      }
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LM_DATE", DbType = "DateTime NOT NULL")]
    public System.DateTime LM_DATE
    {
      get
      {
        return this._LM_DATE;
      }
      set
      {
        if ((this._LM_DATE != value))
        {
          this._LM_DATE = value;
        }
      }
    }

    /// <summary>
    /// CanBeNull = false tells LINQ to SQL the column never holds NULL, matching the NOT NULL in
    /// DbType. The string type still allows null when assigned in code.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_DEL_STAT", DbType = "VarChar(1) NOT NULL", CanBeNull = false)]
    public string DEL_STAT
    {
      get
      {
        return this._DEL_STAT;
      }
      set
      {
        if ((this._DEL_STAT != value))
        {
          this._DEL_STAT = value;
        }
      }
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SYNC_STAT", DbType = "Int NOT NULL")]
    public int SYNC_STAT
    {
      get
      {
        return this._SYNC_STAT;
      }
      set
      {
        if ((this._SYNC_STAT != value))
        {
          this._SYNC_STAT = value;
        }
      }
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CHK", DbType = "Int")]
    public System.Nullable<int> CHK
    {
      get
      {
        return this._CHK;
      }
      set
      {
        if ((this._CHK != value))
        {
          this._CHK = value;
        }
      }
    }
  }

  /// <summary>
  /// One row per user command. GID, CMD_NUM, CMD_TYP, CMD_NAME, VBA, CHN, DCT, BIT and VALUE_I all
  /// map to NOT NULL columns. C_GID/CID, R_GID/RID and their name columns may be NULL, so a row can
  /// arrive with those references empty.
  /// </summary>
  public class P_WEB_USER_COMMANDS_GETALLResult
  {

    private System.Nullable<int> _TOTALROWCNT;

    private System.Nullable<long> _ROWNUMBER;

    private int _GID;

    /// <summary>
    /// CMD_NUM is held as a long because the column is BigInt NOT NULL.
    /// </summary>
    private long _CMD_NUM;

    private int _CMD_TYP;

    private string _CMD_NAME;

    private int _VBA;

    private int _CHN;

    private int _DCT;

    private int _BIT;

    private int _VALUE_I;

    private string _VALUE_S;

    /// <summary>
    /// CMDDATE may be NULL, unlike DATE_START. DATE_EXPIRED is nullable too.
    /// </summary>
    private System.Nullable<System.DateTime> _CMDDATE;

    /// <summary>
    /// Owner references are NOT NULL here, unlike OID in the temporary-code row, so every command
    /// row has an O_GID and OID value.
    /// </summary>
    private int _O_GID;

    private int _OID;

    private string _OWNER_NAME;

    /// <summary>
    /// The code and resource references are nullable pairs. A NULL CID arrives as a
    /// Nullable&lt;int&gt; with no value rather than as zero.
    /// </summary>
    private System.Nullable<int> _C_GID;

    private System.Nullable<int> _CID;

    private string _ACCESS_CODE_NAME;

    private System.Nullable<int> _R_GID;

    private System.Nullable<int> _RID;

    private string _RES_NAME;

    private System.DateTime _DATE_START;

    private System.Nullable<System.DateTime> _DATE_EXPIRED;

    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_TOTALROWCNT", DbType = "Int")]
    public System.Nullable<int> TOTALROWCNT
    {
      get
      {
        return this._TOTALROWCNT;
      }
      set
      {
        if ((this._TOTALROWCNT != value))
        {
          this._TOTALROWCNT = value;
        }
      }
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ROWNUMBER", DbType = "BigInt")]
    public System.Nullable<long> ROWNUMBER
    {
      get
      {
        return this._ROWNUMBER;
      }
      set
      {
        if ((this._ROWNUMBER != value))
        {
          this._ROWNUMBER = value;
        }
      }
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_GID", DbType = "Int NOT NULL")]
    public int GID
    {
      get
      {
        return this._GID;
      }
      set
      {
        if ((this._GID != value))
        {
          this._GID = value;
        }
      }
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CMD_NUM", DbType = "BigInt NOT NULL")]
    public long CMD_NUM
    {
      get
      {
        return this._CMD_NUM;
      }
      set
      {
        if ((this._CMD_NUM != value))
        {
          this._CMD_NUM = value;
        }
      }
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CMD_TYP", DbType = "Int NOT NULL")]
    public int CMD_TYP
    {
      get
      {
        return this._CMD_TYP;
      }
      set
      {
        if ((this._CMD_TYP != value))
        {
          this._CMD_TYP = value;
        }
      }
    }

    /// <summary>
    /// VarChar(12) NOT NULL with CanBeNull = false, the same pattern as DEL_STAT in the
    /// time-restriction row.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CMD_NAME", DbType = "VarChar(12) NOT NULL", CanBeNull = false)]
    public string CMD_NAME
    {
      get
      {
        return this._CMD_NAME;
      }
      set
      {
        if ((this._CMD_NAME != value))
        {
          this._CMD_NAME = value;
        }
      }
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_VBA", DbType = "Int NOT NULL")]
    public int VBA
    {
      get
      {
        return this._VBA;
      }
      set
      {
        if ((this._VBA != value))
        {
          this._VBA = value;
        }
      }
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CHN", DbType = "Int NOT NULL")]
    public int CHN
    {
      get
      {
        return this._CHN;
      }
      set
      {
        if ((this._CHN != value))
        {
          this._CHN = value;
        }
      }
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_DCT", DbType = "Int NOT NULL")]
    public int DCT
    {
      get
      {
        return this._DCT;
      }
      set
      {
        if ((this._DCT != value))
        {
          this._DCT = value;
        }
      }
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BIT", DbType = "Int NOT NULL")]
    public int BIT
    {
      get
      {
        return this._BIT;
      }
      set
      {
        if ((this._BIT != value))
        {
          this._BIT = value;
        }
      }
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_VALUE_I", DbType = "Int NOT NULL")]
    public int VALUE_I
    {
      get
      {
        return this._VALUE_I;
      }
      set
      {
        if ((this._VALUE_I != value))
        {
          this._VALUE_I = value;
        }
      }
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_VALUE_S", DbType = "VarChar(128)")]
    public string VALUE_S
    {
      get
      {
        return this._VALUE_S;
      }
      set
      {
        if ((this._VALUE_S != value))
        {
          this._VALUE_S = value;
        }
      }
    }

    /// <summary>
    /// The setter's comparison is lifted, so replacing a null date with any date assigns, and
    /// assigning null over null does nothing.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CMDDATE", DbType = "DateTime")]
    public System.Nullable<System.DateTime> CMDDATE
    {
      get
      {
        return this._CMDDATE;
      }
      set
      {
        if ((this._CMDDATE != value))
        {
          this._CMDDATE = value;
        }
      }
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_O_GID", DbType = "Int NOT NULL")]
    public int O_GID
    {
      get
      {
        return this._O_GID;
      }
      set
      {
        if ((this._O_GID != value))
        {
          this._O_GID = value;
        }
      }
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_OID", DbType = "Int NOT NULL")]
    public int OID
    {
      get
      {
        return this._OID;
      }
      set
      {
        if ((this._OID != value))
        {
          this._OID = value;
        }
      }
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_OWNER_NAME", DbType = "NVarChar(250)")]
    public string OWNER_NAME
    {
      get
      {
        return this._OWNER_NAME;
      }
      set
      {
        if ((this._OWNER_NAME != value))
        {
          this._OWNER_NAME = value;
        }
      }
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_C_GID", DbType = "Int")]
    public System.Nullable<int> C_GID
    {
      get
      {
        return this._C_GID;
      }
      set
      {
        if ((this._C_GID != value))
        {
          this._C_GID = value;
        }
      }
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CID", DbType = "Int")]
    public System.Nullable<int> CID
    {
      get
      {
        return this._CID;
      }
      set
      {
        if ((this._CID != value))
        {
          this._CID = value;
        }
      }
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ACCESS_CODE_NAME", DbType = "NVarChar(250)")]
    public string ACCESS_CODE_NAME
    {
      get
      {
        return this._ACCESS_CODE_NAME;
      }
      set
      {
        if ((this._ACCESS_CODE_NAME != value))
        {
          this._ACCESS_CODE_NAME = value;
        }
      }
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_R_GID", DbType = "Int")]
    public System.Nullable<int> R_GID
    {
      get
      {
        return this._R_GID;
      }
      set
      {
        if ((this._R_GID != value))
        {
          this._R_GID = value;
        }
      }
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_RID", DbType = "Int")]
    public System.Nullable<int> RID
    {
      get
      {
        return this._RID;
      }
      set
      {
        if ((this._RID != value))
        {
          this._RID = value;
        }
      }
    }

    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_RES_NAME", DbType = "NVarChar(250)")]
    public string RES_NAME
    {
      get
      {
        return this._RES_NAME;
      }
      set
      {
        if ((this._RES_NAME != value))
        {
          this._RES_NAME = value;
        }
      }
    }

    /// <summary>
    /// DATE_START is a plain DateTime because the column is NOT NULL, so every row has a DATE_START
    /// value while DATE_EXPIRED may be missing.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_DATE_START", DbType = "DateTime NOT NULL")]
    public System.DateTime DATE_START
    {
      get
      {
        return this._DATE_START;
      }
      set
      {
        if ((this._DATE_START != value))
        {
          this._DATE_START = value;
        }
      }
    }

    /// <summary>
    /// An absent DATE_EXPIRED reaches callers as a Nullable&lt;DateTime&gt; with HasValue false.
    /// </summary>
    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_DATE_EXPIRED", DbType = "DateTime")]
    public System.Nullable<System.DateTime> DATE_EXPIRED
    {
      get
      {
        return this._DATE_EXPIRED;
      }
      set
      {
        if ((this._DATE_EXPIRED != value))
        {
          this._DATE_EXPIRED = value;
        }
      }
    }
  }
}
