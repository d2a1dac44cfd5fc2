using System;
using System.Data.Linq.Mapping;

namespace DRASABEX
{
    /// <summary>dbo.COMMANDS: device commands queued for the service (DataClasses1DataContext.COMMANDs).</summary>
    [Table(Name = "dbo.COMMANDS")]
    public class COMMAND
    {
        [Column(DbType = "Int NOT NULL")] public int GID { get; set; }
        [Column(DbType = "BigInt NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)] public long CMD_NUM { get; set; }
        [Column(DbType = "Int NOT NULL")] public int CMD_TYP { get; set; }
        [Column(DbType = "Int NOT NULL")] public int VBA { get; set; }
        [Column(DbType = "Int NOT NULL")] public int CHN { get; set; }
        [Column(DbType = "Int NOT NULL")] public int DCT { get; set; }
        [Column(DbType = "Int NOT NULL")] public int BIT { get; set; }
        [Column(DbType = "Int NOT NULL")] public int VALUE_I { get; set; }
        [Column(DbType = "VarChar(128)")] public string VALUE_S { get; set; }
        [Column(DbType = "DateTime")] public DateTime? CMDDATE { get; set; }
        [Column(DbType = "DateTime")] public DateTime? DATE { get; set; }
        [Column(DbType = "DateTime")] public DateTime? RUNOFF_DATE { get; set; }
    }

    /// <summary>dbo.USER_COMMANDS: commands issued by users (DataClasses1DataContext.USER_COMMANDs).</summary>
    [Table(Name = "dbo.USER_COMMANDS")]
    public class USER_COMMAND
    {
        [Column(DbType = "Int NOT NULL")] public int GID { get; set; }
        [Column(DbType = "BigInt NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)] public long CMD_NUM { get; set; }
        [Column(DbType = "Int NOT NULL")] public int CMD_TYP { get; set; }
        [Column(DbType = "Int NOT NULL")] public int VBA { get; set; }
        [Column(DbType = "Int NOT NULL")] public int CHN { get; set; }
        [Column(DbType = "Int NOT NULL")] public int DCT { get; set; }
        [Column(DbType = "Int NOT NULL")] public int BIT { get; set; }
        [Column(DbType = "Int NOT NULL")] public int VALUE_I { get; set; }
        [Column(DbType = "VarChar(128)")] public string VALUE_S { get; set; }
        [Column(DbType = "DateTime")] public DateTime? CMDDATE { get; set; }
        [Column(DbType = "Int NOT NULL")] public int O_GID { get; set; }
        [Column(DbType = "Int NOT NULL")] public int OID { get; set; }
        [Column(DbType = "Int")] public int? C_GID { get; set; }
        [Column(DbType = "Int")] public int? CID { get; set; }
        [Column(DbType = "Int")] public int? R_GID { get; set; }
        [Column(DbType = "Int")] public int? RID { get; set; }
        [Column(DbType = "DateTime NOT NULL")] public DateTime DATE_START { get; set; }
        [Column(DbType = "DateTime")] public DateTime? DATE_EXPIRED { get; set; }
        [Column(DbType = "DateTime")] public DateTime? DATE { get; set; }
    }
}
