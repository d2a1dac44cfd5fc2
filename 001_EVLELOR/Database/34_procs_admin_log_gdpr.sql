-- 34_procs_admin_log_gdpr.sql : stored procedures mapped in 001_EVLELOR/src/DataContexts/MainDCDataContext.AdminLogAndGdpr.cs
-- (administrator operation log, GDPR log and GDPR clean-up, owner key states, biometric ids, sync cache /
-- sync trigger, external ids, event log list, parking places, resource lists, vehicle log, DB events).
-- MainDCDataContext.AdminLogAndGdpr.cs maps no scalar (IsComposable) function.
-- Conventions: parameters are the mapping's names prefixed with p_; procedures whose mapping returns int
-- end with OUT p_RETURN_VALUE INT; DEL_STAT 'A' = active, 'T' = deleted; a NULL (or '') del_stat
-- parameter hides deleted rows, any other value selects exactly that DEL_STAT. Paging lists
-- (P_WEB_*_GETALL) filter into a temporary table (t34a), number the rows with ROW_NUMBER() ordered by a
-- whitelisted column (prepared statement: only whitelisted column names are concatenated, never values)
-- and return one page (rowcnt NULL / <= 0 = every row; pageindex NULL / < 1 = 1).
-- Uses dbo.F_SYS_GID / F_SYS_GET_RES_STR / F_SYS_GET_RES_STR2 from 20_functions.sql.
-- Tables: all from 10_tables.sql; this file adds none.

DELIMITER //

-- =============================================================================================
-- ADMIN_OPER_LOG
-- =============================================================================================

-- Insert (log_num NULL / 0 -> AUTO_INCREMENT; an unknown log_num is inserted as given, e.g. by sync)
-- or update of an administrator log record. gid NULL = system GID. Returns LOG_NUM.
CREATE OR REPLACE PROCEDURE P_TBL_ADMIN_OPER_LOG_ADDMOD(
  IN p_gid INT, IN p_log_num BIGINT, IN p_obj_type VARCHAR(30), IN p_obj_gid INT, IN p_obj_id INT,
  IN p_obj_name VARCHAR(100), IN p_oper_type VARCHAR(30), IN p_oper_desc LONGTEXT, IN p_origin_type VARCHAR(20),
  IN p_origin_desc VARCHAR(300), IN p_lm_oper_name VARCHAR(100), IN p_lm_oper_gid INT, IN p_lm_oper_id INT,
  IN p_lm_date DATETIME, IN p_lm_date_utc DATETIME, IN p_del_stat VARCHAR(1), OUT p_RETURN_VALUE INT)
BEGIN
  DECLARE v_gid INT;
  DECLARE v_log_num BIGINT;
  SET v_gid = COALESCE(p_gid, dbo.F_SYS_GID(), 0);
  SET v_log_num = NULLIF(p_log_num, 0);
  IF v_log_num IS NOT NULL AND EXISTS (SELECT 1 FROM ADMIN_OPER_LOG l WHERE l.GID = v_gid AND l.LOG_NUM = v_log_num) THEN
    UPDATE ADMIN_OPER_LOG l
       SET l.OBJ_TYPE = p_obj_type, l.OBJ_GID = p_obj_gid, l.OBJ_ID = p_obj_id, l.OBJ_NAME = p_obj_name,
           l.OPER_TYPE = COALESCE(p_oper_type, l.OPER_TYPE), l.OPER_DESC = p_oper_desc, l.ORIGIN_TYPE = p_origin_type,
           l.ORIGIN_DESC = p_origin_desc, l.LM_OPER_NAME = p_lm_oper_name,
           l.LM_OPER_GID = COALESCE(p_lm_oper_gid, 0), l.LM_OPER_ID = COALESCE(p_lm_oper_id, 0),
           l.LM_DATE = COALESCE(p_lm_date, NOW()), l.LM_DATE_UTC = COALESCE(p_lm_date_utc, UTC_TIMESTAMP()),
           l.DEL_STAT = COALESCE(NULLIF(p_del_stat, ''), l.DEL_STAT)
     WHERE l.GID = v_gid AND l.LOG_NUM = v_log_num;
  ELSE
    INSERT INTO ADMIN_OPER_LOG (GID, LOG_NUM, OBJ_TYPE, OBJ_GID, OBJ_ID, OBJ_NAME, OPER_TYPE, OPER_DESC, ORIGIN_TYPE,
                                ORIGIN_DESC, LM_OPER_NAME, LM_DATE_UTC, LM_OPER_GID, LM_OPER_ID, LM_DATE, DEL_STAT,
                                SYNC_STAT, CHK)
    VALUES (v_gid, v_log_num, p_obj_type, p_obj_gid, p_obj_id, p_obj_name, COALESCE(p_oper_type, ''), p_oper_desc,
            p_origin_type, p_origin_desc, p_lm_oper_name, COALESCE(p_lm_date_utc, UTC_TIMESTAMP()),
            COALESCE(p_lm_oper_gid, 0), COALESCE(p_lm_oper_id, 0), COALESCE(p_lm_date, NOW()),
            COALESCE(NULLIF(p_del_stat, ''), 'A'), 0, 0);
    IF v_log_num IS NULL THEN
      SET v_log_num = LAST_INSERT_ID();
    END IF;
  END IF;
  SET p_RETURN_VALUE = v_log_num;
END//

-- One administrator log record (NULL parameter = no filter; deleted records hidden).
CREATE OR REPLACE PROCEDURE P_TBL_ADMIN_OPER_LOG_GET(IN p_gid INT, IN p_log_num BIGINT)
BEGIN
  SELECT l.GID, l.LOG_NUM, l.OBJ_TYPE, l.OBJ_GID, l.OBJ_ID, l.OBJ_NAME, l.OPER_TYPE, l.OPER_DESC, l.ORIGIN_TYPE,
         l.ORIGIN_DESC, l.LM_OPER_NAME, l.LM_OPER_GID, l.LM_OPER_ID, l.LM_DATE, l.LM_DATE_UTC, l.DEL_STAT,
         l.SYNC_STAT, l.CHK
    FROM ADMIN_OPER_LOG l
   WHERE (p_gid IS NULL OR l.GID = p_gid) AND (p_log_num IS NULL OR l.LOG_NUM = p_log_num)
     AND l.DEL_STAT <> 'T'
   ORDER BY l.GID, l.LOG_NUM;
END//

-- The distinct operation / object / origin types present in the administrator log (filter lists):
-- TYPE_NAME 'OPER_TYPE' | 'OBJ_TYPE' | 'ORIGIN_TYPE', VALUE the type.
CREATE OR REPLACE PROCEDURE P_TBL_ADMIN_OPER_LOG_TYPES_GETALL()
BEGIN
  SELECT t.TYPE_NAME, t.VALUE
    FROM (SELECT DISTINCT CAST('OPER_TYPE' AS VARCHAR(11)) AS TYPE_NAME, l.OPER_TYPE AS VALUE
            FROM ADMIN_OPER_LOG l WHERE l.DEL_STAT <> 'T' AND COALESCE(l.OPER_TYPE, '') <> ''
          UNION
          SELECT DISTINCT 'OBJ_TYPE', l.OBJ_TYPE
            FROM ADMIN_OPER_LOG l WHERE l.DEL_STAT <> 'T' AND COALESCE(l.OBJ_TYPE, '') <> ''
          UNION
          SELECT DISTINCT 'ORIGIN_TYPE', l.ORIGIN_TYPE
            FROM ADMIN_OPER_LOG l WHERE l.DEL_STAT <> 'T' AND COALESCE(l.ORIGIN_TYPE, '') <> '') t
   ORDER BY t.TYPE_NAME, t.VALUE;
END//

-- Administrator log list, newest first. String filters NULL / '' = no filter; date_start / date_end bound LM_DATE;
-- search_str is searched in object name, description, operator name, origin and the types.
CREATE OR REPLACE PROCEDURE P_WEB_ADMIN_OPER_LOG_GETALL(
  IN p_rowcnt INT, IN p_pageindex INT, IN p_oper_type VARCHAR(30), IN p_obj_type VARCHAR(30), IN p_origin_type VARCHAR(20),
  IN p_obj_gid INT, IN p_obj_id INT, IN p_date_start DATETIME, IN p_date_end DATETIME, IN p_lm_oper_gid INT,
  IN p_lm_oper_id INT, IN p_search_str VARCHAR(50), IN p_del_stat VARCHAR(1))
