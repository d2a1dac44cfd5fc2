-- 33_procs_web_functions.sql : stored procedures mapped in 001_EVLELOR/src/DataContexts/MainDCDataContext.WebAndFunctions.cs and
-- MainDCDataContext.OwnersAndParams.designer.cs (owners, resources, resource groups, program parameters/variables,
-- VFB events, web paging lists and the XML exports of these tables).
-- The scalar functions mapped there (F_SYS_GID, FSYS_GET_PASSKEY, F_SYS_GET_SYNCMODE, F_SYS_GET_RES_STR,
-- F_SYS_GET_RES_STR2) live in 20_functions.sql.
-- Conventions: parameters are the mapping's names prefixed with p_; procedures whose mapping returns int
-- end with OUT p_RETURN_VALUE INT; DEL_STAT 'A' = active, 'T' = deleted; a NULL del_stat parameter hides
-- deleted rows. Paging lists (P_WEB_*_GETALL) filter into a temporary table, number the rows with
-- ROW_NUMBER() ordered by a whitelisted column (prepared statement) and return one page.
-- Private helpers of this file: FX33_XE / FX33_XD / FX33_XB (XML element builders for the *_EXPORT procedures).

-- ---------------------------------------------------------------------------------------------
-- XML helpers (not mapped in C#): one element <TAG>value</TAG>, '' when the value is NULL
-- ---------------------------------------------------------------------------------------------
DELIMITER //

CREATE OR REPLACE FUNCTION FX33_XE(p_tag VARCHAR(64), p_val LONGTEXT) RETURNS LONGTEXT CHARSET utf8mb4
DETERMINISTIC
BEGIN
  IF p_val IS NULL THEN
    RETURN '';
  END IF;
  RETURN CONCAT('<', p_tag, '>',
    REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(p_val, '&', '&amp;'), '<', '&lt;'), '>', '&gt;'), '"', '&quot;'), '''', '&apos;'),
    '</', p_tag, '>');
END//

CREATE OR REPLACE FUNCTION FX33_XD(p_tag VARCHAR(64), p_val DATETIME(3)) RETURNS LONGTEXT CHARSET utf8mb4
DETERMINISTIC
BEGIN
  IF p_val IS NULL THEN
    RETURN '';
  END IF;
  RETURN CONCAT('<', p_tag, '>', DATE_FORMAT(p_val, '%Y-%m-%dT%H:%i:%s'), '</', p_tag, '>');
END//

CREATE OR REPLACE FUNCTION FX33_XB(p_tag VARCHAR(64), p_val LONGBLOB) RETURNS LONGTEXT CHARSET utf8mb4
DETERMINISTIC
BEGIN
  IF p_val IS NULL THEN
    RETURN '';
  END IF;
  RETURN CONCAT('<', p_tag, '>', REPLACE(REPLACE(TO_BASE64(p_val), CHAR(10), ''), CHAR(13), ''), '</', p_tag, '>');
END//

-- =============================================================================================
-- MainDCDataContext.WebAndFunctions.cs
-- =============================================================================================

-- Key / box -> owners report: one row per resource of the given types (res_types '2,3'), OWNERS lists
-- the owners having a right to it (L_RIGHTS -> L_RESOURCE_GRP) with their access code names.
CREATE OR REPLACE PROCEDURE P_WEB_KEYRIGHTS_OWNERS_GETALL(
  IN p_rowcnt INT, IN p_pageindex INT, IN p_order_column VARCHAR(50), IN p_dir VARCHAR(4),
  IN p_search_str VARCHAR(50), IN p_res_types VARCHAR(100))
BEGIN
  DECLARE v_total INT DEFAULT 0;
  DECLARE v_from INT;
  DECLARE v_to INT;
  DECLARE v_ord VARCHAR(64);
  SET SESSION group_concat_max_len = 1048576;
  SET v_from = IF(COALESCE(p_rowcnt, 0) > 0, (GREATEST(COALESCE(p_pageindex, 1), 1) - 1) * p_rowcnt + 1, 1);
  SET v_to = IF(COALESCE(p_rowcnt, 0) > 0, v_from + p_rowcnt - 1, 2147483647);
  SET v_ord = CASE UPPER(COALESCE(p_order_column, ''))
      WHEN 'GID' THEN 'GID' WHEN 'RID' THEN 'RID' WHEN 'TYPE' THEN 'TYPE' WHEN 'NAME' THEN 'NAME'
      WHEN 'DESCRIPTION' THEN 'DESCRIPTION' WHEN 'L_CODE' THEN 'L_CODE' WHEN 'L_VBA' THEN 'L_VBA'
      WHEN 'L_CHN' THEN 'L_CHN' WHEN 'OWNERS' THEN 'OWNERS' ELSE 'NAME' END;

  DROP TEMPORARY TABLE IF EXISTS t33a;
  DROP TEMPORARY TABLE IF EXISTS t33b;
  CREATE TEMPORARY TABLE t33a AS
    SELECT r.GID, r.RID, r.TYPE, r.NAME, r.DESCRIPTION, r.MASK, r.L_CODE, r.L_VBA, r.L_CHN, r.DEL_STAT,
           CAST((SELECT GROUP_CONCAT(DISTINCT TRIM(REPLACE(CONCAT_WS(' ', o.NAME_PREFIX, o.FIRSTNAME, o.MIDNAME, o.LASTNAME), '  ', ' '))
                                     ORDER BY o.LASTNAME, o.FIRSTNAME SEPARATOR ', ')
                   FROM L_RESOURCE_GRP lg
                   JOIN L_RIGHTS lr ON lr.GID_RGID = lg.GID_RGID AND lr.RGID = lg.RGID AND lr.DEL_STAT = 'A'
                   JOIN OWNER o ON o.GID = lr.GID_OID AND o.OID = lr.OID AND o.DEL_STAT = 'A'
                   JOIN RESOURCE_GRP g ON g.GID = lg.GID_RGID AND g.RGID = lg.RGID AND g.DEL_STAT = 'A'
                  WHERE lg.GID_RID = r.GID AND lg.RID = r.RID AND lg.DEL_STAT = 'A') AS VARCHAR(4000)) AS OWNERS
      FROM RESOURCE r
     WHERE r.DEL_STAT = 'A'
       AND (COALESCE(p_res_types, '') = '' OR FIND_IN_SET(r.TYPE, REPLACE(p_res_types, ' ', '')) > 0);
  IF COALESCE(p_search_str, '') <> '' THEN
    DELETE FROM t33a
     WHERE NOT (NAME LIKE CONCAT('%', p_search_str, '%') OR DESCRIPTION LIKE CONCAT('%', p_search_str, '%')
                OR COALESCE(L_CODE, '') LIKE CONCAT('%', p_search_str, '%') OR COALESCE(OWNERS, '') LIKE CONCAT('%', p_search_str, '%'));
  END IF;
  SELECT COUNT(*) INTO v_total FROM t33a;
  SET @s33 = CONCAT('CREATE TEMPORARY TABLE t33b AS SELECT ROW_NUMBER() OVER (ORDER BY ', v_ord, ' ',
                    IF(UPPER(COALESCE(p_dir, '')) = 'DESC', 'DESC', 'ASC'), ', GID, RID) AS RN, t.* FROM t33a t');
  PREPARE st33 FROM @s33; EXECUTE st33; DEALLOCATE PREPARE st33;
  ALTER TABLE t33b MODIFY RN INT;
  SELECT v_total AS TOTALROWCNT, b.RN AS ROWNUM, b.GID, b.RID, b.TYPE, b.NAME, b.DESCRIPTION, b.MASK, b.L_CODE,
         b.L_VBA, b.L_CHN, b.DEL_STAT, b.OWNERS
    FROM t33b b WHERE b.RN BETWEEN v_from AND v_to ORDER BY b.RN;
  DROP TEMPORARY TABLE IF EXISTS t33a;
  DROP TEMPORARY TABLE IF EXISTS t33b;
END//

-- Log export for the web: LOG_BIN rows (and LOG_BIN_ARC when search_archiv = 1) between the dates as XML.
CREATE OR REPLACE PROCEDURE P_WEB_LOG_BIN_EXPORT(IN p_date_start DATETIME, IN p_date_end DATETIME, IN p_search_archiv INT)
BEGIN
  SET SESSION group_concat_max_len = 1073741824;
  SELECT CAST(CONCAT('<LOG_BIN_LIST>', COALESCE(GROUP_CONCAT(x.ROWXML ORDER BY x.DATE_K, x.GID, x.LOG_NUM SEPARATOR ''), ''), '</LOG_BIN_LIST>') AS CHAR) AS XMLResult
    FROM (
      SELECT l.GID, l.LOG_NUM, l.DATE_K,
             CONCAT('<LOG_BIN>', FX33_XE('GID', l.GID), FX33_XE('LOG_NUM', l.LOG_NUM), FX33_XE('LOG_TYP', l.LOG_TYP),
                    FX33_XE('VBA', l.VBA), FX33_XE('CHN', l.CHN), FX33_XE('DCT', l.DCT), FX33_XE('BIT', l.BIT),
                    FX33_XD('DATE_K', l.DATE_K), FX33_XD('DATE_E', l.DATE_E), FX33_XE('R_GID', l.R_GID), FX33_XE('RID', l.RID),
                    FX33_XE('O_GID', l.O_GID), FX33_XE('OID', l.OID), FX33_XE('C_GID', l.C_GID), FX33_XE('CID', l.CID),
                    FX33_XE('O_GID2', l.O_GID2), FX33_XE('OID2', l.OID2), FX33_XE('C_GID2', l.C_GID2), FX33_XE('CID2', l.CID2),
                    FX33_XE('DESC', l.[DESC]), FX33_XE('VALUE', l.VALUE), FX33_XE('EXT_ID', l.EXT_ID),
                    FX33_XE('ARCHIVED', 0), '</LOG_BIN>') AS ROWXML
        FROM LOG_BIN l
       WHERE (p_date_start IS NULL OR l.DATE_K >= p_date_start) AND (p_date_end IS NULL OR l.DATE_K <= p_date_end)
      UNION ALL
      SELECT a.GID, a.LOG_NUM, a.DATE_K,
             CONCAT('<LOG_BIN>', FX33_XE('GID', a.GID), FX33_XE('LOG_NUM', a.LOG_NUM), FX33_XE('LOG_TYP', a.LOG_TYP),
                    FX33_XE('VBA', a.VBA), FX33_XE('CHN', a.CHN), FX33_XE('DCT', a.DCT), FX33_XE('BIT', a.BIT),
                    FX33_XD('DATE_K', a.DATE_K), FX33_XD('DATE_E', a.DATE_E), FX33_XE('R_GID', a.R_GID), FX33_XE('RID', a.RID),
                    FX33_XE('O_GID', a.O_GID), FX33_XE('OID', a.OID), FX33_XE('C_GID', a.C_GID), FX33_XE('CID', a.CID),
                    FX33_XE('O_GID2', a.O_GID2), FX33_XE('OID2', a.OID2), FX33_XE('C_GID2', a.C_GID2), FX33_XE('CID2', a.CID2),
                    FX33_XE('DESC', a.[DESC]), FX33_XE('VALUE', a.VALUE), FX33_XE('EXT_ID', a.EXT_ID),
                    FX33_XE('ARCHIVED', 1), '</LOG_BIN>')
        FROM LOG_BIN_ARC a
       WHERE COALESCE(p_search_archiv, 0) = 1
         AND (p_date_start IS NULL OR a.DATE_K >= p_date_start) AND (p_date_end IS NULL OR a.DATE_K <= p_date_end)
    ) x;
END//

-- Access codes of one owner (through L_RIGHTS), CODE / PINCODE decrypted with enc_passwd.
CREATE OR REPLACE PROCEDURE P_WEB_OWNER_ACCESS_CODES_GETALL(IN p_gid_oid INT, IN p_oid INT, IN p_enc_passwd VARCHAR(128))
BEGIN
  SELECT c.GID AS GID_CID, c.CID, c.GID_TID, c.TID, c.CODE_TYPE,
         CAST(CONVERT(dbo.DecryptByPassphrase(p_enc_passwd, c.CODE, 1, CAST(c.CID AS BINARY)) USING utf8mb4) AS VARCHAR(128)) AS CODE,
         c.CODENAME, c.MASK,
         CAST(CONVERT(dbo.DecryptByPassphrase(p_enc_passwd, c.PINCODE, 1, CAST(c.CID AS BINARY)) USING utf8mb4) AS VARCHAR(128)) AS PINCODE,
         c.DEL_STAT, o.GID_OID, o.OID
    FROM (SELECT DISTINCT lr.GID_CID, lr.CID, lr.GID_OID, lr.OID
            FROM L_RIGHTS lr
           WHERE lr.DEL_STAT = 'A'
             AND (p_gid_oid IS NULL OR lr.GID_OID = p_gid_oid) AND (p_oid IS NULL OR lr.OID = p_oid)) o
    JOIN ACCESS_CODE c ON c.GID = o.GID_CID AND c.CID = o.CID
   WHERE c.DEL_STAT = 'A'
   ORDER BY c.CODE_TYPE, c.CODENAME, c.GID, c.CID;
END//

-- Key states (OWNER_RES_STATE) with key name, owner having the key and the key's location.
CREATE OR REPLACE PROCEDURE P_WEB_OWNER_KEY_STATE_GETALL(
  IN p_rowcnt INT, IN p_pageindex INT, IN p_order_column VARCHAR(50), IN p_dir VARCHAR(4), IN p_search_str VARCHAR(50))
BEGIN
  DECLARE v_total INT DEFAULT 0;
  DECLARE v_from INT;
  DECLARE v_to INT;
  DECLARE v_ord VARCHAR(64);
  SET v_from = IF(COALESCE(p_rowcnt, 0) > 0, (GREATEST(COALESCE(p_pageindex, 1), 1) - 1) * p_rowcnt + 1, 1);
  SET v_to = IF(COALESCE(p_rowcnt, 0) > 0, v_from + p_rowcnt - 1, 2147483647);
  SET v_ord = CASE UPPER(COALESCE(p_order_column, ''))
      WHEN 'GID' THEN 'GID' WHEN 'RID' THEN 'RID' WHEN 'KEYNAME' THEN 'KEYNAME' WHEN 'OWNER_NAME' THEN 'OWNER_NAME'
      WHEN 'RES_STATE' THEN 'RES_STATE' WHEN 'MOD_DATE' THEN 'MOD_DATE' WHEN 'A_VBA' THEN 'A_VBA' WHEN 'A_CHN' THEN 'A_CHN'
      ELSE 'KEYNAME' END;
  DROP TEMPORARY TABLE IF EXISTS t33a;
  DROP TEMPORARY TABLE IF EXISTS t33b;
  CREATE TEMPORARY TABLE t33a AS
    SELECT r.GID, r.RID, r.NAME AS KEYNAME,
           CAST(CASE WHEN o.OID IS NULL THEN NULL
                     ELSE TRIM(REPLACE(CONCAT_WS(' ', o.NAME_PREFIX, o.FIRSTNAME, o.MIDNAME, o.LASTNAME), '  ', ' ')) END AS VARCHAR(250)) AS OWNER_NAME,
           CAST(CASE COALESCE(s.STATE, 1) WHEN 0 THEN 'OUT' WHEN 1 THEN 'IN' ELSE CONCAT('STATE_', s.STATE) END AS CHAR) AS RES_STATE,
           s.MOD_DATE,
           r.GID AS A_GID, COALESCE(r.L_VBA, 0) AS A_VBA, COALESCE(r.L_CHN, 0) AS A_CHN,
           COALESCE(r.L_DCT, 0) AS A_DCT, COALESCE(r.L_BIT, 0) AS A_BIT
      FROM RESOURCE r
      LEFT JOIN OWNER_RES_STATE s ON s.GID_RID = r.GID AND s.RID = r.RID AND s.DEL_STAT = 'A'
      LEFT JOIN OWNER o ON o.GID = s.GID_OID AND o.OID = s.OID AND s.OID <> 0
     WHERE r.DEL_STAT = 'A'
       AND (COALESCE(p_search_str, '') = '' OR r.NAME LIKE CONCAT('%', p_search_str, '%')
            OR CONCAT_WS(' ', o.FIRSTNAME, o.MIDNAME, o.LASTNAME) LIKE CONCAT('%', p_search_str, '%'));
  SELECT COUNT(*) INTO v_total FROM t33a;
  SET @s33 = CONCAT('CREATE TEMPORARY TABLE t33b AS SELECT ROW_NUMBER() OVER (ORDER BY ', v_ord, ' ',
                    IF(UPPER(COALESCE(p_dir, '')) = 'DESC', 'DESC', 'ASC'), ', GID, RID) AS RN, t.* FROM t33a t');
  PREPARE st33 FROM @s33; EXECUTE st33; DEALLOCATE PREPARE st33;
  SELECT v_total AS TOTALROWCNT, b.RN AS ROWNUMBER, b.GID, b.RID, b.KEYNAME, b.OWNER_NAME, b.RES_STATE, b.MOD_DATE,
         b.A_GID, b.A_VBA, b.A_CHN, b.A_DCT, b.A_BIT
    FROM t33b b WHERE b.RN BETWEEN v_from AND v_to ORDER BY b.RN;
  DROP TEMPORARY TABLE IF EXISTS t33a;
  DROP TEMPORARY TABLE IF EXISTS t33b;
END//

-- Owner -> keys / boxes report: one row per active owner access code, RESOURCES lists the resources
-- reachable through its rights (L_RIGHTS -> L_RESOURCE_GRP -> RESOURCE).
CREATE OR REPLACE PROCEDURE P_WEB_OWNER_KEYRIGHTS_GETALL(
  IN p_rowcnt INT, IN p_pageindex INT, IN p_order_column VARCHAR(50), IN p_dir VARCHAR(4), IN p_search_str VARCHAR(50))
BEGIN
  DECLARE v_total INT DEFAULT 0;
  DECLARE v_from INT;
  DECLARE v_to INT;
  DECLARE v_ord VARCHAR(64);
  SET SESSION group_concat_max_len = 1048576;
  SET v_from = IF(COALESCE(p_rowcnt, 0) > 0, (GREATEST(COALESCE(p_pageindex, 1), 1) - 1) * p_rowcnt + 1, 1);
  SET v_to = IF(COALESCE(p_rowcnt, 0) > 0, v_from + p_rowcnt - 1, 2147483647);
  SET v_ord = CASE UPPER(COALESCE(p_order_column, ''))
      WHEN 'GID' THEN 'GID' WHEN 'OID' THEN 'OID' WHEN 'FIRSTNAME' THEN 'FIRSTNAME' WHEN 'MIDNAME' THEN 'MIDNAME'
      WHEN 'LASTNAME' THEN 'LASTNAME' WHEN 'OWN_TYPE' THEN 'OWN_TYPE' WHEN 'CODENAME' THEN 'CODENAME'
      WHEN 'CODE_TYPE' THEN 'CODE_TYPE' WHEN 'RESOURCES' THEN 'RESOURCES' ELSE 'LASTNAME' END;
  DROP TEMPORARY TABLE IF EXISTS t33a;
  DROP TEMPORARY TABLE IF EXISTS t33b;
  CREATE TEMPORARY TABLE t33a AS
    SELECT o.GID, o.OID, o.NAME_PREFIX, o.FIRSTNAME, o.MIDNAME, o.LASTNAME, o.OWN_TYPE,
           e.OWN_ADDR, e.TEL_NUM1, e.TEL_NUM2, e.EXTR_INFO1, e.EXTR_INFO2, e.EXTR_INFO3, e.EXTR_INFO4,
           c.GID AS GID_CID, c.CID, c.GID_TID, c.TID, c.CODE_TYPE, c.CODENAME, c.MASK, c.DEL_STAT,
           CAST((SELECT GROUP_CONCAT(DISTINCT r.NAME ORDER BY r.NAME SEPARATOR ', ')
                   FROM L_RIGHTS lr2
                   JOIN RESOURCE_GRP g ON g.GID = lr2.GID_RGID AND g.RGID = lr2.RGID AND g.DEL_STAT = 'A'
                   JOIN L_RESOURCE_GRP lg ON lg.GID_RGID = lr2.GID_RGID AND lg.RGID = lr2.RGID AND lg.DEL_STAT = 'A'
                   JOIN RESOURCE r ON r.GID = lg.GID_RID AND r.RID = lg.RID AND r.DEL_STAT = 'A'
                  WHERE lr2.GID_CID = c.GID AND lr2.CID = c.CID AND lr2.GID_OID = o.GID AND lr2.OID = o.OID
                    AND lr2.DEL_STAT = 'A') AS VARCHAR(4000)) AS RESOURCES
      FROM OWNER o
      JOIN (SELECT DISTINCT GID_CID, CID, GID_OID, OID FROM L_RIGHTS WHERE DEL_STAT = 'A') lr
        ON lr.GID_OID = o.GID AND lr.OID = o.OID
      JOIN ACCESS_CODE c ON c.GID = lr.GID_CID AND c.CID = lr.CID AND c.DEL_STAT = 'A'
      LEFT JOIN OWNER_EXTINFO e ON e.GID = o.GID AND e.OID = o.OID
     WHERE o.DEL_STAT = 'A'
       AND (COALESCE(p_search_str, '') = ''
            OR CONCAT_WS(' ', o.NAME_PREFIX, o.FIRSTNAME, o.MIDNAME, o.LASTNAME) LIKE CONCAT('%', p_search_str, '%')
            OR COALESCE(c.CODENAME, '') LIKE CONCAT('%', p_search_str, '%'));
  SELECT COUNT(*) INTO v_total FROM t33a;
  SET @s33 = CONCAT('CREATE TEMPORARY TABLE t33b AS SELECT ROW_NUMBER() OVER (ORDER BY ', v_ord, ' ',
                    IF(UPPER(COALESCE(p_dir, '')) = 'DESC', 'DESC', 'ASC'), ', GID, OID, GID_CID, CID) AS RN, t.* FROM t33a t');
  PREPARE st33 FROM @s33; EXECUTE st33; DEALLOCATE PREPARE st33;
  ALTER TABLE t33b MODIFY RN INT;
  SELECT v_total AS TOTALROWCNT, b.RN AS ROWNUM, b.GID, b.OID, b.NAME_PREFIX, b.FIRSTNAME, b.MIDNAME, b.LASTNAME,
         b.OWN_TYPE, b.OWN_ADDR, b.TEL_NUM1, b.TEL_NUM2, b.EXTR_INFO1, b.EXTR_INFO2, b.EXTR_INFO3, b.EXTR_INFO4,
         b.GID_CID, b.CID, b.GID_TID, b.TID, b.CODE_TYPE, b.CODENAME, b.MASK, b.DEL_STAT, b.RESOURCES
    FROM t33b b WHERE b.RN BETWEEN v_from AND v_to ORDER BY b.RN;
  DROP TEMPORARY TABLE IF EXISTS t33a;
  DROP TEMPORARY TABLE IF EXISTS t33b;
END//

CREATE OR REPLACE PROCEDURE P_WEB_PRG_PARAMS_GETALL(
  IN p_rowcnt INT, IN p_pageindex INT, IN p_order_column VARCHAR(50), IN p_dir VARCHAR(4), IN p_search_str VARCHAR(50))
BEGIN
  DECLARE v_total INT DEFAULT 0;
  DECLARE v_from INT;
  DECLARE v_to INT;
  DECLARE v_ord VARCHAR(64);
  SET v_from = IF(COALESCE(p_rowcnt, 0) > 0, (GREATEST(COALESCE(p_pageindex, 1), 1) - 1) * p_rowcnt + 1, 1);
  SET v_to = IF(COALESCE(p_rowcnt, 0) > 0, v_from + p_rowcnt - 1, 2147483647);
  SET v_ord = CASE UPPER(COALESCE(p_order_column, ''))
      WHEN 'GID' THEN 'GID' WHEN 'PAR_NUM' THEN 'PAR_NUM' WHEN 'PROP1' THEN 'PROP1' WHEN 'PROP2' THEN 'PROP2'
      WHEN 'PROP3' THEN 'PROP3' WHEN 'PROP4' THEN 'PROP4' WHEN 'PROP5' THEN 'PROP5' WHEN 'PROP6' THEN 'PROP6'
      ELSE 'PROP1' END;
  DROP TEMPORARY TABLE IF EXISTS t33a;
  DROP TEMPORARY TABLE IF EXISTS t33b;
  CREATE TEMPORARY TABLE t33a AS
    SELECT p.GID, p.PAR_NUM, p.PROP1, p.PROP2, p.PROP3, p.PROP4, p.PROP5, p.PROP6
      FROM PRG_PARAMS p
     WHERE COALESCE(p_search_str, '') = '' OR COALESCE(p.PROP1, '') LIKE CONCAT('%', p_search_str, '%')
        OR COALESCE(p.PROP2, '') LIKE CONCAT('%', p_search_str, '%');
  SELECT COUNT(*) INTO v_total FROM t33a;
  SET @s33 = CONCAT('CREATE TEMPORARY TABLE t33b AS SELECT ROW_NUMBER() OVER (ORDER BY ', v_ord, ' ',
                    IF(UPPER(COALESCE(p_dir, '')) = 'DESC', 'DESC', 'ASC'), ', GID, PAR_NUM) AS RN, t.* FROM t33a t');
  PREPARE st33 FROM @s33; EXECUTE st33; DEALLOCATE PREPARE st33;
  SELECT v_total AS TOTALROWCNT, b.RN AS ROWNUMBER, b.GID, b.PAR_NUM, b.PROP1, b.PROP2, b.PROP3, b.PROP4, b.PROP5, b.PROP6
    FROM t33b b WHERE b.RN BETWEEN v_from AND v_to ORDER BY b.RN;
  DROP TEMPORARY TABLE IF EXISTS t33a;
  DROP TEMPORARY TABLE IF EXISTS t33b;
END//

CREATE OR REPLACE PROCEDURE P_WEB_PRG_VARS_GETALL(
  IN p_rowcnt INT, IN p_pageindex INT, IN p_order_column VARCHAR(50), IN p_dir VARCHAR(4), IN p_search_str VARCHAR(50))
BEGIN
  DECLARE v_total INT DEFAULT 0;
  DECLARE v_from INT;
  DECLARE v_to INT;
  DECLARE v_ord VARCHAR(64);
  SET v_from = IF(COALESCE(p_rowcnt, 0) > 0, (GREATEST(COALESCE(p_pageindex, 1), 1) - 1) * p_rowcnt + 1, 1);
  SET v_to = IF(COALESCE(p_rowcnt, 0) > 0, v_from + p_rowcnt - 1, 2147483647);
  SET v_ord = CASE UPPER(COALESCE(p_order_column, ''))
      WHEN 'GID' THEN 'GID' WHEN 'VAR_NAME' THEN 'VAR_NAME' WHEN 'VALS' THEN 'VALS' WHEN 'VALI' THEN 'VALI'
      WHEN 'VALN' THEN 'VALN' WHEN 'VALD' THEN 'VALD' ELSE 'VAR_NAME' END;
  DROP TEMPORARY TABLE IF EXISTS t33a;
  DROP TEMPORARY TABLE IF EXISTS t33b;
  CREATE TEMPORARY TABLE t33a AS
    SELECT v.GID, v.VAR_NAME, v.VALS, v.VALI, v.VALN, v.VALD
      FROM PRG_VARS v
     WHERE COALESCE(p_search_str, '') = '' OR v.VAR_NAME LIKE CONCAT('%', p_search_str, '%')
        OR COALESCE(v.VALS, '') LIKE CONCAT('%', p_search_str, '%');
  SELECT COUNT(*) INTO v_total FROM t33a;
  SET @s33 = CONCAT('CREATE TEMPORARY TABLE t33b AS SELECT ROW_NUMBER() OVER (ORDER BY ', v_ord, ' ',
                    IF(UPPER(COALESCE(p_dir, '')) = 'DESC', 'DESC', 'ASC'), ', GID, VAR_NAME) AS RN, t.* FROM t33a t');
  PREPARE st33 FROM @s33; EXECUTE st33; DEALLOCATE PREPARE st33;
  SELECT v_total AS TOTALROWCNT, b.RN AS ROWNUMBER, b.GID, b.VAR_NAME, b.VALS, b.VALI, b.VALN, b.VALD
    FROM t33b b WHERE b.RN BETWEEN v_from AND v_to ORDER BY b.RN;
  DROP TEMPORARY TABLE IF EXISTS t33a;
  DROP TEMPORARY TABLE IF EXISTS t33b;
END//

CREATE OR REPLACE PROCEDURE P_WEB_RESOURCE_GRP_GETALL(
  IN p_type INT, IN p_rowcnt INT, IN p_pageindex INT, IN p_order_column VARCHAR(50), IN p_dir VARCHAR(4),
  IN p_search_str VARCHAR(50), IN p_del_stat VARCHAR(1))
BEGIN
  DECLARE v_total INT DEFAULT 0;
  DECLARE v_from INT;
  DECLARE v_to INT;
  DECLARE v_ord VARCHAR(64);
  SET v_from = IF(COALESCE(p_rowcnt, 0) > 0, (GREATEST(COALESCE(p_pageindex, 1), 1) - 1) * p_rowcnt + 1, 1);
  SET v_to = IF(COALESCE(p_rowcnt, 0) > 0, v_from + p_rowcnt - 1, 2147483647);
  SET v_ord = CASE UPPER(COALESCE(p_order_column, ''))
      WHEN 'GID' THEN 'GID' WHEN 'RGID' THEN 'RGID' WHEN 'TYPE' THEN 'TYPE' WHEN 'GROUP_NAME' THEN 'GROUP_NAME'
      WHEN 'GROUP_DESC' THEN 'GROUP_DESC' WHEN 'MASK' THEN 'MASK' WHEN 'LM_DATE' THEN 'LM_DATE' ELSE 'GROUP_NAME' END;
  DROP TEMPORARY TABLE IF EXISTS t33a;
  DROP TEMPORARY TABLE IF EXISTS t33b;
  CREATE TEMPORARY TABLE t33a AS
    SELECT g.GID, g.RGID, g.GID_TID, g.TID, g.TYPE, g.GROUP_NAME, g.GROUP_DESC, g.MASK,
           g.LM_OPER_GID, g.LM_OPER_ID, g.LM_DATE, g.DEL_STAT, g.SYNC_STAT, g.CHK
      FROM RESOURCE_GRP g
     WHERE (p_type IS NULL OR g.TYPE = p_type)
       AND ((p_del_stat IS NULL AND g.DEL_STAT <> 'T') OR g.DEL_STAT = p_del_stat)
       AND (COALESCE(p_search_str, '') = '' OR g.GROUP_NAME LIKE CONCAT('%', p_search_str, '%')
            OR COALESCE(g.GROUP_DESC, '') LIKE CONCAT('%', p_search_str, '%'));
  SELECT COUNT(*) INTO v_total FROM t33a;
  SET @s33 = CONCAT('CREATE TEMPORARY TABLE t33b AS SELECT ROW_NUMBER() OVER (ORDER BY ', v_ord, ' ',
                    IF(UPPER(COALESCE(p_dir, '')) = 'DESC', 'DESC', 'ASC'), ', GID, RGID) AS RN, t.* FROM t33a t');
  PREPARE st33 FROM @s33; EXECUTE st33; DEALLOCATE PREPARE st33;
  SELECT v_total AS TOTALROWCNT, b.RN AS ROWNUMBER, b.GID, b.RGID, b.GID_TID, b.TID, b.TYPE, b.GROUP_NAME, b.GROUP_DESC,
         b.MASK, b.LM_OPER_GID, b.LM_OPER_ID, b.LM_DATE, b.DEL_STAT, b.SYNC_STAT, b.CHK
    FROM t33b b WHERE b.RN BETWEEN v_from AND v_to ORDER BY b.RN;
  DROP TEMPORARY TABLE IF EXISTS t33a;
  DROP TEMPORARY TABLE IF EXISTS t33b;
END//

-- Temporary access codes: card-reference codes (CODE_TYPE 3) with their owners, codes decrypted.
CREATE OR REPLACE PROCEDURE P_WEB_TEMP_AC_GETALL(
  IN p_rowcnt INT, IN p_pageindex INT, IN p_order_column VARCHAR(50), IN p_dir VARCHAR(4), IN p_search_str VARCHAR(50),
  IN p_enc_passwd VARCHAR(128))
BEGIN
  DECLARE v_total INT DEFAULT 0;
  DECLARE v_from INT;
  DECLARE v_to INT;
  DECLARE v_ord VARCHAR(64);
  SET v_from = IF(COALESCE(p_rowcnt, 0) > 0, (GREATEST(COALESCE(p_pageindex, 1), 1) - 1) * p_rowcnt + 1, 1);
  SET v_to = IF(COALESCE(p_rowcnt, 0) > 0, v_from + p_rowcnt - 1, 2147483647);
  SET v_ord = CASE UPPER(COALESCE(p_order_column, ''))
      WHEN 'OID' THEN 'OID' WHEN 'FIRSTNAME' THEN 'FIRSTNAME' WHEN 'MIDNAME' THEN 'MIDNAME' WHEN 'LASTNAME' THEN 'LASTNAME'
      WHEN 'CODENAME' THEN 'CODENAME' WHEN 'CODE' THEN 'CODE' WHEN 'CID' THEN 'CID' WHEN 'MASK' THEN 'MASK'
      ELSE 'LASTNAME' END;
  DROP TEMPORARY TABLE IF EXISTS t33a;
  DROP TEMPORARY TABLE IF EXISTS t33b;
  CREATE TEMPORARY TABLE t33a AS
    SELECT o.GID AS GID_OID, o.OID, o.GID_TID, o.TID, o.OWN_TYPE, o.NAME_PREFIX, o.FIRSTNAME, o.MIDNAME, o.LASTNAME,
           e.OWN_GRP_ID, e.OWN_ADDR, e.TEL_NUM1, e.TEL_NUM2, e.OWN_MASK, e.EXTR_INFO1, e.EXTR_INFO2, e.EXTR_INFO3,
           e.EXTR_INFO4, e.EXTINF_ID,
           c.GID AS GID_CID, c.CID, c.CODE_TYPE,
           CAST(CONVERT(dbo.DecryptByPassphrase(p_enc_passwd, c.CODE, 1, CAST(c.CID AS BINARY)) USING utf8mb4) AS VARCHAR(128)) AS CODE,
           c.CODENAME, c.MASK,
           CAST(CONVERT(dbo.DecryptByPassphrase(p_enc_passwd, c.PINCODE, 1, CAST(c.CID AS BINARY)) USING utf8mb4) AS VARCHAR(128)) AS PINCODE
      FROM ACCESS_CODE c
      JOIN (SELECT DISTINCT GID_CID, CID, GID_OID, OID FROM L_RIGHTS WHERE DEL_STAT = 'A') lr
        ON lr.GID_CID = c.GID AND lr.CID = c.CID
      JOIN OWNER o ON o.GID = lr.GID_OID AND o.OID = lr.OID AND o.DEL_STAT = 'A'
      LEFT JOIN OWNER_EXTINFO e ON e.GID = o.GID AND e.OID = o.OID
     WHERE c.DEL_STAT = 'A' AND c.CODE_TYPE = 3;
  IF COALESCE(p_search_str, '') <> '' THEN
    DELETE FROM t33a
     WHERE NOT (CONCAT_WS(' ', NAME_PREFIX, FIRSTNAME, MIDNAME, LASTNAME) LIKE CONCAT('%', p_search_str, '%')
                OR COALESCE(CODENAME, '') LIKE CONCAT('%', p_search_str, '%') OR COALESCE(CODE, '') LIKE CONCAT('%', p_search_str, '%'));
  END IF;
  SELECT COUNT(*) INTO v_total FROM t33a;
  SET @s33 = CONCAT('CREATE TEMPORARY TABLE t33b AS SELECT ROW_NUMBER() OVER (ORDER BY ', v_ord, ' ',
                    IF(UPPER(COALESCE(p_dir, '')) = 'DESC', 'DESC', 'ASC'), ', GID_OID, OID, GID_CID, CID) AS RN, t.* FROM t33a t');
  PREPARE st33 FROM @s33; EXECUTE st33; DEALLOCATE PREPARE st33;
  SELECT v_total AS TOTALROWCNT, b.RN AS ROWNUMBER, b.GID_OID, b.OID, b.GID_TID, b.TID, b.OWN_TYPE, b.NAME_PREFIX,
         b.FIRSTNAME, b.MIDNAME, b.LASTNAME, b.OWN_GRP_ID, b.OWN_ADDR, b.TEL_NUM1, b.TEL_NUM2, b.OWN_MASK,
         b.EXTR_INFO1, b.EXTR_INFO2, b.EXTR_INFO3, b.EXTR_INFO4, b.EXTINF_ID, b.GID_CID, b.CID, b.CODE_TYPE,
         b.CODE, b.CODENAME, b.MASK, b.PINCODE
    FROM t33b b WHERE b.RN BETWEEN v_from AND v_to ORDER BY b.RN;
  DROP TEMPORARY TABLE IF EXISTS t33a;
  DROP TEMPORARY TABLE IF EXISTS t33b;
END//

CREATE OR REPLACE PROCEDURE P_WEB_TIME_RESTRICTION_GETALL(
  IN p_rowcnt INT, IN p_pageindex INT, IN p_order_column VARCHAR(50), IN p_dir VARCHAR(4), IN p_search_str VARCHAR(50),
  IN p_del_stat VARCHAR(1))
BEGIN
  DECLARE v_total INT DEFAULT 0;
  DECLARE v_from INT;
  DECLARE v_to INT;
  DECLARE v_ord VARCHAR(64);
  SET v_from = IF(COALESCE(p_rowcnt, 0) > 0, (GREATEST(COALESCE(p_pageindex, 1), 1) - 1) * p_rowcnt + 1, 1);
  SET v_to = IF(COALESCE(p_rowcnt, 0) > 0, v_from + p_rowcnt - 1, 2147483647);
  SET v_ord = CASE UPPER(COALESCE(p_order_column, ''))
      WHEN 'GID' THEN 'GID' WHEN 'TID' THEN 'TID' WHEN 'NAME' THEN 'NAME' WHEN 'TYPE' THEN 'TYPE'
      WHEN 'LM_DATE' THEN 'LM_DATE' ELSE 'NAME' END;
  DROP TEMPORARY TABLE IF EXISTS t33a;
  DROP TEMPORARY TABLE IF EXISTS t33b;
  CREATE TEMPORARY TABLE t33a AS
    SELECT t.GID, t.TID, t.NAME, t.TYPE, t.LM_OPER_GID, t.LM_OPER_ID, t.LM_DATE, t.DEL_STAT, t.SYNC_STAT, t.CHK
      FROM TIME_RESTRICTION t
     WHERE ((p_del_stat IS NULL AND t.DEL_STAT <> 'T') OR t.DEL_STAT = p_del_stat)
       AND (COALESCE(p_search_str, '') = '' OR COALESCE(t.NAME, '') LIKE CONCAT('%', p_search_str, '%'));
  SELECT COUNT(*) INTO v_total FROM t33a;
  SET @s33 = CONCAT('CREATE TEMPORARY TABLE t33b AS SELECT ROW_NUMBER() OVER (ORDER BY ', v_ord, ' ',
                    IF(UPPER(COALESCE(p_dir, '')) = 'DESC', 'DESC', 'ASC'), ', GID, TID) AS RN, t.* FROM t33a t');
  PREPARE st33 FROM @s33; EXECUTE st33; DEALLOCATE PREPARE st33;
  SELECT v_total AS TOTALROWCNT, b.RN AS ROWNUMBER, b.GID, b.TID, b.NAME, b.TYPE, b.LM_OPER_GID, b.LM_OPER_ID, b.LM_DATE,
         b.DEL_STAT, b.SYNC_STAT, b.CHK
    FROM t33b b WHERE b.RN BETWEEN v_from AND v_to ORDER BY b.RN;
  DROP TEMPORARY TABLE IF EXISTS t33a;
  DROP TEMPORARY TABLE IF EXISTS t33b;
END//

-- User commands with owner / access code / resource names. CMD_NAME: 1 OPEN, 2 RFID_OPEN, else CMD_<n>.
CREATE OR REPLACE PROCEDURE P_WEB_USER_COMMANDS_GETALL(
  IN p_rowcnt INT, IN p_pageindex INT, IN p_order_column VARCHAR(50), IN p_dir VARCHAR(4), IN p_search_str VARCHAR(50))
BEGIN
  DECLARE v_total INT DEFAULT 0;
  DECLARE v_from INT;
  DECLARE v_to INT;
  DECLARE v_ord VARCHAR(64);
  SET v_from = IF(COALESCE(p_rowcnt, 0) > 0, (GREATEST(COALESCE(p_pageindex, 1), 1) - 1) * p_rowcnt + 1, 1);
  SET v_to = IF(COALESCE(p_rowcnt, 0) > 0, v_from + p_rowcnt - 1, 2147483647);
  SET v_ord = CASE UPPER(COALESCE(p_order_column, ''))
      WHEN 'CMD_NUM' THEN 'CMD_NUM' WHEN 'CMD_TYP' THEN 'CMD_TYP' WHEN 'CMD_NAME' THEN 'CMD_NAME' WHEN 'VBA' THEN 'VBA'
      WHEN 'CHN' THEN 'CHN' WHEN 'CMDDATE' THEN 'CMDDATE' WHEN 'OWNER_NAME' THEN 'OWNER_NAME'
      WHEN 'ACCESS_CODE_NAME' THEN 'ACCESS_CODE_NAME' WHEN 'RES_NAME' THEN 'RES_NAME' WHEN 'DATE_START' THEN 'DATE_START'
      WHEN 'DATE_EXPIRED' THEN 'DATE_EXPIRED' ELSE 'CMD_NUM' END;
  DROP TEMPORARY TABLE IF EXISTS t33a;
  DROP TEMPORARY TABLE IF EXISTS t33b;
  CREATE TEMPORARY TABLE t33a AS
    SELECT u.GID, u.CMD_NUM, u.CMD_TYP,
           CAST(CASE u.CMD_TYP WHEN 1 THEN 'OPEN' WHEN 2 THEN 'RFID_OPEN' ELSE CONCAT('CMD_', u.CMD_TYP) END AS VARCHAR(12)) AS CMD_NAME,
           u.VBA, u.CHN, u.DCT, u.BIT, u.VALUE_I, u.VALUE_S, u.CMDDATE, u.O_GID, u.OID,
           CAST(TRIM(REPLACE(CONCAT_WS(' ', o.NAME_PREFIX, o.FIRSTNAME, o.MIDNAME, o.LASTNAME), '  ', ' ')) AS VARCHAR(250)) AS OWNER_NAME,
           u.C_GID, u.CID, CAST(c.CODENAME AS VARCHAR(250)) AS ACCESS_CODE_NAME,
           u.R_GID, u.RID, CAST(r.NAME AS VARCHAR(250)) AS RES_NAME,
           u.DATE_START, u.DATE_EXPIRED
      FROM USER_COMMANDS u
      LEFT JOIN OWNER o ON o.GID = u.O_GID AND o.OID = u.OID
      LEFT JOIN ACCESS_CODE c ON c.GID = u.C_GID AND c.CID = u.CID
      LEFT JOIN RESOURCE r ON r.GID = u.R_GID AND r.RID = u.RID
     WHERE u.DEL_STAT <> 'T';
  IF COALESCE(p_search_str, '') <> '' THEN
    DELETE FROM t33a
     WHERE NOT (COALESCE(OWNER_NAME, '') LIKE CONCAT('%', p_search_str, '%') OR COALESCE(ACCESS_CODE_NAME, '') LIKE CONCAT('%', p_search_str, '%')
                OR COALESCE(RES_NAME, '') LIKE CONCAT('%', p_search_str, '%') OR CMD_NAME LIKE CONCAT('%', p_search_str, '%')
                OR COALESCE(VALUE_S, '') LIKE CONCAT('%', p_search_str, '%'));
  END IF;
  SELECT COUNT(*) INTO v_total FROM t33a;
  SET @s33 = CONCAT('CREATE TEMPORARY TABLE t33b AS SELECT ROW_NUMBER() OVER (ORDER BY ', v_ord, ' ',
                    IF(UPPER(COALESCE(p_dir, '')) = 'DESC', 'DESC', 'ASC'), ', CMD_NUM) AS RN, t.* FROM t33a t');
  PREPARE st33 FROM @s33; EXECUTE st33; DEALLOCATE PREPARE st33;
  SELECT v_total AS TOTALROWCNT, b.RN AS ROWNUMBER, b.GID, b.CMD_NUM, b.CMD_TYP, b.CMD_NAME, b.VBA, b.CHN, b.DCT, b.BIT,
         b.VALUE_I, b.VALUE_S, b.CMDDATE, b.O_GID, b.OID, b.OWNER_NAME, b.C_GID, b.CID, b.ACCESS_CODE_NAME,
         b.R_GID, b.RID, b.RES_NAME, b.DATE_START, b.DATE_EXPIRED
    FROM t33b b WHERE b.RN BETWEEN v_from AND v_to ORDER BY b.RN;
  DROP TEMPORARY TABLE IF EXISTS t33a;
  DROP TEMPORARY TABLE IF EXISTS t33b;
END//

-- Changes the collation of database dbo and of all its tables. Accepts a MariaDB utf8mb4 collation name or
-- a SQL Server name like 'Hungarian_CI_AS' (mapped to utf8mb4_hungarian_ci, Latin1_General -> utf8mb4_general_ci).
-- Returns 0 on success, -1 when no matching collation exists.
CREATE OR REPLACE PROCEDURE PSYS_CHANGE_COLLATION(IN p_collation VARCHAR(50), OUT p_RETURN_VALUE INT)
BEGIN
  DECLARE v_coll VARCHAR(64) DEFAULT NULL;
  DECLARE v_tbl VARCHAR(64);
  DECLARE v_done INT DEFAULT 0;
  DECLARE cur CURSOR FOR
    SELECT t.TABLE_NAME FROM information_schema.TABLES t
     WHERE t.TABLE_SCHEMA = DATABASE() AND t.TABLE_TYPE = 'BASE TABLE' ORDER BY t.TABLE_NAME;
  DECLARE CONTINUE HANDLER FOR NOT FOUND SET v_done = 1;

  SELECT c.COLLATION_NAME INTO v_coll FROM information_schema.COLLATIONS c
   WHERE c.CHARACTER_SET_NAME = 'utf8mb4'
     AND (c.COLLATION_NAME = LOWER(p_collation)
          OR c.COLLATION_NAME = CONCAT('utf8mb4_', LOWER(REGEXP_REPLACE(p_collation, '_(CI|CS)_(AS|AI|KS|WS).*$', '')), '_ci'))
   ORDER BY c.COLLATION_NAME = LOWER(p_collation) DESC LIMIT 1;
  SET v_done = 0;
  IF v_coll IS NULL AND LOWER(p_collation) LIKE 'latin1_general%' THEN
    SET v_coll = 'utf8mb4_general_ci';
  END IF;
  IF v_coll IS NULL THEN
    SET p_RETURN_VALUE = -1;
  ELSE
    SET @s33 = CONCAT('ALTER DATABASE `', REPLACE(DATABASE(), '`', ''), '` CHARACTER SET utf8mb4 COLLATE ', v_coll);
    PREPARE st33 FROM @s33; EXECUTE st33; DEALLOCATE PREPARE st33;
    OPEN cur;
    rd: LOOP
      FETCH cur INTO v_tbl;
      IF v_done = 1 THEN LEAVE rd; END IF;
      SET @s33 = CONCAT('ALTER TABLE `', REPLACE(v_tbl, '`', ''), '` CONVERT TO CHARACTER SET utf8mb4 COLLATE ', v_coll);
      PREPARE st33 FROM @s33; EXECUTE st33; DEALLOCATE PREPARE st33;
    END LOOP;
    CLOSE cur;
    SET p_RETURN_VALUE = 0;
  END IF;
END//

-- Summary of the device parameters (ALLDEVSTS) per GID / DCT / BIT: min and max of DATA,
-- STATE 'SAME' when every channel holds the same value, otherwise 'DIFFERENT'.
CREATE OR REPLACE PROCEDURE P_INFO_PARAMETERS_COLLECT()
BEGIN
  SELECT a.GID, a.DCT, a.BIT, CAST(MIN(a.DATA) AS VARCHAR(128)) AS MIN_DATA, CAST(MAX(a.DATA) AS VARCHAR(128)) AS MAX_DATA,
         CAST(CASE WHEN COUNT(DISTINCT COALESCE(a.DATA, '')) <= 1 THEN 'SAME' ELSE 'DIFFERENT' END AS VARCHAR(9)) AS STATE
    FROM ALLDEVSTS a
   WHERE a.DEL_STAT <> 'T'
   GROUP BY a.GID, a.DCT, a.BIT
   ORDER BY a.GID, a.DCT, a.BIT;
END//

-- Registers a slave terminal for synchronization; returns 1 when added, 0 when it was already known (host type updated).
CREATE OR REPLACE PROCEDURE P_SYNC_SLAVE_ADD(IN p_terminal_name VARCHAR(250), IN p_host_type VARCHAR(16), OUT p_RETURN_VALUE INT)
BEGIN
  IF COALESCE(TRIM(p_terminal_name), '') = '' THEN
    SET p_RETURN_VALUE = -1;
  ELSEIF EXISTS (SELECT 1 FROM SYNC_SLAVE s WHERE s.TERMINAL_NAME = p_terminal_name) THEN
    UPDATE SYNC_SLAVE s SET s.HOST_TYPE = COALESCE(p_host_type, s.HOST_TYPE), s.LM_DATE = NOW()
     WHERE s.TERMINAL_NAME = p_terminal_name;
    SET p_RETURN_VALUE = 0;
  ELSE
    INSERT INTO SYNC_SLAVE (TERMINAL_NAME, HOST_TYPE, SYNC_STAT, LM_DATE) VALUES (p_terminal_name, p_host_type, 0, NOW());
    SET p_RETURN_VALUE = 1;
  END IF;
END//

-- Weight check of the box at VBA/CHN: limits from RESOURCE_EXTINFO, actual weight = ALLDEVSTS DATA of
-- the box channel (DCT 3, BIT 30), door state = ALLDEVSTS STATE (DCT 3, BIT 1).
-- Column names are those of the mapping ("[@weight_min       ]" ...): '@weight_min       ' etc.
CREATE OR REPLACE PROCEDURE P_SRV_CHECK_BOX_WEIGHT(IN p_vba INT, IN p_chn INT)
BEGIN
  DECLARE v_valid INT DEFAULT NULL;
  DECLARE v_limit INT DEFAULT NULL;
  DECLARE v_act INT DEFAULT NULL;
  DECLARE v_min INT DEFAULT NULL;
  DECLARE v_door INT DEFAULT NULL;
  SELECT x.WEIGHT_VALID, x.WEIGHT_DIFF_LIMIT INTO v_valid, v_limit
    FROM RESOURCE r JOIN RESOURCE_EXTINFO x ON x.GID = r.GID AND x.RID = r.RID
   WHERE r.L_VBA = p_vba AND r.L_CHN = p_chn AND r.DEL_STAT = 'A'
   ORDER BY r.TYPE = 3 DESC, r.GID, r.RID LIMIT 1;
  SELECT CAST(a.DATA AS INT) INTO v_act FROM ALLDEVSTS a
   WHERE a.VBA = p_vba AND a.CHN = p_chn AND a.DCT = 3 AND a.BIT = 30 AND a.DATA REGEXP '^-?[0-9]+$' LIMIT 1;
  SELECT a.STATE INTO v_door FROM ALLDEVSTS a WHERE a.VBA = p_vba AND a.CHN = p_chn AND a.DCT = 3 AND a.BIT = 1 LIMIT 1;
  IF v_valid IS NOT NULL THEN
    SET v_min = v_valid - COALESCE(v_limit, 0);
  END IF;
  SELECT v_min AS `@weight_min       `, v_act AS `@weight_act       `, v_valid AS `@weight_valid     `,
         v_limit AS `@weight_diff_limit`, v_door AS `@door_state       `;
END//

-- Owners having an access code (L_RIGHTS), optionally only the owner(s) of one code.
CREATE OR REPLACE PROCEDURE P_TRM_EDITABLE_OWNERS_WITH_AC_GETALL(IN p_gid_cid INT, IN p_cid INT, IN p_del_stat VARCHAR(1))
BEGIN
  SELECT DISTINCT lr.GID_CID, lr.CID, lr.GID_OID, lr.OID
    FROM L_RIGHTS lr
    JOIN OWNER o ON o.GID = lr.GID_OID AND o.OID = lr.OID
    JOIN ACCESS_CODE c ON c.GID = lr.GID_CID AND c.CID = lr.CID
   WHERE (p_gid_cid IS NULL OR lr.GID_CID = p_gid_cid) AND (p_cid IS NULL OR lr.CID = p_cid)
     AND lr.DEL_STAT <> 'T'
     AND ((p_del_stat IS NULL AND o.DEL_STAT <> 'T' AND c.DEL_STAT <> 'T')
          OR (o.DEL_STAT = p_del_stat AND c.DEL_STAT = p_del_stat))
   ORDER BY lr.GID_OID, lr.OID, lr.GID_CID, lr.CID;
END//

-- Owner list page; gid_cid/cid restrict to the owners of one access code.
CREATE OR REPLACE PROCEDURE P_WEB_OWNER_GETALL(
  IN p_rowcnt INT, IN p_pageindex INT, IN p_order_column VARCHAR(50), IN p_dir VARCHAR(4), IN p_search_str VARCHAR(50),
  IN p_gid_cid INT, IN p_cid INT, IN p_del_stat VARCHAR(1))
BEGIN
  DECLARE v_total INT DEFAULT 0;
  DECLARE v_from INT;
  DECLARE v_to INT;
  DECLARE v_ord VARCHAR(64);
  SET v_from = IF(COALESCE(p_rowcnt, 0) > 0, (GREATEST(COALESCE(p_pageindex, 1), 1) - 1) * p_rowcnt + 1, 1);
  SET v_to = IF(COALESCE(p_rowcnt, 0) > 0, v_from + p_rowcnt - 1, 2147483647);
  SET v_ord = CASE UPPER(COALESCE(p_order_column, ''))
      WHEN 'GID' THEN 'GID' WHEN 'OID' THEN 'OID' WHEN 'OWN_TYPE' THEN 'OWN_TYPE' WHEN 'NAME_PREFIX' THEN 'NAME_PREFIX'
      WHEN 'FIRSTNAME' THEN 'FIRSTNAME' WHEN 'MIDNAME' THEN 'MIDNAME' WHEN 'LASTNAME' THEN 'LASTNAME' WHEN 'USERNAME' THEN 'USERNAME'
      WHEN 'OWN_ADDR' THEN 'OWN_ADDR' WHEN 'TEL_NUM1' THEN 'TEL_NUM1' WHEN 'EXTR_INFO1' THEN 'EXTR_INFO1'
      WHEN 'EXTR_INFO2' THEN 'EXTR_INFO2' WHEN 'EXTR_INFO3' THEN 'EXTR_INFO3' WHEN 'EXTR_INFO4' THEN 'EXTR_INFO4'
      WHEN 'LM_DATE' THEN 'LM_DATE' ELSE 'LASTNAME' END;
  DROP TEMPORARY TABLE IF EXISTS t33a;
  DROP TEMPORARY TABLE IF EXISTS t33b;
  CREATE TEMPORARY TABLE t33a AS
    SELECT o.GID, o.OID, o.GID_TID, o.TID, o.OWN_TYPE, o.NAME_PREFIX, o.FIRSTNAME, o.MIDNAME, o.LASTNAME, o.MASK,
           e.OWN_GRP_ID, e.OWN_ADDR, e.TEL_NUM1, e.TEL_NUM2, e.OWN_MASK, e.EXTR_INFO1, e.EXTR_INFO2, e.EXTR_INFO3,
           e.EXTR_INFO4, e.EXTINF_ID, o.USERNAME, o.LM_OPER_GID, o.LM_OPER_ID, o.LM_DATE, o.DEL_STAT
      FROM OWNER o
      LEFT JOIN OWNER_EXTINFO e ON e.GID = o.GID AND e.OID = o.OID
     WHERE ((p_del_stat IS NULL AND o.DEL_STAT <> 'T') OR o.DEL_STAT = p_del_stat)
       AND ((p_gid_cid IS NULL AND p_cid IS NULL)
            OR EXISTS (SELECT 1 FROM L_RIGHTS lr
                        WHERE lr.GID_OID = o.GID AND lr.OID = o.OID AND lr.DEL_STAT <> 'T'
                          AND (p_gid_cid IS NULL OR lr.GID_CID = p_gid_cid) AND (p_cid IS NULL OR lr.CID = p_cid)))
       AND (COALESCE(p_search_str, '') = ''
            OR CONCAT_WS(' ', o.NAME_PREFIX, o.FIRSTNAME, o.MIDNAME, o.LASTNAME) LIKE CONCAT('%', p_search_str, '%')
            OR COALESCE(o.USERNAME, '') LIKE CONCAT('%', p_search_str, '%')
            OR CONCAT_WS(' ', e.EXTR_INFO1, e.EXTR_INFO2, e.EXTR_INFO3, e.EXTR_INFO4) LIKE CONCAT('%', p_search_str, '%'));
  SELECT COUNT(*) INTO v_total FROM t33a;
  SET @s33 = CONCAT('CREATE TEMPORARY TABLE t33b AS SELECT ROW_NUMBER() OVER (ORDER BY ', v_ord, ' ',
                    IF(UPPER(COALESCE(p_dir, '')) = 'DESC', 'DESC', 'ASC'), ', GID, OID) AS RN, t.* FROM t33a t');
  PREPARE st33 FROM @s33; EXECUTE st33; DEALLOCATE PREPARE st33;
  ALTER TABLE t33b MODIFY RN INT;
  SELECT v_total AS TOTALROWCNT, b.RN AS ROWNUM, b.GID, b.OID, b.GID_TID, b.TID, b.OWN_TYPE, b.NAME_PREFIX, b.FIRSTNAME,
         b.MIDNAME, b.LASTNAME, b.MASK, b.OWN_GRP_ID, b.OWN_ADDR, b.TEL_NUM1, b.TEL_NUM2, b.OWN_MASK, b.EXTR_INFO1,
         b.EXTR_INFO2, b.EXTR_INFO3, b.EXTR_INFO4, b.EXTINF_ID, b.USERNAME, b.LM_OPER_GID, b.LM_OPER_ID, b.LM_DATE, b.DEL_STAT
    FROM t33b b WHERE b.RN BETWEEN v_from AND v_to ORDER BY b.RN;
  DROP TEMPORARY TABLE IF EXISTS t33a;
  DROP TEMPORARY TABLE IF EXISTS t33b;
END//

-- Device state per channel (ALLDEVSTS pivot): [3_4] key sensor state, [3_20] RFID read in the slot,
-- [3_999] error state with ERR_MSG (its DATA), FKEY 1 when the RFID differs from the resource's L_CODE.
-- loadtype 'changes' = only channels listed in ALLDEVSTS_CNG, anything else ('FULL') = all channels.
CREATE OR REPLACE PROCEDURE P_TRM_ALLDEVSTS_GETALL(IN p_loadtype VARCHAR(50))
BEGIN
  SELECT ch.GID, ch.VBA, ch.CHN,
         (SELECT a.STATE FROM ALLDEVSTS a WHERE a.GID = ch.GID AND a.VBA = ch.VBA AND a.CHN = ch.CHN AND a.DCT = 3 AND a.BIT = 4 LIMIT 1) AS `3_4`,
         CAST(COALESCE((SELECT a.DATA FROM ALLDEVSTS a WHERE a.GID = ch.GID AND a.VBA = ch.VBA AND a.CHN = ch.CHN AND a.DCT = 3 AND a.BIT = 20 LIMIT 1), '') AS VARCHAR(128)) AS `3_20`,
         CAST(CASE WHEN COALESCE(ch.RFID, '') NOT IN ('', '0') AND COALESCE(r.L_CODE, '') NOT IN ('', '0')
                    AND ch.RFID <> r.L_CODE THEN 1 ELSE 0 END AS INT) AS FKEY,
         CAST(COALESCE(r.NAME, '') AS VARCHAR(32)) AS RES_NAME,
         (SELECT a.STATE FROM ALLDEVSTS a WHERE a.GID = ch.GID AND a.VBA = ch.VBA AND a.CHN = ch.CHN AND a.DCT = 3 AND a.BIT = 999 LIMIT 1) AS `3_999`,
         CAST((SELECT a.DATA FROM ALLDEVSTS a WHERE a.GID = ch.GID AND a.VBA = ch.VBA AND a.CHN = ch.CHN AND a.DCT = 3 AND a.BIT = 999 LIMIT 1) AS CHAR) AS ERR_MSG,
         CAST(COALESCE(ch.RFID, '') AS VARCHAR(128)) AS RFID,
         COALESCE(r.GID, 0) AS GID_RID, COALESCE(r.RID, 0) AS RID
    FROM (SELECT d.GID, d.VBA, d.CHN, f.DATA AS RFID
            FROM (SELECT DISTINCT a.GID, a.VBA, a.CHN FROM ALLDEVSTS a WHERE a.DEL_STAT <> 'T') d
            LEFT JOIN ALLDEVSTS f ON f.GID = d.GID AND f.VBA = d.VBA AND f.CHN = d.CHN AND f.DCT = 3 AND f.BIT = 20
            LEFT JOIN (SELECT DISTINCT g.GID, g.VBA, g.CHN FROM ALLDEVSTS_CNG g) cg
              ON cg.GID = d.GID AND cg.VBA = d.VBA AND cg.CHN = d.CHN
           WHERE LOWER(COALESCE(p_loadtype, 'FULL')) <> 'changes' OR cg.GID IS NOT NULL) ch
    LEFT JOIN RESOURCE r ON r.GID = ch.GID AND r.L_VBA = ch.VBA AND r.L_CHN = ch.CHN AND r.DEL_STAT = 'A'
   ORDER BY ch.GID, ch.VBA, ch.CHN;
END//

CREATE OR REPLACE PROCEDURE P_TBL_VFB_EVENT_ADDMOD(
  IN p_eid INT, IN p_name VARCHAR(50), IN p_gid INT, IN p_vba INT, IN p_chn INT, IN p_dct INT, IN p_bit INT, IN p_state INT,
  IN p_date_k DATETIME, IN p_date_e DATETIME, IN p_data VARCHAR(128), IN p_del_stat VARCHAR(1), OUT p_RETURN_VALUE INT)
BEGIN
  IF COALESCE(p_eid, 0) <= 0 OR NOT EXISTS (SELECT 1 FROM VFB_EVENT v WHERE v.EID = p_eid) THEN
    INSERT INTO VFB_EVENT (NAME, GID, VBA, CHN, DCT, BIT, STATE, DATE_K, DATE_E, DATA, DEL_STAT)
    VALUES (COALESCE(p_name, ''), COALESCE(p_gid, 0), COALESCE(p_vba, 0), COALESCE(p_chn, 0), COALESCE(p_dct, 0),
            COALESCE(p_bit, 0), COALESCE(p_state, 0), COALESCE(p_date_k, NOW()), COALESCE(p_date_e, NOW()), p_data,
            COALESCE(p_del_stat, 'A'));
    SET p_RETURN_VALUE = LAST_INSERT_ID();
  ELSE
    UPDATE VFB_EVENT v
       SET v.NAME = COALESCE(p_name, v.NAME), v.GID = COALESCE(p_gid, v.GID), v.VBA = COALESCE(p_vba, v.VBA),
           v.CHN = COALESCE(p_chn, v.CHN), v.DCT = COALESCE(p_dct, v.DCT), v.BIT = COALESCE(p_bit, v.BIT),
           v.STATE = COALESCE(p_state, v.STATE), v.DATE_K = COALESCE(p_date_k, v.DATE_K), v.DATE_E = COALESCE(p_date_e, v.DATE_E),
           v.DATA = p_data, v.DEL_STAT = COALESCE(p_del_stat, v.DEL_STAT)
     WHERE v.EID = p_eid;
    SET p_RETURN_VALUE = p_eid;
  END IF;
END//

CREATE OR REPLACE PROCEDURE P_TBL_VFB_EVENT_GET_LAST()
BEGIN
  SELECT v.EID, v.NAME, v.GID, v.VBA, v.CHN, v.DCT, v.BIT, v.STATE, v.DATE_K, v.DATE_E, v.DATA, v.DEL_STAT
    FROM VFB_EVENT v
   WHERE v.DEL_STAT <> 'T'
   ORDER BY v.EID DESC LIMIT 1;
END//

-- Owner insert / update (OWNER + OWNER_EXTINFO + OWNER_LIMIT); oid NULL / <= 0 = new (next free OID of the GID).
-- PASSWORD stored encrypted with enc_passwd (authenticator = OID). Returns the OID.
CREATE OR REPLACE PROCEDURE P_TBL_OWNER_ADDMOD(
  IN p_gid INT, IN p_oid INT, IN p_gid_tid INT, IN p_tid INT, IN p_own_type INT, IN p_name_prefix VARCHAR(5),
  IN p_firstname VARCHAR(80), IN p_midname VARCHAR(80), IN p_lastname VARCHAR(80), IN p_mask VARCHAR(20),
  IN p_own_grp_id INT, IN p_own_addr VARCHAR(100), IN p_tel_num1 VARCHAR(20), IN p_tel_num2 VARCHAR(20),
  IN p_own_mask VARCHAR(20), IN p_extr_info1 VARCHAR(50), IN p_extr_info2 VARCHAR(50), IN p_extr_info3 VARCHAR(50),
  IN p_extr_info4 VARCHAR(50), IN p_extinf_id INT, IN p_date_start DATETIME, IN p_date_expired DATETIME,
  IN p_ent_max_cnt INT, IN p_max_pck_up_key_cnt INT, IN p_username VARCHAR(80), IN p_password VARCHAR(128),
  IN p_psw_date DATETIME, IN p_enc_passwd VARCHAR(128), IN p_lm_oper_gid INT, IN p_lm_oper_id INT, IN p_del_stat VARCHAR(1),
  OUT p_RETURN_VALUE INT)
BEGIN
  DECLARE v_gid INT;
  DECLARE v_oid INT;
  SET v_gid = COALESCE(p_gid, dbo.F_SYS_GID(), 0);
  SET v_oid = p_oid;
  IF COALESCE(v_oid, 0) <= 0 OR NOT EXISTS (SELECT 1 FROM OWNER o WHERE o.GID = v_gid AND o.OID = v_oid) THEN
    IF COALESCE(v_oid, 0) <= 0 THEN
      SELECT COALESCE(MAX(o.OID), 0) + 1 INTO v_oid FROM OWNER o WHERE o.GID = v_gid;
    END IF;
    INSERT INTO OWNER (GID, OID, GID_TID, TID, OWN_TYPE, NAME_PREFIX, FIRSTNAME, MIDNAME, LASTNAME, MASK, USERNAME,
                       PASSWORD, PSW_DATE, LM_OPER_GID, LM_OPER_ID, LM_DATE, DEL_STAT, SYNC_STAT)
    VALUES (v_gid, v_oid, p_gid_tid, p_tid, COALESCE(p_own_type, 0), p_name_prefix, p_firstname, p_midname, p_lastname,
            p_mask, p_username,
            CASE WHEN p_password IS NULL THEN NULL ELSE dbo.EncryptByPassphrase(p_enc_passwd, p_password, 1, CAST(v_oid AS BINARY)) END,
            p_psw_date, COALESCE(p_lm_oper_gid, 0), COALESCE(p_lm_oper_id, 0), NOW(), COALESCE(p_del_stat, 'A'), 0);
  ELSE
    UPDATE OWNER o
       SET o.GID_TID = p_gid_tid, o.TID = p_tid, o.OWN_TYPE = COALESCE(p_own_type, o.OWN_TYPE),
           o.NAME_PREFIX = p_name_prefix, o.FIRSTNAME = p_firstname, o.MIDNAME = p_midname, o.LASTNAME = p_lastname,
           o.MASK = p_mask, o.USERNAME = p_username,
           o.PASSWORD = CASE WHEN p_password IS NULL THEN NULL ELSE dbo.EncryptByPassphrase(p_enc_passwd, p_password, 1, CAST(v_oid AS BINARY)) END,
           o.PSW_DATE = p_psw_date, o.LM_OPER_GID = COALESCE(p_lm_oper_gid, 0), o.LM_OPER_ID = COALESCE(p_lm_oper_id, 0),
           o.LM_DATE = NOW(), o.DEL_STAT = COALESCE(p_del_stat, o.DEL_STAT)
     WHERE o.GID = v_gid AND o.OID = v_oid;
  END IF;

  INSERT INTO OWNER_EXTINFO (GID, OID, OWN_GRP_ID, OWN_ADDR, TEL_NUM1, TEL_NUM2, OWN_MASK, EXTR_INFO1, EXTR_INFO2,
                             EXTR_INFO3, EXTR_INFO4, EXTINF_ID, LM_OPER_GID, LM_OPER_ID, LM_DATE, DEL_STAT)
  VALUES (v_gid, v_oid, p_own_grp_id, p_own_addr, p_tel_num1, p_tel_num2, p_own_mask, p_extr_info1, p_extr_info2,
          p_extr_info3, p_extr_info4, p_extinf_id, COALESCE(p_lm_oper_gid, 0), COALESCE(p_lm_oper_id, 0), NOW(), 'A')
  ON DUPLICATE KEY UPDATE OWN_GRP_ID = VALUES(OWN_GRP_ID), OWN_ADDR = VALUES(OWN_ADDR), TEL_NUM1 = VALUES(TEL_NUM1),
    TEL_NUM2 = VALUES(TEL_NUM2), OWN_MASK = VALUES(OWN_MASK), EXTR_INFO1 = VALUES(EXTR_INFO1), EXTR_INFO2 = VALUES(EXTR_INFO2),
    EXTR_INFO3 = VALUES(EXTR_INFO3), EXTR_INFO4 = VALUES(EXTR_INFO4), EXTINF_ID = VALUES(EXTINF_ID),
    LM_OPER_GID = VALUES(LM_OPER_GID), LM_OPER_ID = VALUES(LM_OPER_ID), LM_DATE = VALUES(LM_DATE);

  INSERT INTO OWNER_LIMIT (GID, OID, DATE_START, DATE_EXPIRED, ENT_MAX_CNT, MAX_PCK_UP_KEY_CNT, LM_OPER_GID, LM_OPER_ID, LM_DATE, DEL_STAT)
  VALUES (v_gid, v_oid, p_date_start, p_date_expired, p_ent_max_cnt, p_max_pck_up_key_cnt,
          COALESCE(p_lm_oper_gid, 0), COALESCE(p_lm_oper_id, 0), NOW(), 'A')
  ON DUPLICATE KEY UPDATE DATE_START = VALUES(DATE_START), DATE_EXPIRED = VALUES(DATE_EXPIRED), ENT_MAX_CNT = VALUES(ENT_MAX_CNT),
    MAX_PCK_UP_KEY_CNT = VALUES(MAX_PCK_UP_KEY_CNT), LM_OPER_GID = VALUES(LM_OPER_GID), LM_OPER_ID = VALUES(LM_OPER_ID),
    LM_DATE = VALUES(LM_DATE);

  SET p_RETURN_VALUE = v_oid;
END//

-- One owner (any DEL_STAT) with extra info, limits and the decrypted password.
CREATE OR REPLACE PROCEDURE P_TBL_OWNER_GET(IN p_gid INT, IN p_oid INT, IN p_enc_passwd VARCHAR(128))
BEGIN
  SELECT o.GID, o.OID, o.GID_TID, o.TID, o.OWN_TYPE, o.NAME_PREFIX, o.FIRSTNAME, o.MIDNAME, o.LASTNAME, o.MASK,
         e.OWN_GRP_ID, e.OWN_ADDR, e.TEL_NUM1, e.TEL_NUM2, e.OWN_MASK, e.EXTR_INFO1, e.EXTR_INFO2, e.EXTR_INFO3, e.EXTR_INFO4,
         e.EXTINF_ID, l.DATE_START, l.DATE_EXPIRED, l.ENT_MAX_CNT, l.MAX_PCK_UP_KEY_CNT, o.USERNAME,
         CAST(CONVERT(dbo.DecryptByPassphrase(p_enc_passwd, o.PASSWORD, 1, CAST(o.OID AS BINARY)) USING utf8mb4) AS VARCHAR(128)) AS PASSWORD,
         o.PSW_CHK, o.PSW_DATE, o.LM_OPER_GID, o.LM_OPER_ID, o.LM_DATE, o.DEL_STAT, o.SYNC_STAT, o.CHK
    FROM OWNER o
    LEFT JOIN OWNER_EXTINFO e ON e.GID = o.GID AND e.OID = o.OID
    LEFT JOIN OWNER_LIMIT l ON l.GID = o.GID AND l.OID = o.OID
   WHERE o.GID = p_gid AND o.OID = p_oid;
END//

CREATE OR REPLACE PROCEDURE P_TBL_OWNER_GETALL_BY_PARAMS(
  IN p_gid INT, IN p_oid INT, IN p_gid_tid INT, IN p_tid INT, IN p_own_type INT, IN p_name_prefix VARCHAR(5),
  IN p_firstname VARCHAR(80), IN p_midname VARCHAR(80), IN p_lastname VARCHAR(80), IN p_mask VARCHAR(20),
  IN p_own_grp_id INT, IN p_own_addr VARCHAR(100), IN p_tel_num1 VARCHAR(20), IN p_tel_num2 VARCHAR(20),
  IN p_own_mask VARCHAR(20), IN p_extr_info1 VARCHAR(50), IN p_extr_info2 VARCHAR(50), IN p_extr_info3 VARCHAR(50),
  IN p_extr_info4 VARCHAR(50), IN p_extinf_id INT, IN p_ent_max_cnt INT, IN p_max_pck_up_key_cnt INT,
  IN p_username VARCHAR(80), IN p_enc_passwd VARCHAR(128), IN p_del_stat VARCHAR(1))
BEGIN
  SELECT o.GID, o.OID, o.GID_TID, o.TID, o.OWN_TYPE, o.NAME_PREFIX, o.FIRSTNAME, o.MIDNAME, o.LASTNAME, o.MASK,
         e.OWN_GRP_ID, e.OWN_ADDR, e.TEL_NUM1, e.TEL_NUM2, e.OWN_MASK, e.EXTR_INFO1, e.EXTR_INFO2, e.EXTR_INFO3, e.EXTR_INFO4,
         e.EXTINF_ID, l.DATE_START, l.DATE_EXPIRED, l.ENT_MAX_CNT, l.MAX_PCK_UP_KEY_CNT, o.USERNAME,
         CAST(CONVERT(dbo.DecryptByPassphrase(p_enc_passwd, o.PASSWORD, 1, CAST(o.OID AS BINARY)) USING utf8mb4) AS VARCHAR(128)) AS PASSWORD,
         o.PSW_DATE, o.LM_OPER_GID, o.LM_OPER_ID, o.LM_DATE, o.DEL_STAT, o.SYNC_STAT, o.CHK
    FROM OWNER o
    LEFT JOIN OWNER_EXTINFO e ON e.GID = o.GID AND e.OID = o.OID
    LEFT JOIN OWNER_LIMIT l ON l.GID = o.GID AND l.OID = o.OID
   WHERE (p_gid IS NULL OR o.GID = p_gid) AND (p_oid IS NULL OR o.OID = p_oid)
     AND (p_gid_tid IS NULL OR o.GID_TID = p_gid_tid) AND (p_tid IS NULL OR o.TID = p_tid)
     AND (p_own_type IS NULL OR o.OWN_TYPE = p_own_type) AND (p_name_prefix IS NULL OR o.NAME_PREFIX = p_name_prefix)
     AND (p_firstname IS NULL OR o.FIRSTNAME = p_firstname) AND (p_midname IS NULL OR o.MIDNAME = p_midname)
     AND (p_lastname IS NULL OR o.LASTNAME = p_lastname) AND (p_mask IS NULL OR o.MASK = p_mask)
     AND (p_own_grp_id IS NULL OR e.OWN_GRP_ID = p_own_grp_id) AND (p_own_addr IS NULL OR e.OWN_ADDR = p_own_addr)
     AND (p_tel_num1 IS NULL OR e.TEL_NUM1 = p_tel_num1) AND (p_tel_num2 IS NULL OR e.TEL_NUM2 = p_tel_num2)
     AND (p_own_mask IS NULL OR e.OWN_MASK = p_own_mask)
     AND (p_extr_info1 IS NULL OR e.EXTR_INFO1 = p_extr_info1) AND (p_extr_info2 IS NULL OR e.EXTR_INFO2 = p_extr_info2)
     AND (p_extr_info3 IS NULL OR e.EXTR_INFO3 = p_extr_info3) AND (p_extr_info4 IS NULL OR e.EXTR_INFO4 = p_extr_info4)
     AND (p_extinf_id IS NULL OR e.EXTINF_ID = p_extinf_id) AND (p_ent_max_cnt IS NULL OR l.ENT_MAX_CNT = p_ent_max_cnt)
     AND (p_max_pck_up_key_cnt IS NULL OR l.MAX_PCK_UP_KEY_CNT = p_max_pck_up_key_cnt)
     AND (p_username IS NULL OR o.USERNAME = p_username)
     AND ((p_del_stat IS NULL AND o.DEL_STAT <> 'T') OR o.DEL_STAT = p_del_stat)
   ORDER BY o.GID, o.OID;
END//

-- Login lookup: the owner with this user name (and this password when given; the caller compares again).
CREATE OR REPLACE PROCEDURE P_TBL_OWNER_GET_BY_USERNAME_PSW(
  IN p_username VARCHAR(80), IN p_password VARCHAR(128), IN p_own_type INT, IN p_del_stat VARCHAR(1), IN p_enc_passwd VARCHAR(128))
BEGIN
  SELECT x.* FROM (
    SELECT o.GID, o.OID, o.GID_TID, o.TID, o.OWN_TYPE, o.NAME_PREFIX, o.FIRSTNAME, o.MIDNAME, o.LASTNAME, o.MASK,
           e.OWN_GRP_ID, e.OWN_ADDR, e.TEL_NUM1, e.TEL_NUM2, e.OWN_MASK, e.EXTR_INFO1, e.EXTR_INFO2, e.EXTR_INFO3, e.EXTR_INFO4,
           e.EXTINF_ID, l.DATE_START, l.DATE_EXPIRED, l.ENT_MAX_CNT, l.MAX_PCK_UP_KEY_CNT, o.USERNAME,
           CAST(CONVERT(dbo.DecryptByPassphrase(p_enc_passwd, o.PASSWORD, 1, CAST(o.OID AS BINARY)) USING utf8mb4) AS VARCHAR(128)) AS PASSWORD,
           o.PSW_CHK, o.PSW_DATE, o.LM_OPER_GID, o.LM_OPER_ID, o.LM_DATE, o.DEL_STAT, o.SYNC_STAT, o.CHK
      FROM OWNER o
      LEFT JOIN OWNER_EXTINFO e ON e.GID = o.GID AND e.OID = o.OID
      LEFT JOIN OWNER_LIMIT l ON l.GID = o.GID AND l.OID = o.OID
     WHERE o.USERNAME = p_username
       AND (p_own_type IS NULL OR o.OWN_TYPE = p_own_type)
       AND ((p_del_stat IS NULL AND o.DEL_STAT <> 'T') OR o.DEL_STAT = p_del_stat)) x
   WHERE p_password IS NULL OR x.PASSWORD = p_password
   ORDER BY x.GID, x.OID;
END//

-- =============================================================================================
-- MainDCDataContext.OwnersAndParams.designer.cs
-- =============================================================================================

-- Biometric template insert / update keyed by GID, OID, TPL_TYPE, TPL_NUM (tpl_num NULL / < 0 = next number). Returns TPL_NUM.
CREATE OR REPLACE PROCEDURE P_TBL_OWNER_BIO_ID_ADDMOD(
  IN p_gid INT, IN p_oid INT, IN p_tpl_type VARCHAR(16), IN p_tpl_num INT, IN p_tpl_data LONGBLOB, IN p_tpl_desc LONGTEXT,
  IN p_lm_oper_gid INT, IN p_lm_oper_id INT, IN p_del_stat VARCHAR(1), OUT p_RETURN_VALUE INT)
BEGIN
  DECLARE v_num INT;
  SET v_num = p_tpl_num;
  IF v_num IS NULL OR v_num < 0 THEN
    SELECT COALESCE(MAX(b.TPL_NUM), 0) + 1 INTO v_num FROM OWNER_BIO_ID b
     WHERE b.GID = p_gid AND b.OID = p_oid AND b.TPL_TYPE = COALESCE(p_tpl_type, '');
  END IF;
  INSERT INTO OWNER_BIO_ID (GID, OID, TPL_TYPE, TPL_NUM, TPL_DATA, TPL_DESC, LM_OPER_GID, LM_OPER_ID, LM_DATE, DEL_STAT, SYNC_STAT)
  VALUES (p_gid, p_oid, COALESCE(p_tpl_type, ''), v_num, p_tpl_data, p_tpl_desc, COALESCE(p_lm_oper_gid, 0),
          COALESCE(p_lm_oper_id, 0), NOW(), COALESCE(p_del_stat, 'A'), 0)
  ON DUPLICATE KEY UPDATE TPL_DATA = VALUES(TPL_DATA), TPL_DESC = VALUES(TPL_DESC), LM_OPER_GID = VALUES(LM_OPER_GID),
    LM_OPER_ID = VALUES(LM_OPER_ID), LM_DATE = VALUES(LM_DATE), DEL_STAT = VALUES(DEL_STAT);
  SET p_RETURN_VALUE = v_num;
END//

CREATE OR REPLACE PROCEDURE P_TBL_OWNER_BIO_ID_GETALL(
  IN p_gid INT, IN p_oid INT, IN p_tpl_type VARCHAR(16), IN p_tpl_num INT, IN p_del_stat VARCHAR(1))
BEGIN
  SELECT b.GID, b.OID, b.TPL_TYPE, b.TPL_NUM, b.TPL_DATA, b.TPL_DESC, b.LM_OPER_GID, b.LM_OPER_ID, b.LM_DATE,
         b.DEL_STAT, b.SYNC_STAT, b.CHK
    FROM OWNER_BIO_ID b
   WHERE (p_gid IS NULL OR b.GID = p_gid) AND (p_oid IS NULL OR b.OID = p_oid)
     AND (p_tpl_type IS NULL OR b.TPL_TYPE = p_tpl_type) AND (p_tpl_num IS NULL OR b.TPL_NUM = p_tpl_num)
     AND ((p_del_stat IS NULL AND b.DEL_STAT <> 'T') OR b.DEL_STAT = p_del_stat)
   ORDER BY b.GID, b.OID, b.TPL_TYPE, b.TPL_NUM;
END//

-- XML export of OWNER (+ OWNER_EXTINFO, OWNER_LIMIT); gid NULL = every GID. PASSWORD stays encrypted (base64).
CREATE OR REPLACE PROCEDURE P_TBL_OWNER_EXPORT(IN p_gid INT)
BEGIN
  SET SESSION group_concat_max_len = 1073741824;
  SELECT CAST(CONCAT('<OWNER_LIST>', COALESCE(GROUP_CONCAT(
           CONCAT('<OWNER>', FX33_XE('GID', o.GID), FX33_XE('OID', o.OID), FX33_XE('GID_TID', o.GID_TID), FX33_XE('TID', o.TID),
                  FX33_XE('OWN_TYPE', o.OWN_TYPE), FX33_XE('NAME_PREFIX', o.NAME_PREFIX), FX33_XE('FIRSTNAME', o.FIRSTNAME),
                  FX33_XE('MIDNAME', o.MIDNAME), FX33_XE('LASTNAME', o.LASTNAME), FX33_XE('MASK', o.MASK),
                  FX33_XE('OWN_GRP_ID', e.OWN_GRP_ID), FX33_XE('OWN_ADDR', e.OWN_ADDR), FX33_XE('TEL_NUM1', e.TEL_NUM1),
                  FX33_XE('TEL_NUM2', e.TEL_NUM2), FX33_XE('OWN_MASK', e.OWN_MASK), FX33_XE('EXTR_INFO1', e.EXTR_INFO1),
                  FX33_XE('EXTR_INFO2', e.EXTR_INFO2), FX33_XE('EXTR_INFO3', e.EXTR_INFO3), FX33_XE('EXTR_INFO4', e.EXTR_INFO4),
                  FX33_XE('EXTINF_ID', e.EXTINF_ID), FX33_XD('DATE_START', l.DATE_START), FX33_XD('DATE_EXPIRED', l.DATE_EXPIRED),
                  FX33_XE('ENT_MAX_CNT', l.ENT_MAX_CNT), FX33_XE('MAX_PCK_UP_KEY_CNT', l.MAX_PCK_UP_KEY_CNT),
                  FX33_XE('USERNAME', o.USERNAME), FX33_XB('PASSWORD', o.PASSWORD), FX33_XE('PSW_CHK', o.PSW_CHK),
                  FX33_XD('PSW_DATE', o.PSW_DATE), FX33_XE('LM_OPER_GID', o.LM_OPER_GID), FX33_XE('LM_OPER_ID', o.LM_OPER_ID),
                  FX33_XD('LM_DATE', o.LM_DATE), FX33_XE('DEL_STAT', o.DEL_STAT), FX33_XE('SYNC_STAT', o.SYNC_STAT),
                  FX33_XE('CHK', o.CHK), '</OWNER>')
           ORDER BY o.GID, o.OID SEPARATOR ''), ''), '</OWNER_LIST>') AS CHAR) AS XMLResult
    FROM OWNER o
    LEFT JOIN OWNER_EXTINFO e ON e.GID = o.GID AND e.OID = o.OID
    LEFT JOIN OWNER_LIMIT l ON l.GID = o.GID AND l.OID = o.OID
   WHERE p_gid IS NULL OR o.GID = p_gid;
END//

CREATE OR REPLACE PROCEDURE P_TBL_OWNER_GRP_EXPORT(IN p_gid INT)
BEGIN
  SET SESSION group_concat_max_len = 1073741824;
  SELECT CAST(CONCAT('<OWNER_GRP_LIST>', COALESCE(GROUP_CONCAT(
           CONCAT('<OWNER_GRP>', FX33_XE('GID', g.GID), FX33_XE('OGID', g.OGID), FX33_XE('GROUP_NAME', g.GROUP_NAME),
                  FX33_XE('GROUP_TYPE', g.GROUP_TYPE), FX33_XE('LM_OPER_GID', g.LM_OPER_GID), FX33_XE('LM_OPER_ID', g.LM_OPER_ID),
                  FX33_XD('LM_DATE', g.LM_DATE), FX33_XE('DEL_STAT', g.DEL_STAT), FX33_XE('SYNC_STAT', g.SYNC_STAT),
                  FX33_XE('CHK', g.CHK), '</OWNER_GRP>')
           ORDER BY g.GID, g.OGID SEPARATOR ''), ''), '</OWNER_GRP_LIST>') AS CHAR) AS XMLResult
    FROM OWNER_GRP g
   WHERE p_gid IS NULL OR g.GID = p_gid;
END//

CREATE OR REPLACE PROCEDURE P_TBL_OWNER_PHOTO_EXPORT(IN p_gid INT)
BEGIN
  SET SESSION group_concat_max_len = 1073741824;
  SELECT CAST(CONCAT('<OWNER_PHOTO_LIST>', COALESCE(GROUP_CONCAT(
           CONCAT('<OWNER_PHOTO>', FX33_XE('GID', p.GID), FX33_XE('PHOTO_ID', p.PHOTO_ID), FX33_XE('GID_OID', p.GID_OID),
                  FX33_XE('OID', p.OID), FX33_XE('FILENAME', p.FILENAME), FX33_XB('PHOTO', p.PHOTO),
                  FX33_XD('CREATE_DATE', p.CREATE_DATE), FX33_XE('LM_OPER_GID', p.LM_OPER_GID), FX33_XE('LM_OPER_ID', p.LM_OPER_ID),
                  FX33_XD('LM_DATE', p.LM_DATE), FX33_XE('DEL_STAT', p.DEL_STAT), FX33_XE('SYNC_STAT', p.SYNC_STAT),
                  FX33_XE('CHK', p.CHK), '</OWNER_PHOTO>')
           ORDER BY p.GID, p.PHOTO_ID SEPARATOR ''), ''), '</OWNER_PHOTO_LIST>') AS CHAR) AS XMLResult
    FROM OWNER_PHOTO p
   WHERE p_gid IS NULL OR p.GID = p_gid;
END//

-- Sets the state of a resource (key in / out) and the owner holding it; one row per resource. Returns the RID.
CREATE OR REPLACE PROCEDURE P_TBL_OWNER_RES_STATE_ADDMOD(
  IN p_r_gid INT, IN p_rid INT, IN p_o_gid INT, IN p_oid INT, IN p_state INT, IN p_mod_date DATETIME, OUT p_RETURN_VALUE INT)
BEGIN
  INSERT INTO OWNER_RES_STATE (GID_RID, RID, GID_OID, OID, STATE, MOD_DATE, LM_DATE, DEL_STAT, SYNC_STAT)
  VALUES (p_r_gid, p_rid, COALESCE(p_o_gid, 0), COALESCE(p_oid, 0), COALESCE(p_state, 0), COALESCE(p_mod_date, NOW()), NOW(), 'A', 0)
  ON DUPLICATE KEY UPDATE GID_OID = VALUES(GID_OID), OID = VALUES(OID), STATE = VALUES(STATE), MOD_DATE = VALUES(MOD_DATE),
    LM_DATE = VALUES(LM_DATE), DEL_STAT = 'A';
  SET p_RETURN_VALUE = p_rid;
END//

CREATE OR REPLACE PROCEDURE P_TBL_OWNER_RES_STATE_EXPORT()
BEGIN
  SET SESSION group_concat_max_len = 1073741824;
  SELECT CAST(CONCAT('<OWNER_RES_STATE_LIST>', COALESCE(GROUP_CONCAT(
           CONCAT('<OWNER_RES_STATE>', FX33_XE('GID_RID', s.GID_RID), FX33_XE('RID', s.RID), FX33_XE('GID_OID', s.GID_OID),
                  FX33_XE('OID', s.OID), FX33_XE('STATE', s.STATE), FX33_XD('MOD_DATE', s.MOD_DATE),
                  FX33_XE('LM_OPER_GID', s.LM_OPER_GID), FX33_XE('LM_OPER_ID', s.LM_OPER_ID), FX33_XD('LM_DATE', s.LM_DATE),
                  FX33_XE('DEL_STAT', s.DEL_STAT), FX33_XE('SYNC_STAT', s.SYNC_STAT), FX33_XE('CHK', s.CHK), '</OWNER_RES_STATE>')
           ORDER BY s.GID_RID, s.RID SEPARATOR ''), ''), '</OWNER_RES_STATE_LIST>') AS CHAR) AS XMLResult
    FROM OWNER_RES_STATE s;
END//

CREATE OR REPLACE PROCEDURE P_TBL_OWNER_RES_STATE_GETALL(IN p_gid_rid INT, IN p_rid INT, IN p_gid_oid INT, IN p_oid INT, IN p_state INT)
BEGIN
  SELECT s.GID_RID, s.RID, s.GID_OID, s.OID, s.STATE, s.MOD_DATE, s.LM_OPER_GID, s.LM_OPER_ID, s.LM_DATE, s.DEL_STAT,
         s.SYNC_STAT, s.CHK
    FROM OWNER_RES_STATE s
   WHERE (p_gid_rid IS NULL OR s.GID_RID = p_gid_rid) AND (p_rid IS NULL OR s.RID = p_rid)
     AND (p_gid_oid IS NULL OR s.GID_OID = p_gid_oid) AND (p_oid IS NULL OR s.OID = p_oid)
     AND (p_state IS NULL OR s.STATE = p_state) AND s.DEL_STAT <> 'T'
   ORDER BY s.GID_RID, s.RID;
END//

-- Program parameter insert / update keyed by GID + PAR_NUM (PAR_NUM NULL / <= 0: the row with PROP1 of the GID,
-- else the next free number). Returns PAR_NUM.
CREATE OR REPLACE PROCEDURE P_TBL_PRG_PARAMS_ADDMOD(
  IN p_GID INT, IN p_PAR_NUM INT, IN p_PROP1 VARCHAR(80), IN p_PROP2 VARCHAR(250), IN p_PROP3 INT, IN p_PROP4 INT,
  IN p_PROP5 INT, IN p_PROP6 DATETIME, OUT p_RETURN_VALUE INT)
BEGIN
  DECLARE v_gid INT;
  DECLARE v_num INT;
  SET v_gid = COALESCE(p_GID, 0);
  SET v_num = p_PAR_NUM;
  IF COALESCE(v_num, 0) <= 0 THEN
    SET v_num = NULL;
    SELECT MIN(p.PAR_NUM) INTO v_num FROM PRG_PARAMS p WHERE p.GID = v_gid AND p.PROP1 = p_PROP1;
    IF v_num IS NULL THEN
      SELECT COALESCE(MAX(p.PAR_NUM), 0) + 1 INTO v_num FROM PRG_PARAMS p WHERE p.GID = v_gid;
    END IF;
  END IF;
  INSERT INTO PRG_PARAMS (GID, PAR_NUM, PROP1, PROP2, PROP3, PROP4, PROP5, PROP6)
  VALUES (v_gid, v_num, p_PROP1, p_PROP2, p_PROP3, p_PROP4, p_PROP5, p_PROP6)
  ON DUPLICATE KEY UPDATE PROP1 = VALUES(PROP1), PROP2 = VALUES(PROP2), PROP3 = VALUES(PROP3), PROP4 = VALUES(PROP4),
    PROP5 = VALUES(PROP5), PROP6 = VALUES(PROP6);
  SET p_RETURN_VALUE = v_num;
END//

-- PRG_PARAMS has no DEL_STAT: the row is removed. Returns the number of removed rows.
CREATE OR REPLACE PROCEDURE P_TBL_PRG_PARAMS_DELETE(IN p_GID INT, IN p_PAR_NUM INT, OUT p_RETURN_VALUE INT)
BEGIN
  DELETE FROM PRG_PARAMS WHERE GID = p_GID AND PAR_NUM = p_PAR_NUM;
  SET p_RETURN_VALUE = ROW_COUNT();
END//

CREATE OR REPLACE PROCEDURE P_TBL_PRG_PARAMS_EXPORT(IN p_gid INT)
BEGIN
  SET SESSION group_concat_max_len = 1073741824;
  SELECT CAST(CONCAT('<PRG_PARAMS_LIST>', COALESCE(GROUP_CONCAT(
           CONCAT('<PRG_PARAMS>', FX33_XE('GID', p.GID), FX33_XE('PAR_NUM', p.PAR_NUM), FX33_XE('PROP1', p.PROP1),
                  FX33_XE('PROP2', p.PROP2), FX33_XE('PROP3', p.PROP3), FX33_XE('PROP4', p.PROP4), FX33_XE('PROP5', p.PROP5),
                  FX33_XD('PROP6', p.PROP6), FX33_XE('CHK', p.CHK), '</PRG_PARAMS>')
           ORDER BY p.GID, p.PAR_NUM SEPARATOR ''), ''), '</PRG_PARAMS_LIST>') AS CHAR) AS XMLResult
    FROM PRG_PARAMS p
   WHERE p_gid IS NULL OR p.GID = p_gid;
END//

CREATE OR REPLACE PROCEDURE P_TBL_PRG_PARAMS_GET(
  IN p_gid INT, IN p_par_num INT, IN p_prop1 VARCHAR(50), IN p_prop2 VARCHAR(250), IN p_prop3 INT, IN p_prop4 INT,
  IN p_prop5 INT, IN p_prop6 DATETIME)
BEGIN
  SELECT p.GID, p.PAR_NUM, p.PROP1, p.PROP2, p.PROP3, p.PROP4, p.PROP5, p.PROP6, p.CHK
    FROM PRG_PARAMS p
   WHERE (p_gid IS NULL OR p.GID = p_gid) AND (p_par_num IS NULL OR p.PAR_NUM = p_par_num)
     AND (p_prop1 IS NULL OR p.PROP1 = p_prop1) AND (p_prop2 IS NULL OR p.PROP2 = p_prop2)
     AND (p_prop3 IS NULL OR p.PROP3 = p_prop3) AND (p_prop4 IS NULL OR p.PROP4 = p_prop4)
     AND (p_prop5 IS NULL OR p.PROP5 = p_prop5) AND (p_prop6 IS NULL OR p.PROP6 = p_prop6)
   ORDER BY p.GID, p.PAR_NUM;
END//

CREATE OR REPLACE PROCEDURE P_TBL_PRG_TRIGGER_EXPORT()
BEGIN
  SET SESSION group_concat_max_len = 1073741824;
  SELECT CAST(CONCAT('<PRG_TRIGGER_LIST>', COALESCE(GROUP_CONCAT(
           CONCAT('<PRG_TRIGGER>', FX33_XE('TRG_ID', t.TRG_ID), FX33_XE('TRG_EVENT', t.TRG_EVENT), FX33_XE('TRG_PARAM', t.TRG_PARAM),
                  FX33_XD('TRG_DATE', t.TRG_DATE), FX33_XE('CHK', t.CHK), '</PRG_TRIGGER>')
           ORDER BY t.TRG_ID SEPARATOR ''), ''), '</PRG_TRIGGER_LIST>') AS CHAR) AS XMLResult
    FROM PRG_TRIGGER t;
END//

-- Program variable insert / update keyed by GID + VAR_NAME. Returns 0 (updated) or 1 (inserted).
CREATE OR REPLACE PROCEDURE P_TBL_PRG_VARS_ADDMOD(
  IN p_GID INT, IN p_VAR_NAME VARCHAR(16), IN p_VALS VARCHAR(80), IN p_VALI INT, IN p_VALN DECIMAL(20,6), IN p_VALD DATETIME,
  OUT p_RETURN_VALUE INT)
BEGIN
  IF EXISTS (SELECT 1 FROM PRG_VARS v WHERE v.GID = COALESCE(p_GID, 0) AND v.VAR_NAME = p_VAR_NAME) THEN
    UPDATE PRG_VARS v SET v.VALS = p_VALS, v.VALI = p_VALI, v.VALN = p_VALN, v.VALD = p_VALD
     WHERE v.GID = COALESCE(p_GID, 0) AND v.VAR_NAME = p_VAR_NAME;
    SET p_RETURN_VALUE = 0;
  ELSE
    INSERT INTO PRG_VARS (GID, VAR_NAME, VALS, VALI, VALN, VALD) VALUES (COALESCE(p_GID, 0), p_VAR_NAME, p_VALS, p_VALI, p_VALN, p_VALD);
    SET p_RETURN_VALUE = 1;
  END IF;
END//

CREATE OR REPLACE PROCEDURE P_TBL_PRG_VARS_DELETE(IN p_GID INT, IN p_VAR_NAME VARCHAR(16), OUT p_RETURN_VALUE INT)
BEGIN
  DELETE FROM PRG_VARS WHERE GID = p_GID AND VAR_NAME = p_VAR_NAME;
  SET p_RETURN_VALUE = ROW_COUNT();
END//

CREATE OR REPLACE PROCEDURE P_TBL_PRG_VARS_EXPORT(IN p_gid INT)
BEGIN
  SET SESSION group_concat_max_len = 1073741824;
  SELECT CAST(CONCAT('<PRG_VARS_LIST>', COALESCE(GROUP_CONCAT(
           CONCAT('<PRG_VARS>', FX33_XE('GID', v.GID), FX33_XE('VAR_NAME', v.VAR_NAME), FX33_XE('VALS', v.VALS),
                  FX33_XE('VALI', v.VALI), FX33_XE('VALN', v.VALN), FX33_XD('VALD', v.VALD), FX33_XE('CHK', v.CHK), '</PRG_VARS>')
           ORDER BY v.GID, v.VAR_NAME SEPARATOR ''), ''), '</PRG_VARS_LIST>') AS CHAR) AS XMLResult
    FROM PRG_VARS v
   WHERE p_gid IS NULL OR v.GID = p_gid;
END//

CREATE OR REPLACE PROCEDURE P_TBL_PRG_VARS_GET(IN p_GID INT, IN p_VAR_NAME VARCHAR(16))
BEGIN
  SELECT v.GID, v.VAR_NAME, v.VALS, v.VALI, v.VALN, v.VALD, v.CHK
    FROM PRG_VARS v
   WHERE (p_GID IS NULL OR v.GID = p_GID) AND (p_VAR_NAME IS NULL OR v.VAR_NAME = p_VAR_NAME)
   ORDER BY v.GID, v.VAR_NAME;
END//

CREATE OR REPLACE PROCEDURE P_TBL_PRG_VARS_GETALL(
  IN p_GID INT, IN p_VAR_NAME VARCHAR(16), IN p_VALS VARCHAR(80), IN p_VALI INT, IN p_VALN DECIMAL(20,6), IN p_VALD DATETIME)
BEGIN
  SELECT v.GID, v.VAR_NAME, v.VALS, v.VALI, v.VALN, v.VALD, v.CHK
    FROM PRG_VARS v
   WHERE (p_GID IS NULL OR v.GID = p_GID) AND (p_VAR_NAME IS NULL OR v.VAR_NAME = p_VAR_NAME)
     AND (p_VALS IS NULL OR v.VALS = p_VALS) AND (p_VALI IS NULL OR v.VALI = p_VALI)
     AND (p_VALN IS NULL OR v.VALN = p_VALN) AND (p_VALD IS NULL OR v.VALD = p_VALD)
   ORDER BY v.GID, v.VAR_NAME;
END//

-- Resource insert / update (RESOURCE + RESOURCE_EXTINFO); rid NULL / <= 0 = new (next free RID of the GID). Returns the RID.
CREATE OR REPLACE PROCEDURE P_TBL_RESOURCE_ADDMOD(
  IN p_gid INT, IN p_rid INT, IN p_gid_tid INT, IN p_tid INT, IN p_type INT, IN p_name VARCHAR(32), IN p_description VARCHAR(500),
  IN p_mask VARCHAR(20), IN p_l_code VARCHAR(128), IN p_l_bid INT, IN p_l_vba INT, IN p_l_chn INT, IN p_l_dct INT, IN p_l_bit INT,
  IN p_weight_valid INT, IN p_weight_diff_limit INT, IN p_value_storage INT, IN p_double_ident INT, IN p_inside_key INT,
  IN p_scale INT, IN p_usb_charger INT, IN p_lm_oper_gid INT, IN p_lm_oper_id INT, IN p_del_stat VARCHAR(1),
  OUT p_RETURN_VALUE INT)
BEGIN
  DECLARE v_gid INT;
  DECLARE v_rid INT;
  SET v_gid = COALESCE(p_gid, dbo.F_SYS_GID(), 0);
  SET v_rid = p_rid;
  IF COALESCE(v_rid, 0) <= 0 OR NOT EXISTS (SELECT 1 FROM RESOURCE r WHERE r.GID = v_gid AND r.RID = v_rid) THEN
    IF COALESCE(v_rid, 0) <= 0 THEN
      SELECT COALESCE(MAX(r.RID), 0) + 1 INTO v_rid FROM RESOURCE r WHERE r.GID = v_gid;
    END IF;
    INSERT INTO RESOURCE (GID, RID, GID_TID, TID, TYPE, NAME, DESCRIPTION, MASK, L_CODE, L_BID, L_VBA, L_CHN, L_DCT, L_BIT,
                          LM_OPER_GID, LM_OPER_ID, LM_DATE, DEL_STAT, SYNC_STAT)
    VALUES (v_gid, v_rid, p_gid_tid, p_tid, COALESCE(p_type, 0), COALESCE(p_name, ''), COALESCE(p_description, ''), p_mask,
            p_l_code, p_l_bid, p_l_vba, p_l_chn, p_l_dct, p_l_bit, COALESCE(p_lm_oper_gid, 0), COALESCE(p_lm_oper_id, 0), NOW(),
            COALESCE(p_del_stat, 'A'), 0);
  ELSE
    UPDATE RESOURCE r
       SET r.GID_TID = p_gid_tid, r.TID = p_tid, r.TYPE = COALESCE(p_type, r.TYPE), r.NAME = COALESCE(p_name, r.NAME),
           r.DESCRIPTION = COALESCE(p_description, r.DESCRIPTION), r.MASK = p_mask, r.L_CODE = p_l_code, r.L_BID = p_l_bid,
           r.L_VBA = p_l_vba, r.L_CHN = p_l_chn, r.L_DCT = p_l_dct, r.L_BIT = p_l_bit,
           r.LM_OPER_GID = COALESCE(p_lm_oper_gid, 0), r.LM_OPER_ID = COALESCE(p_lm_oper_id, 0), r.LM_DATE = NOW(),
           r.DEL_STAT = COALESCE(p_del_stat, r.DEL_STAT)
     WHERE r.GID = v_gid AND r.RID = v_rid;
  END IF;
  INSERT INTO RESOURCE_EXTINFO (GID, RID, WEIGHT_VALID, WEIGHT_DIFF_LIMIT, VALUE_STORAGE, DOUBLE_IDENT, INSIDE_KEY, SCALE,
                                USB_CHARGER, LM_OPER_GID, LM_OPER_ID, LM_DATE, DEL_STAT)
  VALUES (v_gid, v_rid, COALESCE(p_weight_valid, 0), COALESCE(p_weight_diff_limit, 0), COALESCE(p_value_storage, 0),
          COALESCE(p_double_ident, 0), COALESCE(p_inside_key, 0), COALESCE(p_scale, 0), COALESCE(p_usb_charger, 0),
          COALESCE(p_lm_oper_gid, 0), COALESCE(p_lm_oper_id, 0), NOW(), 'A')
  ON DUPLICATE KEY UPDATE WEIGHT_VALID = VALUES(WEIGHT_VALID), WEIGHT_DIFF_LIMIT = VALUES(WEIGHT_DIFF_LIMIT),
    VALUE_STORAGE = VALUES(VALUE_STORAGE), DOUBLE_IDENT = VALUES(DOUBLE_IDENT), INSIDE_KEY = VALUES(INSIDE_KEY),
    SCALE = VALUES(SCALE), USB_CHARGER = VALUES(USB_CHARGER), LM_OPER_GID = VALUES(LM_OPER_GID),
    LM_OPER_ID = VALUES(LM_OPER_ID), LM_DATE = VALUES(LM_DATE);
  SET p_RETURN_VALUE = v_rid;
END//

CREATE OR REPLACE PROCEDURE P_TBL_RESOURCE_EXPORT(IN p_type INT, IN p_del_stat VARCHAR(1))
BEGIN
  SET SESSION group_concat_max_len = 1073741824;
  SELECT CAST(CONCAT('<RESOURCE_LIST>', COALESCE(GROUP_CONCAT(
           CONCAT('<RESOURCE>', FX33_XE('GID', r.GID), FX33_XE('RID', r.RID), FX33_XE('GID_TID', r.GID_TID), FX33_XE('TID', r.TID),
                  FX33_XE('TYPE', r.TYPE), FX33_XE('NAME', r.NAME), FX33_XE('DESCRIPTION', r.DESCRIPTION), FX33_XE('MASK', r.MASK),
                  FX33_XE('L_CODE', r.L_CODE), FX33_XE('L_BID', r.L_BID), FX33_XE('L_VBA', r.L_VBA), FX33_XE('L_CHN', r.L_CHN),
                  FX33_XE('L_DCT', r.L_DCT), FX33_XE('L_BIT', r.L_BIT), FX33_XE('WEIGHT_VALID', COALESCE(x.WEIGHT_VALID, 0)),
                  FX33_XE('WEIGHT_DIFF_LIMIT', COALESCE(x.WEIGHT_DIFF_LIMIT, 0)), FX33_XE('VALUE_STORAGE', COALESCE(x.VALUE_STORAGE, 0)),
                  FX33_XE('DOUBLE_IDENT', COALESCE(x.DOUBLE_IDENT, 0)), FX33_XE('INSIDE_KEY', COALESCE(x.INSIDE_KEY, 0)),
                  FX33_XE('SCALE', COALESCE(x.SCALE, 0)), FX33_XE('USB_CHARGER', COALESCE(x.USB_CHARGER, 0)),
                  FX33_XE('LM_OPER_GID', r.LM_OPER_GID), FX33_XE('LM_OPER_ID', r.LM_OPER_ID), FX33_XD('LM_DATE', r.LM_DATE),
                  FX33_XE('DEL_STAT', r.DEL_STAT), FX33_XE('SYNC_STAT', r.SYNC_STAT), FX33_XE('CHK', r.CHK), '</RESOURCE>')
           ORDER BY r.GID, r.RID SEPARATOR ''), ''), '</RESOURCE_LIST>') AS CHAR) AS XMLResult
    FROM RESOURCE r
    LEFT JOIN RESOURCE_EXTINFO x ON x.GID = r.GID AND x.RID = r.RID
   WHERE (p_type IS NULL OR r.TYPE = p_type)
     AND ((p_del_stat IS NULL AND r.DEL_STAT <> 'T') OR r.DEL_STAT = p_del_stat);
END//

-- The resource row shape shared by the P_TBL_RESOURCE_GET* procedures (RESOURCE + RESOURCE_EXTINFO, missing extinfo = 0).
CREATE OR REPLACE PROCEDURE P_TBL_RESOURCE_GET(IN p_GID INT, IN p_RID INT)
BEGIN
  SELECT r.GID, r.RID, r.GID_TID, r.TID, r.TYPE, r.NAME, r.DESCRIPTION, r.MASK, r.L_CODE, r.L_BID, r.L_VBA, r.L_CHN, r.L_DCT,
         r.L_BIT, COALESCE(x.WEIGHT_VALID, 0) AS WEIGHT_VALID, COALESCE(x.WEIGHT_DIFF_LIMIT, 0) AS WEIGHT_DIFF_LIMIT,
         COALESCE(x.VALUE_STORAGE, 0) AS VALUE_STORAGE, COALESCE(x.DOUBLE_IDENT, 0) AS DOUBLE_IDENT,
         COALESCE(x.INSIDE_KEY, 0) AS INSIDE_KEY, COALESCE(x.SCALE, 0) AS SCALE, COALESCE(x.USB_CHARGER, 0) AS USB_CHARGER,
         r.LM_OPER_GID, r.LM_OPER_ID, r.LM_DATE, r.DEL_STAT, r.SYNC_STAT, r.CHK
    FROM RESOURCE r
    LEFT JOIN RESOURCE_EXTINFO x ON x.GID = r.GID AND x.RID = r.RID
   WHERE r.GID = p_GID AND r.RID = p_RID;
END//

CREATE OR REPLACE PROCEDURE P_TBL_RESOURCE_GET_BY_L_CODE(IN p_l_code VARCHAR(128), IN p_type INT, IN p_del_stat VARCHAR(1))
BEGIN
  SELECT r.GID, r.RID, r.GID_TID, r.TID, r.TYPE, r.NAME, r.DESCRIPTION, r.MASK, r.L_CODE, r.L_BID, r.L_VBA, r.L_CHN, r.L_DCT,
         r.L_BIT, COALESCE(x.WEIGHT_VALID, 0) AS WEIGHT_VALID, COALESCE(x.WEIGHT_DIFF_LIMIT, 0) AS WEIGHT_DIFF_LIMIT,
         COALESCE(x.VALUE_STORAGE, 0) AS VALUE_STORAGE, COALESCE(x.DOUBLE_IDENT, 0) AS DOUBLE_IDENT,
         COALESCE(x.INSIDE_KEY, 0) AS INSIDE_KEY, COALESCE(x.SCALE, 0) AS SCALE, COALESCE(x.USB_CHARGER, 0) AS USB_CHARGER,
         r.LM_OPER_GID, r.LM_OPER_ID, r.LM_DATE, r.DEL_STAT, r.SYNC_STAT, r.CHK
    FROM RESOURCE r
    LEFT JOIN RESOURCE_EXTINFO x ON x.GID = r.GID AND x.RID = r.RID
   WHERE r.L_CODE = p_l_code AND (p_type IS NULL OR r.TYPE = p_type)
     AND ((p_del_stat IS NULL AND r.DEL_STAT <> 'T') OR r.DEL_STAT = p_del_stat)
   ORDER BY r.GID, r.RID;
END//

CREATE OR REPLACE PROCEDURE P_TBL_RESOURCE_GET_BY_VBA_CHN(IN p_gid INT, IN p_vba INT, IN p_chn INT, IN p_type INT, IN p_del_stat VARCHAR(1))
BEGIN
  SELECT r.GID, r.RID, r.GID_TID, r.TID, r.TYPE, r.NAME, r.DESCRIPTION, r.MASK, r.L_CODE, r.L_BID, r.L_VBA, r.L_CHN, r.L_DCT,
         r.L_BIT, COALESCE(x.WEIGHT_VALID, 0) AS WEIGHT_VALID, COALESCE(x.WEIGHT_DIFF_LIMIT, 0) AS WEIGHT_DIFF_LIMIT,
         COALESCE(x.VALUE_STORAGE, 0) AS VALUE_STORAGE, COALESCE(x.DOUBLE_IDENT, 0) AS DOUBLE_IDENT,
         COALESCE(x.INSIDE_KEY, 0) AS INSIDE_KEY, COALESCE(x.SCALE, 0) AS SCALE, COALESCE(x.USB_CHARGER, 0) AS USB_CHARGER,
         r.LM_OPER_GID, r.LM_OPER_ID, r.LM_DATE, r.DEL_STAT, r.SYNC_STAT, r.CHK
    FROM RESOURCE r
    LEFT JOIN RESOURCE_EXTINFO x ON x.GID = r.GID AND x.RID = r.RID
   WHERE (p_gid IS NULL OR r.GID = p_gid) AND r.L_VBA = p_vba AND r.L_CHN = p_chn AND (p_type IS NULL OR r.TYPE = p_type)
     AND ((p_del_stat IS NULL AND r.DEL_STAT <> 'T') OR r.DEL_STAT = p_del_stat)
   ORDER BY r.GID, r.RID;
END//

CREATE OR REPLACE PROCEDURE P_TBL_RESOURCE_GET_BYNAME(IN p_name VARCHAR(32), IN p_type INT, IN p_del_stat VARCHAR(1))
BEGIN
  SELECT r.GID, r.RID, r.GID_TID, r.TID, r.TYPE, r.NAME, r.DESCRIPTION, r.MASK, r.L_CODE, r.L_BID, r.L_VBA, r.L_CHN, r.L_DCT,
         r.L_BIT, COALESCE(x.WEIGHT_VALID, 0) AS WEIGHT_VALID, COALESCE(x.WEIGHT_DIFF_LIMIT, 0) AS WEIGHT_DIFF_LIMIT,
         COALESCE(x.VALUE_STORAGE, 0) AS VALUE_STORAGE, COALESCE(x.DOUBLE_IDENT, 0) AS DOUBLE_IDENT,
         COALESCE(x.INSIDE_KEY, 0) AS INSIDE_KEY, COALESCE(x.SCALE, 0) AS SCALE, COALESCE(x.USB_CHARGER, 0) AS USB_CHARGER,
         r.LM_OPER_GID, r.LM_OPER_ID, r.LM_DATE, r.DEL_STAT, r.SYNC_STAT, r.CHK
    FROM RESOURCE r
    LEFT JOIN RESOURCE_EXTINFO x ON x.GID = r.GID AND x.RID = r.RID
   WHERE r.NAME = p_name AND (p_type IS NULL OR r.TYPE = p_type)
     AND ((p_del_stat IS NULL AND r.DEL_STAT <> 'T') OR r.DEL_STAT = p_del_stat)
   ORDER BY r.GID, r.RID;
END//

CREATE OR REPLACE PROCEDURE P_TBL_RESOURCE_GETALL_BYTYPE(IN p_type INT, IN p_del_stat VARCHAR(1))
BEGIN
  SELECT r.GID, r.RID, r.GID_TID, r.TID, r.TYPE, r.NAME, r.DESCRIPTION, r.MASK, r.L_CODE, r.L_BID, r.L_VBA, r.L_CHN, r.L_DCT,
         r.L_BIT, COALESCE(x.WEIGHT_VALID, 0) AS WEIGHT_VALID, COALESCE(x.WEIGHT_DIFF_LIMIT, 0) AS WEIGHT_DIFF_LIMIT,
         COALESCE(x.VALUE_STORAGE, 0) AS VALUE_STORAGE, COALESCE(x.DOUBLE_IDENT, 0) AS DOUBLE_IDENT,
         COALESCE(x.INSIDE_KEY, 0) AS INSIDE_KEY, COALESCE(x.SCALE, 0) AS SCALE, COALESCE(x.USB_CHARGER, 0) AS USB_CHARGER,
         r.LM_OPER_GID, r.LM_OPER_ID, r.LM_DATE, r.DEL_STAT, r.SYNC_STAT, r.CHK
    FROM RESOURCE r
    LEFT JOIN RESOURCE_EXTINFO x ON x.GID = r.GID AND x.RID = r.RID
   WHERE (p_type IS NULL OR r.TYPE = p_type)
     AND ((p_del_stat IS NULL AND r.DEL_STAT <> 'T') OR r.DEL_STAT = p_del_stat)
   ORDER BY r.NAME, r.GID, r.RID;
END//

-- Resource group insert / update; rgid NULL / <= 0 = new (RGID AUTO_INCREMENT). Returns the RGID.
CREATE OR REPLACE PROCEDURE P_TBL_RESOURCE_GRP_ADDMOD(
  IN p_gid INT, IN p_rgid INT, IN p_gid_tid INT, IN p_tid INT, IN p_type INT, IN p_group_name VARCHAR(200),
  IN p_group_desc VARCHAR(128), IN p_mask VARCHAR(20), IN p_lm_oper_gid INT, IN p_lm_oper_id INT, IN p_del_stat VARCHAR(1),
  OUT p_RETURN_VALUE INT)
BEGIN
  DECLARE v_gid INT;
  SET v_gid = COALESCE(p_gid, dbo.F_SYS_GID(), 0);
  IF COALESCE(p_rgid, 0) <= 0 OR NOT EXISTS (SELECT 1 FROM RESOURCE_GRP g WHERE g.GID = v_gid AND g.RGID = p_rgid) THEN
    INSERT INTO RESOURCE_GRP (GID, RGID, GID_TID, TID, TYPE, GROUP_NAME, GROUP_DESC, MASK, LM_OPER_GID, LM_OPER_ID, LM_DATE, DEL_STAT, SYNC_STAT)
    VALUES (v_gid, IF(COALESCE(p_rgid, 0) <= 0, NULL, p_rgid), COALESCE(p_gid_tid, 0), COALESCE(p_tid, 0), COALESCE(p_type, 0),
            COALESCE(p_group_name, ''), p_group_desc, p_mask, COALESCE(p_lm_oper_gid, 0), COALESCE(p_lm_oper_id, 0), NOW(),
            COALESCE(p_del_stat, 'A'), 0);
    SET p_RETURN_VALUE = IF(COALESCE(p_rgid, 0) <= 0, LAST_INSERT_ID(), p_rgid);
  ELSE
    UPDATE RESOURCE_GRP g
       SET g.GID_TID = COALESCE(p_gid_tid, 0), g.TID = COALESCE(p_tid, 0), g.TYPE = COALESCE(p_type, g.TYPE),
           g.GROUP_NAME = COALESCE(p_group_name, g.GROUP_NAME), g.GROUP_DESC = p_group_desc, g.MASK = p_mask,
           g.LM_OPER_GID = COALESCE(p_lm_oper_gid, 0), g.LM_OPER_ID = COALESCE(p_lm_oper_id, 0), g.LM_DATE = NOW(),
           g.DEL_STAT = COALESCE(p_del_stat, g.DEL_STAT)
     WHERE g.GID = v_gid AND g.RGID = p_rgid;
    SET p_RETURN_VALUE = p_rgid;
  END IF;
END//

-- Marks a resource group deleted ('T') together with its member, right and time-restriction links. Returns the RGID.
CREATE OR REPLACE PROCEDURE P_TBL_RESOURCE_GRP_DELETE(IN p_gid INT, IN p_rgid INT, IN p_lm_oper_gid INT, IN p_lm_oper_id INT, OUT p_RETURN_VALUE INT)
BEGIN
  UPDATE RESOURCE_GRP g SET g.DEL_STAT = 'T', g.LM_OPER_GID = COALESCE(p_lm_oper_gid, 0), g.LM_OPER_ID = COALESCE(p_lm_oper_id, 0), g.LM_DATE = NOW()
   WHERE g.GID = p_gid AND g.RGID = p_rgid;
  UPDATE L_RESOURCE_GRP l SET l.DEL_STAT = 'T', l.LM_OPER_GID = COALESCE(p_lm_oper_gid, 0), l.LM_OPER_ID = COALESCE(p_lm_oper_id, 0), l.LM_DATE = NOW()
   WHERE l.GID_RGID = p_gid AND l.RGID = p_rgid AND l.DEL_STAT <> 'T';
  UPDATE L_RES_GRP_OWNER l SET l.DEL_STAT = 'T', l.LM_OPER_GID = COALESCE(p_lm_oper_gid, 0), l.LM_OPER_ID = COALESCE(p_lm_oper_id, 0), l.LM_DATE = NOW()
   WHERE l.GID_RGID = p_gid AND l.RGID = p_rgid AND l.DEL_STAT <> 'T';
  UPDATE L_RIGHTS l SET l.DEL_STAT = 'T', l.LM_OPER_GID = COALESCE(p_lm_oper_gid, 0), l.LM_OPER_ID = COALESCE(p_lm_oper_id, 0), l.LM_DATE = NOW()
   WHERE l.GID_RGID = p_gid AND l.RGID = p_rgid AND l.DEL_STAT <> 'T';
  UPDATE L_TREST_RESOURCE_GRP l SET l.DEL_STAT = 'T', l.LM_OPER_GID = COALESCE(p_lm_oper_gid, 0), l.LM_OPER_ID = COALESCE(p_lm_oper_id, 0), l.LM_DATE = NOW()
   WHERE l.GID_RGID = p_gid AND l.RGID = p_rgid AND l.DEL_STAT <> 'T';
  SET p_RETURN_VALUE = p_rgid;
END//

CREATE OR REPLACE PROCEDURE P_TBL_RESOURCE_GRP_EXPORT(IN p_gid INT)
BEGIN
  SET SESSION group_concat_max_len = 1073741824;
  SELECT CAST(CONCAT('<RESOURCE_GRP_LIST>', COALESCE(GROUP_CONCAT(
           CONCAT('<RESOURCE_GRP>', FX33_XE('GID', g.GID), FX33_XE('RGID', g.RGID), FX33_XE('GID_TID', g.GID_TID),
                  FX33_XE('TID', g.TID), FX33_XE('TYPE', g.TYPE), FX33_XE('GROUP_NAME', g.GROUP_NAME),
                  FX33_XE('GROUP_DESC', g.GROUP_DESC), FX33_XE('MASK', g.MASK), FX33_XE('LM_OPER_GID', g.LM_OPER_GID),
                  FX33_XE('LM_OPER_ID', g.LM_OPER_ID), FX33_XD('LM_DATE', g.LM_DATE), FX33_XE('DEL_STAT', g.DEL_STAT),
                  FX33_XE('SYNC_STAT', g.SYNC_STAT), FX33_XE('CHK', g.CHK), '</RESOURCE_GRP>')
           ORDER BY g.GID, g.RGID SEPARATOR ''), ''), '</RESOURCE_GRP_LIST>') AS CHAR) AS XMLResult
    FROM RESOURCE_GRP g
   WHERE p_gid IS NULL OR g.GID = p_gid;
END//

CREATE OR REPLACE PROCEDURE P_TBL_RESOURCE_GRP_GET(IN p_gid INT, IN p_rgid INT)
BEGIN
  SELECT g.GID, g.RGID, g.GID_TID, g.TID, g.TYPE, g.GROUP_NAME, g.GROUP_DESC, g.MASK, g.LM_OPER_GID, g.LM_OPER_ID,
         g.LM_DATE, g.DEL_STAT, g.SYNC_STAT, g.CHK
    FROM RESOURCE_GRP g
   WHERE g.GID = p_gid AND g.RGID = p_rgid;
END//

-- types: comma separated list of group types ('' / NULL = all).
CREATE OR REPLACE PROCEDURE P_TBL_RESOURCE_GRP_GETALL(IN p_types VARCHAR(100), IN p_search_str VARCHAR(50), IN p_del_stat VARCHAR(1))
BEGIN
  SELECT g.GID, g.RGID, g.GID_TID, g.TID, g.TYPE, g.GROUP_NAME, g.GROUP_DESC, g.MASK, g.LM_OPER_GID, g.LM_OPER_ID,
         g.LM_DATE, g.DEL_STAT, g.SYNC_STAT, g.CHK
    FROM RESOURCE_GRP g
   WHERE (COALESCE(p_types, '') = '' OR FIND_IN_SET(g.TYPE, REPLACE(p_types, ' ', '')) > 0)
     AND (COALESCE(p_search_str, '') = '' OR g.GROUP_NAME LIKE CONCAT('%', p_search_str, '%')
          OR COALESCE(g.GROUP_DESC, '') LIKE CONCAT('%', p_search_str, '%'))
     AND ((p_del_stat IS NULL AND g.DEL_STAT <> 'T') OR g.DEL_STAT = p_del_stat)
   ORDER BY g.GROUP_NAME, g.GID, g.RGID;
END//

CREATE OR REPLACE PROCEDURE P_TBL_RESOURCE_GRP_GETALL_BYTYPE(IN p_type INT, IN p_del_stat VARCHAR(1))
BEGIN
  SELECT g.GID, g.RGID, g.GID_TID, g.TID, g.TYPE, g.GROUP_NAME, g.GROUP_DESC, g.MASK, g.LM_OPER_GID, g.LM_OPER_ID,
         g.LM_DATE, g.DEL_STAT, g.SYNC_STAT, g.CHK
    FROM RESOURCE_GRP g
   WHERE (p_type IS NULL OR g.TYPE = p_type)
     AND ((p_del_stat IS NULL AND g.DEL_STAT <> 'T') OR g.DEL_STAT = p_del_stat)
   ORDER BY g.GROUP_NAME, g.GID, g.RGID;
END//

-- Sets DEL_STAT of a resource (and of its extra info); deleting ('T') also marks its group memberships. Returns the RID.
CREATE OR REPLACE PROCEDURE P_TBL_RESOURCE_SET_DEL_STAT(
  IN p_gid INT, IN p_rid INT, IN p_del_stat VARCHAR(1), IN p_lm_oper_gid INT, IN p_lm_oper_id INT, OUT p_RETURN_VALUE INT)
BEGIN
  UPDATE RESOURCE r SET r.DEL_STAT = COALESCE(p_del_stat, 'T'), r.LM_OPER_GID = COALESCE(p_lm_oper_gid, 0),
         r.LM_OPER_ID = COALESCE(p_lm_oper_id, 0), r.LM_DATE = NOW()
   WHERE r.GID = p_gid AND r.RID = p_rid;
  UPDATE RESOURCE_EXTINFO x SET x.DEL_STAT = COALESCE(p_del_stat, 'T'), x.LM_OPER_GID = COALESCE(p_lm_oper_gid, 0),
         x.LM_OPER_ID = COALESCE(p_lm_oper_id, 0), x.LM_DATE = NOW()
   WHERE x.GID = p_gid AND x.RID = p_rid;
  IF COALESCE(p_del_stat, 'T') = 'T' THEN
    UPDATE L_RESOURCE_GRP l SET l.DEL_STAT = 'T', l.LM_OPER_GID = COALESCE(p_lm_oper_gid, 0), l.LM_OPER_ID = COALESCE(p_lm_oper_id, 0), l.LM_DATE = NOW()
     WHERE l.GID_RID = p_gid AND l.RID = p_rid AND l.DEL_STAT <> 'T';
  END IF;
  SET p_RETURN_VALUE = p_rid;
END//

DELIMITER ;
