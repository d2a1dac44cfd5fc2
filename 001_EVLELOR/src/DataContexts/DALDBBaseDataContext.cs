/*
 * Turns off compiler warning CS1591, the missing XML doc comment warning, for the public types and
 * members below. The matching restore at the end of the file limits this to the file's own
 * declarations.
 */
#pragma warning disable 1591

namespace EVLELOR.DataContexts
{
	using System.Data.Linq.Mapping;
	
	
		/// <summary>
		/// Describes one row of 49 columns that LINQ to SQL can materialize: RESID, RESTYPE, 45
		/// nullable NVarChar(MAX) strings from EN to CT, then SYNC_STAT and CHK. The class has no
		/// TableAttribute and no primary-key column, so it names no table and only gives the shape
		/// of returned rows. LINQ to SQL creates result instances through the public parameterless
		/// constructor, so that constructor has to stay.
		/// </summary>
		public class P_TBL_STR_RESOURCE_GETALL_BYTYPEResult
		{
			
			/// <summary>
			/// This is the backing field for RESID. The Storage setting on the property's
			/// ColumnAttribute makes LINQ to SQL read and write this field directly, so the setter
			/// below does not run when a row is loaded.
			/// </summary>
			private string _RESID;
			
			/// <summary>
			/// This is the backing field for RESTYPE. Like every field here, it is filled straight
			/// from the column through Storage and not through the property.
			/// </summary>
			private string _RESTYPE;
			
			/// <summary>
			/// This is the first of 45 string fields, _EN through _CT, each mapped to a nullable
			/// NVarChar(MAX) column. A NULL in the database arrives as a null reference, so readers
			/// of these properties must expect null.
			/// </summary>
			private string _EN;
			
			private string _HU;
			
			private string _SV;
			
			private string _PL;
			
			private string _DE;
			
			private string _RU;
			
			private string _RO;
			
			private string _AR;
			
			private string _IT;
			
			private string _FR;
			
			private string _ES;
			
			private string _NL;
			
			private string _FI;
			
			private string _TR;
			
			private string _SR;
			
			private string _HR;
			
			private string _DK;
			
			private string _CZ;
			
			private string _SL;
			
			private string _AU;
			
			private string _AT;
			
			private string _BE;
			
			private string _BA;
			
			private string _BR;
			
			private string _BG;
			
			private string _EE;
			
			private string _GR;
			
			private string _IR;
			
			private string _IE;
			
			private string _IL;
			
			private string _JP;
			
			private string _KZ;
			
			private string _KE;
			
			private string _KW;
			
			private string _LV;
			
			private string _NO;
			
			private string _PT;
			
			private string _SA;
			
			private string _RS;
			
			private string _SG;
			
			private string _SK;
			
			private string _CH;
			
			private string _TW;
			
			private string _AE;
			
			private string _CT;
			
			/// <summary>
			/// This is the only non-nullable value field in the row. It starts at 0 on a new
			/// instance until a row is loaded into it.
			/// </summary>
			private int _SYNC_STAT;
			
			/// <summary>
			/// The field is declared as Nullable&lt;int&gt; because its Int column allows NULL. A
			/// NULL arrives as a value whose HasValue is false, and no exception is raised.
			/// </summary>
			private System.Nullable<int> _CHK;
			
			/// <summary>
			/// The constructor is empty, so a hand-built instance starts with every string null,
			/// SYNC_STAT at 0 and CHK null.
			/// </summary>
			public P_TBL_STR_RESOURCE_GETALL_BYTYPEResult()
			{
			}
			
			/// <summary>
			/// CanBeNull=false and NOT NULL describe the column, not this property. Neither the
			/// attribute nor the setter checks length or null, so a 20-character string or a null
			/// is accepted here. The 16-character limit applies only once a value reaches the
			/// database column.
			/// </summary>
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RESID", DbType="NVarChar(16) NOT NULL", CanBeNull=false)]
			public string RESID
			{
				get
				{
					return this._RESID;
				}
				set
				{
					// The guard skips the store when the value is unchanged. For strings, !=
					// compares characters, not references. If the field holds "A1" and another
					// "A1" instance is assigned, the test is false and the original reference is
					// kept. Assigning null over "A1", or "A1" over null, passes the test and is
					// stored. No event or other side effect follows the store.
					if ((this._RESID != value))
					{
						this._RESID = value;
					}
				}
			}
			