BEGIN
  DECLARE v_total INT DEFAULT 0;
  DECLARE v_from BIGINT;
  DECLARE v_to BIGINT;
  DECLARE v_del VARCHAR(1);
  DECLARE v_like VARCHAR(60);
  SET v_from = IF(COALESCE(p_rowcnt, 0) > 0, (GREATEST(COALESCE(p_pageindex, 1), 1) - 1) * p_rowcnt + 1, 1);
  SET v_to = IF(COALESCE(p_rowcnt, 0) > 0, v_from + p_rowcnt - 1, 9223372036854775807);
  SET v_del = NULLIF(p_del_stat, '');
  SET v_like = CONCAT('%', COALESCE(p_search_str, ''), '%');
  DROP TEMPORARY TABLE IF EXISTS t34a;
  CREATE TEMPORARY TABLE t34a AS
    SELECT l.GID, l.LOG_NUM, l.OBJ_TYPE, l.OBJ_GID, l.OBJ_ID, l.OBJ_NAME, l.OPER_TYPE, l.OPER_DESC, l.ORIGIN_TYPE,
           l.ORIGIN_DESC, l.LM_OPER_NAME, l.LM_OPER_GID, l.LM_OPER_ID, l.LM_DATE, l.LM_DATE_UTC, l.DEL_STAT,
           l.SYNC_STAT, l.CHK
      FROM ADMIN_OPER_LOG l
     WHERE (COALESCE(p_oper_type, '') = '' OR l.OPER_TYPE = p_oper_type)
       AND (COALESCE(p_obj_type, '') = '' OR l.OBJ_TYPE = p_obj_type)
       AND (COALESCE(p_origin_type, '') = '' OR l.ORIGIN_TYPE = p_origin_type)
       AND (p_obj_gid IS NULL OR l.OBJ_GID = p_obj_gid) AND (p_obj_id IS NULL OR l.OBJ_ID = p_obj_id)
       AND (p_date_start IS NULL OR l.LM_DATE >= p_date_start) AND (p_date_end IS NULL OR l.LM_DATE <= p_date_end)
       AND (p_lm_oper_gid IS NULL OR l.LM_OPER_GID = p_lm_oper_gid) AND (p_lm_oper_id IS NULL OR l.LM_OPER_ID = p_lm_oper_id)
       AND ((v_del IS NULL AND l.DEL_STAT <> 'T') OR l.DEL_STAT = v_del)
       AND (COALESCE(p_search_str, '') = '' OR l.OBJ_NAME LIKE v_like OR l.OPER_DESC LIKE v_like
            OR l.LM_OPER_NAME LIKE v_like OR l.ORIGIN_DESC LIKE v_like OR l.OBJ_TYPE LIKE v_like
            OR l.OPER_TYPE LIKE v_like);
  SELECT COUNT(*) INTO v_total FROM t34a;
  SELECT v_total AS TOTALROWCNT, b.ROWNUMBER, b.GID, b.LOG_NUM, b.OBJ_TYPE, b.OBJ_GID, b.OBJ_ID, b.OBJ_NAME, b.OPER_TYPE,
         b.OPER_DESC, b.ORIGIN_TYPE, b.ORIGIN_DESC, b.LM_OPER_NAME, b.LM_OPER_GID, b.LM_OPER_ID, b.LM_DATE,
         b.LM_DATE_UTC, b.DEL_STAT, b.SYNC_STAT, b.CHK
    FROM (SELECT ROW_NUMBER() OVER (ORDER BY t.LM_DATE DESC, t.LOG_NUM DESC, t.GID) AS ROWNUMBER, t.* FROM t34a t) b
   WHERE b.ROWNUMBER BETWEEN v_from AND v_to
   ORDER BY b.ROWNUMBER;
  DROP TEMPORARY TABLE IF EXISTS t34a;
END//

-- =============================================================================================
-- Key (resource) states
-- =============================================================================================

-- One row per active resource of the given types (res_types '2,3'; NULL / '' = all) with its state
-- (OWNER_RES_STATE: STATE 0 = taken / missing, 1 = returned; NULL = never moved), the owner of the last
-- movement and the key's place (A_*: the resource's location, 0 where unset). RES_STATE 'OUT' / 'IN' and
-- RES_TYPE 'Right' / 'Key' / 'Box' as texts. Default order: NAME.
CREATE OR REPLACE PROCEDURE P_WEB_OWNER_RES_STATE_GETALL(
  IN p_rowcnt INT, IN p_pageindex INT, IN p_order_column VARCHAR(50), IN p_dir VARCHAR(4), IN p_search_str VARCHAR(50),
  IN p_res_types VARCHAR(100))
BEGIN
  DECLARE v_total INT DEFAULT 0;
  DECLARE v_from BIGINT;
  DECLARE v_to BIGINT;
  DECLARE v_ord VARCHAR(64);
  DECLARE v_types VARCHAR(100);
  DECLARE v_like VARCHAR(60);
  SET v_from = IF(COALESCE(p_rowcnt, 0) > 0, (GREATEST(COALESCE(p_pageindex, 1), 1) - 1) * p_rowcnt + 1, 1);
  SET v_to = IF(COALESCE(p_rowcnt, 0) > 0, v_from + p_rowcnt - 1, 9223372036854775807);
  SET v_types = REPLACE(COALESCE(p_res_types, ''), ' ', '');
  SET v_like = CONCAT('%', COALESCE(p_search_str, ''), '%');
  SET v_ord = CASE UPPER(COALESCE(p_order_column, ''))
      WHEN 'GID' THEN 'GID' WHEN 'RID' THEN 'RID' WHEN 'TYPE' THEN 'TYPE' WHEN 'NAME' THEN 'NAME'
      WHEN 'L_CODE' THEN 'L_CODE' WHEN 'RES_TYPE' THEN 'RES_TYPE' WHEN 'OWNER_NAME' THEN 'OWNER_NAME'
      WHEN 'RES_STATE' THEN 'RES_STATE' WHEN 'MOD_DATE' THEN 'MOD_DATE' WHEN 'STATE' THEN 'STATE'
      WHEN 'A_VBA' THEN 'A_VBA' WHEN 'A_CHN' THEN 'A_CHN'
      ELSE 'NAME' END;
  DROP TEMPORARY TABLE IF EXISTS t34a;
  DROP TEMPORARY TABLE IF EXISTS t34b;
  CREATE TEMPORARY TABLE t34a AS
    SELECT r.GID, r.RID, r.TYPE, r.NAME, r.L_CODE,
           CAST(CASE r.TYPE WHEN 1 THEN 'Right' WHEN 2 THEN 'Key' WHEN 3 THEN 'Box' ELSE 'Unknown' END AS VARCHAR(32)) AS RES_TYPE,
           CAST(CASE WHEN o.OID IS NULL THEN NULL
                     ELSE TRIM(REPLACE(CONCAT_WS(' ', o.NAME_PREFIX, o.FIRSTNAME, o.MIDNAME, o.LASTNAME), '  ', ' ')) END
                AS VARCHAR(250)) AS OWNER_NAME,
           CAST(CASE COALESCE(s.STATE, 1) WHEN 0 THEN 'OUT' WHEN 1 THEN 'IN' ELSE CONCAT('STATE_', s.STATE) END AS VARCHAR(32)) AS RES_STATE,
           s.MOD_DATE, s.STATE,
           r.GID AS A_GID, COALESCE(r.L_VBA, 0) AS A_VBA, COALESCE(r.L_CHN, 0) AS A_CHN,
           COALESCE(r.L_DCT, 0) AS A_DCT, COALESCE(r.L_BIT, 0) AS A_BIT
      FROM RESOURCE r
      LEFT JOIN OWNER_RES_STATE s ON s.GID_RID = r.GID AND s.RID = r.RID AND s.DEL_STAT = 'A'
      LEFT JOIN OWNER o ON o.GID = s.GID_OID AND o.OID = s.OID AND s.OID <> 0
     WHERE r.DEL_STAT = 'A'
       AND (v_types = '' OR FIND_IN_SET(CAST(r.TYPE AS CHAR), v_types) > 0)
       AND (COALESCE(p_search_str, '') = '' OR r.NAME LIKE v_like OR r.L_CODE LIKE v_like
            OR CONCAT_WS(' ', o.FIRSTNAME, o.MIDNAME, o.LASTNAME) LIKE v_like);
  SELECT COUNT(*) INTO v_total FROM t34a;
  SET @s34 = CONCAT('CREATE TEMPORARY TABLE t34b (RN INT NOT NULL) SELECT ROW_NUMBER() OVER (ORDER BY ', v_ord, ' ',
                    IF(UPPER(COALESCE(p_dir, '')) = 'DESC', 'DESC', 'ASC'), ', GID, RID) AS RN, t.* FROM t34a t');
  PREPARE st34 FROM @s34; EXECUTE st34; DEALLOCATE PREPARE st34;
  SELECT v_total AS TOTALROWCNT, b.RN AS ROWNUM, b.GID, b.RID, b.TYPE, b.NAME, b.L_CODE, b.RES_TYPE, b.OWNER_NAME,
         b.RES_STATE, b.MOD_DATE, b.STATE, b.A_GID, b.A_VBA, b.A_CHN, b.A_DCT, b.A_BIT
    FROM t34b b WHERE b.RN BETWEEN v_from AND v_to ORDER BY b.RN;
  DROP TEMPORARY TABLE IF EXISTS t34a;
  DROP TEMPORARY TABLE IF EXISTS t34b;
END//

-- =============================================================================================
-- Owner biometric ids
-- =============================================================================================

-- Sets DEL_STAT ('T' = delete) of an owner's templates: tpl_type / tpl_num NULL = all of them.
-- gid / oid are required. Returns the number of templates changed.
CREATE OR REPLACE PROCEDURE P_TBL_OWNER_BIO_ID_SET_DEL_STAT(
  IN p_gid INT, IN p_oid INT, IN p_tpl_type VARCHAR(16), IN p_tpl_num INT, IN p_del_stat VARCHAR(1), OUT p_RETURN_VALUE INT)
BEGIN
  IF p_gid IS NULL OR p_oid IS NULL THEN
    SET p_RETURN_VALUE = 0;
  ELSE
    UPDATE OWNER_BIO_ID b
       SET b.DEL_STAT = COALESCE(NULLIF(p_del_stat, ''), 'T'), b.LM_DATE = NOW()
     WHERE b.GID = p_gid AND b.OID = p_oid
       AND (COALESCE(p_tpl_type, '') = '' OR b.TPL_TYPE = p_tpl_type)
       AND (p_tpl_num IS NULL OR b.TPL_NUM = p_tpl_num);
    SET p_RETURN_VALUE = ROW_COUNT();
  END IF;
END//

-- =============================================================================================
-- Synchronization
-- =============================================================================================

