-- 31_procs_designer.sql : stored procedures mapped in
--   001_EVLELOR/src/DataContexts/MainDCDataContext.designer.cs (35 routines) and
--   001_EVLELOR/src/DataContexts/AKCSDBV10.designer.cs (13 routines)
-- (neither file maps a composable scalar function).
-- MariaDB 10.11, sql_mode=MSSQL, database `dbo`; loads after 10_tables.sql and 20_functions.sql.
--
-- Conventions used here:
--   * parameters are the mapping's names with the prefix p_, in the mapped order; procedures whose
--     mapping returns int end with OUT p_RETURN_VALUE INT.
--   * DEL_STAT: 'A' active, 'T' deleted. A NULL (or '') @del_stat parameter hides deleted rows, any other
--     value selects exactly that DEL_STAT; procedures without it hide rows with DEL_STAT 'T'.
--     _DELETE / _SET_DEL_STAT mark rows.
--   * _ADDMOD: id 0/NULL -> insert with the next free id of the GID (id given but not present -> insert
--     with that id), otherwise update; returns the id. GID NULL on insert -> system GID (dbo.F_SYS_GID()).
--   * int result columns that come from counts are returned through INT typed temporary tables /
--     variables (MariaDB's COUNT is BIGINT).
--   * P_WEB_*: @pageindex is 1-based, @rowcnt NULL/<=0 = all rows; ordering only by whitelisted columns
--     (CASE keys, no dynamic SQL).
--   * *_EXPORT: one row, column XMLResult = <TABLE_LIST><TABLE><COL>value</COL>...</TABLE>...</TABLE_LIST>
--     (one element per column, NULL columns left out, dates yyyy-mm-ddThh:mi:ss, binary as base64, all rows
--     including deleted ones, GID NULL = all GIDs).
--   * access codes: CODE / PINCODE stored with dbo.EncryptByPassphrase(pass, code, 1, CAST(CID AS BINARY)).
--
-- Schema additions (10_tables.sql lacks them): STR_RESOURCE language columns HR .. AE that the result
-- classes P_TBL_STR_RESOURCE_GET(ALL_BYTYPE)Result map (also read by dbo.F_SYS_GET_RES_STR2).

ALTER TABLE STR_RESOURCE
  ADD COLUMN IF NOT EXISTS HR TEXT NULL,
  ADD COLUMN IF NOT EXISTS DK TEXT NULL,
  ADD COLUMN IF NOT EXISTS CZ TEXT NULL,
  ADD COLUMN IF NOT EXISTS SL TEXT NULL,
  ADD COLUMN IF NOT EXISTS AU TEXT NULL,
  ADD COLUMN IF NOT EXISTS AT TEXT NULL,
  ADD COLUMN IF NOT EXISTS BE TEXT NULL,
  ADD COLUMN IF NOT EXISTS BA TEXT NULL,
  ADD COLUMN IF NOT EXISTS BR TEXT NULL,
  ADD COLUMN IF NOT EXISTS BG TEXT NULL,
  ADD COLUMN IF NOT EXISTS EE TEXT NULL,
  ADD COLUMN IF NOT EXISTS GR TEXT NULL,
  ADD COLUMN IF NOT EXISTS IR TEXT NULL,
  ADD COLUMN IF NOT EXISTS IE TEXT NULL,
  ADD COLUMN IF NOT EXISTS IL TEXT NULL,
  ADD COLUMN IF NOT EXISTS JP TEXT NULL,
  ADD COLUMN IF NOT EXISTS KZ TEXT NULL,
  ADD COLUMN IF NOT EXISTS KE TEXT NULL,
  ADD COLUMN IF NOT EXISTS KW TEXT NULL,
  ADD COLUMN IF NOT EXISTS LV TEXT NULL,
  ADD COLUMN IF NOT EXISTS `NO` TEXT NULL,
  ADD COLUMN IF NOT EXISTS PT TEXT NULL,
  ADD COLUMN IF NOT EXISTS SA TEXT NULL,
  ADD COLUMN IF NOT EXISTS RS TEXT NULL,
  ADD COLUMN IF NOT EXISTS SG TEXT NULL,
  ADD COLUMN IF NOT EXISTS SK TEXT NULL,
  ADD COLUMN IF NOT EXISTS CH TEXT NULL,
  ADD COLUMN IF NOT EXISTS TW TEXT NULL,
  ADD COLUMN IF NOT EXISTS AE TEXT NULL;

DELIMITER $$

-- ---------------------------------------------------------------------------------------------
-- private helpers of this file (not mapped)
-- ---------------------------------------------------------------------------------------------

-- one XML element <name>escaped value</name>; '' for NULL
CREATE OR REPLACE FUNCTION F31_XEL(p_name VARCHAR(64), p_val LONGTEXT)
RETURNS LONGTEXT
DETERMINISTIC
BEGIN
  IF p_val IS NULL THEN
    RETURN '';
  END IF;
  RETURN CONCAT('<', p_name, '>',
                REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(p_val, '&', '&amp;'), '<', '&lt;'), '>', '&gt;'),
                        '''', '&apos;'), CHAR(34), '&quot;'),
                '</', p_name, '>');
END$$

-- XML date text (yyyy-mm-ddThh:mi:ss[.fff])
CREATE OR REPLACE FUNCTION F31_XDT(p_date DATETIME(3))
RETURNS VARCHAR(30)
DETERMINISTIC
BEGIN
  IF p_date IS NULL THEN
    RETURN NULL;
  END IF;
  IF MICROSECOND(p_date) = 0 THEN
    RETURN DATE_FORMAT(p_date, '%Y-%m-%dT%H:%i:%s');
  END IF;
  RETURN DATE_FORMAT(p_date, '%Y-%m-%dT%H:%i:%s.%f');
END$$

-- XML binary text (base64 without line breaks)
CREATE OR REPLACE FUNCTION F31_XBIN(p_bin LONGBLOB)
RETURNS LONGTEXT
DETERMINISTIC
BEGIN
  IF p_bin IS NULL THEN
    RETURN NULL;
  END IF;
  RETURN REPLACE(REPLACE(TO_BASE64(p_bin), CHAR(10), ''), CHAR(13), '');
END$$

-- display name of an owner (like FullName in the result classes: prefix first mid last)
CREATE OR REPLACE FUNCTION F31_OWNER_NAME(p_gid INT, p_oid INT)
RETURNS VARCHAR(252)
READS SQL DATA
BEGIN
  IF p_gid IS NULL OR p_oid IS NULL THEN
    RETURN NULL;
  END IF;
  RETURN (SELECT CONCAT_WS(' ', NULLIF(TRIM(o.NAME_PREFIX), ''), NULLIF(TRIM(o.FIRSTNAME), ''),
                           NULLIF(TRIM(o.MIDNAME), ''), NULLIF(TRIM(o.LASTNAME), ''))
          FROM OWNER o WHERE o.GID = p_gid AND o.OID = p_oid LIMIT 1);
END$$

-- ---------------------------------------------------------------------------------------------
-- P_INFO_* / P_STAT_* / P_SYS_*
-- ---------------------------------------------------------------------------------------------

-- alias name of a cabinet: PRG_PARAMS row PAR_NUM 1 (PRG_PARAMS_Enum.ALIAS), name in PROP2
CREATE OR REPLACE PROCEDURE P_INFO_ALIAS(p_gid INT)
BEGIN
  SELECT pp.GID, pp.PAR_NUM, pp.PROP1, pp.PROP2, pp.PROP3, pp.PROP4, pp.PROP5, pp.PROP6, pp.CHK
  FROM PRG_PARAMS pp
  WHERE pp.PAR_NUM = 1
    AND (p_gid IS NULL OR pp.GID = p_gid)
  ORDER BY pp.GID;
END$$

-- row counts of the main tables: ACT = active rows, DEL = rows marked deleted
CREATE OR REPLACE PROCEDURE P_INFO_COUNTS()
BEGIN
  DROP TEMPORARY TABLE IF EXISTS t31_info_counts;
  CREATE TEMPORARY TABLE t31_info_counts (
    ORD INT NOT NULL,
    TBL_NAME VARCHAR(17) NOT NULL,
    ACT INT NULL,
    DEL INT NULL
  ) DEFAULT CHARSET=utf8mb4;
  INSERT INTO t31_info_counts SELECT 1, 'OWNER', SUM(t.DEL_STAT <> 'T'), SUM(t.DEL_STAT = 'T') FROM OWNER t;
  INSERT INTO t31_info_counts SELECT 2, 'ACCESS_CODE', SUM(t.DEL_STAT <> 'T'), SUM(t.DEL_STAT = 'T') FROM ACCESS_CODE t;
  INSERT INTO t31_info_counts SELECT 3, 'OWNER_GRP', SUM(t.DEL_STAT <> 'T'), SUM(t.DEL_STAT = 'T') FROM OWNER_GRP t;
  INSERT INTO t31_info_counts SELECT 4, 'RESOURCE', SUM(t.DEL_STAT <> 'T'), SUM(t.DEL_STAT = 'T') FROM RESOURCE t;
  INSERT INTO t31_info_counts SELECT 5, 'RESOURCE_GRP', SUM(t.DEL_STAT <> 'T'), SUM(t.DEL_STAT = 'T') FROM RESOURCE_GRP t;
  INSERT INTO t31_info_counts SELECT 6, 'L_RIGHTS', SUM(t.DEL_STAT <> 'T'), SUM(t.DEL_STAT = 'T') FROM L_RIGHTS t;
  INSERT INTO t31_info_counts SELECT 7, 'L_RES_GRP_OWNER', SUM(t.DEL_STAT <> 'T'), SUM(t.DEL_STAT = 'T') FROM L_RES_GRP_OWNER t;
  INSERT INTO t31_info_counts SELECT 8, 'L_RESOURCE_GRP', SUM(t.DEL_STAT <> 'T'), SUM(t.DEL_STAT = 'T') FROM L_RESOURCE_GRP t;
  INSERT INTO t31_info_counts SELECT 9, 'L_OWNER_GRP', SUM(t.DEL_STAT <> 'T'), SUM(t.DEL_STAT = 'T') FROM L_OWNER_GRP t;
  INSERT INTO t31_info_counts SELECT 10, 'TIME_RESTRICTION', SUM(t.DEL_STAT <> 'T'), SUM(t.DEL_STAT = 'T') FROM TIME_RESTRICTION t;
  INSERT INTO t31_info_counts SELECT 11, 'BOOKING', SUM(t.DEL_STAT <> 'T'), SUM(t.DEL_STAT = 'T') FROM BOOKING t;
  INSERT INTO t31_info_counts SELECT 12, 'VEHICLE', SUM(t.DEL_STAT <> 'T'), SUM(t.DEL_STAT = 'T') FROM VEHICLE t;
  INSERT INTO t31_info_counts SELECT 13, 'PARK_PLACE', SUM(t.DEL_STAT <> 'T'), SUM(t.DEL_STAT = 'T') FROM PARK_PLACE t;
  INSERT INTO t31_info_counts SELECT 14, 'OWNER_PHOTO', SUM(t.DEL_STAT <> 'T'), SUM(t.DEL_STAT = 'T') FROM OWNER_PHOTO t;
  INSERT INTO t31_info_counts SELECT 15, 'LOG_BIN', COUNT(*), 0 FROM LOG_BIN t;
  INSERT INTO t31_info_counts SELECT 16, 'LOG_BIN_ARC', COUNT(*), 0 FROM LOG_BIN_ARC t;
  INSERT INTO t31_info_counts SELECT 17, 'VEHICLE_LOG', SUM(t.DEL_STAT <> 'T'), SUM(t.DEL_STAT = 'T') FROM VEHICLE_LOG t;
  INSERT INTO t31_info_counts SELECT 18, 'ADMIN_OPER_LOG', SUM(t.DEL_STAT <> 'T'), SUM(t.DEL_STAT = 'T') FROM ADMIN_OPER_LOG t;
  INSERT INTO t31_info_counts SELECT 19, 'SYS_LOG', SUM(t.DEL_STAT <> 'T'), SUM(t.DEL_STAT = 'T') FROM SYS_LOG t;
  INSERT INTO t31_info_counts SELECT 20, 'COMMANDS', SUM(t.DEL_STAT <> 'T'), SUM(t.DEL_STAT = 'T') FROM COMMANDS t;
  INSERT INTO t31_info_counts SELECT 21, 'USER_COMMANDS', SUM(t.DEL_STAT <> 'T'), SUM(t.DEL_STAT = 'T') FROM USER_COMMANDS t;

  SELECT c.TBL_NAME, COALESCE(c.ACT, 0) AS ACT, COALESCE(c.DEL, 0) AS DEL
  FROM t31_info_counts c ORDER BY c.ORD;
  DROP TEMPORARY TABLE IF EXISTS t31_info_counts;
END$$

-- key place error statistics: per key place (GID, VBA, CHN) the number of ALLDEVERR_1..6 and
-- KEYEVNT_2/_5 log entries (LOG_BIN + LOG_BIN_ARC) since PRG_VARS 'KP_ERROR_DATE' (statistics cleared)
CREATE OR REPLACE PROCEDURE P_STAT_KP_ERROR(p_order_column VARCHAR(50), p_dir VARCHAR(10))
BEGIN
  DECLARE v_from DATETIME DEFAULT NULL;
  DECLARE v_col VARCHAR(50);
  DECLARE v_desc INT DEFAULT 0;

  SET v_col = UPPER(TRIM(COALESCE(p_order_column, '')));
  SET v_desc = (UPPER(TRIM(COALESCE(p_dir, ''))) = 'DESC');
  SELECT MAX(pv.VALD) INTO v_from FROM PRG_VARS pv
   WHERE pv.VAR_NAME = 'KP_ERROR_DATE' AND pv.GID = COALESCE(dbo.F_SYS_GID(), pv.GID);

  DROP TEMPORARY TABLE IF EXISTS t31_kp_err;
  CREATE TEMPORARY TABLE t31_kp_err (
    GID INT NOT NULL, VBA INT NOT NULL, CHN INT NOT NULL,
    ALLDEVERR_1 INT NULL, ALLDEVERR_2 INT NULL, ALLDEVERR_3 INT NULL,
    ALLDEVERR_4 INT NULL, ALLDEVERR_5 INT NULL, ALLDEVERR_6 INT NULL,
    KEYEVNT_2 INT NULL, KEYEVNT_5 INT NULL
  ) DEFAULT CHARSET=utf8mb4;
  INSERT INTO t31_kp_err
  SELECT l.GID, l.VBA, l.CHN,
         SUM(l.LOG_TYP = 'ALLDEVERR_1'), SUM(l.LOG_TYP = 'ALLDEVERR_2'), SUM(l.LOG_TYP = 'ALLDEVERR_3'),
         SUM(l.LOG_TYP = 'ALLDEVERR_4'), SUM(l.LOG_TYP = 'ALLDEVERR_5'), SUM(l.LOG_TYP = 'ALLDEVERR_6'),
         SUM(l.LOG_TYP = 'KEYEVNT_2'), SUM(l.LOG_TYP = 'KEYEVNT_5')
  FROM (SELECT lb.GID, lb.VBA, lb.CHN, lb.LOG_TYP, lb.DATE_K FROM LOG_BIN lb
        UNION ALL
        SELECT la.GID, la.VBA, la.CHN, la.LOG_TYP, la.DATE_K FROM LOG_BIN_ARC la) l
  WHERE l.LOG_TYP IN ('ALLDEVERR_1', 'ALLDEVERR_2', 'ALLDEVERR_3', 'ALLDEVERR_4', 'ALLDEVERR_5',
                      'ALLDEVERR_6', 'KEYEVNT_2', 'KEYEVNT_5')
    AND (v_from IS NULL OR l.DATE_K >= v_from)
  GROUP BY l.GID, l.VBA, l.CHN;

  SELECT x.ROWNUMBER, x.GID, x.VBA, x.CHN, x.ALLDEVERR_1, x.ALLDEVERR_2, x.ALLDEVERR_3, x.ALLDEVERR_4,
         x.ALLDEVERR_5, x.ALLDEVERR_6, x.KEYEVNT_2, x.KEYEVNT_5
  FROM (SELECT ROW_NUMBER() OVER (ORDER BY
                 CASE WHEN v_desc = 0 THEN k.SORTKEY END ASC,
                 CASE WHEN v_desc = 1 THEN k.SORTKEY END DESC,
                 k.GID, k.VBA, k.CHN) AS ROWNUMBER,
               k.*
        FROM (SELECT e.*,
                     CASE v_col
                       WHEN 'ALLDEVERR_1' THEN e.ALLDEVERR_1 WHEN 'ALLDEVERR_2' THEN e.ALLDEVERR_2
                       WHEN 'ALLDEVERR_3' THEN e.ALLDEVERR_3 WHEN 'ALLDEVERR_4' THEN e.ALLDEVERR_4
                       WHEN 'ALLDEVERR_5' THEN e.ALLDEVERR_5 WHEN 'ALLDEVERR_6' THEN e.ALLDEVERR_6
                       WHEN 'KEYEVNT_2' THEN e.KEYEVNT_2 WHEN 'KEYEVNT_5' THEN e.KEYEVNT_5
                       WHEN 'GID' THEN e.GID WHEN 'VBA' THEN e.VBA WHEN 'CHN' THEN e.CHN
                       ELSE NULL END AS SORTKEY
              FROM t31_kp_err e) k) x
  ORDER BY x.ROWNUMBER;
  DROP TEMPORARY TABLE IF EXISTS t31_kp_err;
END$$

-- clears the key place error statistics: PRG_VARS 'KP_ERROR_DATE' of the system GID := now
CREATE OR REPLACE PROCEDURE P_STAT_KP_ERROR_CLEAR(OUT p_RETURN_VALUE INT)
BEGIN
  DECLARE v_gid INT;
  SET v_gid = COALESCE(dbo.F_SYS_GID(), 0);
  INSERT INTO PRG_VARS (GID, VAR_NAME, VALS, VALI, VALN, VALD)
  VALUES (v_gid, 'KP_ERROR_DATE', '', 0, 0, NOW())
  ON DUPLICATE KEY UPDATE VALS = '', VALI = 0, VALN = 0, VALD = NOW();
  SET p_RETURN_VALUE = 0;
END$$

-- sizes of the tables of this database
CREATE OR REPLACE PROCEDURE P_SYS_GET_TABLE_SIZES()
BEGIN
  SELECT CAST('dbo' AS VARCHAR(128)) AS [Schema],
         t.TABLE_NAME AS [Table],
         CAST(COALESCE(t.TABLE_ROWS, 0) AS SIGNED) AS [Rows],
         CAST((COALESCE(t.DATA_LENGTH, 0) + COALESCE(t.INDEX_LENGTH, 0) + COALESCE(t.DATA_FREE, 0)) DIV 1024 AS SIGNED) AS [Total KB],
         CAST((COALESCE(t.DATA_LENGTH, 0) + COALESCE(t.INDEX_LENGTH, 0)) DIV 1024 AS SIGNED) AS [Used KB],
         CAST(COALESCE(t.DATA_FREE, 0) DIV 1024 AS SIGNED) AS [Unused KB]
  FROM information_schema.TABLES t
  WHERE t.TABLE_SCHEMA = DATABASE() AND t.TABLE_TYPE = 'BASE TABLE'
  ORDER BY (COALESCE(t.DATA_LENGTH, 0) + COALESCE(t.INDEX_LENGTH, 0) + COALESCE(t.DATA_FREE, 0)) DESC, t.TABLE_NAME;
END$$

-- system log entry of the system GID; returns LOG_NUM
CREATE OR REPLACE PROCEDURE P_SYS_LOG(p_log_type VARCHAR(32), p_message VARCHAR(1024), p_data LONGTEXT,
  OUT p_RETURN_VALUE INT)
BEGIN
  INSERT INTO SYS_LOG (GID, LOG_TYPE, MESSAGE, DATA, LOG_DATE, LM_DATE, DEL_STAT)
  VALUES (COALESCE(dbo.F_SYS_GID(), 0), p_log_type, p_message, p_data, NOW(), NOW(), 'A');
  SET p_RETURN_VALUE = LAST_INSERT_ID();
END$$

-- system log entry of a given GID (NULL = system GID); returns LOG_NUM
CREATE OR REPLACE PROCEDURE P_SYS_LOG2(p_gid INT, p_log_type VARCHAR(32), p_message VARCHAR(1024), p_data LONGTEXT,
  OUT p_RETURN_VALUE INT)
BEGIN
  INSERT INTO SYS_LOG (GID, LOG_TYPE, MESSAGE, DATA, LOG_DATE, LM_DATE, DEL_STAT)
  VALUES (COALESCE(p_gid, dbo.F_SYS_GID(), 0), p_log_type, p_message, p_data, NOW(), NOW(), 'A');
  SET p_RETURN_VALUE = LAST_INSERT_ID();
END$$

-- ---------------------------------------------------------------------------------------------
-- ACCESS_CODE
-- ---------------------------------------------------------------------------------------------

CREATE OR REPLACE PROCEDURE P_TBL_ACCESS_CODE_ADDMOD(p_gid INT, p_cid INT, p_gid_tid INT, p_tid INT,
  p_code_type INT, p_code VARCHAR(128), p_enc_passwd VARCHAR(128), p_codename VARCHAR(32), p_mask VARCHAR(20),
  p_pincode VARCHAR(64), p_lm_oper_gid INT, p_lm_oper_id INT, p_del_stat VARCHAR(1), OUT p_RETURN_VALUE INT)
BEGIN
  DECLARE v_gid INT;
  DECLARE v_cid INT;
  SET v_gid = COALESCE(p_gid, dbo.F_SYS_GID(), 0);
  SET v_cid = p_cid;
  IF v_cid IS NULL OR v_cid <= 0 THEN
    SELECT COALESCE(MAX(ac.CID), 0) + 1 INTO v_cid FROM ACCESS_CODE ac WHERE ac.GID = v_gid;
  END IF;

  IF EXISTS (SELECT 1 FROM ACCESS_CODE ac WHERE ac.GID = v_gid AND ac.CID = v_cid) THEN
    UPDATE ACCESS_CODE ac
       SET ac.GID_TID   = COALESCE(p_gid_tid, ac.GID_TID),
           ac.TID       = COALESCE(p_tid, ac.TID),
           ac.CODE_TYPE = COALESCE(p_code_type, ac.CODE_TYPE),
           ac.CODE      = COALESCE(dbo.EncryptByPassphrase(p_enc_passwd, p_code, 1, CAST(v_cid AS BINARY)), ac.CODE),
           ac.CODENAME  = p_codename,
           ac.MASK      = p_mask,
           ac.PINCODE   = dbo.EncryptByPassphrase(p_enc_passwd, p_pincode, 1, CAST(v_cid AS BINARY)),
           ac.LM_OPER_GID = COALESCE(p_lm_oper_gid, 0),
           ac.LM_OPER_ID  = COALESCE(p_lm_oper_id, 0),
           ac.LM_DATE   = NOW(),
           ac.DEL_STAT  = COALESCE(NULLIF(p_del_stat, ''), ac.DEL_STAT)
     WHERE ac.GID = v_gid AND ac.CID = v_cid;
  ELSE
    INSERT INTO ACCESS_CODE (GID, CID, GID_TID, TID, CODE_TYPE, CODE, CODENAME, MASK, PINCODE,
                             LM_OPER_GID, LM_OPER_ID, LM_DATE, DEL_STAT, SYNC_STAT)
    VALUES (v_gid, v_cid, COALESCE(p_gid_tid, 0), COALESCE(p_tid, 0), COALESCE(p_code_type, 0),
            dbo.EncryptByPassphrase(p_enc_passwd, p_code, 1, CAST(v_cid AS BINARY)), p_codename, p_mask,
            dbo.EncryptByPassphrase(p_enc_passwd, p_pincode, 1, CAST(v_cid AS BINARY)),
            COALESCE(p_lm_oper_gid, 0), COALESCE(p_lm_oper_id, 0), NOW(), COALESCE(NULLIF(p_del_stat, ''), 'A'), 0);
  END IF;
  SET p_RETURN_VALUE = v_cid;
END$$

-- marks an access code and its rights (L_RIGHTS) deleted; returns the number of codes marked
CREATE OR REPLACE PROCEDURE P_TBL_ACCESS_CODE_DELETE(p_gid_cid INT, p_cid INT, p_lm_oper_gid INT, p_lm_oper_id INT,
  OUT p_RETURN_VALUE INT)
BEGIN
  DECLARE v_cnt INT DEFAULT 0;
  UPDATE ACCESS_CODE ac
     SET ac.DEL_STAT = 'T', ac.LM_OPER_GID = COALESCE(p_lm_oper_gid, 0), ac.LM_OPER_ID = COALESCE(p_lm_oper_id, 0),
         ac.LM_DATE = NOW()
   WHERE ac.GID = p_gid_cid AND ac.CID = p_cid AND ac.DEL_STAT <> 'T';
  SET v_cnt = ROW_COUNT();
  UPDATE L_RIGHTS lr
     SET lr.DEL_STAT = 'T', lr.LM_OPER_GID = COALESCE(p_lm_oper_gid, 0), lr.LM_OPER_ID = COALESCE(p_lm_oper_id, 0),
         lr.LM_DATE = NOW()
   WHERE lr.GID_CID = p_gid_cid AND lr.CID = p_cid AND lr.DEL_STAT <> 'T';
  SET p_RETURN_VALUE = v_cnt;
END$$

CREATE OR REPLACE PROCEDURE P_TBL_ACCESS_CODE_EXPORT(p_gid INT)
BEGIN
  DECLARE v_old BIGINT UNSIGNED;
  SET v_old = @@SESSION.group_concat_max_len;
  SET SESSION group_concat_max_len = 4294967295;
  SELECT CONCAT('<ACCESS_CODE_LIST>',
           COALESCE(GROUP_CONCAT(CONCAT('<ACCESS_CODE>',
             F31_XEL('GID', ac.GID), F31_XEL('CID', ac.CID), F31_XEL('GID_TID', ac.GID_TID), F31_XEL('TID', ac.TID),
             F31_XEL('CODE_TYPE', ac.CODE_TYPE), F31_XEL('CODE', F31_XBIN(ac.CODE)), F31_XEL('CODENAME', ac.CODENAME),
             F31_XEL('MASK', ac.MASK), F31_XEL('PINCODE', F31_XBIN(ac.PINCODE)),
             F31_XEL('LM_OPER_GID', ac.LM_OPER_GID), F31_XEL('LM_OPER_ID', ac.LM_OPER_ID),
             F31_XEL('LM_DATE', F31_XDT(ac.LM_DATE)), F31_XEL('DEL_STAT', ac.DEL_STAT),
             F31_XEL('SYNC_STAT', ac.SYNC_STAT), F31_XEL('CHK', ac.CHK),
             '</ACCESS_CODE>') ORDER BY ac.GID, ac.CID SEPARATOR ''), ''),
           '</ACCESS_CODE_LIST>') AS XMLResult
  FROM ACCESS_CODE ac
  WHERE (p_gid IS NULL OR ac.GID = p_gid);
  SET SESSION group_concat_max_len = v_old;
END$$

CREATE OR REPLACE PROCEDURE P_TBL_ACCESS_CODE_GET(p_gid INT, p_cid INT, p_enc_passwd VARCHAR(128))
BEGIN
  SELECT ac.GID, ac.CID, ac.GID_TID, ac.TID, ac.CODE_TYPE,
         CONVERT(dbo.DecryptByPassphrase(p_enc_passwd, ac.CODE, 1, CAST(ac.CID AS BINARY)) USING utf8mb4) AS CODE,
         ac.CODENAME, ac.MASK,
         CONVERT(dbo.DecryptByPassphrase(p_enc_passwd, ac.PINCODE, 1, CAST(ac.CID AS BINARY)) USING utf8mb4) AS PINCODE,
         ac.LM_OPER_GID, ac.LM_OPER_ID, ac.LM_DATE, ac.DEL_STAT, ac.SYNC_STAT, ac.CHK
  FROM ACCESS_CODE ac
  WHERE (p_gid IS NULL OR ac.GID = p_gid)
    AND (p_cid IS NULL OR ac.CID = p_cid)
    AND ac.DEL_STAT <> 'T'
  ORDER BY ac.GID, ac.CID;
END$$

-- access code by its (clear text) code
CREATE OR REPLACE PROCEDURE P_TBL_ACCESS_CODE_GET_BYCODE(p_code VARCHAR(128), p_code_type INT, p_del_stat VARCHAR(1),
  p_enc_passwd VARCHAR(128))
BEGIN
  SELECT x.GID, x.CID, x.GID_TID, x.TID, x.CODE_TYPE, x.CODE, x.CODENAME, x.MASK, x.PINCODE,
         x.LM_OPER_GID, x.LM_OPER_ID, x.LM_DATE, x.DEL_STAT, x.SYNC_STAT, x.CHK
  FROM (SELECT ac.GID, ac.CID, ac.GID_TID, ac.TID, ac.CODE_TYPE,
               CONVERT(dbo.DecryptByPassphrase(p_enc_passwd, ac.CODE, 1, CAST(ac.CID AS BINARY)) USING utf8mb4) AS CODE,
               ac.CODENAME, ac.MASK,
               CONVERT(dbo.DecryptByPassphrase(p_enc_passwd, ac.PINCODE, 1, CAST(ac.CID AS BINARY)) USING utf8mb4) AS PINCODE,
               ac.LM_OPER_GID, ac.LM_OPER_ID, ac.LM_DATE, ac.DEL_STAT, ac.SYNC_STAT, ac.CHK
        FROM ACCESS_CODE ac
        WHERE (p_code_type IS NULL OR ac.CODE_TYPE = p_code_type)
          AND ((COALESCE(NULLIF(p_del_stat, ''), '') = '' AND ac.DEL_STAT <> 'T') OR ac.DEL_STAT = p_del_stat)) x
  WHERE x.CODE = p_code
  ORDER BY (x.DEL_STAT = 'T'), x.LM_DATE DESC, x.GID, x.CID;
END$$

CREATE OR REPLACE PROCEDURE P_TBL_ACCESS_CODE_GETALL(p_gid INT, p_type INT, p_del_stat VARCHAR(1),
  p_enc_passwd VARCHAR(128))
BEGIN
  SELECT ac.GID, ac.CID, ac.GID_TID, ac.TID, ac.CODE_TYPE,
         CONVERT(dbo.DecryptByPassphrase(p_enc_passwd, ac.CODE, 1, CAST(ac.CID AS BINARY)) USING utf8mb4) AS CODE,
         ac.CODENAME, ac.MASK,
         CONVERT(dbo.DecryptByPassphrase(p_enc_passwd, ac.PINCODE, 1, CAST(ac.CID AS BINARY)) USING utf8mb4) AS PINCODE,
         ac.LM_OPER_GID, ac.LM_OPER_ID, ac.LM_DATE, ac.DEL_STAT, ac.SYNC_STAT, ac.CHK
  FROM ACCESS_CODE ac
  WHERE (p_gid IS NULL OR ac.GID = p_gid)
    AND (p_type IS NULL OR ac.CODE_TYPE = p_type)
    AND ((COALESCE(NULLIF(p_del_stat, ''), '') = '' AND ac.DEL_STAT <> 'T') OR ac.DEL_STAT = p_del_stat)
  ORDER BY (ac.DEL_STAT = 'T'), ac.GID, ac.CID;
END$$

-- sets DEL_STAT of an access code (NULL = 'T'); returns the number of rows changed
CREATE OR REPLACE PROCEDURE P_TBL_ACCESS_CODE_SET_DEL_STAT(p_gid INT, p_cid INT, p_del_stat VARCHAR(1),
  p_lm_oper_gid INT, p_lm_oper_id INT, OUT p_RETURN_VALUE INT)
BEGIN
  UPDATE ACCESS_CODE ac
     SET ac.DEL_STAT = COALESCE(NULLIF(p_del_stat, ''), 'T'), ac.LM_OPER_GID = COALESCE(p_lm_oper_gid, 0),
         ac.LM_OPER_ID = COALESCE(p_lm_oper_id, 0), ac.LM_DATE = NOW()
   WHERE ac.GID = p_gid AND ac.CID = p_cid;
  SET p_RETURN_VALUE = ROW_COUNT();
END$$

CREATE OR REPLACE PROCEDURE P_TBL_ACCESS_CODE_SET_NAME(p_gid INT, p_cid INT, p_codename VARCHAR(32),
  p_lm_oper_gid INT, p_lm_oper_id INT, OUT p_RETURN_VALUE INT)
BEGIN
  UPDATE ACCESS_CODE ac
     SET ac.CODENAME = p_codename, ac.LM_OPER_GID = COALESCE(p_lm_oper_gid, 0),
         ac.LM_OPER_ID = COALESCE(p_lm_oper_id, 0), ac.LM_DATE = NOW()
   WHERE ac.GID = p_gid AND ac.CID = p_cid;
  SET p_RETURN_VALUE = ROW_COUNT();
END$$

-- ---------------------------------------------------------------------------------------------
-- GARROLIA_STAT (statistic values of objects: OBJ_TYPE 'OWNER'/'RESOURCE'/'ACCESS_CODE', VAL_TYPE
-- 'ENT_AKT_CNT', 'LAST_LOGIN_DATE', ...)
-- ---------------------------------------------------------------------------------------------

-- insert or update (key OBJ_TYPE, GID, ID, VAL_TYPE); returns ID
CREATE OR REPLACE PROCEDURE P_TBL_GARROLIA_STAT_ADDMOD(p_obj_type VARCHAR(32), p_gid INT, p_id INT,
  p_val_type VARCHAR(32), p_val_int INT, p_val_str VARCHAR(128), p_val_date DATETIME,
  p_lm_oper_gid INT, p_lm_oper_id INT, p_del_stat VARCHAR(1), OUT p_RETURN_VALUE INT)
BEGIN
  DECLARE v_gid INT;
  SET v_gid = COALESCE(p_gid, dbo.F_SYS_GID(), 0);
  INSERT INTO GARROLIA_STAT (OBJ_TYPE, GID, ID, VAL_TYPE, VAL_INT, VAL_STR, VAL_DATE,
                             LM_OPER_GID, LM_OPER_ID, LM_DATE, DEL_STAT, SYNC_STAT)
  VALUES (p_obj_type, v_gid, COALESCE(p_id, 0), p_val_type, p_val_int, p_val_str, p_val_date,
          COALESCE(p_lm_oper_gid, 0), COALESCE(p_lm_oper_id, 0), NOW(), COALESCE(NULLIF(p_del_stat, ''), 'A'), 0)
  ON DUPLICATE KEY UPDATE
     VAL_INT = VALUES(VAL_INT), VAL_STR = VALUES(VAL_STR), VAL_DATE = VALUES(VAL_DATE),
     LM_OPER_GID = VALUES(LM_OPER_GID), LM_OPER_ID = VALUES(LM_OPER_ID), LM_DATE = NOW(),
     DEL_STAT = VALUES(DEL_STAT);
  SET p_RETURN_VALUE = COALESCE(p_id, 0);
END$$

CREATE OR REPLACE PROCEDURE P_TBL_GARROLIA_STAT_GET(p_obj_type VARCHAR(32), p_gid INT, p_id INT, p_val_type VARCHAR(32))
BEGIN
  SELECT gs.OBJ_TYPE, gs.GID, gs.ID, gs.VAL_TYPE, gs.VAL_INT, gs.VAL_STR, gs.VAL_DATE,
         gs.LM_OPER_GID, gs.LM_OPER_ID, gs.LM_DATE, gs.DEL_STAT, gs.SYNC_STAT, gs.CHK
  FROM GARROLIA_STAT gs
  WHERE (p_obj_type IS NULL OR gs.OBJ_TYPE = p_obj_type)
    AND (p_gid IS NULL OR gs.GID = p_gid)
    AND (p_id IS NULL OR gs.ID = p_id)
    AND (p_val_type IS NULL OR gs.VAL_TYPE = p_val_type)
    AND gs.DEL_STAT <> 'T'
  ORDER BY gs.OBJ_TYPE, gs.GID, gs.ID, gs.VAL_TYPE;
END$$

CREATE OR REPLACE PROCEDURE P_TBL_GARROLIA_STAT_GETALL(p_obj_type VARCHAR(32), p_gid INT, p_id INT,
  p_val_type VARCHAR(32), p_del_stat VARCHAR(1))
BEGIN
  SELECT gs.OBJ_TYPE, gs.GID, gs.ID, gs.VAL_TYPE, gs.VAL_INT, gs.VAL_STR, gs.VAL_DATE,
         gs.LM_OPER_GID, gs.LM_OPER_ID, gs.LM_DATE, gs.DEL_STAT, gs.SYNC_STAT, gs.CHK
  FROM GARROLIA_STAT gs
  WHERE (p_obj_type IS NULL OR gs.OBJ_TYPE = p_obj_type)
    AND (p_gid IS NULL OR gs.GID = p_gid)
    AND (p_id IS NULL OR gs.ID = p_id)
    AND (p_val_type IS NULL OR gs.VAL_TYPE = p_val_type)
    AND ((COALESCE(NULLIF(p_del_stat, ''), '') = '' AND gs.DEL_STAT <> 'T') OR gs.DEL_STAT = p_del_stat)
  ORDER BY (gs.DEL_STAT = 'T'), gs.OBJ_TYPE, gs.GID, gs.ID, gs.VAL_TYPE;
END$$

-- ---------------------------------------------------------------------------------------------
-- ALLDEVSTS (state of device points)
-- ---------------------------------------------------------------------------------------------

-- insert or update a device point (key GID, VBA, CHN, DCT, BIT): DATE_E = time of this report,
-- DATE_K = time the state last changed; new points and changes of STATE/DATA are also queued in
-- ALLDEVSTS_CNG for the terminal; returns 0
CREATE OR REPLACE PROCEDURE P_TBL_ALLDEVSTS_ADDMOD(p_gid INT, p_vba INT, p_chn INT, p_dct INT, p_bit INT,
  p_state INT, p_data VARCHAR(128), p_lm_oper_gid INT, p_lm_oper_id INT, p_del_stat VARCHAR(1),
  OUT p_RETURN_VALUE INT)
BEGIN
  DECLARE v_gid INT;
  DECLARE v_vba INT;
  DECLARE v_chn INT;
  DECLARE v_dct INT;
  DECLARE v_bit INT;
  DECLARE v_found INT DEFAULT 0;
  DECLARE v_changed INT DEFAULT 0;
  SET v_gid = COALESCE(p_gid, dbo.F_SYS_GID(), 0);
  SET v_vba = COALESCE(p_vba, 0);
  SET v_chn = COALESCE(p_chn, 0);
  SET v_dct = COALESCE(p_dct, 0);
  SET v_bit = COALESCE(p_bit, 0);
  SELECT COUNT(*), COALESCE(MAX(ad.STATE <> COALESCE(p_state, ad.STATE) OR NOT (ad.DATA <=> p_data)), 0)
    INTO v_found, v_changed
    FROM ALLDEVSTS ad
   WHERE ad.GID = v_gid AND ad.VBA = v_vba AND ad.CHN = v_chn AND ad.DCT = v_dct AND ad.BIT = v_bit;

  IF v_found > 0 THEN
    UPDATE ALLDEVSTS ad
       SET ad.DATE_K = CASE WHEN ad.STATE <> COALESCE(p_state, ad.STATE) THEN NOW() ELSE ad.DATE_K END,
           ad.STATE = COALESCE(p_state, ad.STATE),
           ad.DATE_E = NOW(),
           ad.DATA = p_data,
           ad.LM_OPER_GID = COALESCE(p_lm_oper_gid, 0), ad.LM_OPER_ID = COALESCE(p_lm_oper_id, 0), ad.LM_DATE = NOW(),
           ad.DEL_STAT = COALESCE(NULLIF(p_del_stat, ''), ad.DEL_STAT)
     WHERE ad.GID = v_gid AND ad.VBA = v_vba AND ad.CHN = v_chn AND ad.DCT = v_dct AND ad.BIT = v_bit;
  ELSE
    INSERT INTO ALLDEVSTS (GID, VBA, CHN, DCT, BIT, STATE, DATE_K, DATE_E, DATA,
                           LM_OPER_GID, LM_OPER_ID, LM_DATE, DEL_STAT, SYNC_STAT)
    VALUES (v_gid, v_vba, v_chn, v_dct, v_bit, COALESCE(p_state, 0), NOW(), NOW(), p_data,
            COALESCE(p_lm_oper_gid, 0), COALESCE(p_lm_oper_id, 0), NOW(), COALESCE(NULLIF(p_del_stat, ''), 'A'), 0);
    SET v_changed = 1;
  END IF;

  -- a new point or a changed state / data is queued for the terminal (ALLDEVSTS_CNG)
  IF v_changed = 1 THEN
    INSERT INTO ALLDEVSTS_CNG (GID, VBA, CHN, DCT, BIT, STATE, DATE_K, DATE_E, DATA, CNG_DATE)
    SELECT ad.GID, ad.VBA, ad.CHN, ad.DCT, ad.BIT, ad.STATE, ad.DATE_K, ad.DATE_E, ad.DATA, NOW()
      FROM ALLDEVSTS ad
     WHERE ad.GID = v_gid AND ad.VBA = v_vba AND ad.CHN = v_chn AND ad.DCT = v_dct AND ad.BIT = v_bit;
  END IF;
  SET p_RETURN_VALUE = 0;
END$$

CREATE OR REPLACE PROCEDURE P_TBL_ALLDEVSTS_EXPORT(p_gid INT)
BEGIN
  DECLARE v_old BIGINT UNSIGNED;
  SET v_old = @@SESSION.group_concat_max_len;
  SET SESSION group_concat_max_len = 4294967295;
  SELECT CONCAT('<ALLDEVSTS_LIST>',
           COALESCE(GROUP_CONCAT(CONCAT('<ALLDEVSTS>',
             F31_XEL('GID', ad.GID), F31_XEL('VBA', ad.VBA), F31_XEL('CHN', ad.CHN), F31_XEL('DCT', ad.DCT),
             F31_XEL('BIT', ad.BIT), F31_XEL('STATE', ad.STATE), F31_XEL('DATE_K', F31_XDT(ad.DATE_K)),
             F31_XEL('DATE_E', F31_XDT(ad.DATE_E)), F31_XEL('DATA', ad.DATA),
             F31_XEL('LM_OPER_GID', ad.LM_OPER_GID), F31_XEL('LM_OPER_ID', ad.LM_OPER_ID),
             F31_XEL('LM_DATE', F31_XDT(ad.LM_DATE)), F31_XEL('DEL_STAT', ad.DEL_STAT),
             F31_XEL('SYNC_STAT', ad.SYNC_STAT), F31_XEL('CHK', ad.CHK),
             '</ALLDEVSTS>') ORDER BY ad.GID, ad.VBA, ad.CHN, ad.DCT, ad.BIT SEPARATOR ''), ''),
           '</ALLDEVSTS_LIST>') AS XMLResult
  FROM ALLDEVSTS ad
  WHERE (p_gid IS NULL OR ad.GID = p_gid);
  SET SESSION group_concat_max_len = v_old;
END$$

CREATE OR REPLACE PROCEDURE P_TBL_ALLDEVSTS_GET(p_gid INT, p_vba INT, p_chn INT, p_dct INT, p_bit INT)
BEGIN
  SELECT ad.GID, ad.VBA, ad.CHN, ad.DCT, ad.BIT, ad.STATE, ad.DATE_K, ad.DATE_E, ad.DATA,
         ad.LM_OPER_GID, ad.LM_OPER_ID, ad.LM_DATE, ad.DEL_STAT, ad.SYNC_STAT, ad.CHK
  FROM ALLDEVSTS ad
  WHERE (p_gid IS NULL OR ad.GID = p_gid)
    AND (p_vba IS NULL OR ad.VBA = p_vba)
    AND (p_chn IS NULL OR ad.CHN = p_chn)
    AND (p_dct IS NULL OR ad.DCT = p_dct)
    AND (p_bit IS NULL OR ad.BIT = p_bit)
    AND ad.DEL_STAT <> 'T'
  ORDER BY ad.GID, ad.VBA, ad.CHN, ad.DCT, ad.BIT;
END$$

-- ---------------------------------------------------------------------------------------------
-- BOOKING (TYPE 'BOOK' = booking, 'LOCK' = lock-up)
-- ---------------------------------------------------------------------------------------------

CREATE OR REPLACE PROCEDURE P_TBL_BOOKING_ADDMOD(p_gid INT, p_bid INT, p_gid_rid INT, p_rid INT, p_gid_oid INT,
  p_oid INT, p_date_start DATETIME, p_date_end DATETIME, p_type VARCHAR(16), p_lm_oper_gid INT, p_lm_oper_id INT,
  p_del_stat VARCHAR(1), OUT p_RETURN_VALUE INT)
BEGIN
  DECLARE v_gid INT;
  DECLARE v_bid INT;
  SET v_gid = COALESCE(p_gid, dbo.F_SYS_GID(), 0);
  SET v_bid = p_bid;
  IF v_bid IS NULL OR v_bid <= 0 THEN
    SELECT COALESCE(MAX(b.BID), 0) + 1 INTO v_bid FROM BOOKING b WHERE b.GID = v_gid;
  END IF;

  IF EXISTS (SELECT 1 FROM BOOKING b WHERE b.GID = v_gid AND b.BID = v_bid) THEN
    UPDATE BOOKING b
       SET b.GID_RID = COALESCE(p_gid_rid, b.GID_RID), b.RID = COALESCE(p_rid, b.RID),
           b.GID_OID = COALESCE(p_gid_oid, b.GID_OID), b.OID = COALESCE(p_oid, b.OID),
           b.DATE_START = COALESCE(p_date_start, b.DATE_START), b.DATE_END = COALESCE(p_date_end, b.DATE_END),
           b.TYPE = COALESCE(p_type, b.TYPE),
           b.LM_OPER_GID = COALESCE(p_lm_oper_gid, 0), b.LM_OPER_ID = COALESCE(p_lm_oper_id, 0), b.LM_DATE = NOW(),
           b.DEL_STAT = COALESCE(NULLIF(p_del_stat, ''), b.DEL_STAT)
     WHERE b.GID = v_gid AND b.BID = v_bid;
  ELSE
    INSERT INTO BOOKING (GID, BID, GID_RID, RID, GID_OID, OID, DATE_START, DATE_END, TYPE,
                         LM_OPER_GID, LM_OPER_ID, LM_DATE, DEL_STAT, SYNC_STAT, CHK)
    VALUES (v_gid, v_bid, COALESCE(p_gid_rid, 0), COALESCE(p_rid, 0), COALESCE(p_gid_oid, 0), COALESCE(p_oid, 0),
            COALESCE(p_date_start, NOW()), COALESCE(p_date_end, COALESCE(p_date_start, NOW())), COALESCE(p_type, 'BOOK'),
            COALESCE(p_lm_oper_gid, 0), COALESCE(p_lm_oper_id, 0), NOW(), COALESCE(NULLIF(p_del_stat, ''), 'A'), 0, 0);
  END IF;
  SET p_RETURN_VALUE = v_bid;
END$$

-- marks a booking deleted; returns the number of rows marked
CREATE OR REPLACE PROCEDURE P_TBL_BOOKING_DELETE(p_gid INT, p_bid INT, p_lm_oper_gid INT, p_lm_oper_id INT,
  OUT p_RETURN_VALUE INT)
BEGIN
  UPDATE BOOKING b
     SET b.DEL_STAT = 'T', b.LM_OPER_GID = COALESCE(p_lm_oper_gid, 0), b.LM_OPER_ID = COALESCE(p_lm_oper_id, 0),
         b.LM_DATE = NOW()
   WHERE b.GID = p_gid AND b.BID = p_bid AND b.DEL_STAT <> 'T';
  SET p_RETURN_VALUE = ROW_COUNT();
END$$

-- marks every active booking / lock-up whose end has passed deleted; returns their number
CREATE OR REPLACE PROCEDURE P_TBL_BOOKING_DELETE_EXPIRED(OUT p_RETURN_VALUE INT)
BEGIN
  UPDATE BOOKING b
     SET b.DEL_STAT = 'T', b.LM_OPER_GID = COALESCE(dbo.F_SYS_GID(), 0), b.LM_OPER_ID = 0, b.LM_DATE = NOW()
   WHERE b.DEL_STAT <> 'T' AND b.DATE_END < NOW();
  SET p_RETURN_VALUE = ROW_COUNT();
END$$

-- marks deleted the active bookings (not lock-ups) that started more than MINUTES minutes ago while
-- the booked key was not taken by the booking owner since the start (no OWNER_RES_STATE change to that
-- owner and no KEYEVNT log of that owner for the resource); returns their number
CREATE OR REPLACE PROCEDURE P_TRM_BOOKING_DELETE_IF_KEY_NOT_PICKEDUP(p_MINUTES INT, OUT p_RETURN_VALUE INT)
BEGIN
  IF p_MINUTES IS NULL THEN
    SET p_RETURN_VALUE = 0;
  ELSE
    UPDATE BOOKING b
       SET b.DEL_STAT = 'T', b.LM_OPER_GID = COALESCE(dbo.F_SYS_GID(), 0), b.LM_OPER_ID = 0, b.LM_DATE = NOW()
     WHERE b.DEL_STAT <> 'T'
       AND COALESCE(b.TYPE, 'BOOK') <> 'LOCK'
       AND b.DATE_START <= NOW() - INTERVAL p_MINUTES MINUTE
       AND NOT EXISTS (SELECT 1 FROM OWNER_RES_STATE rs
                        WHERE rs.GID_RID = b.GID_RID AND rs.RID = b.RID
                          AND rs.GID_OID = b.GID_OID AND rs.OID = b.OID
                          AND rs.MOD_DATE >= b.DATE_START)
       AND NOT EXISTS (SELECT 1 FROM LOG_BIN lb
                        WHERE lb.R_GID = b.GID_RID AND lb.RID = b.RID
                          AND lb.O_GID = b.GID_OID AND lb.OID = b.OID
                          AND lb.LOG_TYP LIKE 'KEYEVNT%'
                          AND lb.DATE_K >= b.DATE_START);
    SET p_RETURN_VALUE = ROW_COUNT();
  END IF;
END$$

CREATE OR REPLACE PROCEDURE P_TBL_BOOKING_GET(p_gid INT, p_bid INT)
BEGIN
  SELECT b.GID, b.BID, b.GID_RID, b.RID, b.GID_OID, b.OID, b.DATE_START, b.DATE_END, b.TYPE,
         b.LM_OPER_GID, b.LM_OPER_ID, b.LM_DATE, b.DEL_STAT, b.SYNC_STAT, b.CHK
  FROM BOOKING b
  WHERE (p_gid IS NULL OR b.GID = p_gid)
    AND (p_bid IS NULL OR b.BID = p_bid)
    AND b.DEL_STAT <> 'T'
  ORDER BY b.GID, b.BID;
END$$

-- bookings of a resource / owner overlapping [date_start, date_end] (NULL = open end), ordered by start
CREATE OR REPLACE PROCEDURE P_TBL_BOOKING_GETALL_BY_PARAMS(p_gid_rid INT, p_rid INT, p_gid_oid INT, p_oid INT,
  p_date_start DATETIME, p_date_end DATETIME, p_type VARCHAR(16), p_del_stat VARCHAR(1))
BEGIN
  SELECT b.GID, b.BID, b.GID_RID, b.RID, b.GID_OID, b.OID, b.DATE_START, b.DATE_END, b.TYPE,
         b.LM_OPER_GID, b.LM_OPER_ID, b.LM_DATE, b.DEL_STAT, b.SYNC_STAT, b.CHK
  FROM BOOKING b
  WHERE (p_gid_rid IS NULL OR b.GID_RID = p_gid_rid)
    AND (p_rid IS NULL OR b.RID = p_rid)
    AND (p_gid_oid IS NULL OR b.GID_OID = p_gid_oid)
    AND (p_oid IS NULL OR b.OID = p_oid)
    AND (p_date_start IS NULL OR b.DATE_END >= p_date_start)
    AND (p_date_end IS NULL OR b.DATE_START <= p_date_end)
    AND (p_type IS NULL OR b.TYPE = p_type)
    AND ((COALESCE(NULLIF(p_del_stat, ''), '') = '' AND b.DEL_STAT <> 'T') OR b.DEL_STAT = p_del_stat)
  ORDER BY b.DATE_START, b.DATE_END, b.GID, b.BID;
END$$

-- ---------------------------------------------------------------------------------------------
-- exports of COMMANDS, DEVICE
-- ---------------------------------------------------------------------------------------------

CREATE OR REPLACE PROCEDURE P_TBL_COMMANDS_EXPORT(p_gid INT)
BEGIN
  DECLARE v_old BIGINT UNSIGNED;
  SET v_old = @@SESSION.group_concat_max_len;
  SET SESSION group_concat_max_len = 4294967295;
  SELECT CONCAT('<COMMANDS_LIST>',
           COALESCE(GROUP_CONCAT(CONCAT('<COMMANDS>',
             F31_XEL('GID', c.GID), F31_XEL('CMD_NUM', c.CMD_NUM), F31_XEL('CMD_TYP', c.CMD_TYP),
             F31_XEL('VBA', c.VBA), F31_XEL('CHN', c.CHN), F31_XEL('DCT', c.DCT), F31_XEL('BIT', c.BIT),
             F31_XEL('VALUE_I', c.VALUE_I), F31_XEL('VALUE_S', c.VALUE_S),
             F31_XEL('CMDDATE', F31_XDT(c.CMDDATE)), F31_XEL('DATE', F31_XDT(c.DATE)),
             F31_XEL('RUNOFF_DATE', F31_XDT(c.RUNOFF_DATE)),
             F31_XEL('LM_OPER_GID', c.LM_OPER_GID), F31_XEL('LM_OPER_ID', c.LM_OPER_ID),
             F31_XEL('LM_DATE', F31_XDT(c.LM_DATE)), F31_XEL('DEL_STAT', c.DEL_STAT),
             F31_XEL('SYNC_STAT', c.SYNC_STAT), F31_XEL('CHK', c.CHK),
             '</COMMANDS>') ORDER BY c.CMD_NUM SEPARATOR ''), ''),
           '</COMMANDS_LIST>') AS XMLResult
  FROM COMMANDS c
  WHERE (p_gid IS NULL OR c.GID = p_gid);
  SET SESSION group_concat_max_len = v_old;
END$$

CREATE OR REPLACE PROCEDURE P_TBL_DEVICE_EXPORT(p_gid INT)
BEGIN
  DECLARE v_old BIGINT UNSIGNED;
  SET v_old = @@SESSION.group_concat_max_len;
  SET SESSION group_concat_max_len = 4294967295;
  SELECT CONCAT('<DEVICE_LIST>',
           COALESCE(GROUP_CONCAT(CONCAT('<DEVICE>',
             F31_XEL('GID', d.GID), F31_XEL('VBA', d.VBA), F31_XEL('CHN', d.CHN),
             F31_XEL('CHN_TYPE', d.CHN_TYPE), F31_XEL('CHN_STATUS', d.CHN_STATUS), F31_XEL('CHN_MASK', d.CHN_MASK),
             F31_XEL('MEGNEVEZES', d.MEGNEVEZES), F31_XEL('CONFIGURATION', d.CONFIGURATION),
             F31_XEL('PARAM1', d.PARAM1), F31_XEL('PARAM2', d.PARAM2),
             F31_XEL('PARENT_VBA', d.PARENT_VBA), F31_XEL('PARENT_CHN', d.PARENT_CHN),
             F31_XEL('LM_OPER_GID', d.LM_OPER_GID), F31_XEL('LM_OPER_ID', d.LM_OPER_ID),
             F31_XEL('LM_DATE', F31_XDT(d.LM_DATE)), F31_XEL('DEL_STAT', d.DEL_STAT),
             F31_XEL('SYNC_STAT', d.SYNC_STAT), F31_XEL('CHK', d.CHK),
             '</DEVICE>') ORDER BY d.GID, d.VBA, d.CHN SEPARATOR ''), ''),
           '</DEVICE_LIST>') AS XMLResult
  FROM DEVICE d
  WHERE (p_gid IS NULL OR d.GID = p_gid);
  SET SESSION group_concat_max_len = v_old;
END$$

-- ---------------------------------------------------------------------------------------------
-- EXTID (external ids of objects; one external id per (TYPE, GID, ID))
-- ---------------------------------------------------------------------------------------------

-- insert or update: an existing (TYPE, EXT_ID) row is pointed to (GID, ID); otherwise the row of
-- (TYPE, GID, ID) gets the new EXT_ID; otherwise a new row. Returns ID.
CREATE OR REPLACE PROCEDURE P_TBL_EXTID_ADDMOD(p_type VARCHAR(32), p_ext_id VARCHAR(256), p_gid INT, p_id INT,
  p_lm_oper_gid INT, p_lm_oper_id INT, p_del_stat VARCHAR(1), OUT p_RETURN_VALUE INT)
BEGIN
  DECLARE v_gid INT;
  SET v_gid = COALESCE(p_gid, dbo.F_SYS_GID(), 0);
  IF EXISTS (SELECT 1 FROM EXTID x WHERE x.TYPE = p_type AND x.EXT_ID = p_ext_id) THEN
    UPDATE EXTID x
       SET x.GID = v_gid, x.ID = COALESCE(p_id, x.ID),
           x.LM_OPER_GID = COALESCE(p_lm_oper_gid, 0), x.LM_OPER_ID = COALESCE(p_lm_oper_id, 0), x.LM_DATE = NOW(),
           x.DEL_STAT = COALESCE(NULLIF(p_del_stat, ''), 'A')
     WHERE x.TYPE = p_type AND x.EXT_ID = p_ext_id;
    -- other external ids of the same object are superseded
    UPDATE EXTID x
       SET x.DEL_STAT = 'T', x.LM_OPER_GID = COALESCE(p_lm_oper_gid, 0), x.LM_OPER_ID = COALESCE(p_lm_oper_id, 0),
           x.LM_DATE = NOW()
     WHERE x.TYPE = p_type AND x.GID = v_gid AND x.ID = p_id AND x.EXT_ID <> p_ext_id AND x.DEL_STAT <> 'T'
       AND COALESCE(NULLIF(p_del_stat, ''), 'A') <> 'T';
  ELSEIF EXISTS (SELECT 1 FROM EXTID x WHERE x.TYPE = p_type AND x.GID = v_gid AND x.ID = p_id) THEN
    UPDATE EXTID x
       SET x.EXT_ID = p_ext_id,
           x.LM_OPER_GID = COALESCE(p_lm_oper_gid, 0), x.LM_OPER_ID = COALESCE(p_lm_oper_id, 0), x.LM_DATE = NOW(),
           x.DEL_STAT = COALESCE(NULLIF(p_del_stat, ''), 'A')
     WHERE x.TYPE = p_type AND x.GID = v_gid AND x.ID = p_id
     ORDER BY (x.DEL_STAT = 'T'), x.LM_DATE DESC
     LIMIT 1;
  ELSE
    INSERT INTO EXTID (TYPE, EXT_ID, GID, ID, LM_OPER_GID, LM_OPER_ID, LM_DATE, DEL_STAT, SYNC_STAT)
    VALUES (p_type, p_ext_id, v_gid, COALESCE(p_id, 0), COALESCE(p_lm_oper_gid, 0), COALESCE(p_lm_oper_id, 0),
            NOW(), COALESCE(NULLIF(p_del_stat, ''), 'A'), 0);
  END IF;
  SET p_RETURN_VALUE = COALESCE(p_id, 0);
END$$

CREATE OR REPLACE PROCEDURE P_TBL_EXTID_EXPORT(p_gid INT)
BEGIN
  DECLARE v_old BIGINT UNSIGNED;
  SET v_old = @@SESSION.group_concat_max_len;
  SET SESSION group_concat_max_len = 4294967295;
  SELECT CONCAT('<EXTID_LIST>',
           COALESCE(GROUP_CONCAT(CONCAT('<EXTID>',
             F31_XEL('TYPE', x.TYPE), F31_XEL('EXT_ID', x.EXT_ID), F31_XEL('GID', x.GID), F31_XEL('ID', x.ID),
             F31_XEL('LM_OPER_GID', x.LM_OPER_GID), F31_XEL('LM_OPER_ID', x.LM_OPER_ID),
             F31_XEL('LM_DATE', F31_XDT(x.LM_DATE)), F31_XEL('DEL_STAT', x.DEL_STAT),
             F31_XEL('SYNC_STAT', x.SYNC_STAT), F31_XEL('CHK', x.CHK),
             '</EXTID>') ORDER BY x.TYPE, x.GID, x.ID, x.EXT_ID SEPARATOR ''), ''),
           '</EXTID_LIST>') AS XMLResult
  FROM EXTID x
  WHERE (p_gid IS NULL OR x.GID = p_gid);
  SET SESSION group_concat_max_len = v_old;
END$$

CREATE OR REPLACE PROCEDURE P_TBL_EXTID_GET(p_type VARCHAR(32), p_ext_id VARCHAR(256))
BEGIN
  SELECT x.TYPE, x.EXT_ID, x.GID, x.ID, x.LM_OPER_GID, x.LM_OPER_ID, x.LM_DATE, x.DEL_STAT, x.SYNC_STAT, x.CHK
  FROM EXTID x
  WHERE (p_type IS NULL OR x.TYPE = p_type)
    AND (p_ext_id IS NULL OR x.EXT_ID = p_ext_id)
    AND x.DEL_STAT <> 'T'
  ORDER BY x.TYPE, x.EXT_ID;
END$$

CREATE OR REPLACE PROCEDURE P_TBL_EXTID_GET_BY_GID_ID(p_type VARCHAR(32), p_gid INT, p_id INT)
BEGIN
  SELECT x.TYPE, x.EXT_ID, x.GID, x.ID, x.LM_OPER_GID, x.LM_OPER_ID, x.LM_DATE, x.DEL_STAT, x.SYNC_STAT, x.CHK
  FROM EXTID x
  WHERE (p_type IS NULL OR x.TYPE = p_type)
    AND (p_gid IS NULL OR x.GID = p_gid)
    AND (p_id IS NULL OR x.ID = p_id)
    AND x.DEL_STAT <> 'T'
  ORDER BY x.LM_DATE DESC, x.TYPE, x.EXT_ID;
END$$

-- ---------------------------------------------------------------------------------------------
-- L_OWNER_GRP export, L_RES_GRP_OWNER
-- ---------------------------------------------------------------------------------------------

CREATE OR REPLACE PROCEDURE P_TBL_L_OWNER_GRP_EXPORT()
BEGIN
  DECLARE v_old BIGINT UNSIGNED;
  SET v_old = @@SESSION.group_concat_max_len;
  SET SESSION group_concat_max_len = 4294967295;
  SELECT CONCAT('<L_OWNER_GRP_LIST>',
           COALESCE(GROUP_CONCAT(CONCAT('<L_OWNER_GRP>',
             F31_XEL('GID_OGID', l.GID_OGID), F31_XEL('OGID', l.OGID), F31_XEL('GID_OID', l.GID_OID),
             F31_XEL('OID', l.OID),
             F31_XEL('LM_OPER_GID', l.LM_OPER_GID), F31_XEL('LM_OPER_ID', l.LM_OPER_ID),
             F31_XEL('LM_DATE', F31_XDT(l.LM_DATE)), F31_XEL('DEL_STAT', l.DEL_STAT),
             F31_XEL('SYNC_STAT', l.SYNC_STAT), F31_XEL('CHK', l.CHK),
             '</L_OWNER_GRP>') ORDER BY l.GID_OGID, l.OGID, l.GID_OID, l.OID SEPARATOR ''), ''),
           '</L_OWNER_GRP_LIST>') AS XMLResult
  FROM L_OWNER_GRP l;
  SET SESSION group_concat_max_len = v_old;
END$$

-- adds an owner to a resource group (or sets the DEL_STAT of the membership, e.g. 'T' to remove it);
-- returns RGID
CREATE OR REPLACE PROCEDURE P_TBL_L_RES_GRP_OWNER_ADD(p_gid_rgid INT, p_rgid INT, p_gid_oid INT, p_oid INT,
  p_lm_oper_gid INT, p_lm_oper_id INT, p_del_stat VARCHAR(1), OUT p_RETURN_VALUE INT)
BEGIN
  INSERT INTO L_RES_GRP_OWNER (GID_RGID, RGID, GID_OID, OID, LM_OPER_GID, LM_OPER_ID, LM_DATE, DEL_STAT, SYNC_STAT)
  VALUES (p_gid_rgid, p_rgid, p_gid_oid, p_oid, COALESCE(p_lm_oper_gid, 0), COALESCE(p_lm_oper_id, 0), NOW(),
          COALESCE(NULLIF(p_del_stat, ''), 'A'), 0)
  ON DUPLICATE KEY UPDATE
     LM_OPER_GID = VALUES(LM_OPER_GID), LM_OPER_ID = VALUES(LM_OPER_ID), LM_DATE = NOW(),
     DEL_STAT = VALUES(DEL_STAT);
  SET p_RETURN_VALUE = p_rgid;
END$$

-- ---------------------------------------------------------------------------------------------
-- VEHICLE, VEHICLE_LOG
-- ---------------------------------------------------------------------------------------------

CREATE OR REPLACE PROCEDURE P_TBL_VEHICLE_ADDMOD(p_gid INT, p_vid INT, p_res_gid INT, p_res_id INT, p_type INT,
  p_name VARCHAR(64), p_plate_number VARCHAR(60), p_brand VARCHAR(60), p_model VARCHAR(60),
  p_description VARCHAR(1000), p_odo INT, p_fuel_type INT, p_fuel INT, p_pplace_gid INT, p_pplace_pid INT,
  p_last_use_date DATETIME, p_serv_int_days INT, p_serv_int_dist INT, p_last_serv_date DATETIME,
  p_last_serv_dist INT, p_mot_exp_date DATETIME, p_damage INT, p_clean_req INT, p_mask VARCHAR(20),
  p_lm_oper_gid INT, p_lm_oper_id INT, p_del_stat VARCHAR(1), OUT p_RETURN_VALUE INT)
BEGIN
  DECLARE v_gid INT;
  DECLARE v_vid INT;
  SET v_gid = COALESCE(p_gid, dbo.F_SYS_GID(), 0);
  SET v_vid = p_vid;
  IF v_vid IS NULL OR v_vid <= 0 THEN
    SELECT COALESCE(MAX(v.VID), 0) + 1 INTO v_vid FROM VEHICLE v WHERE v.GID = v_gid;
  END IF;

  IF EXISTS (SELECT 1 FROM VEHICLE v WHERE v.GID = v_gid AND v.VID = v_vid) THEN
    UPDATE VEHICLE v
       SET v.RES_GID = p_res_gid, v.RES_ID = p_res_id, v.TYPE = COALESCE(p_type, v.TYPE),
           v.NAME = COALESCE(p_name, v.NAME), v.PLATE_NUMBER = p_plate_number, v.BRAND = p_brand, v.MODEL = p_model,
           v.DESCRIPTION = p_description, v.ODO = p_odo, v.FUEL_TYPE = p_fuel_type, v.FUEL = p_fuel,
           v.PPLACE_GID = p_pplace_gid, v.PPLACE_PID = p_pplace_pid, v.LAST_USE_DATE = p_last_use_date,
           v.SERV_INT_DAYS = p_serv_int_days, v.SERV_INT_DIST = p_serv_int_dist,
           v.LAST_SERV_DATE = p_last_serv_date, v.LAST_SERV_DIST = p_last_serv_dist,
           v.MOT_EXP_DATE = p_mot_exp_date, v.DAMAGE = p_damage, v.CLEAN_REQ = p_clean_req,
           v.MASK = COALESCE(p_mask, v.MASK),
           v.LM_OPER_GID = COALESCE(p_lm_oper_gid, 0), v.LM_OPER_ID = COALESCE(p_lm_oper_id, 0), v.LM_DATE = NOW(),
           v.DEL_STAT = COALESCE(NULLIF(p_del_stat, ''), v.DEL_STAT)
     WHERE v.GID = v_gid AND v.VID = v_vid;
  ELSE
    INSERT INTO VEHICLE (GID, VID, RES_GID, RES_ID, TYPE, NAME, PLATE_NUMBER, BRAND, MODEL, DESCRIPTION, ODO,
                         FUEL_TYPE, FUEL, PPLACE_GID, PPLACE_PID, LAST_USE_DATE, SERV_INT_DAYS, SERV_INT_DIST,
                         LAST_SERV_DATE, LAST_SERV_DIST, MOT_EXP_DATE, DAMAGE, CLEAN_REQ, MASK,
                         LM_OPER_GID, LM_OPER_ID, LM_DATE, DEL_STAT, SYNC_STAT)
    VALUES (v_gid, v_vid, p_res_gid, p_res_id, COALESCE(p_type, 0), COALESCE(p_name, ''), p_plate_number, p_brand,
            p_model, p_description, p_odo, p_fuel_type, p_fuel, p_pplace_gid, p_pplace_pid, p_last_use_date,
            p_serv_int_days, p_serv_int_dist, p_last_serv_date, p_last_serv_dist, p_mot_exp_date, p_damage,
            p_clean_req, COALESCE(p_mask, ''),
            COALESCE(p_lm_oper_gid, 0), COALESCE(p_lm_oper_id, 0), NOW(), COALESCE(NULLIF(p_del_stat, ''), 'A'), 0);
  END IF;
  SET p_RETURN_VALUE = v_vid;
END$$

CREATE OR REPLACE PROCEDURE P_TBL_VEHICLE_GET(p_gid INT, p_vid INT)
BEGIN
  SELECT v.GID, v.VID, v.RES_GID, v.RES_ID, v.TYPE, v.NAME, v.PLATE_NUMBER, v.BRAND, v.MODEL, v.DESCRIPTION,
         v.ODO, v.FUEL_TYPE, v.FUEL, v.PPLACE_GID, v.PPLACE_PID, v.LAST_USE_DATE, v.SERV_INT_DAYS, v.SERV_INT_DIST,
         v.LAST_SERV_DATE, v.LAST_SERV_DIST, v.MOT_EXP_DATE, v.DAMAGE, v.CLEAN_REQ, v.MASK,
         v.LM_OPER_GID, v.LM_OPER_ID, v.LM_DATE, v.DEL_STAT, v.SYNC_STAT, v.CHK, pp.NAME AS PPLACE_NAME
  FROM VEHICLE v
  LEFT JOIN PARK_PLACE pp ON pp.GID = v.PPLACE_GID AND pp.PID = v.PPLACE_PID
  WHERE (p_gid IS NULL OR v.GID = p_gid)
    AND (p_vid IS NULL OR v.VID = p_vid)
    AND v.DEL_STAT <> 'T'
  ORDER BY v.GID, v.VID;
END$$

-- vehicles by parameters (NULL = no filter; the text parameters are LIKE patterns)
CREATE OR REPLACE PROCEDURE P_TBL_VEHICLE_GETALL_PARAMS(p_gid INT, p_vid INT, p_res_gid INT, p_res_id INT,
  p_type INT, p_name VARCHAR(32), p_plate_number VARCHAR(30), p_brand VARCHAR(30), p_model VARCHAR(30),
  p_fuel_type INT, p_pplace_gid INT, p_pplace_pid INT, p_damage INT, p_clean_req INT, p_mask VARCHAR(20),
  p_lm_oper_gid INT, p_lm_oper_id INT, p_del_stat VARCHAR(1))
BEGIN
  SELECT v.GID, v.VID, v.RES_GID, v.RES_ID, v.TYPE, v.NAME, v.PLATE_NUMBER, v.BRAND, v.MODEL, v.DESCRIPTION,
         v.ODO, v.FUEL_TYPE, v.FUEL, v.PPLACE_GID, v.PPLACE_PID, v.LAST_USE_DATE, v.SERV_INT_DAYS, v.SERV_INT_DIST,
         v.LAST_SERV_DATE, v.LAST_SERV_DIST, v.MOT_EXP_DATE, v.DAMAGE, v.CLEAN_REQ, v.MASK,
         v.LM_OPER_GID, v.LM_OPER_ID, v.LM_DATE, v.DEL_STAT, v.SYNC_STAT, v.CHK, pp.NAME AS PPLACE_NAME
  FROM VEHICLE v
  LEFT JOIN PARK_PLACE pp ON pp.GID = v.PPLACE_GID AND pp.PID = v.PPLACE_PID
  WHERE (p_gid IS NULL OR v.GID = p_gid)
    AND (p_vid IS NULL OR v.VID = p_vid)
    AND (p_res_gid IS NULL OR v.RES_GID = p_res_gid)
    AND (p_res_id IS NULL OR v.RES_ID = p_res_id)
    AND (p_type IS NULL OR v.TYPE = p_type)
    AND (p_name IS NULL OR v.NAME LIKE p_name)
    AND (p_plate_number IS NULL OR v.PLATE_NUMBER LIKE p_plate_number)
    AND (p_brand IS NULL OR v.BRAND LIKE p_brand)
    AND (p_model IS NULL OR v.MODEL LIKE p_model)
    AND (p_fuel_type IS NULL OR v.FUEL_TYPE = p_fuel_type)
    AND (p_pplace_gid IS NULL OR v.PPLACE_GID = p_pplace_gid)
    AND (p_pplace_pid IS NULL OR v.PPLACE_PID = p_pplace_pid)
    AND (p_damage IS NULL OR v.DAMAGE = p_damage)
    AND (p_clean_req IS NULL OR v.CLEAN_REQ = p_clean_req)
    AND (p_mask IS NULL OR v.MASK = p_mask)
    AND (p_lm_oper_gid IS NULL OR v.LM_OPER_GID = p_lm_oper_gid)
    AND (p_lm_oper_id IS NULL OR v.LM_OPER_ID = p_lm_oper_id)
    AND ((COALESCE(NULLIF(p_del_stat, ''), '') = '' AND v.DEL_STAT <> 'T') OR v.DEL_STAT = p_del_stat)
  ORDER BY (v.DEL_STAT = 'T'), v.NAME, v.GID, v.VID;
END$$

-- vehicle list page. order_column: GID, VID, TYPE, NAME, PLATE_NUMBER, BRAND, MODEL, ODO, FUEL_TYPE, FUEL,
-- DAMAGE, CLEAN_REQ, SERV_INT_DAYS, SERV_INT_DIST, LAST_SERV_DIST, LAST_USE_DATE, LAST_SERV_DATE,
-- MOT_EXP_DATE, LM_DATE, PPLACE_NAME, DESCRIPTION (default NAME); search_str in name, plate number, brand,
-- model, description, park place name
CREATE OR REPLACE PROCEDURE P_WEB_VEHICLE_GETALL(p_rowcnt INT, p_pageindex INT, p_order_column VARCHAR(50),
  p_dir VARCHAR(4), p_search_str VARCHAR(50), p_del_stat VARCHAR(1), p_type INT, p_fuel_type INT, p_damage INT,
  p_clean_req INT)
BEGIN
  DECLARE v_col VARCHAR(50);
  DECLARE v_desc INT;
  DECLARE v_search VARCHAR(60);
  DECLARE v_total INT DEFAULT 0;
  DECLARE v_first BIGINT;
  DECLARE v_last BIGINT;

  SET v_col = UPPER(TRIM(COALESCE(p_order_column, '')));
  IF v_col NOT IN ('GID', 'VID', 'TYPE', 'NAME', 'PLATE_NUMBER', 'BRAND', 'MODEL', 'ODO', 'FUEL_TYPE', 'FUEL',
                   'DAMAGE', 'CLEAN_REQ', 'SERV_INT_DAYS', 'SERV_INT_DIST', 'LAST_SERV_DIST', 'LAST_USE_DATE',
                   'LAST_SERV_DATE', 'MOT_EXP_DATE', 'LM_DATE', 'PPLACE_NAME', 'DESCRIPTION') THEN
    SET v_col = 'NAME';
  END IF;
  SET v_desc = (UPPER(TRIM(COALESCE(p_dir, ''))) = 'DESC');
  SET v_search = CASE WHEN p_search_str IS NULL OR TRIM(p_search_str) = '' THEN NULL
                      ELSE CONCAT('%', TRIM(p_search_str), '%') END;

  DROP TEMPORARY TABLE IF EXISTS t31_web_vehicle;
  CREATE TEMPORARY TABLE t31_web_vehicle AS
  SELECT ROW_NUMBER() OVER (ORDER BY
           CASE WHEN v_desc = 0 THEN y.KEY_N END ASC, CASE WHEN v_desc = 1 THEN y.KEY_N END DESC,
           CASE WHEN v_desc = 0 THEN y.KEY_D END ASC, CASE WHEN v_desc = 1 THEN y.KEY_D END DESC,
           CASE WHEN v_desc = 0 THEN y.KEY_S END ASC, CASE WHEN v_desc = 1 THEN y.KEY_S END DESC,
           y.GID, y.VID) AS ROWNUMBER,
         y.GID, y.VID, y.RES_GID, y.RES_ID, y.TYPE, y.NAME, y.PLATE_NUMBER, y.BRAND, y.MODEL, y.DESCRIPTION,
         y.ODO, y.FUEL_TYPE, y.FUEL, y.PPLACE_GID, y.PPLACE_PID, y.LAST_USE_DATE, y.SERV_INT_DAYS, y.SERV_INT_DIST,
         y.LAST_SERV_DATE, y.LAST_SERV_DIST, y.MOT_EXP_DATE, y.DAMAGE, y.CLEAN_REQ, y.MASK,
         y.LM_OPER_GID, y.LM_OPER_ID, y.LM_DATE, y.DEL_STAT, y.SYNC_STAT, y.CHK, y.PPLACE_NAME
  FROM (SELECT x.*,
               CASE v_col WHEN 'GID' THEN x.GID WHEN 'VID' THEN x.VID WHEN 'TYPE' THEN x.TYPE WHEN 'ODO' THEN x.ODO
                          WHEN 'FUEL_TYPE' THEN x.FUEL_TYPE WHEN 'FUEL' THEN x.FUEL WHEN 'DAMAGE' THEN x.DAMAGE
                          WHEN 'CLEAN_REQ' THEN x.CLEAN_REQ WHEN 'SERV_INT_DAYS' THEN x.SERV_INT_DAYS
                          WHEN 'SERV_INT_DIST' THEN x.SERV_INT_DIST WHEN 'LAST_SERV_DIST' THEN x.LAST_SERV_DIST
                          ELSE NULL END AS KEY_N,
               CASE v_col WHEN 'LAST_USE_DATE' THEN x.LAST_USE_DATE WHEN 'LAST_SERV_DATE' THEN x.LAST_SERV_DATE
                          WHEN 'MOT_EXP_DATE' THEN x.MOT_EXP_DATE WHEN 'LM_DATE' THEN x.LM_DATE
                          ELSE NULL END AS KEY_D,
               CASE v_col WHEN 'NAME' THEN x.NAME WHEN 'PLATE_NUMBER' THEN x.PLATE_NUMBER WHEN 'BRAND' THEN x.BRAND
                          WHEN 'MODEL' THEN x.MODEL WHEN 'PPLACE_NAME' THEN x.PPLACE_NAME
                          WHEN 'DESCRIPTION' THEN LEFT(x.DESCRIPTION, 200)
                          ELSE NULL END AS KEY_S
        FROM (SELECT v.GID, v.VID, v.RES_GID, v.RES_ID, v.TYPE, v.NAME, v.PLATE_NUMBER, v.BRAND, v.MODEL,
                     v.DESCRIPTION, v.ODO, v.FUEL_TYPE, v.FUEL, v.PPLACE_GID, v.PPLACE_PID, v.LAST_USE_DATE,
                     v.SERV_INT_DAYS, v.SERV_INT_DIST, v.LAST_SERV_DATE, v.LAST_SERV_DIST, v.MOT_EXP_DATE, v.DAMAGE,
                     v.CLEAN_REQ, v.MASK, v.LM_OPER_GID, v.LM_OPER_ID, v.LM_DATE, v.DEL_STAT, v.SYNC_STAT, v.CHK,
                     pp.NAME AS PPLACE_NAME
              FROM VEHICLE v
              LEFT JOIN PARK_PLACE pp ON pp.GID = v.PPLACE_GID AND pp.PID = v.PPLACE_PID
              WHERE ((COALESCE(NULLIF(p_del_stat, ''), '') = '' AND v.DEL_STAT <> 'T') OR v.DEL_STAT = p_del_stat)
                AND (p_type IS NULL OR v.TYPE = p_type)
                AND (p_fuel_type IS NULL OR v.FUEL_TYPE = p_fuel_type)
                AND (p_damage IS NULL OR v.DAMAGE = p_damage)
                AND (p_clean_req IS NULL OR v.CLEAN_REQ = p_clean_req)
                AND (v_search IS NULL OR v.NAME LIKE v_search OR v.PLATE_NUMBER LIKE v_search
                     OR v.BRAND LIKE v_search OR v.MODEL LIKE v_search OR v.DESCRIPTION LIKE v_search
                     OR pp.NAME LIKE v_search)) x) y;

  SELECT COUNT(*) INTO v_total FROM t31_web_vehicle;
  IF p_rowcnt IS NULL OR p_rowcnt <= 0 THEN
    SET v_first = 1;
    SET v_last = v_total;
  ELSE
    SET v_first = (GREATEST(COALESCE(p_pageindex, 1), 1) - 1) * p_rowcnt + 1;
    SET v_last = v_first + p_rowcnt - 1;
  END IF;

  SELECT v_total AS TOTALROWCNT, t.ROWNUMBER, t.GID, t.VID, t.RES_GID, t.RES_ID, t.TYPE, t.NAME, t.PLATE_NUMBER,
         t.BRAND, t.MODEL, t.DESCRIPTION, t.ODO, t.FUEL_TYPE, t.FUEL, t.PPLACE_GID, t.PPLACE_PID, t.LAST_USE_DATE,
         t.SERV_INT_DAYS, t.SERV_INT_DIST, t.LAST_SERV_DATE, t.LAST_SERV_DIST, t.MOT_EXP_DATE, t.DAMAGE,
         t.CLEAN_REQ, t.MASK, t.LM_OPER_GID, t.LM_OPER_ID, t.LM_DATE, t.DEL_STAT, t.SYNC_STAT, t.CHK, t.PPLACE_NAME
  FROM t31_web_vehicle t
  WHERE t.ROWNUMBER BETWEEN v_first AND v_last
  ORDER BY t.ROWNUMBER;
  DROP TEMPORARY TABLE IF EXISTS t31_web_vehicle;
END$$

-- vehicle log entries by parameters (NULL = no filter; *_FROM/*_TO inclusive ranges; DESCRIPTION and MASK
-- are LIKE patterns), with the names of vehicle, owner, access code and park place
CREATE OR REPLACE PROCEDURE P_TBL_VEHICLE_LOG_GETALL_PARAMS(p_gid INT, p_log_num_from BIGINT, p_log_num_to BIGINT,
  p_lb_gid INT, p_lb_log_num BIGINT, p_log_typ VARCHAR(16), p_date_utc_from DATETIME, p_date_utc_to DATETIME,
  p_date_local_from DATETIME, p_date_local_to DATETIME, p_gid_vid INT, p_vid INT, p_gid_oid INT, p_oid INT,
  p_gid_cid INT, p_cid INT, p_odo INT, p_fuel INT, p_pplace_gid INT, p_pplace_pid INT, p_damage INT,
  p_clean_req INT, p_mask VARCHAR(20), p_description LONGTEXT, p_lm_oper_gid INT, p_lm_oper_id INT,
  p_del_stat VARCHAR(1))
BEGIN
  SELECT vl.GID, vl.LOG_NUM, vl.LB_GID, vl.LB_LOG_NUM, vl.LOG_TYP, vl.DATE_UTC, vl.DATE_LOCAL, vl.GID_VID, vl.VID,
         vl.GID_OID, vl.OID, vl.GID_CID, vl.CID, vl.ODO, vl.FUEL, vl.PPLACE_GID, vl.PPLACE_PID, vl.DAMAGE,
         vl.CLEAN_REQ, vl.MASK, vl.DESCRIPTION, vl.LM_OPER_GID, vl.LM_OPER_ID, vl.LM_DATE, vl.DEL_STAT,
         vl.SYNC_STAT, vl.CHK,
         v.NAME AS VEHICLE_NAME,
         F31_OWNER_NAME(vl.GID_OID, vl.OID) AS OWNER_NAME,
         ac.CODENAME AS ACCESS_NAME,
         pp.NAME AS PPLACE_NAME
  FROM VEHICLE_LOG vl
  LEFT JOIN VEHICLE v ON v.GID = vl.GID_VID AND v.VID = vl.VID
  LEFT JOIN ACCESS_CODE ac ON ac.GID = vl.GID_CID AND ac.CID = vl.CID
  LEFT JOIN PARK_PLACE pp ON pp.GID = vl.PPLACE_GID AND pp.PID = vl.PPLACE_PID
  WHERE (p_gid IS NULL OR vl.GID = p_gid)
    AND (p_log_num_from IS NULL OR vl.LOG_NUM >= p_log_num_from)
    AND (p_log_num_to IS NULL OR vl.LOG_NUM <= p_log_num_to)
    AND (p_lb_gid IS NULL OR vl.LB_GID = p_lb_gid)
    AND (p_lb_log_num IS NULL OR vl.LB_LOG_NUM = p_lb_log_num)
    AND (p_log_typ IS NULL OR vl.LOG_TYP = p_log_typ)
    AND (p_date_utc_from IS NULL OR vl.DATE_UTC >= p_date_utc_from)
    AND (p_date_utc_to IS NULL OR vl.DATE_UTC <= p_date_utc_to)
    AND (p_date_local_from IS NULL OR vl.DATE_LOCAL >= p_date_local_from)
    AND (p_date_local_to IS NULL OR vl.DATE_LOCAL <= p_date_local_to)
    AND (p_gid_vid IS NULL OR vl.GID_VID = p_gid_vid)
    AND (p_vid IS NULL OR vl.VID = p_vid)
    AND (p_gid_oid IS NULL OR vl.GID_OID = p_gid_oid)
    AND (p_oid IS NULL OR vl.OID = p_oid)
    AND (p_gid_cid IS NULL OR vl.GID_CID = p_gid_cid)
    AND (p_cid IS NULL OR vl.CID = p_cid)
    AND (p_odo IS NULL OR vl.ODO = p_odo)
    AND (p_fuel IS NULL OR vl.FUEL = p_fuel)
    AND (p_pplace_gid IS NULL OR vl.PPLACE_GID = p_pplace_gid)
    AND (p_pplace_pid IS NULL OR vl.PPLACE_PID = p_pplace_pid)
    AND (p_damage IS NULL OR vl.DAMAGE = p_damage)
    AND (p_clean_req IS NULL OR vl.CLEAN_REQ = p_clean_req)
    AND (p_mask IS NULL OR vl.MASK LIKE p_mask)
    AND (p_description IS NULL OR vl.DESCRIPTION LIKE p_description)
    AND (p_lm_oper_gid IS NULL OR vl.LM_OPER_GID = p_lm_oper_gid)
    AND (p_lm_oper_id IS NULL OR vl.LM_OPER_ID = p_lm_oper_id)
    AND ((COALESCE(NULLIF(p_del_stat, ''), '') = '' AND vl.DEL_STAT <> 'T') OR vl.DEL_STAT = p_del_stat)
  ORDER BY vl.DATE_LOCAL DESC, vl.GID, vl.LOG_NUM DESC;
END$$

-- vehicle log page (the mapped result class has no columns yet: returns TOTALROWCNT, ROWNUMBER and the
-- columns of P_TBL_VEHICLE_LOG_GETALL_PARAMS). order_column: LOG_NUM, GID, LOG_TYP, DATE_UTC, DATE_LOCAL,
-- VID, OID, CID, ODO, FUEL, DAMAGE, CLEAN_REQ, LM_DATE, VEHICLE_NAME, OWNER_NAME, ACCESS_NAME, PPLACE_NAME,
-- DESCRIPTION (default DATE_LOCAL; dir default DESC); search_str in LOG_TYP, description and the names
CREATE OR REPLACE PROCEDURE P_WEB_VEHICLE_LOG_GETALL(p_rowcnt INT, p_pageindex INT, p_order_column VARCHAR(50),
  p_dir VARCHAR(4), p_search_str VARCHAR(50), p_del_stat VARCHAR(1))
BEGIN
  DECLARE v_col VARCHAR(50);
  DECLARE v_desc INT;
  DECLARE v_search VARCHAR(60);
  DECLARE v_total INT DEFAULT 0;
  DECLARE v_first BIGINT;
  DECLARE v_last BIGINT;

  SET v_col = UPPER(TRIM(COALESCE(p_order_column, '')));
  IF v_col NOT IN ('LOG_NUM', 'GID', 'LOG_TYP', 'DATE_UTC', 'DATE_LOCAL', 'VID', 'OID', 'CID', 'ODO', 'FUEL',
                   'DAMAGE', 'CLEAN_REQ', 'LM_DATE', 'VEHICLE_NAME', 'OWNER_NAME', 'ACCESS_NAME', 'PPLACE_NAME',
                   'DESCRIPTION') THEN
    SET v_col = 'DATE_LOCAL';
  END IF;
  SET v_desc = (UPPER(TRIM(COALESCE(p_dir, 'DESC'))) <> 'ASC');
  SET v_search = CASE WHEN p_search_str IS NULL OR TRIM(p_search_str) = '' THEN NULL
                      ELSE CONCAT('%', TRIM(p_search_str), '%') END;

  DROP TEMPORARY TABLE IF EXISTS t31_web_vlog;
  CREATE TEMPORARY TABLE t31_web_vlog AS
  SELECT ROW_NUMBER() OVER (ORDER BY
           CASE WHEN v_desc = 0 THEN y.KEY_N END ASC, CASE WHEN v_desc = 1 THEN y.KEY_N END DESC,
           CASE WHEN v_desc = 0 THEN y.KEY_D END ASC, CASE WHEN v_desc = 1 THEN y.KEY_D END DESC,
           CASE WHEN v_desc = 0 THEN y.KEY_S END ASC, CASE WHEN v_desc = 1 THEN y.KEY_S END DESC,
           y.GID, y.LOG_NUM) AS ROWNUMBER,
         y.GID, y.LOG_NUM, y.LB_GID, y.LB_LOG_NUM, y.LOG_TYP, y.DATE_UTC, y.DATE_LOCAL, y.GID_VID, y.VID,
         y.GID_OID, y.OID, y.GID_CID, y.CID, y.ODO, y.FUEL, y.PPLACE_GID, y.PPLACE_PID, y.DAMAGE, y.CLEAN_REQ,
         y.MASK, y.DESCRIPTION, y.LM_OPER_GID, y.LM_OPER_ID, y.LM_DATE, y.DEL_STAT, y.SYNC_STAT, y.CHK,
         y.VEHICLE_NAME, y.OWNER_NAME, y.ACCESS_NAME, y.PPLACE_NAME
  FROM (SELECT x.*,
               CASE v_col WHEN 'LOG_NUM' THEN x.LOG_NUM WHEN 'GID' THEN x.GID WHEN 'VID' THEN x.VID
                          WHEN 'OID' THEN x.OID WHEN 'CID' THEN x.CID WHEN 'ODO' THEN x.ODO WHEN 'FUEL' THEN x.FUEL
                          WHEN 'DAMAGE' THEN x.DAMAGE WHEN 'CLEAN_REQ' THEN x.CLEAN_REQ
                          ELSE NULL END AS KEY_N,
               CASE v_col WHEN 'DATE_UTC' THEN x.DATE_UTC WHEN 'DATE_LOCAL' THEN x.DATE_LOCAL
                          WHEN 'LM_DATE' THEN x.LM_DATE ELSE NULL END AS KEY_D,
               CASE v_col WHEN 'LOG_TYP' THEN x.LOG_TYP WHEN 'VEHICLE_NAME' THEN x.VEHICLE_NAME
                          WHEN 'OWNER_NAME' THEN x.OWNER_NAME WHEN 'ACCESS_NAME' THEN x.ACCESS_NAME
                          WHEN 'PPLACE_NAME' THEN x.PPLACE_NAME WHEN 'DESCRIPTION' THEN LEFT(x.DESCRIPTION, 200)
                          ELSE NULL END AS KEY_S
        FROM (SELECT vl.GID, vl.LOG_NUM, vl.LB_GID, vl.LB_LOG_NUM, vl.LOG_TYP, vl.DATE_UTC, vl.DATE_LOCAL,
                     vl.GID_VID, vl.VID, vl.GID_OID, vl.OID, vl.GID_CID, vl.CID, vl.ODO, vl.FUEL, vl.PPLACE_GID,
                     vl.PPLACE_PID, vl.DAMAGE, vl.CLEAN_REQ, vl.MASK, vl.DESCRIPTION, vl.LM_OPER_GID,
                     vl.LM_OPER_ID, vl.LM_DATE, vl.DEL_STAT, vl.SYNC_STAT, vl.CHK,
                     v.NAME AS VEHICLE_NAME,
                     F31_OWNER_NAME(vl.GID_OID, vl.OID) AS OWNER_NAME,
                     ac.CODENAME AS ACCESS_NAME,
                     pp.NAME AS PPLACE_NAME
              FROM VEHICLE_LOG vl
              LEFT JOIN VEHICLE v ON v.GID = vl.GID_VID AND v.VID = vl.VID
              LEFT JOIN ACCESS_CODE ac ON ac.GID = vl.GID_CID AND ac.CID = vl.CID
              LEFT JOIN PARK_PLACE pp ON pp.GID = vl.PPLACE_GID AND pp.PID = vl.PPLACE_PID
              WHERE ((COALESCE(NULLIF(p_del_stat, ''), '') = '' AND vl.DEL_STAT <> 'T') OR vl.DEL_STAT = p_del_stat)) x
        WHERE (v_search IS NULL OR x.LOG_TYP LIKE v_search OR x.DESCRIPTION LIKE v_search
               OR x.VEHICLE_NAME LIKE v_search OR x.OWNER_NAME LIKE v_search OR x.ACCESS_NAME LIKE v_search
               OR x.PPLACE_NAME LIKE v_search)) y;

  SELECT COUNT(*) INTO v_total FROM t31_web_vlog;
  IF p_rowcnt IS NULL OR p_rowcnt <= 0 THEN
    SET v_first = 1;
    SET v_last = v_total;
  ELSE
    SET v_first = (GREATEST(COALESCE(p_pageindex, 1), 1) - 1) * p_rowcnt + 1;
    SET v_last = v_first + p_rowcnt - 1;
  END IF;

  SELECT v_total AS TOTALROWCNT, t.ROWNUMBER, t.GID, t.LOG_NUM, t.LB_GID, t.LB_LOG_NUM, t.LOG_TYP, t.DATE_UTC,
         t.DATE_LOCAL, t.GID_VID, t.VID, t.GID_OID, t.OID, t.GID_CID, t.CID, t.ODO, t.FUEL, t.PPLACE_GID,
         t.PPLACE_PID, t.DAMAGE, t.CLEAN_REQ, t.MASK, t.DESCRIPTION, t.LM_OPER_GID, t.LM_OPER_ID, t.LM_DATE,
         t.DEL_STAT, t.SYNC_STAT, t.CHK, t.VEHICLE_NAME, t.OWNER_NAME, t.ACCESS_NAME, t.PPLACE_NAME
  FROM t31_web_vlog t
  WHERE t.ROWNUMBER BETWEEN v_first AND v_last
  ORDER BY t.ROWNUMBER;
  DROP TEMPORARY TABLE IF EXISTS t31_web_vlog;
END$$

-- ---------------------------------------------------------------------------------------------
-- LOG_BIN, LOGGED_USER, DB_EVENT
-- ---------------------------------------------------------------------------------------------

-- last login log entry (LOG_TYP LOGIN*) of an owner; logon_type compared with VALUE where that is set
CREATE OR REPLACE PROCEDURE P_TRM_GET_LAST_USER_LOGIN(p_gid INT, p_gid_oid INT, p_oid INT, p_logon_type INT)
BEGIN
  SELECT lb.GID, lb.LOG_NUM, lb.LOG_TYP, lb.VBA, lb.CHN, lb.DCT, lb.BIT, lb.DATE_K, lb.DATE_E, lb.R_GID, lb.RID,
         lb.O_GID, lb.OID, lb.C_GID, lb.CID, lb.O_GID2, lb.OID2, lb.C_GID2, lb.CID2, lb.[DESC], lb.VALUE,
         lb.EXT_ID, lb.SYNC_STAT, lb.CHK
  FROM LOG_BIN lb
  WHERE lb.LOG_TYP LIKE 'LOGIN%'
    AND (p_gid IS NULL OR lb.GID = p_gid)
    AND (p_gid_oid IS NULL OR lb.O_GID = p_gid_oid)
    AND (p_oid IS NULL OR lb.OID = p_oid)
    AND (p_logon_type IS NULL OR lb.VALUE IS NULL OR lb.VALUE = p_logon_type)
  ORDER BY lb.DATE_K DESC, lb.LOG_NUM DESC
  LIMIT 1;
END$$

-- pending database events for the terminal, taken: the rows returned are removed (42_db_events.sql writes them)
CREATE OR REPLACE PROCEDURE P_TRM_DB_EVENT_GETALL()
BEGIN
  START TRANSACTION;
  SELECT e.NAME, e.TYPE
  FROM DB_EVENT e
  ORDER BY e.EVENT_DATE, e.NAME
  FOR UPDATE;
  DELETE FROM DB_EVENT;
  COMMIT;
END$$

-- one log entry (LOG_BIN, else LOG_BIN_ARC) with its message in language lang (NULL = system language)
-- and the names of owner, access code and resource
CREATE OR REPLACE PROCEDURE P_TBL_LOG_BIN_GET(p_gid INT, p_log_num BIGINT, p_lang VARCHAR(10))
BEGIN
  SELECT l.GID, l.LOG_NUM, l.LOG_TYP, l.VBA, l.CHN, l.DCT, l.BIT, l.DATE_K, l.DATE_E, l.R_GID, l.RID,
         l.O_GID, l.OID, l.C_GID, l.CID, l.O_GID2, l.OID2, l.C_GID2, l.CID2, l.[DESC], l.VALUE, l.EXT_ID,
         l.SYNC_STAT,
         COALESCE(CASE WHEN p_lang IS NULL THEN dbo.F_SYS_GET_RES_STR(l.LOG_TYP)
                       ELSE dbo.F_SYS_GET_RES_STR2(l.LOG_TYP, p_lang) END, l.LOG_TYP) AS LOG_MSG,
         F31_OWNER_NAME(l.O_GID, l.OID) AS OWNER_NAME,
         ac.CODENAME AS ACCESS_NAME,
         r.TYPE AS R_TYPE,
         r.NAME AS R_NAME
  FROM (SELECT 0 AS SRC, lb.GID, lb.LOG_NUM, lb.LOG_TYP, lb.VBA, lb.CHN, lb.DCT, lb.BIT, lb.DATE_K, lb.DATE_E, lb.R_GID, lb.RID,
               lb.O_GID, lb.OID, lb.C_GID, lb.CID, lb.O_GID2, lb.OID2, lb.C_GID2, lb.CID2, lb.[DESC], lb.VALUE,
               lb.EXT_ID, lb.SYNC_STAT
        FROM LOG_BIN lb
         WHERE (p_gid IS NULL OR lb.GID = p_gid) AND lb.LOG_NUM = p_log_num
        UNION ALL
        SELECT 1 AS SRC, la.GID, la.LOG_NUM, la.LOG_TYP, la.VBA, la.CHN, la.DCT, la.BIT, la.DATE_K, la.DATE_E, la.R_GID, la.RID,
               la.O_GID, la.OID, la.C_GID, la.CID, la.O_GID2, la.OID2, la.C_GID2, la.CID2, la.[DESC], la.VALUE,
               la.EXT_ID, la.SYNC_STAT
        FROM LOG_BIN_ARC la
         WHERE (p_gid IS NULL OR la.GID = p_gid) AND la.LOG_NUM = p_log_num) l
  LEFT JOIN ACCESS_CODE ac ON ac.GID = l.C_GID AND ac.CID = l.CID
  LEFT JOIN RESOURCE r ON r.GID = l.R_GID AND r.RID = l.RID
  ORDER BY l.SRC, l.GID
  LIMIT 1;
END$$

CREATE OR REPLACE PROCEDURE P_TBL_LOGGED_USER_GETALL(p_logon_type INT, p_del_stat VARCHAR(1))
BEGIN
  SELECT lu.O_GID, lu.OID, lu.C_GID, lu.CID, lu.R_GID, lu.RID, lu.LOGON_TYPE, lu.DATE_LOGON, lu.DATE_LAST_OP,
         lu.DATE_EXPIRED, lu.DEL_STAT, lu.SYNC_STAT, lu.CHK
  FROM LOGGED_USER lu
  WHERE (p_logon_type IS NULL OR lu.LOGON_TYPE = p_logon_type)
    AND ((COALESCE(NULLIF(p_del_stat, ''), '') = '' AND lu.DEL_STAT <> 'T') OR lu.DEL_STAT = p_del_stat)
  ORDER BY (lu.DEL_STAT = 'T'), lu.DATE_LOGON, lu.O_GID, lu.OID;
END$$

-- ---------------------------------------------------------------------------------------------
-- STR_RESOURCE (localized strings)
-- ---------------------------------------------------------------------------------------------

CREATE OR REPLACE PROCEDURE P_TBL_STR_RESOURCE_EXPORT()
BEGIN
  DECLARE v_old BIGINT UNSIGNED;
  SET v_old = @@SESSION.group_concat_max_len;
  SET SESSION group_concat_max_len = 4294967295;
  SELECT CONCAT('<STR_RESOURCE_LIST>',
           COALESCE(GROUP_CONCAT(CONCAT('<STR_RESOURCE>',
             F31_XEL('RESID', s.RESID), F31_XEL('RESTYPE', s.RESTYPE),
             F31_XEL('EN', s.EN), F31_XEL('HU', s.HU), F31_XEL('SV', s.SV), F31_XEL('PL', s.PL),
             F31_XEL('DE', s.DE), F31_XEL('RU', s.RU), F31_XEL('RO', s.RO), F31_XEL('AR', s.AR),
             F31_XEL('IT', s.IT), F31_XEL('FR', s.FR), F31_XEL('ES', s.ES), F31_XEL('NL', s.NL),
             F31_XEL('FI', s.FI), F31_XEL('TR', s.TR), F31_XEL('SR', s.SR), F31_XEL('HR', s.HR),
             F31_XEL('DK', s.DK), F31_XEL('CZ', s.CZ), F31_XEL('SL', s.SL), F31_XEL('AU', s.AU),
             F31_XEL('AT', s.AT), F31_XEL('BE', s.BE), F31_XEL('BA', s.BA), F31_XEL('BR', s.BR),
             F31_XEL('BG', s.BG), F31_XEL('EE', s.EE), F31_XEL('GR', s.GR), F31_XEL('IR', s.IR),
             F31_XEL('IE', s.IE), F31_XEL('IL', s.IL), F31_XEL('JP', s.JP), F31_XEL('KZ', s.KZ),
             F31_XEL('KE', s.KE), F31_XEL('KW', s.KW), F31_XEL('LV', s.LV), F31_XEL('NO', s.`NO`),
             F31_XEL('PT', s.PT), F31_XEL('SA', s.SA), F31_XEL('RS', s.RS), F31_XEL('SG', s.SG),
             F31_XEL('SK', s.SK), F31_XEL('CH', s.CH), F31_XEL('TW', s.TW), F31_XEL('AE', s.AE),
             F31_XEL('CT', s.CT), F31_XEL('SYNC_STAT', s.SYNC_STAT), F31_XEL('CHK', s.CHK),
             '</STR_RESOURCE>') ORDER BY s.RESTYPE, s.RESID SEPARATOR ''), ''),
           '</STR_RESOURCE_LIST>') AS XMLResult
  FROM STR_RESOURCE s;
  SET SESSION group_concat_max_len = v_old;
END$$

CREATE OR REPLACE PROCEDURE P_TBL_STR_RESOURCE_GETALL_BYTYPE(p_type VARCHAR(10))
BEGIN
  SELECT s.RESID, s.RESTYPE, s.EN, s.HU, s.SV, s.PL, s.DE, s.RU, s.RO, s.AR, s.IT, s.FR, s.ES, s.NL, s.FI, s.TR,
         s.SR, s.HR, s.DK, s.CZ, s.SL, s.AU, s.AT, s.BE, s.BA, s.BR, s.BG, s.EE, s.GR, s.IR, s.IE, s.IL, s.JP,
         s.KZ, s.KE, s.KW, s.LV, s.`NO`, s.PT, s.SA, s.RS, s.SG, s.SK, s.CH, s.TW, s.AE, s.CT, s.SYNC_STAT, s.CHK
  FROM STR_RESOURCE s
  WHERE (p_type IS NULL OR s.RESTYPE = p_type)
  ORDER BY s.RESTYPE, s.RESID;
END$$

CREATE OR REPLACE PROCEDURE P_TBL_STR_RESOURCE_GET(p_resid VARCHAR(32), p_restype VARCHAR(6))
BEGIN
  SELECT s.RESID, s.RESTYPE, s.EN, s.HU, s.SV, s.PL, s.DE, s.RU, s.RO, s.AR, s.IT, s.FR, s.ES, s.NL, s.FI, s.TR,
         s.SR, s.HR, s.DK, s.CZ, s.SL, s.AU, s.AT, s.BE, s.BA, s.BR, s.BG, s.EE, s.GR, s.IR, s.IE, s.IL, s.JP,
         s.KZ, s.KE, s.KW, s.LV, s.`NO`, s.PT, s.SA, s.RS, s.SG, s.SK, s.CH, s.TW, s.AE, s.CT, s.SYNC_STAT, s.CHK
  FROM STR_RESOURCE s
  WHERE (p_resid IS NULL OR s.RESID = p_resid)
    AND (p_restype IS NULL OR s.RESTYPE = p_restype)
  ORDER BY s.RESTYPE, s.RESID;
END$$

DELIMITER ;