			/// <summary>
			/// NVarChar(3) NOT NULL is the column's declared size. As with RESID, a longer string
			/// set from code passes through this setter unchecked.
			/// </summary>
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RESTYPE", DbType="NVarChar(3) NOT NULL", CanBeNull=false)]
			public string RESTYPE
			{
				get
				{
					return this._RESTYPE;
				}
				set
				{
					if ((this._RESTYPE != value))
					{
						this._RESTYPE = value;
					}
				}
			}
			
			/// <summary>
			/// CanBeNull is left at its default here, so LINQ to SQL treats the column as nullable
			/// and maps a NULL to a null string.
			/// </summary>
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EN", DbType="NVarChar(MAX)")]
			public string EN
			{
				get
				{
					return this._EN;
				}
				set
				{
					// With _EN null, assigning null gives null != null, which is false, so nothing
					// is written. Assigning any non-null string stores it.
					if ((this._EN != value))
					{
						this._EN = value;
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HU", DbType="NVarChar(MAX)")]
			public string HU
			{
				get
				{
					return this._HU;
				}
				set
				{
					if ((this._HU != value))
					{
						this._HU = value;
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SV", DbType="NVarChar(MAX)")]
			public string SV
			{
				get
				{
					return this._SV;
				}
				set
				{
					if ((this._SV != value))
					{
						this._SV = value;
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PL", DbType="NVarChar(MAX)")]
			public string PL
			{
				get
				{
					return this._PL;
				}
				set
				{
					if ((this._PL != value))
					{
						this._PL = value;
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DE", DbType="NVarChar(MAX)")]
			public string DE
			{
				get
				{
					return this._DE;
				}
				set
				{
					if ((this._DE != value))
					{
						this._DE = value;
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RU", DbType="NVarChar(MAX)")]
			public string RU
			{
				get
				{
					return this._RU;
				}
				set
				{
					if ((this._RU != value))
					{
						this._RU = value;
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RO", DbType="NVarChar(MAX)")]
			public string RO
			{
				get
				{
					return this._RO;
				}
				set
				{
					if ((this._RO != value))
					{
						this._RO = value;
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AR", DbType="NVarChar(MAX)")]
			public string AR
			{
				get
				{
					return this._AR;
				}
				set
				{
					if ((this._AR != value))
					{
						this._AR = value;
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IT", DbType="NVarChar(MAX)")]
			public string IT
			{
				get
				{
					return this._IT;
				}
				set
				{
					if ((this._IT != value))
					{
						this._IT = value;
					}
				}
			}
			
			/// <summary>
			/// The ColumnAttribute sets no Name, so LINQ to SQL maps this property to a column with
			/// the member's own name. Renaming the property without adding Name="FR" would break
			/// the match between the property and its column.
			/// </summary>
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FR", DbType="NVarChar(MAX)")]
			public string FR
			{
				get
				{
					return this._FR;
				}
				set
				{
					if ((this._FR != value))
					{
						this._FR = value;
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ES", DbType="NVarChar(MAX)")]
			public string ES
			{
				get
				{
					return this._ES;
				}
				set
				{
					if ((this._ES != value))
					{
						this._ES = value;
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NL", DbType="NVarChar(MAX)")]
			public string NL
			{
				get
				{
					return this._NL;
				}
				set
				{
					if ((this._NL != value))
					{
						this._NL = value;
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FI", DbType="NVarChar(MAX)")]
			public string FI
			{
				get
				{
					return this._FI;
				}
				set
				{
					if ((this._FI != value))
					{
						this._FI = value;
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TR", DbType="NVarChar(MAX)")]
			public string TR
			{
				get
				{
					return this._TR;
				}
				set
				{
					if ((this._TR != value))
					{
						this._TR = value;
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SR", DbType="NVarChar(MAX)")]
			public string SR
			{
				get
				{
					return this._SR;
				}
				set
				{
					if ((this._SR != value))
					{
						this._SR = value;
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HR", DbType="NVarChar(MAX)")]
			public string HR
			{
				get
				{
					return this._HR;
				}
				set
				{
					if ((this._HR != value))
					{
						this._HR = value;
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DK", DbType="NVarChar(MAX)")]
			public string DK
			{
				get
				{
					return this._DK;
				}
				set
				{
					if ((this._DK != value))
					{
						this._DK = value;
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CZ", DbType="NVarChar(MAX)")]
			public string CZ
			{
				get
				{
					return this._CZ;
				}
				set
				{
					if ((this._CZ != value))
					{
						this._CZ = value;
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SL", DbType="NVarChar(MAX)")]
			public string SL
			{
				get
				{
					return this._SL;
				}
				set
				{
					if ((this._SL != value))
					{
						this._SL = value;
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AU", DbType="NVarChar(MAX)")]
			public string AU
			{
				get
				{
					return this._AU;
				}
				set
				{
					if ((this._AU != value))
					{
						this._AU = value;
					}
				}
			}
			
			/// <summary>
			/// Like its neighbours, this property pairs one NVarChar(MAX) column with one string
			/// field. Reading it returns exactly what was materialized, with no fallback to another
			/// column when it is null.
			/// </summary>
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AT", DbType="NVarChar(MAX)")]
			public string AT
			{
				get
				{
					return this._AT;
				}
				set
				{
					if ((this._AT != value))
					{
						this._AT = value;
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BE", DbType="NVarChar(MAX)")]
			public string BE
			{
				get
				{
					return this._BE;
				}
				set
				{
					if ((this._BE != value))
					{
						this._BE = value;
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BA", DbType="NVarChar(MAX)")]
			public string BA
			{
				get
				{
					return this._BA;
				}
				set
				{
					if ((this._BA != value))
					{
						this._BA = value;
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BR", DbType="NVarChar(MAX)")]
			public string BR
			{
				get
				{
					return this._BR;
				}
				set
				{
					if ((this._BR != value))
					{
						this._BR = value;
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BG", DbType="NVarChar(MAX)")]
			public string BG
			{
				get
				{
					return this._BG;
				}
				set
				{
					if ((this._BG != value))
					{
						this._BG = value;
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EE", DbType="NVarChar(MAX)")]
			public string EE
			{
				get
				{
					return this._EE;
				}
				set
				{
					if ((this._EE != value))
					{
						this._EE = value;
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GR", DbType="NVarChar(MAX)")]
			public string GR
			{
				get
				{
					return this._GR;
				}
				set
				{
					if ((this._GR != value))
					{
						this._GR = value;
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IR", DbType="NVarChar(MAX)")]
			public string IR
			{
				get
				{
					return this._IR;
				}
				set
				{
					if ((this._IR != value))
					{
						this._IR = value;
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IE", DbType="NVarChar(MAX)")]
			public string IE
			{
				get
				{
					return this._IE;
				}
				set
				{
					if ((this._IE != value))
					{
						this._IE = value;
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IL", DbType="NVarChar(MAX)")]
			public string IL
			{
				get
				{
					return this._IL;
				}
				set
				{
					if ((this._IL != value))
					{
						this._IL = value;
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JP", DbType="NVarChar(MAX)")]
			public string JP
			{
				get
				{
					return this._JP;
				}
				set
				{
					if ((this._JP != value))
					{
						this._JP = value;
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_KZ", DbType="NVarChar(MAX)")]
			public string KZ
			{
				get
				{
					return this._KZ;
				}
				set
				{
					if ((this._KZ != value))
					{
						this._KZ = value;
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_KE", DbType="NVarChar(MAX)")]
			public string KE
			{
				get
				{
					return this._KE;
				}
				set
				{
					if ((this._KE != value))
					{
						this._KE = value;
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_KW", DbType="NVarChar(MAX)")]
			public string KW
			{
				get
				{
					return this._KW;
				}
				set
				{
					if ((this._KW != value))
					{
						this._KW = value;
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LV", DbType="NVarChar(MAX)")]
			public string LV
			{
				get
				{
					return this._LV;
				}
				set
				{
					if ((this._LV != value))
					{
						this._LV = value;
					}
				}
			}
			
			/// <summary>
			/// The column is taken from the member name NO, and the backing field from
			/// Storage="_NO". Keep the two in step when editing, because Storage must name an
			/// existing field of this class.
			/// </summary>
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NO", DbType="NVarChar(MAX)")]
			public string NO
			{
				get
				{
					return this._NO;
				}
				set
				{
					if ((this._NO != value))
					{
						this._NO = value;
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PT", DbType="NVarChar(MAX)")]
			public string PT
			{
				get
				{
					return this._PT;
				}
				set
				{
					if ((this._PT != value))
					{
						this._PT = value;
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SA", DbType="NVarChar(MAX)")]
			public string SA
			{
				get
				{
					return this._SA;
				}
				set
				{
					if ((this._SA != value))
					{
						this._SA = value;
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RS", DbType="NVarChar(MAX)")]
			public string RS
			{
				get
				{
					return this._RS;
				}
				set
				{
					if ((this._RS != value))
					{
						this._RS = value;
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SG", DbType="NVarChar(MAX)")]
			public string SG
			{
				get
				{
					return this._SG;
				}
				set
				{
					if ((this._SG != value))
					{
						this._SG = value;
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SK", DbType="NVarChar(MAX)")]
			public string SK
			{
				get
				{
					return this._SK;
				}
				set
				{
					if ((this._SK != value))
					{
						this._SK = value;
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CH", DbType="NVarChar(MAX)")]
			public string CH
			{
				get
				{
					return this._CH;
				}
				set
				{
					if ((this._CH != value))
					{
						this._CH = value;
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TW", DbType="NVarChar(MAX)")]
			public string TW
			{
				get
				{
					return this._TW;
				}
				set
				{
					if ((this._TW != value))
					{
						this._TW = value;
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AE", DbType="NVarChar(MAX)")]
			public string AE
			{
				get
				{
					return this._AE;
				}
				set
				{
					if ((this._AE != value))
					{
						this._AE = value;
					}
				}
			}
			
			/// <summary>
			/// This is the last of the 45 string columns. Code that walks these properties by
			/// reflection finds them, along with RESID and RESTYPE, as string properties carrying
			/// ColumnAttribute.
			/// </summary>
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CT", DbType="NVarChar(MAX)")]
			public string CT
			{
				get
				{
					return this._CT;
				}
				set
				{
					if ((this._CT != value))
					{
						this._CT = value;
					}
				}
			}
			
			/// <summary>
			/// Int NOT NULL is mapped to a plain int. If a returned row held NULL here, LINQ to SQL
			/// would throw an InvalidOperationException while materializing, because null cannot go
			/// into a non-nullable value type.
			/// </summary>
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SYNC_STAT", DbType="Int NOT NULL")]
			public int SYNC_STAT
			{
				get
				{
					return this._SYNC_STAT;
				}
				set
				{
					// For int, the guard is a plain numeric compare. Setting 2 when the field
					// already holds 2 writes nothing.
					if ((this._SYNC_STAT != value))
					{
						this._SYNC_STAT = value;
					}
				}
			}
			
			/// <summary>
			/// The Int column allows NULL, hence Nullable&lt;int&gt;. Callers should read CHK with
			/// HasValue, GetValueOrDefault or ?? rather than .Value, which throws when the field is
			/// null.
			/// </summary>
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CHK", DbType="Int")]
			public System.Nullable<int> CHK
			{
				get
				{
					return this._CHK;
				}
				set
				{
					// The != here is lifted over Nullable<int>. With the field null and value 0,
					// null != 0 is true and 0 is stored. With the field 0 and value null, the test
					// is also true and null is stored. Only when both are null, or both hold the
					// same number, is the store skipped.
					if ((this._CHK != value))
					{
						this._CHK = value;
					}
				}
			}
		}
		
		/// <summary>
		/// This class declares the same 49 columns as P_TBL_STR_RESOURCE_GETALL_BYTYPEResult, with
		/// the same names, DbTypes, field names and order. It is a distinct type with no shared
		/// base or interface, so an instance of one cannot be assigned to or cast to the other.
		/// Code that handles both has to copy values member by member.
		/// </summary>
		public class P_TBL_STR_RESOURCE_GETResult
		{
			
			private string _RESID;
			
			private string _RESTYPE;
			
			private string _EN;
			
			private string _HU;
			
			private string _SV;
			
			private string _PL;
			
			private string _DE;
			
			private string _RU;
			
			private string _RO;
			
			private string _AR;
			
			private string _IT;
			
			private string _FR;
			
			private string _ES;
			
			private string _NL;
			
			private string _FI;
			
			private string _TR;
			
			private string _SR;
			
			private string _HR;
			
			private string _DK;
			
			private string _CZ;
			
			private string _SL;
			
			private string _AU;
			
			private string _AT;
			
			private string _BE;
			
			private string _BA;
			
			private string _BR;
			
			private string _BG;
			
			private string _EE;
			
			private string _GR;
			
			private string _IR;
			
			private string _IE;
			
			private string _IL;
			
			private string _JP;
			
			private string _KZ;
			
			private string _KE;
			
			private string _KW;
			
			private string _LV;
			
			private string _NO;
			
			private string _PT;
			
			private string _SA;
			
			private string _RS;
			
			private string _SG;
			
			private string _SK;
			
			private string _CH;
			
			private string _TW;
			
			private string _AE;
			
			private string _CT;
			
			private int _SYNC_STAT;
			
			private System.Nullable<int> _CHK;
			
			public P_TBL_STR_RESOURCE_GETResult()
			{
			}
			
			/// <summary>
			/// This has the same column settings as the matching RESID in the other result class. A
			/// change to the column mapping here does not carry over to that class, and the reverse
			/// is also true.
			/// </summary>
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RESID", DbType="NVarChar(16) NOT NULL", CanBeNull=false)]
			public string RESID
			{
				get
				{
					return this._RESID;
				}
				set
				{
					// The guard follows the rule described for the first class. An equal string
					// leaves the old reference in place, and a different or null value replaces
					// it.
					if ((this._RESID != value))
					{
						this._RESID = value;
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RESTYPE", DbType="NVarChar(3) NOT NULL", CanBeNull=false)]
			public string RESTYPE
			{
				get
				{
					return this._RESTYPE;
				}
				set
				{
					if ((this._RESTYPE != value))
					{
						this._RESTYPE = value;
					}
				}
			}
			
			/// <summary>
			/// EN is the first nullable text column in this row too. A missing value arrives as
			/// null, not as an empty string.
			/// </summary>
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EN", DbType="NVarChar(MAX)")]
			public string EN
			{
				get
				{
					return this._EN;
				}
				set
				{
					if ((this._EN != value))
					{
						this._EN = value;
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HU", DbType="NVarChar(MAX)")]
			public string HU
			{
				get
				{
					return this._HU;
				}
				set
				{
					if ((this._HU != value))
					{
						this._HU = value;
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SV", DbType="NVarChar(MAX)")]
			public string SV
			{
				get
				{
					return this._SV;
				}
				set
				{
					if ((this._SV != value))
					{
						this._SV = value;
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PL", DbType="NVarChar(MAX)")]
			public string PL
			{
				get
				{
					return this._PL;
				}
				set
				{
					if ((this._PL != value))
					{
						this._PL = value;
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DE", DbType="NVarChar(MAX)")]
			public string DE
			{
				get
				{
					return this._DE;
				}
				set
				{
					if ((this._DE != value))
					{
						this._DE = value;
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RU", DbType="NVarChar(MAX)")]
			public string RU
			{
				get
				{
					return this._RU;
				}
				set
				{
					if ((this._RU != value))
					{
						this._RU = value;
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RO", DbType="NVarChar(MAX)")]
			public string RO
			{
				get
				{
					return this._RO;
				}
				set
				{
					if ((this._RO != value))
					{
						this._RO = value;
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AR", DbType="NVarChar(MAX)")]
			public string AR
			{
				get
				{
					return this._AR;
				}
				set
				{
					if ((this._AR != value))
					{
						this._AR = value;
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IT", DbType="NVarChar(MAX)")]
			public string IT
			{
				get
				{
					return this._IT;
				}
				set
				{
					if ((this._IT != value))
					{
						this._IT = value;
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FR", DbType="NVarChar(MAX)")]
			public string FR
			{
				get
				{
					return this._FR;
				}
				set
				{
					if ((this._FR != value))
					{
						this._FR = value;
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ES", DbType="NVarChar(MAX)")]
			public string ES
			{
				get
				{
					return this._ES;
				}
				set
				{
					if ((this._ES != value))
					{
						this._ES = value;
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NL", DbType="NVarChar(MAX)")]
			public string NL
			{
				get
				{
					return this._NL;
				}
				set
				{
					if ((this._NL != value))
					{
						this._NL = value;
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FI", DbType="NVarChar(MAX)")]
			public string FI
			{
				get
				{
					return this._FI;
				}
				set
				{
					if ((this._FI != value))
					{
						this._FI = value;
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TR", DbType="NVarChar(MAX)")]
			public string TR
			{
				get
				{
					return this._TR;
				}
				set
				{
					if ((this._TR != value))
					{
						this._TR = value;
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SR", DbType="NVarChar(MAX)")]
			public string SR
			{
				get
				{
					return this._SR;
				}
				set
				{
					if ((this._SR != value))
					{
						this._SR = value;
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HR", DbType="NVarChar(MAX)")]
			public string HR
			{
				get
				{
					return this._HR;
				}
				set
				{
					if ((this._HR != value))
					{
						this._HR = value;
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DK", DbType="NVarChar(MAX)")]
			public string DK
			{
				get
				{
					return this._DK;
				}
				set
				{
					if ((this._DK != value))
					{
						this._DK = value;
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CZ", DbType="NVarChar(MAX)")]
			public string CZ
			{
				get
				{
					return this._CZ;
				}
				set
				{
					if ((this._CZ != value))
					{
						this._CZ = value;
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SL", DbType="NVarChar(MAX)")]
			public string SL
			{
				get
				{
					return this._SL;
				}
				set
				{
					if ((this._SL != value))
					{
						this._SL = value;
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AU", DbType="NVarChar(MAX)")]
			public string AU
			{
				get
				{
					return this._AU;
				}
				set
				{
					if ((this._AU != value))
					{
						this._AU = value;
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AT", DbType="NVarChar(MAX)")]
			public string AT
			{
				get
				{
					return this._AT;
				}
				set
				{
					if ((this._AT != value))
					{
						this._AT = value;
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BE", DbType="NVarChar(MAX)")]
			public string BE
			{
				get
				{
					return this._BE;
				}
				set
				{
					if ((this._BE != value))
					{
						this._BE = value;
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BA", DbType="NVarChar(MAX)")]
			public string BA
			{
				get
				{
					return this._BA;
				}
				set
				{
					if ((this._BA != value))
					{
						this._BA = value;
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BR", DbType="NVarChar(MAX)")]
			public string BR
			{
				get
				{
					return this._BR;
				}
				set
				{
					if ((this._BR != value))
					{
						this._BR = value;
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BG", DbType="NVarChar(MAX)")]
			public string BG
			{
				get
				{
					return this._BG;
				}
				set
				{
					if ((this._BG != value))
					{
						this._BG = value;
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EE", DbType="NVarChar(MAX)")]
			public string EE
			{
				get
				{
					return this._EE;
				}
				set
				{
					if ((this._EE != value))
					{
						this._EE = value;
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GR", DbType="NVarChar(MAX)")]
			public string GR
			{
				get
				{
					return this._GR;
				}
				set
				{
					if ((this._GR != value))
					{
						this._GR = value;
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IR", DbType="NVarChar(MAX)")]
			public string IR
			{
				get
				{
					return this._IR;
				}
				set
				{
					if ((this._IR != value))
					{
						this._IR = value;
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IE", DbType="NVarChar(MAX)")]
			public string IE
			{
				get
				{
					return this._IE;
				}
				set
				{
					if ((this._IE != value))
					{
						this._IE = value;
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IL", DbType="NVarChar(MAX)")]
			public string IL
			{
				get
				{
					return this._IL;
				}
				set
				{
					if ((this._IL != value))
					{
						this._IL = value;
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JP", DbType="NVarChar(MAX)")]
			public string JP
			{
				get
				{
					return this._JP;
				}
				set
				{
					if ((this._JP != value))
					{
						this._JP = value;
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_KZ", DbType="NVarChar(MAX)")]
			public string KZ
			{
				get
				{
					return this._KZ;
				}
				set
				{
					if ((this._KZ != value))
					{
						this._KZ = value;
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_KE", DbType="NVarChar(MAX)")]
			public string KE
			{
				get
				{
					return this._KE;
				}
				set
				{
					if ((this._KE != value))
					{
						this._KE = value;
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_KW", DbType="NVarChar(MAX)")]
			public string KW
			{
				get
				{
					return this._KW;
				}
				set
				{
					if ((this._KW != value))
					{
						this._KW = value;
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LV", DbType="NVarChar(MAX)")]
			public string LV
			{
				get
				{
					return this._LV;
				}
				set
				{
					if ((this._LV != value))
					{
						this._LV = value;
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NO", DbType="NVarChar(MAX)")]
			public string NO
			{
				get
				{
					return this._NO;
				}
				set
				{
					if ((this._NO != value))
					{
						this._NO = value;
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PT", DbType="NVarChar(MAX)")]
			public string PT
			{
				get
				{
					return this._PT;
				}
				set
				{
					if ((this._PT != value))
					{
						this._PT = value;
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SA", DbType="NVarChar(MAX)")]
			public string SA
			{
				get
				{
					return this._SA;
				}
				set
				{
					if ((this._SA != value))
					{
						this._SA = value;
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RS", DbType="NVarChar(MAX)")]
			public string RS
			{
				get
				{
					return this._RS;
				}
				set
				{
					if ((this._RS != value))
					{
						this._RS = value;
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SG", DbType="NVarChar(MAX)")]
			public string SG
			{
				get
				{
					return this._SG;
				}
				set
				{
					if ((this._SG != value))
					{
						this._SG = value;
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SK", DbType="NVarChar(MAX)")]
			public string SK
			{
				get
				{
					return this._SK;
				}
				set
				{
					if ((this._SK != value))
					{
						this._SK = value;
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CH", DbType="NVarChar(MAX)")]
			public string CH
			{
				get
				{
					return this._CH;
				}
				set
				{
					if ((this._CH != value))
					{
						this._CH = value;
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TW", DbType="NVarChar(MAX)")]
			public string TW
			{
				get
				{
					return this._TW;
				}
				set
				{
					if ((this._TW != value))
					{
						this._TW = value;
					}
				}
			}
			
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AE", DbType="NVarChar(MAX)")]
			public string AE
			{
				get
				{
					return this._AE;
				}
				set
				{
					if ((this._AE != value))
					{
						this._AE = value;
					}
				}
			}
			
			/// <summary>
			/// CT closes the run of string columns, just as it does in the other class. Columns are
			/// matched by name, not by position, so reordering these properties does not change
			/// which column each one reads.
			/// </summary>
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CT", DbType="NVarChar(MAX)")]
			public string CT
			{
				get
				{
					return this._CT;
				}
				set
				{
					if ((this._CT != value))
					{
						this._CT = value;
					}
				}
			}
			
			/// <summary>
			/// SYNC_STAT again maps Int NOT NULL to int. A NULL in this column fails
			/// materialization instead of yielding 0.
			/// </summary>
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SYNC_STAT", DbType="Int NOT NULL")]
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
			
			/// <summary>
			/// CHK is nullable in both result classes, so the same HasValue checks apply to rows of
			/// either type.
			/// </summary>
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CHK", DbType="Int")]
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
		/// Describes a single-column row whose only member is one NVarChar(MAX) string. A result of
		/// this type yields one string per row, and the whole payload sits in that one value.
		/// </summary>
		public class P_TBL_SYNC_CACHE_EXPORTResult
		{
			
			/// <summary>
			/// This field holds the column text unchanged. Nothing in the class parses, validates
			/// or trims it, even though the member name mentions XML.
			/// </summary>
			private string _XMLResult;
			
			public P_TBL_SYNC_CACHE_EXPORTResult()
			{
			}
			
			/// <summary>
			/// The column is nullable, so XMLResult can be null. Any caller that loads the text
			/// into an XML parser needs a null check first.
			/// </summary>
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_XMLResult", DbType="NVarChar(MAX)")]
			public string XMLResult
			{
				get
				{
					return this._XMLResult;
				}
				set
				{
					// An identical string assigned again is not stored a second time. A null or
					// different text replaces the field.
					if ((this._XMLResult != value))
					{
						this._XMLResult = value;
					}
				}
			}
		}
		
		/// <summary>
		/// Describes a three-column row of one string and two nullable integers. MACHINE_NAME is
		/// the only column declared NOT NULL.
		/// </summary>
		public class P_TBL_SYNC_CACHE_STATResult
		{
			
			/// <summary>
			/// This is the backing field for MACHINE_NAME, filled directly through Storage. It
			/// stays null on an instance built by hand until it is set.
			/// </summary>
			private string _MACHINE_NAME;
			
			/// <summary>
			/// TYPE is a nullable int. Grouping or switching on it needs a branch for null as well
			/// as for each number.
			/// </summary>
			private System.Nullable<int> _TYPE;
			
			/// <summary>
			/// REC_CNT is a nullable int, so a count can be absent as opposed to zero.
			/// </summary>
			private System.Nullable<int> _REC_CNT;
			
			public P_TBL_SYNC_CACHE_STATResult()
			{
			}
			
			/// <summary>
			/// NVarChar(250) NOT NULL describes the column. The setter accepts strings of any
			/// length and also null, so those limits are enforced only by the database.
			/// </summary>
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MACHINE_NAME", DbType="NVarChar(250) NOT NULL", CanBeNull=false)]
			public string MACHINE_NAME
			{
				get
				{
					return this._MACHINE_NAME;
				}
				set
				{
					if ((this._MACHINE_NAME != value))
					{
						this._MACHINE_NAME = value;
					}
				}
			}
			
			/// <summary>
			/// A NULL TYPE arrives with HasValue false. Comparing it with == to any number gives
			/// false, so null rows drop out of filters such as TYPE == 1.
			/// </summary>
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TYPE", DbType="Int")]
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
			
			/// <summary>
			/// For rows whose REC_CNT values are 3, null and 5, Enumerable.Sum over the
			/// Nullable&lt;int&gt; values gives 8, because Sum skips nulls. Summing REC_CNT.Value
			/// would instead throw on the null row.
			/// </summary>
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_REC_CNT", DbType="Int")]
			public System.Nullable<int> REC_CNT
			{
				get
				{
					return this._REC_CNT;
				}
				set
				{
					// The lifted compare stores the value when exactly one side is null or the
					// numbers differ. It skips the store when both are null or both are equal.
					if ((this._REC_CNT != value))
					{
						this._REC_CNT = value;
					}
				}
			}
		}
		
		/// <summary>
		/// This class has the same single NVarChar(MAX) member as P_TBL_SYNC_CACHE_EXPORTResult,
		/// but it is a separate type with no common base, so code cannot treat the two
		/// interchangeably without copying.
		/// </summary>
		public class P_TBL_SYS_LOG_EXPORTResult
		{
			
			private string _XMLResult;
			
			public P_TBL_SYS_LOG_EXPORTResult()
			{
			}
			
			/// <summary>
			/// The text column is nullable, and the property hands back whatever string LINQ to SQL
			/// wrote into _XMLResult, including null.
			/// </summary>
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_XMLResult", DbType="NVarChar(MAX)")]
			public string XMLResult
			{
				get
				{
					return this._XMLResult;
				}
				set
				{
					// The guard uses the string value comparison seen above. Setting the same
					// content leaves the existing reference unchanged.
					if ((this._XMLResult != value))
					{
						this._XMLResult = value;
					}
				}
			}
		}
		
		/// <summary>
		/// This is a third class with the same one-column shape as the other two single-string
		/// result classes. Each row yields just the XMLResult string.
		/// </summary>
		public class P_TBL_TIME_RESTRICTION_EXPORTResult
		{
			
			private string _XMLResult;
			
			public P_TBL_TIME_RESTRICTION_EXPORTResult()
			{
			}
			
			/// <summary>
			/// The column is nullable, so XMLResult may be null. No conversion happens between the
			/// column and the field.
			/// </summary>
			[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_XMLResult", DbType="NVarChar(MAX)")]
			public string XMLResult
			{
				get
				{
					return this._XMLResult;
				}
				set
				{
					// Assigning a string with the same characters is skipped, while null or any
					// other text replaces the field. The class itself sets no limit on length.
					if ((this._XMLResult != value))
					{
						this._XMLResult = value;
					}
				}
			}
		}
}
#pragma warning restore 1591