-- Pending sync records per slave machine and record type.
CREATE OR REPLACE PROCEDURE P_TBL_SYNC_CACHE_STAT()
BEGIN
  -- the temporary table gives REC_CNT the INT type of the mapping (COUNT(*) is BIGINT)
  DROP TEMPORARY TABLE IF EXISTS t34s;
  CREATE TEMPORARY TABLE t34s (REC_CNT INT NULL)
    SELECT c.MACHINE_NAME, c.TYPE, COUNT(*) AS REC_CNT
      FROM SYNC_CACHE c
     GROUP BY c.MACHINE_NAME, c.TYPE;
  SELECT s.MACHINE_NAME, s.TYPE, s.REC_CNT FROM t34s s ORDER BY s.MACHINE_NAME, s.TYPE;
  DROP TEMPORARY TABLE IF EXISTS t34s;
END//

-- Removes a synchronized record from the cache: id required; machine_name NULL / '' = for every machine.
-- Returns the number of records removed.
CREATE OR REPLACE PROCEDURE P_TBL_SYNC_CACHE_DELETE(IN p_id VARCHAR(128), IN p_machine_name VARCHAR(250), OUT p_RETURN_VALUE INT)
BEGIN
  DELETE c FROM SYNC_CACHE c
   WHERE c.ID = p_id AND (COALESCE(p_machine_name, '') = '' OR c.MACHINE_NAME = p_machine_name);
  SET p_RETURN_VALUE = ROW_COUNT();
END//

-- Triggers a synchronization of a slave terminal: sets its SYNC_STAT (and LOG_BIN, the event log sync flag
-- / position) in SYNC_SLAVE; NULL values keep the current ones. terminal_name NULL / '' = every slave.
-- Returns the number of slaves triggered (0 = unknown terminal).
CREATE OR REPLACE PROCEDURE P_SYNC_TRIGGER_MACHINE(
  IN p_terminal_name VARCHAR(250), IN p_sync_stat INT, IN p_log_bin INT, OUT p_RETURN_VALUE INT)
BEGIN
  UPDATE SYNC_SLAVE s
     SET s.SYNC_STAT = COALESCE(p_sync_stat, s.SYNC_STAT), s.LOG_BIN = COALESCE(p_log_bin, s.LOG_BIN), s.LM_DATE = NOW()
   WHERE COALESCE(p_terminal_name, '') = '' OR s.TERMINAL_NAME = TRIM(p_terminal_name);
  SET p_RETURN_VALUE = ROW_COUNT();
END//

-- =============================================================================================
-- Resources reachable by an access code (L_RIGHTS -> RESOURCE_GRP -> L_RESOURCE_GRP -> RESOURCE)
-- =============================================================================================

-- One row per (resource, group) pair the access code has a right to; rg_type NULL = every group type.
CREATE OR REPLACE PROCEDURE P_TRM_RESOURCES_GETALL_FOR_AC_BY_RGTYPE(IN p_gid_cid INT, IN p_cid INT, IN p_rg_type INT)
BEGIN
  SELECT DISTINCT r.GID AS R_GID, r.RID, r.TYPE AS RES_TYPE, r.NAME AS RES_NAME, r.L_CODE, r.L_BID, r.L_VBA, r.L_CHN,
         r.L_DCT, r.L_BIT, g.GID AS GID_RGID, g.RGID, g.TYPE AS RG_TYPE, g.GROUP_NAME AS RG_NAME
    FROM L_RIGHTS lr
    JOIN RESOURCE_GRP g ON g.GID = lr.GID_RGID AND g.RGID = lr.RGID AND g.DEL_STAT = 'A'
    JOIN L_RESOURCE_GRP lg ON lg.GID_RGID = g.GID AND lg.RGID = g.RGID AND lg.DEL_STAT = 'A'
    JOIN RESOURCE r ON r.GID = lg.GID_RID AND r.RID = lg.RID AND r.DEL_STAT = 'A'
   WHERE lr.GID_CID = p_gid_cid AND lr.CID = p_cid AND lr.DEL_STAT = 'A'
     AND (p_rg_type IS NULL OR g.TYPE = p_rg_type)
   ORDER BY g.TYPE, g.GROUP_NAME, r.NAME, r.GID, r.RID;
END//

-- =============================================================================================
-- GDPR
-- =============================================================================================

-- New GDPR log record of the system GID. Returns LOG_NUM.
CREATE OR REPLACE PROCEDURE P_TBL_GDPR_LOG_ADD(IN p_log_type VARCHAR(32), IN p_event_desc VARCHAR(4000), OUT p_RETURN_VALUE INT)
BEGIN
  INSERT INTO GDPR_LOG (GID, LOG_NUM, LOG_TYPE, EVENT_DESC, LM_DATE, DEL_STAT, SYNC_STAT)
  VALUES (COALESCE(dbo.F_SYS_GID(), 0), NULL, p_log_type, p_event_desc, NOW(), 'A', 0);
  SET p_RETURN_VALUE = LAST_INSERT_ID();
END//

-- Insert (log_num NULL / 0 -> AUTO_INCREMENT; an unknown log_num is inserted as given) or update of a GDPR
-- log record; gid NULL = system GID. Returns LOG_NUM.
CREATE OR REPLACE PROCEDURE P_TBL_GDPR_LOG_ADDMOD(
  IN p_gid INT, IN p_log_num BIGINT, IN p_log_type VARCHAR(32), IN p_event_desc VARCHAR(4000), OUT p_RETURN_VALUE INT)
BEGIN
  DECLARE v_gid INT;
  DECLARE v_log_num BIGINT;
  SET v_gid = COALESCE(p_gid, dbo.F_SYS_GID(), 0);
  SET v_log_num = NULLIF(p_log_num, 0);
  IF v_log_num IS NOT NULL AND EXISTS (SELECT 1 FROM GDPR_LOG g WHERE g.GID = v_gid AND g.LOG_NUM = v_log_num) THEN
    UPDATE GDPR_LOG g SET g.LOG_TYPE = p_log_type, g.EVENT_DESC = p_event_desc, g.LM_DATE = NOW()
     WHERE g.GID = v_gid AND g.LOG_NUM = v_log_num;
  ELSE
    INSERT INTO GDPR_LOG (GID, LOG_NUM, LOG_TYPE, EVENT_DESC, LM_DATE, DEL_STAT, SYNC_STAT)
    VALUES (v_gid, v_log_num, p_log_type, p_event_desc, NOW(), 'A', 0);
    IF v_log_num IS NULL THEN
      SET v_log_num = LAST_INSERT_ID();
    END IF;
  END IF;
  SET p_RETURN_VALUE = v_log_num;
END//

-- GDPR clean-up of the administrator log: removes records older than `day` days (LM_DATE) and writes a
-- GDPR_LOG record. day NULL / <= 0 = clean-up switched off. Returns the number of records removed.
CREATE OR REPLACE PROCEDURE P_GDPR_ADMIN_LOG_DELETE(IN p_day INT, OUT p_RETURN_VALUE INT)
BEGIN
  DECLARE v_cnt INT DEFAULT 0;
  IF COALESCE(p_day, 0) > 0 THEN
    DELETE l FROM ADMIN_OPER_LOG l WHERE l.LM_DATE < NOW() - INTERVAL p_day DAY;
    SET v_cnt = ROW_COUNT();
    INSERT INTO GDPR_LOG (GID, LOG_NUM, LOG_TYPE, EVENT_DESC, LM_DATE, DEL_STAT, SYNC_STAT)
    VALUES (COALESCE(dbo.F_SYS_GID(), 0), NULL, 'ADMIN_LOG_DELETE',
            CONCAT(v_cnt, ' administrator log record(s) older than ', p_day, ' day(s) deleted'), NOW(), 'A', 0);
  END IF;
  SET p_RETURN_VALUE = v_cnt;
END//

-- GDPR clean-up of the event log: removes LOG_BIN and LOG_BIN_ARC records older than `day` days (DATE_K)
-- and writes a GDPR_LOG record. day NULL / <= 0 = switched off. Returns the number of records removed.
CREATE OR REPLACE PROCEDURE P_GDPR_LOG_DELETE(IN p_day INT, OUT p_RETURN_VALUE INT)
BEGIN
  DECLARE v_cnt INT DEFAULT 0;
  IF COALESCE(p_day, 0) > 0 THEN
    DELETE l FROM LOG_BIN l WHERE l.DATE_K < NOW() - INTERVAL p_day DAY;
    SET v_cnt = ROW_COUNT();
    DELETE a FROM LOG_BIN_ARC a WHERE a.DATE_K < NOW() - INTERVAL p_day DAY;
    SET v_cnt = v_cnt + ROW_COUNT();
    INSERT INTO GDPR_LOG (GID, LOG_NUM, LOG_TYPE, EVENT_DESC, LM_DATE, DEL_STAT, SYNC_STAT)
    VALUES (COALESCE(dbo.F_SYS_GID(), 0), NULL, 'LOG_DELETE',
            CONCAT(v_cnt, ' event log record(s) older than ', p_day, ' day(s) deleted'), NOW(), 'A', 0);
  END IF;
  SET p_RETURN_VALUE = v_cnt;
END//

-- GDPR clean-up of users: owners deleted (DEL_STAT 'T') more than `day` days ago (LM_DATE) are removed for good
-- with their personal data (OWNER_EXTINFO, OWNER_LIMIT, OWNER_PHOTO, OWNER_BIO_ID, EXTID 'OWNER'); OID <= 1
-- (built-in administrator) is never removed. Writes a GDPR_LOG record. day NULL / <= 0 = switched off.
-- Returns the number of owners removed.
CREATE OR REPLACE PROCEDURE P_GDPR_USER_DELETE(IN p_day INT, OUT p_RETURN_VALUE INT)
BEGIN
  DECLARE v_cnt INT DEFAULT 0;
  IF COALESCE(p_day, 0) > 0 THEN
    DROP TEMPORARY TABLE IF EXISTS t34u;
    CREATE TEMPORARY TABLE t34u (GID INT NOT NULL, OID INT NOT NULL, PRIMARY KEY (GID, OID));
    INSERT INTO t34u (GID, OID)
      SELECT o.GID, o.OID FROM OWNER o
       WHERE o.DEL_STAT = 'T' AND o.OID > 1 AND o.LM_DATE < NOW() - INTERVAL p_day DAY;
    DELETE x FROM OWNER_EXTINFO x JOIN t34u u ON u.GID = x.GID AND u.OID = x.OID;
    DELETE x FROM OWNER_LIMIT x JOIN t34u u ON u.GID = x.GID AND u.OID = x.OID;
    DELETE x FROM OWNER_PHOTO x JOIN t34u u ON u.GID = x.GID_OID AND u.OID = x.OID;
    DELETE x FROM OWNER_BIO_ID x JOIN t34u u ON u.GID = x.GID AND u.OID = x.OID;
    DELETE x FROM EXTID x JOIN t34u u ON u.GID = x.GID AND u.OID = x.ID WHERE x.TYPE = 'OWNER';
    DELETE o FROM OWNER o JOIN t34u u ON u.GID = o.GID AND u.OID = o.OID;
    SET v_cnt = ROW_COUNT();
    DROP TEMPORARY TABLE IF EXISTS t34u;
    INSERT INTO GDPR_LOG (GID, LOG_NUM, LOG_TYPE, EVENT_DESC, LM_DATE, DEL_STAT, SYNC_STAT)
    VALUES (COALESCE(dbo.F_SYS_GID(), 0), NULL, 'USER_DELETE',
            CONCAT(v_cnt, ' user(s) deleted more than ', p_day, ' day(s) ago removed'), NOW(), 'A', 0);
  END IF;
  SET p_RETURN_VALUE = v_cnt;
END//

-- GDPR log list; default order: newest first. Order columns: GID, LOG_NUM, LOG_TYPE, EVENT_DESC, LM_DATE.
CREATE OR REPLACE PROCEDURE P_WEB_GDPR_LOG_GETALL(
  IN p_rowcnt INT, IN p_pageindex INT, IN p_order_column VARCHAR(50), IN p_dir VARCHAR(4), IN p_search_str VARCHAR(50),
  IN p_del_stat VARCHAR(1))
BEGIN
  DECLARE v_total INT DEFAULT 0;
  DECLARE v_from BIGINT;
  DECLARE v_to BIGINT;
  DECLARE v_ord VARCHAR(64);
  DECLARE v_del VARCHAR(1);
  DECLARE v_like VARCHAR(60);
  SET v_from = IF(COALESCE(p_rowcnt, 0) > 0, (GREATEST(COALESCE(p_pageindex, 1), 1) - 1) * p_rowcnt + 1, 1);
  SET v_to = IF(COALESCE(p_rowcnt, 0) > 0, v_from + p_rowcnt - 1, 9223372036854775807);
  SET v_del = NULLIF(p_del_stat, '');
  SET v_like = CONCAT('%', COALESCE(p_search_str, ''), '%');
  SET v_ord = CASE UPPER(COALESCE(p_order_column, ''))
      WHEN 'GID' THEN 'GID' WHEN 'LOG_NUM' THEN 'LOG_NUM' WHEN 'LOG_TYPE' THEN 'LOG_TYPE'
      WHEN 'EVENT_DESC' THEN 'EVENT_DESC' WHEN 'LM_DATE' THEN 'LM_DATE'
      ELSE '' END;
  SET v_ord = IF(v_ord = '', 'LM_DATE DESC, LOG_NUM DESC',
                 CONCAT(v_ord, IF(UPPER(COALESCE(p_dir, '')) = 'DESC', ' DESC', ' ASC'), ', LOG_NUM DESC'));
  DROP TEMPORARY TABLE IF EXISTS t34a;
  DROP TEMPORARY TABLE IF EXISTS t34b;
  CREATE TEMPORARY TABLE t34a AS
    SELECT g.GID, g.LOG_NUM, g.LOG_TYPE, g.EVENT_DESC, g.LM_DATE, g.SYNC_STAT, g.CHK
      FROM GDPR_LOG g
     WHERE ((v_del IS NULL AND g.DEL_STAT <> 'T') OR g.DEL_STAT = v_del)
       AND (COALESCE(p_search_str, '') = '' OR g.LOG_TYPE LIKE v_like OR g.EVENT_DESC LIKE v_like);
  SELECT COUNT(*) INTO v_total FROM t34a;
  SET @s34 = CONCAT('CREATE TEMPORARY TABLE t34b (RN BIGINT NOT NULL) SELECT ROW_NUMBER() OVER (ORDER BY ', v_ord,
                    ', GID) AS RN, t.* FROM t34a t');
  PREPARE st34 FROM @s34; EXECUTE st34; DEALLOCATE PREPARE st34;
  SELECT v_total AS TOTALROWCNT, b.RN AS ROWNUMBER, b.GID, b.LOG_NUM, b.LOG_TYPE, b.EVENT_DESC, b.LM_DATE, b.SYNC_STAT, b.CHK
    FROM t34b b WHERE b.RN BETWEEN v_from AND v_to ORDER BY b.RN;
  DROP TEMPORARY TABLE IF EXISTS t34a;
  DROP TEMPORARY TABLE IF EXISTS t34b;
END//

-- =============================================================================================
-- External ids
-- =============================================================================================

-- Marks an external id deleted (DEL_STAT 'T'). Returns the number of ids changed (0 = unknown / already deleted).
CREATE OR REPLACE PROCEDURE P_TBL_EXTID_DELETE(
  IN p_type VARCHAR(32), IN p_ext_id VARCHAR(256), IN p_lm_oper_gid INT, IN p_lm_oper_id INT, OUT p_RETURN_VALUE INT)
BEGIN
  UPDATE EXTID e
     SET e.DEL_STAT = 'T', e.LM_OPER_GID = COALESCE(p_lm_oper_gid, 0), e.LM_OPER_ID = COALESCE(p_lm_oper_id, 0),
         e.LM_DATE = NOW()
   WHERE e.TYPE = p_type AND e.EXT_ID = p_ext_id AND e.DEL_STAT <> 'T';
  SET p_RETURN_VALUE = ROW_COUNT();
END//

-- Renames an external id (curr_ext_id -> new_ext_id) of the given type, keeping the object it points to;
-- del_stat NULL / '' keeps the current DEL_STAT. A deleted record already holding new_ext_id is replaced.
-- Returns 1 when changed, 0 when curr_ext_id is unknown, -1 when new_ext_id is in use by an active record.
CREATE OR REPLACE PROCEDURE P_TBL_EXTID_CHANGE_EXTID(
  IN p_type VARCHAR(32), IN p_curr_ext_id VARCHAR(256), IN p_new_ext_id VARCHAR(256), IN p_lm_oper_gid INT,
  IN p_lm_oper_id INT, IN p_del_stat VARCHAR(1), OUT p_RETURN_VALUE INT)
BEGIN
  IF p_type IS NULL OR p_curr_ext_id IS NULL OR COALESCE(p_new_ext_id, '') = ''
     OR NOT EXISTS (SELECT 1 FROM EXTID e WHERE e.TYPE = p_type AND e.EXT_ID = p_curr_ext_id) THEN
    SET p_RETURN_VALUE = 0;
  ELSEIF p_new_ext_id <> p_curr_ext_id
     AND EXISTS (SELECT 1 FROM EXTID e WHERE e.TYPE = p_type AND e.EXT_ID = p_new_ext_id AND e.DEL_STAT <> 'T') THEN
    SET p_RETURN_VALUE = -1;
  ELSE
    IF p_new_ext_id <> p_curr_ext_id THEN
      DELETE e FROM EXTID e WHERE e.TYPE = p_type AND e.EXT_ID = p_new_ext_id AND e.DEL_STAT = 'T';
    END IF;
    UPDATE EXTID e
       SET e.EXT_ID = p_new_ext_id, e.LM_OPER_GID = COALESCE(p_lm_oper_gid, 0), e.LM_OPER_ID = COALESCE(p_lm_oper_id, 0),
           e.LM_DATE = NOW(), e.DEL_STAT = COALESCE(NULLIF(p_del_stat, ''), e.DEL_STAT)
     WHERE e.TYPE = p_type AND e.EXT_ID = p_curr_ext_id;
    SET p_RETURN_VALUE = 1;
  END IF;
END//

-- =============================================================================================
-- Event log (LOG_BIN)
-- =============================================================================================

-- Event log list with owner / access code / resource names and the event text in the language `lang`
-- (STR_RESOURCE RESID = LOG_TYP; lang NULL / '' = system language; the LOG_TYP itself where no text exists).
-- Default order: newest first. Order columns: GID, LOG_NUM, LOG_TYP, VBA, CHN, DATE_K, DATE_E, VALUE,
-- LOG_MSG, OWNER_NAME, ACCESS_NAME, R_TYPE, R_NAME.
CREATE OR REPLACE PROCEDURE P_WEB_LOG_BIN_GETALL(
  IN p_rowcnt INT, IN p_pageindex INT, IN p_order_column VARCHAR(50), IN p_dir VARCHAR(4), IN p_search_str VARCHAR(50),
  IN p_lang VARCHAR(10))
BEGIN
  DECLARE v_total INT DEFAULT 0;
  DECLARE v_from BIGINT;
  DECLARE v_to BIGINT;
  DECLARE v_ord VARCHAR(64);
  DECLARE v_like VARCHAR(60);
  SET v_from = IF(COALESCE(p_rowcnt, 0) > 0, (GREATEST(COALESCE(p_pageindex, 1), 1) - 1) * p_rowcnt + 1, 1);
  SET v_to = IF(COALESCE(p_rowcnt, 0) > 0, v_from + p_rowcnt - 1, 9223372036854775807);
  SET v_like = CONCAT('%', COALESCE(p_search_str, ''), '%');
  SET v_ord = CASE UPPER(COALESCE(p_order_column, ''))
      WHEN 'GID' THEN 'GID' WHEN 'LOG_NUM' THEN 'LOG_NUM' WHEN 'LOG_TYP' THEN 'LOG_TYP' WHEN 'VBA' THEN 'VBA'
      WHEN 'CHN' THEN 'CHN' WHEN 'DATE_K' THEN 'DATE_K' WHEN 'DATE_E' THEN 'DATE_E' WHEN 'VALUE' THEN 'VALUE'
      WHEN 'LOG_MSG' THEN 'LOG_MSG' WHEN 'OWNER_NAME' THEN 'OWNER_NAME' WHEN 'ACCESS_NAME' THEN 'ACCESS_NAME'
      WHEN 'R_TYPE' THEN 'R_TYPE' WHEN 'R_NAME' THEN 'R_NAME'
      ELSE '' END;
  SET v_ord = IF(v_ord = '', 'LOG_NUM DESC',
                 CONCAT(v_ord, IF(UPPER(COALESCE(p_dir, '')) = 'DESC', ' DESC', ' ASC'), ', LOG_NUM DESC'));
  DROP TEMPORARY TABLE IF EXISTS t34m;
  DROP TEMPORARY TABLE IF EXISTS t34a;
  DROP TEMPORARY TABLE IF EXISTS t34b;
  -- event texts: one lookup per distinct LOG_TYP
  CREATE TEMPORARY TABLE t34m AS
    SELECT d.LOG_TYP,
           CAST(COALESCE(IF(COALESCE(p_lang, '') = '', dbo.F_SYS_GET_RES_STR(d.LOG_TYP), dbo.F_SYS_GET_RES_STR2(d.LOG_TYP, p_lang)),
                         d.LOG_TYP) AS VARCHAR(4000)) AS LOG_MSG
      FROM (SELECT DISTINCT l.LOG_TYP FROM LOG_BIN l) d;
  CREATE TEMPORARY TABLE t34a AS
    SELECT l.GID, l.LOG_NUM, l.LOG_TYP, l.VBA, l.CHN, l.DCT, l.BIT, l.DATE_K, l.DATE_E, l.R_GID, l.RID, l.O_GID, l.OID,
           l.C_GID, l.CID, l.O_GID2, l.OID2, l.C_GID2, l.CID2, l.`DESC`, l.VALUE, l.EXT_ID, l.SYNC_STAT, m.LOG_MSG,
           CAST(CASE WHEN o.OID IS NULL THEN NULL
                     ELSE TRIM(REPLACE(CONCAT_WS(' ', o.NAME_PREFIX, o.FIRSTNAME, o.MIDNAME, o.LASTNAME), '  ', ' ')) END
                AS VARCHAR(252)) AS OWNER_NAME,
           CAST(c.CODENAME AS VARCHAR(250)) AS ACCESS_NAME, r.TYPE AS R_TYPE, r.NAME AS R_NAME
      FROM LOG_BIN l
      LEFT JOIN t34m m ON m.LOG_TYP = l.LOG_TYP
      LEFT JOIN OWNER o ON o.GID = l.O_GID AND o.OID = l.OID
      LEFT JOIN ACCESS_CODE c ON c.GID = l.C_GID AND c.CID = l.CID
      LEFT JOIN RESOURCE r ON r.GID = l.R_GID AND r.RID = l.RID
     WHERE COALESCE(p_search_str, '') = '' OR l.LOG_TYP LIKE v_like OR m.LOG_MSG LIKE v_like OR l.`DESC` LIKE v_like
        OR CONCAT_WS(' ', o.NAME_PREFIX, o.FIRSTNAME, o.MIDNAME, o.LASTNAME) LIKE v_like
        OR c.CODENAME LIKE v_like OR r.NAME LIKE v_like;
  SELECT COUNT(*) INTO v_total FROM t34a;
  SET @s34 = CONCAT('CREATE TEMPORARY TABLE t34b (RN BIGINT NOT NULL) SELECT ROW_NUMBER() OVER (ORDER BY ', v_ord,
                    ', GID) AS RN, t.* FROM t34a t');
  PREPARE st34 FROM @s34; EXECUTE st34; DEALLOCATE PREPARE st34;
  SELECT v_total AS TOTALROWCNT, b.RN AS ROWNUMBER, b.GID, b.LOG_NUM, b.LOG_TYP, b.VBA, b.CHN, b.DCT, b.BIT, b.DATE_K,
         b.DATE_E, b.R_GID, b.RID, b.O_GID, b.OID, b.C_GID, b.CID, b.O_GID2, b.OID2, b.C_GID2, b.CID2, b.`DESC`,
         b.VALUE, b.EXT_ID, b.SYNC_STAT, b.LOG_MSG, b.OWNER_NAME, b.ACCESS_NAME, b.R_TYPE, b.R_NAME
    FROM t34b b WHERE b.RN BETWEEN v_from AND v_to ORDER BY b.RN;
  DROP TEMPORARY TABLE IF EXISTS t34m;
  DROP TEMPORARY TABLE IF EXISTS t34a;
  DROP TEMPORARY TABLE IF EXISTS t34b;
END//

-- =============================================================================================
-- Parking places (VEHICLE_* = the active vehicle whose parking place it is, lowest GID/VID when several)
-- =============================================================================================

CREATE OR REPLACE PROCEDURE P_TBL_PARK_PLACE_GET(IN p_gid INT, IN p_pid INT)
BEGIN
  SELECT p.GID, p.PID, p.NAME, p.MASK, p.LM_OPER_GID, p.LM_OPER_ID, p.LM_DATE, p.DEL_STAT, p.SYNC_STAT, p.CHK,
         v.GID AS VEHICLE_GID, v.VID AS VEHICLE_VID, v.NAME AS VEHICLE_NAME
    FROM PARK_PLACE p
    LEFT JOIN (SELECT v1.GID, v1.VID, v1.NAME, v1.PPLACE_GID, v1.PPLACE_PID,
                      ROW_NUMBER() OVER (PARTITION BY v1.PPLACE_GID, v1.PPLACE_PID ORDER BY v1.GID, v1.VID) AS RN
                 FROM VEHICLE v1 WHERE v1.DEL_STAT = 'A' AND v1.PPLACE_PID IS NOT NULL) v
      ON v.PPLACE_GID = p.GID AND v.PPLACE_PID = p.PID AND v.RN = 1
   WHERE (p_gid IS NULL OR p.GID = p_gid) AND (p_pid IS NULL OR p.PID = p_pid) AND p.DEL_STAT <> 'T'
   ORDER BY p.GID, p.PID;
END//

-- Parking place list; free 1 = only places without a vehicle, 0 = only occupied places, NULL = all.
-- Default order: NAME. Order columns: GID, PID, NAME, MASK, LM_DATE, DEL_STAT, VEHICLE_NAME.
CREATE OR REPLACE PROCEDURE P_WEB_PARK_PLACE_GETALL(
  IN p_rowcnt INT, IN p_pageindex INT, IN p_order_column VARCHAR(50), IN p_dir VARCHAR(4), IN p_search_str VARCHAR(50),
  IN p_free INT, IN p_del_stat VARCHAR(1))
BEGIN
  DECLARE v_total INT DEFAULT 0;
  DECLARE v_from BIGINT;
  DECLARE v_to BIGINT;
  DECLARE v_ord VARCHAR(64);
  DECLARE v_del VARCHAR(1);
  DECLARE v_like VARCHAR(60);
  SET v_from = IF(COALESCE(p_rowcnt, 0) > 0, (GREATEST(COALESCE(p_pageindex, 1), 1) - 1) * p_rowcnt + 1, 1);
  SET v_to = IF(COALESCE(p_rowcnt, 0) > 0, v_from + p_rowcnt - 1, 9223372036854775807);
  SET v_del = NULLIF(p_del_stat, '');
  SET v_like = CONCAT('%', COALESCE(p_search_str, ''), '%');
  SET v_ord = CASE UPPER(COALESCE(p_order_column, ''))
      WHEN 'GID' THEN 'GID' WHEN 'PID' THEN 'PID' WHEN 'NAME' THEN 'NAME' WHEN 'MASK' THEN 'MASK'
      WHEN 'LM_DATE' THEN 'LM_DATE' WHEN 'DEL_STAT' THEN 'DEL_STAT' WHEN 'VEHICLE_NAME' THEN 'VEHICLE_NAME'
      ELSE 'NAME' END;
  DROP TEMPORARY TABLE IF EXISTS t34a;
  DROP TEMPORARY TABLE IF EXISTS t34b;
  CREATE TEMPORARY TABLE t34a AS
    SELECT p.GID, p.PID, p.NAME, p.MASK, p.LM_OPER_GID, p.LM_OPER_ID, p.LM_DATE, p.DEL_STAT, p.SYNC_STAT, p.CHK,
           v.GID AS VEHICLE_GID, v.VID AS VEHICLE_VID, v.NAME AS VEHICLE_NAME
      FROM PARK_PLACE p
      LEFT JOIN (SELECT v1.GID, v1.VID, v1.NAME, v1.PPLACE_GID, v1.PPLACE_PID,
                        ROW_NUMBER() OVER (PARTITION BY v1.PPLACE_GID, v1.PPLACE_PID ORDER BY v1.GID, v1.VID) AS RN
                   FROM VEHICLE v1 WHERE v1.DEL_STAT = 'A' AND v1.PPLACE_PID IS NOT NULL) v
        ON v.PPLACE_GID = p.GID AND v.PPLACE_PID = p.PID AND v.RN = 1
     WHERE ((v_del IS NULL AND p.DEL_STAT <> 'T') OR p.DEL_STAT = v_del)
       AND (p_free IS NULL OR (p_free <> 0 AND v.VID IS NULL) OR (p_free = 0 AND v.VID IS NOT NULL))
       AND (COALESCE(p_search_str, '') = '' OR p.NAME LIKE v_like OR v.NAME LIKE v_like);
  SELECT COUNT(*) INTO v_total FROM t34a;
  SET @s34 = CONCAT('CREATE TEMPORARY TABLE t34b (RN BIGINT NOT NULL) SELECT ROW_NUMBER() OVER (ORDER BY ', v_ord, ' ',
                    IF(UPPER(COALESCE(p_dir, '')) = 'DESC', 'DESC', 'ASC'), ', GID, PID) AS RN, t.* FROM t34a t');
  PREPARE st34 FROM @s34; EXECUTE st34; DEALLOCATE PREPARE st34;
  SELECT v_total AS TOTALROWCNT, b.RN AS ROWNUMBER, b.GID, b.PID, b.NAME, b.MASK, b.LM_OPER_GID, b.LM_OPER_ID, b.LM_DATE,
         b.DEL_STAT, b.SYNC_STAT, b.CHK, b.VEHICLE_GID, b.VEHICLE_VID, b.VEHICLE_NAME
    FROM t34b b WHERE b.RN BETWEEN v_from AND v_to ORDER BY b.RN;
  DROP TEMPORARY TABLE IF EXISTS t34a;
  DROP TEMPORARY TABLE IF EXISTS t34b;
END//

-- Insert (pid NULL / <= 0 -> next free PID of the GID; an unknown pid is inserted as given) or update of a
-- parking place; gid NULL = system GID. Returns PID.
CREATE OR REPLACE PROCEDURE P_TBL_PARK_PLACE_ADDMOD(
  IN p_gid INT, IN p_pid INT, IN p_name VARCHAR(100), IN p_mask VARCHAR(20), IN p_lm_oper_gid INT, IN p_lm_oper_id INT,
  IN p_del_stat VARCHAR(1), OUT p_RETURN_VALUE INT)
BEGIN
  DECLARE v_gid INT;
  DECLARE v_pid INT;
  SET v_gid = COALESCE(p_gid, dbo.F_SYS_GID(), 0);
  SET v_pid = p_pid;
  IF COALESCE(v_pid, 0) > 0 AND EXISTS (SELECT 1 FROM PARK_PLACE p WHERE p.GID = v_gid AND p.PID = v_pid) THEN
    UPDATE PARK_PLACE p
       SET p.NAME = COALESCE(p_name, p.NAME), p.MASK = COALESCE(p_mask, p.MASK),
           p.LM_OPER_GID = COALESCE(p_lm_oper_gid, 0), p.LM_OPER_ID = COALESCE(p_lm_oper_id, 0), p.LM_DATE = NOW(),
           p.DEL_STAT = COALESCE(NULLIF(p_del_stat, ''), p.DEL_STAT)
     WHERE p.GID = v_gid AND p.PID = v_pid;
  ELSE
    IF COALESCE(v_pid, 0) <= 0 THEN
      SELECT COALESCE(MAX(p.PID), 0) + 1 INTO v_pid FROM PARK_PLACE p WHERE p.GID = v_gid;
    END IF;
    INSERT INTO PARK_PLACE (GID, PID, NAME, MASK, LM_OPER_GID, LM_OPER_ID, LM_DATE, DEL_STAT, SYNC_STAT)
    VALUES (v_gid, v_pid, COALESCE(p_name, ''), COALESCE(p_mask, ''), COALESCE(p_lm_oper_gid, 0),
            COALESCE(p_lm_oper_id, 0), NOW(), COALESCE(NULLIF(p_del_stat, ''), 'A'), 0);
  END IF;
  SET p_RETURN_VALUE = v_pid;
END//

-- Parking places matching every given parameter (NULL = no filter; name / mask compared exactly;
-- lm_oper_gid / lm_oper_id = last modified by).
CREATE OR REPLACE PROCEDURE P_TBL_PARK_PLACE_GETALL_PARAMS(
  IN p_gid INT, IN p_pid INT, IN p_name VARCHAR(40), IN p_mask VARCHAR(20), IN p_lm_oper_gid INT, IN p_lm_oper_id INT,
  IN p_del_stat VARCHAR(1))
BEGIN
  DECLARE v_del VARCHAR(1);
  SET v_del = NULLIF(p_del_stat, '');
  SELECT p.GID, p.PID, p.NAME, p.MASK, p.LM_OPER_GID, p.LM_OPER_ID, p.LM_DATE, p.DEL_STAT, p.SYNC_STAT, p.CHK
    FROM PARK_PLACE p
   WHERE (p_gid IS NULL OR p.GID = p_gid) AND (p_pid IS NULL OR p.PID = p_pid)
     AND (p_name IS NULL OR p.NAME = p_name) AND (p_mask IS NULL OR p.MASK = p_mask)
     AND (p_lm_oper_gid IS NULL OR p.LM_OPER_GID = p_lm_oper_gid) AND (p_lm_oper_id IS NULL OR p.LM_OPER_ID = p_lm_oper_id)
     AND ((v_del IS NULL AND p.DEL_STAT <> 'T') OR p.DEL_STAT = v_del)
   ORDER BY p.NAME, p.GID, p.PID;
END//

-- =============================================================================================
-- Resource lists: RESOURCE + RESOURCE_EXTINFO (missing = 0) + the active vehicle of the resource
-- (VEHICLE RES_GID/RES_ID, lowest GID/VID when several). types / res_types: comma separated TYPE list
-- ('2,3'); NULL / '' = every type.
-- =============================================================================================

-- Paged resource list, ordered by NAME. gid / rid select one resource; gid_oid + oid: only resources the
-- owner may use (rights L_RIGHTS or group membership L_RES_GRP_OWNER -> L_RESOURCE_GRP); value_storage,
-- double_ident, inside_key, scale, usb_charger: RESOURCE_EXTINFO flags (NULL = no filter).
CREATE OR REPLACE PROCEDURE P_WEB_RESOURCES_GETALL(
  IN p_gid INT, IN p_rid INT, IN p_rowcnt INT, IN p_pageindex INT, IN p_search_str VARCHAR(50), IN p_res_types VARCHAR(100),
  IN p_gid_oid INT, IN p_oid INT, IN p_value_storage INT, IN p_double_ident INT, IN p_inside_key INT, IN p_scale INT,
  IN p_usb_charger INT, IN p_del_stat VARCHAR(1))
BEGIN
  DECLARE v_total INT DEFAULT 0;
  DECLARE v_from BIGINT;
  DECLARE v_to BIGINT;
  DECLARE v_del VARCHAR(1);
  DECLARE v_types VARCHAR(100);
  DECLARE v_like VARCHAR(60);
  SET v_from = IF(COALESCE(p_rowcnt, 0) > 0, (GREATEST(COALESCE(p_pageindex, 1), 1) - 1) * p_rowcnt + 1, 1);
  SET v_to = IF(COALESCE(p_rowcnt, 0) > 0, v_from + p_rowcnt - 1, 9223372036854775807);
  SET v_del = NULLIF(p_del_stat, '');
  SET v_types = REPLACE(COALESCE(p_res_types, ''), ' ', '');
  SET v_like = CONCAT('%', COALESCE(p_search_str, ''), '%');
  DROP TEMPORARY TABLE IF EXISTS t34a;
  CREATE TEMPORARY TABLE t34a AS
    SELECT r.GID, r.RID, r.GID_TID, r.TID, r.TYPE, r.NAME, r.DESCRIPTION, r.MASK, r.L_CODE, r.L_BID, r.L_VBA, r.L_CHN,
           r.L_DCT, r.L_BIT, COALESCE(x.WEIGHT_VALID, 0) AS WEIGHT_VALID, COALESCE(x.WEIGHT_DIFF_LIMIT, 0) AS WEIGHT_DIFF_LIMIT,
           COALESCE(x.VALUE_STORAGE, 0) AS VALUE_STORAGE, COALESCE(x.DOUBLE_IDENT, 0) AS DOUBLE_IDENT,
           COALESCE(x.INSIDE_KEY, 0) AS INSIDE_KEY, COALESCE(x.SCALE, 0) AS SCALE, COALESCE(x.USB_CHARGER, 0) AS USB_CHARGER,
           r.LM_OPER_GID, r.LM_OPER_ID, r.LM_DATE, r.DEL_STAT, r.SYNC_STAT, r.CHK,
           v.GID AS VEHICLE_GID, v.VID AS VEHICLE_VID, v.NAME AS VEHICLE_NAME
      FROM RESOURCE r
      LEFT JOIN RESOURCE_EXTINFO x ON x.GID = r.GID AND x.RID = r.RID
      LEFT JOIN (SELECT v1.GID, v1.VID, v1.NAME, v1.RES_GID, v1.RES_ID,
                        ROW_NUMBER() OVER (PARTITION BY v1.RES_GID, v1.RES_ID ORDER BY v1.GID, v1.VID) AS RN
                   FROM VEHICLE v1 WHERE v1.DEL_STAT = 'A' AND v1.RES_ID IS NOT NULL) v
        ON v.RES_GID = r.GID AND v.RES_ID = r.RID AND v.RN = 1
     WHERE (p_gid IS NULL OR r.GID = p_gid) AND (p_rid IS NULL OR r.RID = p_rid)
       AND ((v_del IS NULL AND r.DEL_STAT <> 'T') OR r.DEL_STAT = v_del)
       AND (v_types = '' OR FIND_IN_SET(CAST(r.TYPE AS CHAR), v_types) > 0)
       AND (p_value_storage IS NULL OR COALESCE(x.VALUE_STORAGE, 0) = p_value_storage)
       AND (p_double_ident IS NULL OR COALESCE(x.DOUBLE_IDENT, 0) = p_double_ident)
       AND (p_inside_key IS NULL OR COALESCE(x.INSIDE_KEY, 0) = p_inside_key)
       AND (p_scale IS NULL OR COALESCE(x.SCALE, 0) = p_scale)
       AND (p_usb_charger IS NULL OR COALESCE(x.USB_CHARGER, 0) = p_usb_charger)
       AND (COALESCE(p_search_str, '') = '' OR r.NAME LIKE v_like OR r.DESCRIPTION LIKE v_like OR r.L_CODE LIKE v_like)
       AND (p_oid IS NULL
            OR EXISTS (SELECT 1 FROM L_RIGHTS lr
                         JOIN RESOURCE_GRP g ON g.GID = lr.GID_RGID AND g.RGID = lr.RGID AND g.DEL_STAT = 'A'
                         JOIN L_RESOURCE_GRP lg ON lg.GID_RGID = g.GID AND lg.RGID = g.RGID AND lg.DEL_STAT = 'A'
                        WHERE lr.GID_OID = COALESCE(p_gid_oid, lr.GID_OID) AND lr.OID = p_oid AND lr.DEL_STAT = 'A'
                          AND lg.GID_RID = r.GID AND lg.RID = r.RID)
            OR EXISTS (SELECT 1 FROM L_RES_GRP_OWNER lo
                         JOIN RESOURCE_GRP g ON g.GID = lo.GID_RGID AND g.RGID = lo.RGID AND g.DEL_STAT = 'A'
                         JOIN L_RESOURCE_GRP lg ON lg.GID_RGID = g.GID AND lg.RGID = g.RGID AND lg.DEL_STAT = 'A'
                        WHERE lo.GID_OID = COALESCE(p_gid_oid, lo.GID_OID) AND lo.OID = p_oid AND lo.DEL_STAT = 'A'
                          AND lg.GID_RID = r.GID AND lg.RID = r.RID));
  SELECT COUNT(*) INTO v_total FROM t34a;
  SELECT v_total AS TOTALROWCNT, b.ROWNUMBER, b.GID, b.RID, b.GID_TID, b.TID, b.TYPE, b.NAME, b.DESCRIPTION, b.MASK,
         b.L_CODE, b.L_BID, b.L_VBA, b.L_CHN, b.L_DCT, b.L_BIT, b.WEIGHT_VALID, b.WEIGHT_DIFF_LIMIT, b.VALUE_STORAGE,
         b.DOUBLE_IDENT, b.INSIDE_KEY, b.SCALE, b.USB_CHARGER, b.LM_OPER_GID, b.LM_OPER_ID, b.LM_DATE, b.DEL_STAT,
         b.SYNC_STAT, b.CHK, b.VEHICLE_GID, b.VEHICLE_VID, b.VEHICLE_NAME
    FROM (SELECT ROW_NUMBER() OVER (ORDER BY t.NAME, t.GID, t.RID) AS ROWNUMBER, t.* FROM t34a t) b
   WHERE b.ROWNUMBER BETWEEN v_from AND v_to
   ORDER BY b.ROWNUMBER;
  DROP TEMPORARY TABLE IF EXISTS t34a;
END//

-- Resources of the given types matching search_str (name, description, code), ordered by NAME.
CREATE OR REPLACE PROCEDURE P_TBL_RESOURCE_GETALL(IN p_types VARCHAR(100), IN p_search_str VARCHAR(50), IN p_del_stat VARCHAR(1))
BEGIN
  DECLARE v_del VARCHAR(1);
  DECLARE v_types VARCHAR(100);
  DECLARE v_like VARCHAR(60);
  SET v_del = NULLIF(p_del_stat, '');
  SET v_types = REPLACE(COALESCE(p_types, ''), ' ', '');
  SET v_like = CONCAT('%', COALESCE(p_search_str, ''), '%');
  SELECT r.GID, r.RID, r.GID_TID, r.TID, r.TYPE, r.NAME, r.DESCRIPTION, r.MASK, r.L_CODE, r.L_BID, r.L_VBA, r.L_CHN,
         r.L_DCT, r.L_BIT, COALESCE(x.WEIGHT_VALID, 0) AS WEIGHT_VALID, COALESCE(x.WEIGHT_DIFF_LIMIT, 0) AS WEIGHT_DIFF_LIMIT,
         COALESCE(x.VALUE_STORAGE, 0) AS VALUE_STORAGE, COALESCE(x.DOUBLE_IDENT, 0) AS DOUBLE_IDENT,
         COALESCE(x.INSIDE_KEY, 0) AS INSIDE_KEY, COALESCE(x.SCALE, 0) AS SCALE, COALESCE(x.USB_CHARGER, 0) AS USB_CHARGER,
         r.LM_OPER_GID, r.LM_OPER_ID, r.LM_DATE, r.DEL_STAT, r.SYNC_STAT, r.CHK,
         v.GID AS VEHICLE_GID, v.VID AS VEHICLE_VID, v.NAME AS VEHICLE_NAME
    FROM RESOURCE r
    LEFT JOIN RESOURCE_EXTINFO x ON x.GID = r.GID AND x.RID = r.RID
    LEFT JOIN (SELECT v1.GID, v1.VID, v1.NAME, v1.RES_GID, v1.RES_ID,
                      ROW_NUMBER() OVER (PARTITION BY v1.RES_GID, v1.RES_ID ORDER BY v1.GID, v1.VID) AS RN
                 FROM VEHICLE v1 WHERE v1.DEL_STAT = 'A' AND v1.RES_ID IS NOT NULL) v
      ON v.RES_GID = r.GID AND v.RES_ID = r.RID AND v.RN = 1
   WHERE ((v_del IS NULL AND r.DEL_STAT <> 'T') OR r.DEL_STAT = v_del)
     AND (v_types = '' OR FIND_IN_SET(CAST(r.TYPE AS CHAR), v_types) > 0)
     AND (COALESCE(p_search_str, '') = '' OR r.NAME LIKE v_like OR r.DESCRIPTION LIKE v_like OR r.L_CODE LIKE v_like)
   ORDER BY r.NAME, r.GID, r.RID;
END//

-- Active keys and boxes (TYPE 2, 3) the access code has a right to (L_RIGHTS -> RESOURCE_GRP -> L_RESOURCE_GRP), each once.
CREATE OR REPLACE PROCEDURE P_TRM_RESOURCES_GETALL_FOR_AC(IN p_gid_cid INT, IN p_cid INT)
BEGIN
  SELECT r.GID, r.RID, r.GID_TID, r.TID, r.TYPE, r.NAME, r.DESCRIPTION, r.MASK, r.L_CODE, r.L_BID, r.L_VBA, r.L_CHN,
         r.L_DCT, r.L_BIT, COALESCE(x.WEIGHT_VALID, 0) AS WEIGHT_VALID, COALESCE(x.WEIGHT_DIFF_LIMIT, 0) AS WEIGHT_DIFF_LIMIT,
         COALESCE(x.VALUE_STORAGE, 0) AS VALUE_STORAGE, COALESCE(x.DOUBLE_IDENT, 0) AS DOUBLE_IDENT,
         COALESCE(x.INSIDE_KEY, 0) AS INSIDE_KEY, COALESCE(x.SCALE, 0) AS SCALE, COALESCE(x.USB_CHARGER, 0) AS USB_CHARGER,
         r.LM_OPER_GID, r.LM_OPER_ID, r.LM_DATE, r.DEL_STAT, r.SYNC_STAT, r.CHK,
         v.GID AS VEHICLE_GID, v.VID AS VEHICLE_VID, v.NAME AS VEHICLE_NAME
    FROM RESOURCE r
    LEFT JOIN RESOURCE_EXTINFO x ON x.GID = r.GID AND x.RID = r.RID
    LEFT JOIN (SELECT v1.GID, v1.VID, v1.NAME, v1.RES_GID, v1.RES_ID,
                      ROW_NUMBER() OVER (PARTITION BY v1.RES_GID, v1.RES_ID ORDER BY v1.GID, v1.VID) AS RN
                 FROM VEHICLE v1 WHERE v1.DEL_STAT = 'A' AND v1.RES_ID IS NOT NULL) v
      ON v.RES_GID = r.GID AND v.RES_ID = r.RID AND v.RN = 1
   WHERE r.DEL_STAT = 'A' AND r.TYPE IN (2, 3)
     AND EXISTS (SELECT 1 FROM L_RIGHTS lr
                   JOIN RESOURCE_GRP g ON g.GID = lr.GID_RGID AND g.RGID = lr.RGID AND g.DEL_STAT = 'A'
                   JOIN L_RESOURCE_GRP lg ON lg.GID_RGID = g.GID AND lg.RGID = g.RGID AND lg.DEL_STAT = 'A'
                  WHERE lr.GID_CID = p_gid_cid AND lr.CID = p_cid AND lr.DEL_STAT = 'A'
                    AND lg.GID_RID = r.GID AND lg.RID = r.RID)
   ORDER BY r.TYPE, r.NAME, r.GID, r.RID;
END//

-- Resources of the given types for the key manager, ordered by location (L_VBA, L_CHN) then NAME.
CREATE OR REPLACE PROCEDURE P_TRM_RESOURCES_GETALL_FOR_KM(IN p_types VARCHAR(100), IN p_del_stat VARCHAR(1))
BEGIN
  DECLARE v_del VARCHAR(1);
  DECLARE v_types VARCHAR(100);
  SET v_del = NULLIF(p_del_stat, '');
  SET v_types = REPLACE(COALESCE(p_types, ''), ' ', '');
  SELECT r.GID, r.RID, r.GID_TID, r.TID, r.TYPE, r.NAME, r.DESCRIPTION, r.MASK, r.L_CODE, r.L_BID, r.L_VBA, r.L_CHN,
         r.L_DCT, r.L_BIT, COALESCE(x.WEIGHT_VALID, 0) AS WEIGHT_VALID, COALESCE(x.WEIGHT_DIFF_LIMIT, 0) AS WEIGHT_DIFF_LIMIT,
         COALESCE(x.VALUE_STORAGE, 0) AS VALUE_STORAGE, COALESCE(x.DOUBLE_IDENT, 0) AS DOUBLE_IDENT,
         COALESCE(x.INSIDE_KEY, 0) AS INSIDE_KEY, COALESCE(x.SCALE, 0) AS SCALE, COALESCE(x.USB_CHARGER, 0) AS USB_CHARGER,
         r.LM_OPER_GID, r.LM_OPER_ID, r.LM_DATE, r.DEL_STAT, r.SYNC_STAT, r.CHK,
         v.GID AS VEHICLE_GID, v.VID AS VEHICLE_VID, v.NAME AS VEHICLE_NAME
    FROM RESOURCE r
    LEFT JOIN RESOURCE_EXTINFO x ON x.GID = r.GID AND x.RID = r.RID
    LEFT JOIN (SELECT v1.GID, v1.VID, v1.NAME, v1.RES_GID, v1.RES_ID,
                      ROW_NUMBER() OVER (PARTITION BY v1.RES_GID, v1.RES_ID ORDER BY v1.GID, v1.VID) AS RN
                 FROM VEHICLE v1 WHERE v1.DEL_STAT = 'A' AND v1.RES_ID IS NOT NULL) v
      ON v.RES_GID = r.GID AND v.RES_ID = r.RID AND v.RN = 1
   WHERE ((v_del IS NULL AND r.DEL_STAT <> 'T') OR r.DEL_STAT = v_del)
     AND (v_types = '' OR FIND_IN_SET(CAST(r.TYPE AS CHAR), v_types) > 0)
   ORDER BY r.L_VBA, r.L_CHN, r.NAME, r.GID, r.RID;
END//

-- =============================================================================================
-- DB events
-- =============================================================================================

-- Clears the pending database events (the terminal calls it at start-up). Returns the number removed.
CREATE OR REPLACE PROCEDURE P_TBL_DB_EVENT_DELETE(OUT p_RETURN_VALUE INT)
BEGIN
  DELETE e FROM DB_EVENT e;
  SET p_RETURN_VALUE = ROW_COUNT();
END//

-- =============================================================================================
-- Vehicle log
-- =============================================================================================

-- Insert (log_num NULL / 0 -> AUTO_INCREMENT; an unknown log_num is inserted as given) or update of a
-- vehicle log record; gid NULL = system GID; date_utc / date_local NULL = now. Returns LOG_NUM.
CREATE OR REPLACE PROCEDURE P_TBL_VEHICLE_LOG_ADDMOD(
  IN p_gid INT, IN p_log_num BIGINT, IN p_lb_gid INT, IN p_lb_log_num BIGINT, IN p_log_typ VARCHAR(16),
  IN p_date_utc DATETIME, IN p_date_local DATETIME, IN p_gid_vid INT, IN p_vid INT, IN p_gid_oid INT, IN p_oid INT,
  IN p_gid_cid INT, IN p_cid INT, IN p_odo INT, IN p_fuel INT, IN p_pplace_gid INT, IN p_pplace_pid INT, IN p_damage INT,
  IN p_clean_req INT, IN p_mask VARCHAR(20), IN p_description LONGTEXT, IN p_lm_oper_gid INT, IN p_lm_oper_id INT,
  IN p_del_stat VARCHAR(1), OUT p_RETURN_VALUE INT)
BEGIN
  DECLARE v_gid INT;
  DECLARE v_log_num BIGINT;
  SET v_gid = COALESCE(p_gid, dbo.F_SYS_GID(), 0);
  SET v_log_num = NULLIF(p_log_num, 0);
  IF v_log_num IS NOT NULL AND EXISTS (SELECT 1 FROM VEHICLE_LOG l WHERE l.GID = v_gid AND l.LOG_NUM = v_log_num) THEN
    UPDATE VEHICLE_LOG l
       SET l.LB_GID = p_lb_gid, l.LB_LOG_NUM = p_lb_log_num, l.LOG_TYP = COALESCE(p_log_typ, l.LOG_TYP),
           l.DATE_UTC = COALESCE(p_date_utc, l.DATE_UTC), l.DATE_LOCAL = COALESCE(p_date_local, l.DATE_LOCAL),
           l.GID_VID = COALESCE(p_gid_vid, l.GID_VID), l.VID = COALESCE(p_vid, l.VID), l.GID_OID = p_gid_oid,
           l.OID = p_oid, l.GID_CID = p_gid_cid, l.CID = p_cid, l.ODO = p_odo, l.FUEL = p_fuel,
           l.PPLACE_GID = p_pplace_gid, l.PPLACE_PID = p_pplace_pid, l.DAMAGE = p_damage, l.CLEAN_REQ = p_clean_req,
           l.MASK = COALESCE(p_mask, l.MASK), l.DESCRIPTION = p_description,
           l.LM_OPER_GID = COALESCE(p_lm_oper_gid, 0), l.LM_OPER_ID = COALESCE(p_lm_oper_id, 0), l.LM_DATE = NOW(),
           l.DEL_STAT = COALESCE(NULLIF(p_del_stat, ''), l.DEL_STAT)
     WHERE l.GID = v_gid AND l.LOG_NUM = v_log_num;
  ELSE
    INSERT INTO VEHICLE_LOG (GID, LOG_NUM, LB_GID, LB_LOG_NUM, LOG_TYP, DATE_UTC, DATE_LOCAL, GID_VID, VID, GID_OID, OID,
                             GID_CID, CID, ODO, FUEL, PPLACE_GID, PPLACE_PID, DAMAGE, CLEAN_REQ, MASK, DESCRIPTION,
                             LM_OPER_GID, LM_OPER_ID, LM_DATE, DEL_STAT, SYNC_STAT)
    VALUES (v_gid, v_log_num, p_lb_gid, p_lb_log_num, COALESCE(p_log_typ, ''), COALESCE(p_date_utc, UTC_TIMESTAMP()),
            COALESCE(p_date_local, NOW()), COALESCE(p_gid_vid, 0), COALESCE(p_vid, 0), p_gid_oid, p_oid, p_gid_cid,
            p_cid, p_odo, p_fuel, p_pplace_gid, p_pplace_pid, p_damage, p_clean_req, COALESCE(p_mask, ''),
            p_description, COALESCE(p_lm_oper_gid, 0), COALESCE(p_lm_oper_id, 0), NOW(),
            COALESCE(NULLIF(p_del_stat, ''), 'A'), 0);
    IF v_log_num IS NULL THEN
      SET v_log_num = LAST_INSERT_ID();
    END IF;
  END IF;
  SET p_RETURN_VALUE = v_log_num;
END//

-- One vehicle log record with vehicle, owner, access code and parking place names (deleted records hidden).
CREATE OR REPLACE PROCEDURE P_TBL_VEHICLE_LOG_GET(IN p_gid INT, IN p_log_num BIGINT)
BEGIN
  SELECT l.GID, l.LOG_NUM, l.LB_GID, l.LB_LOG_NUM, l.LOG_TYP, l.DATE_UTC, l.DATE_LOCAL, l.GID_VID, l.VID, l.GID_OID,
         l.OID, l.GID_CID, l.CID, l.ODO, l.FUEL, l.PPLACE_GID, l.PPLACE_PID, l.DAMAGE, l.CLEAN_REQ, l.MASK,
         l.DESCRIPTION, l.LM_OPER_GID, l.LM_OPER_ID, l.LM_DATE, l.DEL_STAT, l.SYNC_STAT, l.CHK,
         v.NAME AS VEHICLE_NAME,
         CAST(CASE WHEN o.OID IS NULL THEN NULL
                   ELSE TRIM(REPLACE(CONCAT_WS(' ', o.NAME_PREFIX, o.FIRSTNAME, o.MIDNAME, o.LASTNAME), '  ', ' ')) END
              AS VARCHAR(250)) AS OWNER_NAME,
         CAST(c.CODENAME AS VARCHAR(250)) AS ACCESS_NAME, p.NAME AS PPLACE_NAME
    FROM VEHICLE_LOG l
    LEFT JOIN VEHICLE v ON v.GID = l.GID_VID AND v.VID = l.VID
    LEFT JOIN OWNER o ON o.GID = l.GID_OID AND o.OID = l.OID
    LEFT JOIN ACCESS_CODE c ON c.GID = l.GID_CID AND c.CID = l.CID
    LEFT JOIN PARK_PLACE p ON p.GID = l.PPLACE_GID AND p.PID = l.PPLACE_PID
   WHERE (p_gid IS NULL OR l.GID = p_gid) AND (p_log_num IS NULL OR l.LOG_NUM = p_log_num) AND l.DEL_STAT <> 'T'
   ORDER BY l.GID, l.LOG_NUM;
END//

DELIMITER ;
