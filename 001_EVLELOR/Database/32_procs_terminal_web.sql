-- 32_procs_terminal_web.sql : stored procedures mapped in 001_EVLELOR/src/DataContexts/MainDCDataContext.TerminalAndWeb.cs and
-- MainDCDataContext.LinksAndLog.designer.cs: terminal (P_TRM_*) queries on warnings, time-forbidden resources, logins /
-- logouts, owner deletion, resource group members and rights, resource states; P_VAR_N_SET; the web paging lists
-- P_WEB_AC_WITH_OWNERS_GETALL / _ALLDEVSTS_ / _BOOKING_ / _CABINET_STATUS_ / P_WEB_HISTORY; the link tables
-- L_RES_GRP_OWNER, L_RESOURCE_GRP, L_RIGHTS, L_TREST_OWNER / _RESOURCE / _RESOURCE_GRP; LOG_BIN (P_TBL_LOG_ADD),
-- the XML exports of L_RESOURCE_GRP, L_RIGHTS, LOG_BIN, LOGGED_USER; the MESSAGE (e-mail queue) procedures.
-- Not here (mapped in two pieces, held by later files): P_VAR_SET, P_VAR_D_SET, P_VAR_S_SET, P_VAR_I_SET,
-- P_VAR_I_INC, P_VAR_N_INC (40_procs_drasabex.sql); P_TBL_L_RIGHTS_GET, P_TBL_L_RIGHTS_ADD, P_TBL_L_RIGHTS_ADD2,
-- P_TBL_L_RESOURCE_GRP_ADDMOD, P_TRM_OWNER_DELETE (41_procs_lenel.sql).
-- Conventions: parameters are the mapping's names prefixed with p_; procedures whose mapping returns int end
-- with OUT p_RETURN_VALUE INT; DEL_STAT 'A' = active, 'T' = deleted; a NULL del_stat parameter hides deleted
-- rows, a given one selects exactly that state. Paging lists fill a temporary table, number the rows with
-- ROW_NUMBER() ordered by a whitelisted column (prepared statement) and return one page (rowcnt <= 0 = all).
-- ALLDEVSTS points used (as in 30/33): DCT 3 BIT 4 key sensor state, DCT 3 BIT 20 RFID read in the slot (DATA),
-- DCT 3 BIT 999 error code (P_TRM_GET_ERRORS); warnings: DCT 3 BIT 998 (warning code, STATE <> 0);
-- device firmware version: DATA of point (VBA, CHN 0, DCT 0, BIT 0).
-- XML exports: <ROOT><TABLE_NAME COLUMN="value" .../>...</ROOT> (F_XML_ATTR / F_XML_DT of 20_functions.sql).
-- Private helpers of this file: FX32_TS_MATCH (is a TIME_STRUCT interval active at a moment),
-- FX32_OWNER_NAME (display name of an owner).

DELIMITER //

-- ---------------------------------------------------------------------------------------------
-- helpers (not mapped)
-- ---------------------------------------------------------------------------------------------
-- 1 when the time structure (day 0 = every day, 1 = Monday .. 7 = Sunday; time of day from START_TIME..END_TIME,
-- over midnight when END < START; validity START_DATE..END_DATE inclusive) covers p_at, else 0.
CREATE OR REPLACE FUNCTION FX32_TS_MATCH(p_at DATETIME, p_day INT, p_start_time DATETIME, p_end_time DATETIME,
    p_start_date DATETIME, p_end_date DATETIME) RETURNS INT
DETERMINISTIC
BEGIN
  DECLARE v_t TIME;
  IF p_at IS NULL THEN
    RETURN 0;
  END IF;
  IF p_start_date IS NOT NULL AND p_at < DATE(p_start_date) THEN
    RETURN 0;
  END IF;
  IF p_end_date IS NOT NULL AND p_at >= DATE(p_end_date) + INTERVAL 1 DAY THEN
    RETURN 0;
  END IF;
  IF COALESCE(p_day, 0) <> 0 AND p_day <> WEEKDAY(p_at) + 1 THEN
    RETURN 0;
  END IF;
  SET v_t = TIME(p_at);
  IF p_start_time IS NULL OR p_end_time IS NULL THEN
    RETURN 1;
  END IF;
  IF TIME(p_end_time) >= TIME(p_start_time) THEN
    RETURN IF(v_t BETWEEN TIME(p_start_time) AND TIME(p_end_time), 1, 0);
  END IF;
  RETURN IF(v_t >= TIME(p_start_time) OR v_t <= TIME(p_end_time), 1, 0);
END//

CREATE OR REPLACE FUNCTION FX32_OWNER_NAME(p_prefix VARCHAR(5), p_first VARCHAR(80), p_mid VARCHAR(80), p_last VARCHAR(80))
RETURNS VARCHAR(252) CHARSET utf8mb4
DETERMINISTIC
BEGIN
  RETURN NULLIF(CONCAT_WS(' ', NULLIF(TRIM(p_prefix), ''), NULLIF(TRIM(p_first), ''), NULLIF(TRIM(p_mid), ''),
                          NULLIF(TRIM(p_last), '')), '');
END//

-- =============================================================================================
-- MainDCDataContext.TerminalAndWeb.cs
-- =============================================================================================

-- Warnings of the cabinet: points DCT 3 BIT 998 with a warning code (STATE <> 0); ERR_MSG = localized text of
-- 'ALLDEVWRN_<state>' (STR_RESOURCE), else the point's DATA, else that resource id.
CREATE OR REPLACE PROCEDURE P_TRM_GET_WARNINGS()
BEGIN
  SELECT a.GID, a.VBA, a.CHN, a.DCT, a.BIT, a.STATE, a.DATE_K, a.DATE_E, a.DATA, a.LM_OPER_GID, a.LM_OPER_ID,
         a.LM_DATE, a.DEL_STAT, a.SYNC_STAT, a.CHK,
         CAST(COALESCE(F_SYS_GET_RES_STR(CONCAT('ALLDEVWRN_', a.STATE)), NULLIF(a.DATA, ''), CONCAT('ALLDEVWRN_', a.STATE)) AS CHAR) AS ERR_MSG
    FROM ALLDEVSTS a
   WHERE a.DCT = 3 AND a.BIT = 998 AND a.STATE <> 0 AND a.DEL_STAT = 'A'
     AND a.GID = COALESCE(F_SYS_GID(), a.GID)
   ORDER BY a.VBA, a.CHN;
END//

-- Resources of an owner (through his rights: L_RIGHTS -> L_RESOURCE_GRP) on which a time restriction with the
-- given ACTION (1 = disabled/forbidden; NULL = any) is in force at p_date. The restriction may be the resource's
-- (RESOURCE.TID / L_TREST_RESOURCE), the resource group's (RESOURCE_GRP.TID / L_TREST_RESOURCE_GRP) or the
-- owner's (OWNER.TID / L_TREST_OWNER). START_TIME / END_TIME are the interval on p_date's day; NAME = restriction name.
CREATE OR REPLACE PROCEDURE P_TRM_GET_TIMEFORB_RESOURCES_FOR_OWNER(IN p_gid_oid INT, IN p_oid INT, IN p_date DATETIME, IN p_action INT)
BEGIN
  DECLARE v_at DATETIME DEFAULT COALESCE(p_date, NOW());
  DROP TEMPORARY TABLE IF EXISTS t32_tr;
  CREATE TEMPORARY TABLE t32_tr (GID_RID INT NOT NULL, RID INT NOT NULL, GID_TID INT NOT NULL, TID INT NOT NULL);
  -- the owner's resources (rights through groups)
  INSERT INTO t32_tr (GID_RID, RID, GID_TID, TID)
    SELECT DISTINCT lg.GID_RID, lg.RID, g.GID_TID, g.TID
      FROM L_RIGHTS lr
      JOIN RESOURCE_GRP g ON g.GID = lr.GID_RGID AND g.RGID = lr.RGID AND g.DEL_STAT = 'A'
      JOIN L_RESOURCE_GRP lg ON lg.GID_RGID = g.GID AND lg.RGID = g.RGID AND lg.DEL_STAT = 'A'
     WHERE lr.GID_OID = p_gid_oid AND lr.OID = p_oid AND lr.DEL_STAT = 'A' AND g.TID <> 0;
  INSERT INTO t32_tr (GID_RID, RID, GID_TID, TID)
    SELECT DISTINCT lg.GID_RID, lg.RID, lt.GID_TID, lt.TID
      FROM L_RIGHTS lr
      JOIN L_RESOURCE_GRP lg ON lg.GID_RGID = lr.GID_RGID AND lg.RGID = lr.RGID AND lg.DEL_STAT = 'A'
      JOIN L_TREST_RESOURCE_GRP lt ON lt.GID_RGID = lr.GID_RGID AND lt.RGID = lr.RGID AND lt.DEL_STAT = 'A'
     WHERE lr.GID_OID = p_gid_oid AND lr.OID = p_oid AND lr.DEL_STAT = 'A';
  INSERT INTO t32_tr (GID_RID, RID, GID_TID, TID)
    SELECT DISTINCT r.GID, r.RID, r.GID_TID, r.TID
      FROM L_RIGHTS lr
      JOIN L_RESOURCE_GRP lg ON lg.GID_RGID = lr.GID_RGID AND lg.RGID = lr.RGID AND lg.DEL_STAT = 'A'
      JOIN RESOURCE r ON r.GID = lg.GID_RID AND r.RID = lg.RID AND r.DEL_STAT = 'A'
     WHERE lr.GID_OID = p_gid_oid AND lr.OID = p_oid AND lr.DEL_STAT = 'A' AND COALESCE(r.TID, 0) <> 0;
  INSERT INTO t32_tr (GID_RID, RID, GID_TID, TID)
    SELECT DISTINCT lg.GID_RID, lg.RID, lt.GID_TID, lt.TID
      FROM L_RIGHTS lr
      JOIN L_RESOURCE_GRP lg ON lg.GID_RGID = lr.GID_RGID AND lg.RGID = lr.RGID AND lg.DEL_STAT = 'A'
      JOIN L_TREST_RESOURCE lt ON lt.GID_RID = lg.GID_RID AND lt.RID = lg.RID AND lt.DEL_STAT = 'A'
     WHERE lr.GID_OID = p_gid_oid AND lr.OID = p_oid AND lr.DEL_STAT = 'A';
  -- the owner's own restriction applies to all his resources
  INSERT INTO t32_tr (GID_RID, RID, GID_TID, TID)
    SELECT DISTINCT lg.GID_RID, lg.RID, ot.GID_TID, ot.TID
      FROM L_RIGHTS lr
      JOIN L_RESOURCE_GRP lg ON lg.GID_RGID = lr.GID_RGID AND lg.RGID = lr.RGID AND lg.DEL_STAT = 'A'
      JOIN (SELECT o.GID AS GID_OID, o.OID, o.GID_TID, o.TID FROM OWNER o
             WHERE o.GID = p_gid_oid AND o.OID = p_oid AND COALESCE(o.TID, 0) <> 0
            UNION
            SELECT lto.GID_OID, lto.OID, lto.GID_TID, lto.TID FROM L_TREST_OWNER lto
             WHERE lto.GID_OID = p_gid_oid AND lto.OID = p_oid AND lto.DEL_STAT = 'A') ot
        ON ot.GID_OID = lr.GID_OID AND ot.OID = lr.OID
     WHERE lr.GID_OID = p_gid_oid AND lr.OID = p_oid AND lr.DEL_STAT = 'A';
  SELECT DISTINCT x.GID_RID, x.RID, COALESCE(ts.ACTION, 0) AS ACTION,
         CAST(TIMESTAMP(DATE(v_at), COALESCE(TIME(ts.START_TIME), '00:00:00')) AS DATETIME) AS START_TIME,
         CAST(TIMESTAMP(DATE(v_at), COALESCE(TIME(ts.END_TIME), '23:59:59')) AS DATETIME) AS END_TIME,
         CAST(COALESCE(tr.NAME, '') AS VARCHAR(50)) AS NAME
    FROM t32_tr x
    JOIN TIME_RESTRICTION tr ON tr.GID = x.GID_TID AND tr.TID = x.TID AND tr.DEL_STAT = 'A'
    JOIN TIME_STRUCT ts ON ts.GID_TID = tr.GID AND ts.TID = tr.TID AND ts.DEL_STAT = 'A'
    JOIN RESOURCE r ON r.GID = x.GID_RID AND r.RID = x.RID AND r.DEL_STAT = 'A'
   WHERE (p_action IS NULL OR ts.ACTION = p_action)
     AND FX32_TS_MATCH(v_at, ts.DAY, ts.START_TIME, ts.END_TIME, ts.START_DATE, ts.END_DATE) = 1
   ORDER BY x.GID_RID, x.RID;
  DROP TEMPORARY TABLE IF EXISTS t32_tr;
END//

-- Logout of a user/operator: his LOGGED_USER rows (matching the given code / resource where given) move to
-- LOGGED_USER_ARC with DATE_LOGOUT; a LOG_BIN 'LOGOUT' event is written (DESC = type, e.g. 'TERM').
-- Returns the number of sessions closed.
CREATE OR REPLACE PROCEDURE P_TRM_OPERATOR_LOGOUT(IN p_o_gid INT, IN p_oid INT, IN p_c_gid INT, IN p_cid INT, IN p_r_gid INT,
    IN p_rid INT, IN p_type VARCHAR(10), OUT p_RETURN_VALUE INT)
BEGIN
  DECLARE v_cnt INT DEFAULT 0;
  INSERT INTO LOGGED_USER_ARC (O_GID, OID, C_GID, CID, R_GID, RID, LOGON_TYPE, DATE_LOGON, DATE_LAST_OP, DATE_EXPIRED,
                               DEL_STAT, SYNC_STAT, CHK, DATE_LOGOUT)
    SELECT lu.O_GID, lu.OID, lu.C_GID, lu.CID, lu.R_GID, lu.RID, lu.LOGON_TYPE, lu.DATE_LOGON, lu.DATE_LAST_OP,
           lu.DATE_EXPIRED, 'T', lu.SYNC_STAT, lu.CHK, NOW()
      FROM LOGGED_USER lu
     WHERE lu.O_GID = p_o_gid AND lu.OID = p_oid
       AND (p_c_gid IS NULL OR lu.C_GID = p_c_gid) AND (p_cid IS NULL OR lu.CID = p_cid)
       AND (p_r_gid IS NULL OR lu.R_GID = p_r_gid) AND (p_rid IS NULL OR lu.RID = p_rid);
  DELETE lu FROM LOGGED_USER lu
   WHERE lu.O_GID = p_o_gid AND lu.OID = p_oid
     AND (p_c_gid IS NULL OR lu.C_GID = p_c_gid) AND (p_cid IS NULL OR lu.CID = p_cid)
     AND (p_r_gid IS NULL OR lu.R_GID = p_r_gid) AND (p_rid IS NULL OR lu.RID = p_rid);
  SET v_cnt = ROW_COUNT();
  INSERT INTO LOG_BIN (GID, LOG_TYP, VBA, CHN, DCT, BIT, DATE_K, DATE_E, R_GID, RID, O_GID, OID, C_GID, CID, `DESC`)
  VALUES (COALESCE(F_SYS_GID(), 0), 'LOGOUT', 0, 0, 0, 0, NOW(), NOW(), p_r_gid, p_rid, p_o_gid, p_oid, p_c_gid, p_cid, p_type);
  SET p_RETURN_VALUE = v_cnt;
END//

-- A resource with the owners (and their access codes) who have a right to it (L_RIGHTS -> group containing the
-- resource). One row per owner/code; one row with NULL owner columns when nobody has a right.
-- type = owner type filter (OWN_TYPE), filter = part of the owner's name; del_stat applies to the resource.
CREATE OR REPLACE PROCEDURE P_TRM_OWNERS_GETALL_FOR_RESOURCES(IN p_gid_rid INT, IN p_rid INT, IN p_type INT,
    IN p_del_stat VARCHAR(1), IN p_filter VARCHAR(150))
BEGIN
  SELECT DISTINCT r.GID, r.RID, r.GID_TID, r.TID, r.TYPE, r.NAME, r.DESCRIPTION, r.MASK, r.L_CODE, r.L_BID, r.L_VBA,
         r.L_CHN, r.L_DCT, r.L_BIT,
         COALESCE(e.WEIGHT_VALID, 0) AS WEIGHT_VALID, COALESCE(e.WEIGHT_DIFF_LIMIT, 0) AS WEIGHT_DIFF_LIMIT,
         COALESCE(e.VALUE_STORAGE, 0) AS VALUE_STORAGE, COALESCE(e.DOUBLE_IDENT, 0) AS DOUBLE_IDENT,
         COALESCE(e.INSIDE_KEY, 0) AS INSIDE_KEY, COALESCE(e.SCALE, 0) AS SCALE, COALESCE(e.USB_CHARGER, 0) AS USB_CHARGER,
         r.LM_OPER_GID, r.LM_OPER_ID, r.LM_DATE, r.DEL_STAT, r.SYNC_STAT, r.CHK,
         ow.GID_OID, ow.OID, ow.OWN_TYPE, ow.NAME_PREFIX, ow.FIRSTNAME, ow.MIDNAME, ow.LASTNAME, ow.OWN_MASK,
         ow.GID_CID, ow.CID
    FROM RESOURCE r
    LEFT JOIN RESOURCE_EXTINFO e ON e.GID = r.GID AND e.RID = r.RID
    LEFT JOIN (SELECT DISTINCT lg.GID_RID, lg.RID, o.GID AS GID_OID, o.OID, o.OWN_TYPE, o.NAME_PREFIX, o.FIRSTNAME,
                      o.MIDNAME, o.LASTNAME, oe.OWN_MASK, lr.GID_CID, lr.CID
                 FROM L_RESOURCE_GRP lg
                 JOIN RESOURCE_GRP g ON g.GID = lg.GID_RGID AND g.RGID = lg.RGID AND g.DEL_STAT = 'A'
                 JOIN L_RIGHTS lr ON lr.GID_RGID = lg.GID_RGID AND lr.RGID = lg.RGID AND lr.DEL_STAT = 'A'
                 JOIN OWNER o ON o.GID = lr.GID_OID AND o.OID = lr.OID AND o.DEL_STAT = 'A'
                 JOIN ACCESS_CODE ac ON ac.GID = lr.GID_CID AND ac.CID = lr.CID AND ac.DEL_STAT = 'A'
                 LEFT JOIN OWNER_EXTINFO oe ON oe.GID = o.GID AND oe.OID = o.OID
                WHERE lg.DEL_STAT = 'A' AND lg.GID_RID = p_gid_rid AND lg.RID = p_rid
                  AND (p_type IS NULL OR o.OWN_TYPE = p_type)
                  AND (COALESCE(p_filter, '') = ''
                       OR CONCAT_WS(' ', o.NAME_PREFIX, o.FIRSTNAME, o.MIDNAME, o.LASTNAME) LIKE CONCAT('%', p_filter, '%'))) ow
      ON ow.GID_RID = r.GID AND ow.RID = r.RID
   WHERE r.GID = p_gid_rid AND r.RID = p_rid
     AND ((p_del_stat IS NULL AND r.DEL_STAT <> 'T') OR r.DEL_STAT = p_del_stat)
   ORDER BY ow.LASTNAME, ow.FIRSTNAME, ow.GID_OID, ow.OID;
END//

-- Recalculates the scheduled system events (SYS_EVENT): events whose condition object (RESOURCE / OWNER /
-- ACCESS_CODE) no longer exists or is deleted are marked deleted. Returns the number of active events left.
CREATE OR REPLACE PROCEDURE P_TRM_RECALC_ALL_EVENTS(OUT p_RETURN_VALUE INT)
BEGIN
  UPDATE SYS_EVENT se SET se.DEL_STAT = 'T', se.LM_DATE = NOW()
   WHERE se.DEL_STAT = 'A'
     AND ((UPPER(se.COND_OBJECT) = 'RESOURCE' AND NOT EXISTS
            (SELECT 1 FROM RESOURCE r WHERE r.GID = se.COND_GID AND r.RID = se.COND_ID AND r.DEL_STAT = 'A'))
       OR (UPPER(se.COND_OBJECT) = 'OWNER' AND NOT EXISTS
            (SELECT 1 FROM OWNER o WHERE o.GID = se.COND_GID AND o.OID = se.COND_ID AND o.DEL_STAT = 'A'))
       OR (UPPER(se.COND_OBJECT) = 'ACCESS_CODE' AND NOT EXISTS
            (SELECT 1 FROM ACCESS_CODE ac WHERE ac.GID = se.COND_GID AND ac.CID = se.COND_ID AND ac.DEL_STAT = 'A')));
  SET p_RETURN_VALUE = (SELECT COUNT(*) FROM SYS_EVENT se WHERE se.DEL_STAT = 'A');
END//

-- One resource with its current state (OWNER_RES_STATE), the owner holding it and its device point (location).
CREATE OR REPLACE PROCEDURE P_TRM_RESOURCE_GET_INFO(IN p_gid INT, IN p_rid INT)
BEGIN
  SELECT r.GID, r.RID, r.TYPE, r.NAME, r.MASK, r.L_CODE, s.STATE, s.MOD_DATE,
         CAST(FX32_OWNER_NAME(o.NAME_PREFIX, o.FIRSTNAME, o.MIDNAME, o.LASTNAME) AS VARCHAR(250)) AS Owner_name,
         r.GID AS ADS_GID, COALESCE(r.L_VBA, 0) AS ADS_VBA, COALESCE(r.L_CHN, 0) AS ADS_CHN,
         COALESCE(r.L_DCT, 0) AS ADS_DCT, COALESCE(r.L_BIT, 0) AS ADS_BIT
    FROM RESOURCE r
    LEFT JOIN OWNER_RES_STATE s ON s.GID_RID = r.GID AND s.RID = r.RID AND s.DEL_STAT = 'A'
    LEFT JOIN OWNER o ON o.GID = s.GID_OID AND o.OID = s.OID AND s.OID <> 0
   WHERE r.GID = p_gid AND r.RID = p_rid;
END//

-- Resource groups an access code has a right to (L_RIGHTS), optionally of one group type (1 = the code's own group).
CREATE OR REPLACE PROCEDURE P_TRM_RESOURCE_GRP_GETALL_FOR_AC(IN p_gid_cid INT, IN p_cid INT, IN p_res_grp_type INT)
BEGIN
  SELECT DISTINCT g.GID, g.RGID, g.GID_TID, g.TID, g.TYPE, CAST(g.GROUP_NAME AS VARCHAR(200)) AS GROUP_NAME, g.GROUP_DESC,
         g.MASK, g.LM_OPER_GID, g.LM_OPER_ID, g.LM_DATE, g.DEL_STAT, g.SYNC_STAT, g.CHK
    FROM L_RIGHTS lr
    JOIN RESOURCE_GRP g ON g.GID = lr.GID_RGID AND g.RGID = lr.RGID AND g.DEL_STAT = 'A'
   WHERE lr.GID_CID = p_gid_cid AND lr.CID = p_cid AND lr.DEL_STAT = 'A'
     AND (p_res_grp_type IS NULL OR g.TYPE = p_res_grp_type)
   ORDER BY g.GROUP_NAME, g.GID, g.RGID;
END//

-- Access codes (with their owners) that have a right to a resource group.
CREATE OR REPLACE PROCEDURE P_TRM_RESOURCE_GRP_MEMBER_CARDS_GETALL(IN p_gid_rgid INT, IN p_rgid INT, IN p_del_stat VARCHAR(1))
BEGIN
  SELECT DISTINCT lr.GID_CID, lr.CID, lr.GID_OID, lr.OID
    FROM L_RIGHTS lr
   WHERE lr.GID_RGID = p_gid_rgid AND lr.RGID = p_rgid
     AND ((p_del_stat IS NULL AND lr.DEL_STAT <> 'T') OR lr.DEL_STAT = p_del_stat)
   ORDER BY lr.GID_OID, lr.OID, lr.GID_CID, lr.CID;
END//

-- Owners who are members of a resource group: L_RES_GRP_OWNER members and owners with a right (L_RIGHTS).
CREATE OR REPLACE PROCEDURE P_TRM_RESOURCE_GRP_MEMBER_OWNERS_GETALL(IN p_gid_rgid INT, IN p_rgid INT, IN p_del_stat VARCHAR(1))
BEGIN
  SELECT o.GID AS GID_OID, o.OID, o.NAME_PREFIX, o.FIRSTNAME, o.MIDNAME, o.LASTNAME, o.OWN_TYPE, o.MASK AS OWNER_MASK
    FROM OWNER o
   WHERE o.DEL_STAT <> 'T'
     AND (EXISTS (SELECT 1 FROM L_RES_GRP_OWNER l WHERE l.GID_RGID = p_gid_rgid AND l.RGID = p_rgid
                     AND l.GID_OID = o.GID AND l.OID = o.OID
                     AND ((p_del_stat IS NULL AND l.DEL_STAT <> 'T') OR l.DEL_STAT = p_del_stat))
       OR EXISTS (SELECT 1 FROM L_RIGHTS lr WHERE lr.GID_RGID = p_gid_rgid AND lr.RGID = p_rgid
                     AND lr.GID_OID = o.GID AND lr.OID = o.OID
                     AND ((p_del_stat IS NULL AND lr.DEL_STAT <> 'T') OR lr.DEL_STAT = p_del_stat)))
   ORDER BY o.LASTNAME, o.FIRSTNAME, o.GID, o.OID;
END//

-- Removes every resource from a resource group (L_RESOURCE_GRP rows of the group -> 'T'). Returns the RGID.
CREATE OR REPLACE PROCEDURE P_TRM_RESOURCE_GRP_RIGHTS_DELETE(IN p_gid_rgid INT, IN p_rgid INT, IN p_lm_oper_gid INT, IN p_lm_oper_id INT,
    OUT p_RETURN_VALUE INT)
BEGIN
  UPDATE L_RESOURCE_GRP l
     SET l.DEL_STAT = 'T', l.LM_OPER_GID = COALESCE(p_lm_oper_gid, 0), l.LM_OPER_ID = COALESCE(p_lm_oper_id, 0), l.LM_DATE = NOW()
   WHERE l.GID_RGID = p_gid_rgid AND l.RGID = p_rgid AND l.DEL_STAT <> 'T';
  SET p_RETURN_VALUE = p_rgid;
END//

-- Resources of a resource group (L_RESOURCE_GRP) with the resource data; DEL_STAT = the link's state,
-- DEL_STAT1 = the resource's. res_type filters RESOURCE.TYPE; del_stat filters the link (deleted resources hidden).
CREATE OR REPLACE PROCEDURE P_TRM_RESOURCE_GRP_RIGHTS_GETALL(IN p_gid_rgid INT, IN p_rgid INT, IN p_res_type INT, IN p_del_stat VARCHAR(1))
BEGIN
  SELECT l.GID_RGID, l.RGID, l.DEL_STAT, r.GID, r.RID, r.GID_TID, r.TID, r.TYPE, r.NAME, r.DESCRIPTION, r.MASK, r.L_CODE,
         r.L_BID, r.L_VBA, r.L_CHN, r.L_DCT, r.L_BIT,
         COALESCE(e.WEIGHT_VALID, 0) AS WEIGHT_VALID, COALESCE(e.WEIGHT_DIFF_LIMIT, 0) AS WEIGHT_DIFF_LIMIT,
         COALESCE(e.VALUE_STORAGE, 0) AS VALUE_STORAGE, COALESCE(e.DOUBLE_IDENT, 0) AS DOUBLE_IDENT,
         COALESCE(e.INSIDE_KEY, 0) AS INSIDE_KEY, COALESCE(e.SCALE, 0) AS SCALE, COALESCE(e.USB_CHARGER, 0) AS USB_CHARGER,
         r.LM_OPER_GID, r.LM_OPER_ID, r.LM_DATE, r.DEL_STAT AS DEL_STAT1, r.SYNC_STAT, r.CHK
    FROM L_RESOURCE_GRP l
    JOIN RESOURCE r ON r.GID = l.GID_RID AND r.RID = l.RID AND r.DEL_STAT <> 'T'
    LEFT JOIN RESOURCE_EXTINFO e ON e.GID = r.GID AND e.RID = r.RID
   WHERE l.GID_RGID = p_gid_rgid AND l.RGID = p_rgid
     AND (p_res_type IS NULL OR r.TYPE = p_res_type)
     AND ((p_del_stat IS NULL AND l.DEL_STAT <> 'T') OR l.DEL_STAT = p_del_stat)
   ORDER BY r.NAME, r.GID, r.RID;
END//

-- Gives (key_stat 'A') or takes back (key_stat 'T') a resource (e.g. a value-storage box) to/from an access code:
-- the resource is put into / removed from the code's own resource group (TYPE 1), which is created (named after
-- the code) and linked to the code and owner (L_RIGHTS) when missing. Returns the RGID of the own group.
CREATE OR REPLACE PROCEDURE P_TRM_RESOURCE_SAVE_FOR_AC(IN p_gid_oid INT, IN p_oid INT, IN p_gid_cid INT, IN p_cid INT,
    IN p_gid_rid INT, IN p_rid INT, IN p_lm_oper_gid INT, IN p_lm_oper_id INT, IN p_key_stat VARCHAR(1), OUT p_RETURN_VALUE INT)
BEGIN
  DECLARE v_og INT DEFAULT COALESCE(p_lm_oper_gid, 0);
  DECLARE v_oi INT DEFAULT COALESCE(p_lm_oper_id, 0);
  DECLARE v_stat VARCHAR(1) DEFAULT COALESCE(NULLIF(p_key_stat, ''), 'A');
  DECLARE v_ggid INT DEFAULT NULL;
  DECLARE v_rgid INT DEFAULT NULL;
  SELECT g.GID, g.RGID INTO v_ggid, v_rgid
    FROM L_RIGHTS lr
    JOIN RESOURCE_GRP g ON g.GID = lr.GID_RGID AND g.RGID = lr.RGID AND g.DEL_STAT = 'A' AND g.TYPE = 1
   WHERE lr.GID_CID = p_gid_cid AND lr.CID = p_cid AND lr.DEL_STAT = 'A'
   ORDER BY g.RGID LIMIT 1;
  IF v_rgid IS NULL THEN
    IF v_stat = 'T' THEN
      SET p_RETURN_VALUE = 0;
    ELSE
      SET v_ggid = p_gid_cid;
      INSERT INTO RESOURCE_GRP (GID, GID_TID, TID, TYPE, GROUP_NAME, LM_OPER_GID, LM_OPER_ID, LM_DATE, DEL_STAT)
      VALUES (v_ggid, 0, 0, 1,
              COALESCE((SELECT ac.CODENAME FROM ACCESS_CODE ac WHERE ac.GID = p_gid_cid AND ac.CID = p_cid), CONCAT('AC ', p_cid)),
              v_og, v_oi, NOW(), 'A');
      SET v_rgid = LAST_INSERT_ID();
      INSERT INTO L_RIGHTS (GID_CID, CID, GID_OID, OID, GID_RGID, RGID, LM_OPER_GID, LM_OPER_ID, LM_DATE, DEL_STAT)
      VALUES (p_gid_cid, p_cid, p_gid_oid, p_oid, v_ggid, v_rgid, v_og, v_oi, NOW(), 'A')
      ON DUPLICATE KEY UPDATE DEL_STAT = 'A', LM_OPER_GID = v_og, LM_OPER_ID = v_oi, LM_DATE = NOW();
    END IF;
  END IF;
  IF v_rgid IS NOT NULL THEN
    INSERT INTO L_RESOURCE_GRP (GID_RGID, RGID, GID_RID, RID, LM_OPER_GID, LM_OPER_ID, LM_DATE, DEL_STAT)
    VALUES (v_ggid, v_rgid, p_gid_rid, p_rid, v_og, v_oi, NOW(), v_stat)
    ON DUPLICATE KEY UPDATE DEL_STAT = v_stat, LM_OPER_GID = v_og, LM_OPER_ID = v_oi, LM_DATE = NOW();
    SET p_RETURN_VALUE = v_rgid;
  END IF;
END//

-- Sets the location code (RFID of the key / box) of a resource. Returns the RID (0 when not found).
CREATE OR REPLACE PROCEDURE P_TRM_RESOURCES_CHANGE_L_CODE(IN p_gid_rid INT, IN p_rid INT, IN p_l_code VARCHAR(128),
    IN p_lm_oper_gid INT, IN p_lm_oper_id INT, OUT p_RETURN_VALUE INT)
BEGIN
  UPDATE RESOURCE r
     SET r.L_CODE = p_l_code, r.LM_OPER_GID = COALESCE(p_lm_oper_gid, 0), r.LM_OPER_ID = COALESCE(p_lm_oper_id, 0), r.LM_DATE = NOW()
   WHERE r.GID = p_gid_rid AND r.RID = p_rid;
  SET p_RETURN_VALUE = IF(EXISTS (SELECT 1 FROM RESOURCE r WHERE r.GID = p_gid_rid AND r.RID = p_rid), p_rid, 0);
END//

-- Takes every resource back from an access code: the resources of its own group(s) (TYPE 1) are marked 'T'.
-- Returns the number of resources removed.
CREATE OR REPLACE PROCEDURE P_TRM_RESOURCES_DELETE_FOR_AC(IN p_gid_cid INT, IN p_cid INT, IN p_lm_oper_gid INT, IN p_lm_oper_id INT,
    OUT p_RETURN_VALUE INT)
BEGIN
  UPDATE L_RESOURCE_GRP l
     SET l.DEL_STAT = 'T', l.LM_OPER_GID = COALESCE(p_lm_oper_gid, 0), l.LM_OPER_ID = COALESCE(p_lm_oper_id, 0), l.LM_DATE = NOW()
   WHERE l.DEL_STAT <> 'T'
     AND EXISTS (SELECT 1 FROM L_RIGHTS lr
                   JOIN RESOURCE_GRP g ON g.GID = lr.GID_RGID AND g.RGID = lr.RGID AND g.TYPE = 1
                  WHERE lr.GID_CID = p_gid_cid AND lr.CID = p_cid AND lr.DEL_STAT <> 'T'
                    AND g.GID = l.GID_RGID AND g.RGID = l.RGID);
  SET p_RETURN_VALUE = ROW_COUNT();
END//

-- Resources an owner has a right to (L_RIGHTS -> L_RESOURCE_GRP -> RESOURCE); res_types = comma separated
-- RESOURCE.TYPE list (NULL/'' = all); del_stat filters the resources.
CREATE OR REPLACE PROCEDURE P_TRM_RESOURCES_GETALL_FOR_OWNER(IN p_gid_oid INT, IN p_oid INT, IN p_res_types VARCHAR(50), IN p_del_stat VARCHAR(1))
BEGIN
  DECLARE v_types VARCHAR(50) DEFAULT REPLACE(REPLACE(COALESCE(p_res_types, ''), ' ', ''), ';', ',');
  SELECT DISTINCT r.GID AS R_GID, r.RID, r.TYPE AS RES_TYPE, r.NAME AS RES_NAME, r.L_CODE, r.L_BID, r.L_VBA, r.L_CHN, r.L_DCT, r.L_BIT
    FROM L_RIGHTS lr
    JOIN RESOURCE_GRP g ON g.GID = lr.GID_RGID AND g.RGID = lr.RGID AND g.DEL_STAT = 'A'
    JOIN L_RESOURCE_GRP lg ON lg.GID_RGID = g.GID AND lg.RGID = g.RGID AND lg.DEL_STAT = 'A'
    JOIN RESOURCE r ON r.GID = lg.GID_RID AND r.RID = lg.RID
   WHERE lr.GID_OID = p_gid_oid AND lr.OID = p_oid AND lr.DEL_STAT = 'A'
     AND (v_types = '' OR FIND_IN_SET(CAST(r.TYPE AS CHAR), v_types) > 0)
     AND ((p_del_stat IS NULL AND r.DEL_STAT <> 'T') OR r.DEL_STAT = p_del_stat)
   ORDER BY r.NAME, r.GID, r.RID;
END//

-- Keys (TYPE 2) with a place in the cabinet that are not in their place now (key sensor DCT 3 BIT 4 is not 1),
-- i.e. the keys that can be replaced / re-registered.
CREATE OR REPLACE PROCEDURE P_TRM_RESOURCES_GETALL_FOR_REPLACE()
BEGIN
  SELECT r.GID, r.RID, r.GID_TID, r.TID, r.TYPE, r.NAME, r.DESCRIPTION, r.MASK, r.L_CODE, r.L_BID, r.L_VBA, r.L_CHN,
         r.L_DCT, r.L_BIT,
         COALESCE(e.WEIGHT_VALID, 0) AS WEIGHT_VALID, COALESCE(e.WEIGHT_DIFF_LIMIT, 0) AS WEIGHT_DIFF_LIMIT,
         COALESCE(e.VALUE_STORAGE, 0) AS VALUE_STORAGE, COALESCE(e.DOUBLE_IDENT, 0) AS DOUBLE_IDENT,
         COALESCE(e.INSIDE_KEY, 0) AS INSIDE_KEY, COALESCE(e.SCALE, 0) AS SCALE, COALESCE(e.USB_CHARGER, 0) AS USB_CHARGER,
         r.LM_OPER_GID, r.LM_OPER_ID, r.LM_DATE, r.DEL_STAT, r.SYNC_STAT, r.CHK
    FROM RESOURCE r
    LEFT JOIN RESOURCE_EXTINFO e ON e.GID = r.GID AND e.RID = r.RID
    LEFT JOIN ALLDEVSTS a ON a.GID = r.GID AND a.VBA = r.L_VBA AND a.CHN = r.L_CHN AND a.DCT = 3 AND a.BIT = 4 AND a.DEL_STAT = 'A'
   WHERE r.TYPE = 2 AND r.DEL_STAT = 'A' AND COALESCE(r.L_VBA, 0) <> 0 AND COALESCE(r.L_CHN, 0) <> 0
     AND COALESCE(a.STATE, 0) <> 1
   ORDER BY r.NAME, r.GID, r.RID;
END//

-- Resources an access code has a right to, with the state of their place: A_* = the key sensor point
-- (DCT 3 BIT 4, STATE = in-stock state), A_DATA = RFID read in the place (DCT 3 BIT 20), A_VERSION = device version.
CREATE OR REPLACE PROCEDURE P_TRM_RESOURCES_STATUS_GETALL_FOR_AC(IN p_gid_cid INT, IN p_cid INT)
BEGIN
  SELECT DISTINCT r.GID AS R_GID, r.RID, r.TYPE AS RES_TYPE, r.NAME AS RES_NAME, r.L_CODE, r.L_BID, r.L_VBA, r.L_CHN,
         r.L_DCT, r.L_BIT,
         r.GID AS A_GID, COALESCE(r.L_VBA, 0) AS A_VBA, COALESCE(r.L_CHN, 0) AS A_CHN, 3 AS A_DCT, 4 AS A_BIT,
         CAST(COALESCE(f.DATA, '') AS VARCHAR(128)) AS A_DATA, CAST(COALESCE(v.DATA, '') AS VARCHAR(128)) AS A_VERSION
    FROM L_RIGHTS lr
    JOIN RESOURCE_GRP g ON g.GID = lr.GID_RGID AND g.RGID = lr.RGID AND g.DEL_STAT = 'A'
    JOIN L_RESOURCE_GRP lg ON lg.GID_RGID = g.GID AND lg.RGID = g.RGID AND lg.DEL_STAT = 'A'
    JOIN RESOURCE r ON r.GID = lg.GID_RID AND r.RID = lg.RID AND r.DEL_STAT = 'A'
    LEFT JOIN ALLDEVSTS f ON f.GID = r.GID AND f.VBA = r.L_VBA AND f.CHN = r.L_CHN AND f.DCT = 3 AND f.BIT = 20
    LEFT JOIN ALLDEVSTS v ON v.GID = r.GID AND v.VBA = r.L_VBA AND v.CHN = 0 AND v.DCT = 0 AND v.BIT = 0
   WHERE lr.GID_CID = p_gid_cid AND lr.CID = p_cid AND lr.DEL_STAT = 'A'
   ORDER BY r.NAME, r.GID, r.RID;
END//

-- All resources (key manager view) with the state of their place, as P_TRM_RESOURCES_STATUS_GETALL_FOR_AC.
CREATE OR REPLACE PROCEDURE P_TRM_RESOURCES_STATUS_GETALL_FOR_KM(IN p_del_stat VARCHAR(1))
BEGIN
  SELECT r.GID AS R_GID, r.RID, r.TYPE AS RES_TYPE, r.NAME AS RES_NAME, r.L_CODE, r.L_BID, r.L_VBA, r.L_CHN, r.L_DCT, r.L_BIT,
         r.GID AS A_GID, COALESCE(r.L_VBA, 0) AS A_VBA, COALESCE(r.L_CHN, 0) AS A_CHN, 3 AS A_DCT, 4 AS A_BIT
    FROM RESOURCE r
   WHERE ((p_del_stat IS NULL AND r.DEL_STAT <> 'T') OR r.DEL_STAT = p_del_stat)
   ORDER BY r.NAME, r.GID, r.RID;
END//

-- Sets the state of a resource (OWNER_RES_STATE.STATE, e.g. a key put into the drop safe), keeping its owner.
-- Returns the RID.
CREATE OR REPLACE PROCEDURE P_TRM_SET_OWNER_RES_STATE_DS(IN p_gid_rid INT, IN p_rid INT, IN p_state INT, OUT p_RETURN_VALUE INT)
BEGIN
  INSERT INTO OWNER_RES_STATE (GID_RID, RID, GID_OID, OID, STATE, MOD_DATE, LM_DATE, DEL_STAT)
  VALUES (p_gid_rid, p_rid, 0, 0, COALESCE(p_state, 0), NOW(), NOW(), 'A')
  ON DUPLICATE KEY UPDATE STATE = COALESCE(p_state, 0), MOD_DATE = NOW(), LM_DATE = NOW(), DEL_STAT = 'A';
  SET p_RETURN_VALUE = p_rid;
END//

-- Time structures (intervals) of a time restriction; struct_type filters TIME_STRUCT.TYPE.
CREATE OR REPLACE PROCEDURE P_TRM_TIME_STRUCT_GETALL_FOR_TREST(IN p_gid_tid INT, IN p_tid INT, IN p_struct_type VARCHAR(16), IN p_del_stat VARCHAR(1))
BEGIN
  SELECT ts.GID, ts.TSID, ts.GID_TID, ts.TID, ts.PRIORITY, ts.ACTION, ts.TYPE, ts.DAY, ts.START_TIME, ts.END_TIME,
         ts.FREQUENCY, ts.START_DATE, ts.END_DATE, ts.LM_OPER_GID, ts.LM_OPER_ID, ts.LM_DATE, ts.DEL_STAT, ts.SYNC_STAT, ts.CHK
    FROM TIME_STRUCT ts
   WHERE (p_gid_tid IS NULL OR ts.GID_TID = p_gid_tid) AND (p_tid IS NULL OR ts.TID = p_tid)
     AND (COALESCE(p_struct_type, '') = '' OR ts.TYPE = p_struct_type)
     AND ((p_del_stat IS NULL AND ts.DEL_STAT <> 'T') OR ts.DEL_STAT = p_del_stat)
   ORDER BY ts.PRIORITY, ts.DAY, ts.START_TIME, ts.GID, ts.TSID;
END//

-- Truncates the event log: LOG_BIN rows move to LOG_BIN_ARC, the changed-points list (ALLDEVSTS_CNG) is emptied
-- and program variable TRUNCATE_LOG (system GID) records the date (so the terminal does it once).
-- Returns the number of log rows moved.
CREATE OR REPLACE PROCEDURE P_TRM_TRUNCATE_LOG(OUT p_RETURN_VALUE INT)
BEGIN
  DECLARE v_cnt INT DEFAULT 0;
  INSERT IGNORE INTO LOG_BIN_ARC (GID, LOG_NUM, LOG_TYP, VBA, CHN, DCT, BIT, DATE_K, DATE_E, R_GID, RID, O_GID, OID, C_GID, CID,
                                  O_GID2, OID2, C_GID2, CID2, `DESC`, VALUE, EXT_ID, SYNC_STAT, CHK)
    SELECT lb.GID, lb.LOG_NUM, lb.LOG_TYP, lb.VBA, lb.CHN, lb.DCT, lb.BIT, lb.DATE_K, lb.DATE_E, lb.R_GID, lb.RID, lb.O_GID, lb.OID,
           lb.C_GID, lb.CID, lb.O_GID2, lb.OID2, lb.C_GID2, lb.CID2, lb.`DESC`, lb.VALUE, lb.EXT_ID, lb.SYNC_STAT, lb.CHK
      FROM LOG_BIN lb;
  DELETE FROM LOG_BIN;
  SET v_cnt = ROW_COUNT();
  DELETE FROM ALLDEVSTS_CNG;
  INSERT INTO PRG_VARS (GID, VAR_NAME, VALS, VALI, VALD) VALUES (COALESCE(F_SYS_GID(), 0), 'TRUNCATE_LOG', '', v_cnt, NOW())
    ON DUPLICATE KEY UPDATE VALI = v_cnt, VALD = NOW();
  SET p_RETURN_VALUE = v_cnt;
END//

-- Login of a user on the terminal: a LOGGED_USER row (replacing an earlier one of the same owner/code/resource)
-- and a LOG_BIN 'LOGIN' event (VALUE = logon type). Returns 0.
CREATE OR REPLACE PROCEDURE P_TRM_USER_LOGIN(IN p_gid_oid INT, IN p_oid INT, IN p_gid_cid INT, IN p_cid INT, IN p_gid_rid INT,
    IN p_rid INT, IN p_logon_type INT, OUT p_RETURN_VALUE INT)
BEGIN
  INSERT INTO LOGGED_USER (O_GID, OID, C_GID, CID, R_GID, RID, LOGON_TYPE, DATE_LOGON, DATE_LAST_OP, DATE_EXPIRED, DEL_STAT, SYNC_STAT)
  VALUES (p_gid_oid, p_oid, COALESCE(p_gid_cid, 0), COALESCE(p_cid, 0), COALESCE(p_gid_rid, 0), COALESCE(p_rid, 0),
          COALESCE(p_logon_type, 0), NOW(), NOW(), NULL, 'A', 0)
  ON DUPLICATE KEY UPDATE LOGON_TYPE = COALESCE(p_logon_type, 0), DATE_LOGON = NOW(), DATE_LAST_OP = NOW(), DATE_EXPIRED = NULL, DEL_STAT = 'A';
  INSERT INTO LOG_BIN (GID, LOG_TYP, VBA, CHN, DCT, BIT, DATE_K, DATE_E, R_GID, RID, O_GID, OID, C_GID, CID, VALUE)
  VALUES (COALESCE(F_SYS_GID(), 0), 'LOGIN', 0, 0, 0, 0, NOW(), NOW(), p_gid_rid, p_rid, p_gid_oid, p_oid, p_gid_cid, p_cid, p_logon_type);
  SET p_RETURN_VALUE = 0;
END//

-- Numeric program variable (PRG_VARS of the system GID), like the other P_VAR_* of 40_procs_drasabex.sql.
CREATE OR REPLACE PROCEDURE P_VAR_N_SET(IN p_varname VARCHAR(16), IN p_valn DECIMAL(20,6), OUT p_RETURN_VALUE INT)
BEGIN
  INSERT INTO PRG_VARS (GID, VAR_NAME, VALN, VALD) VALUES (COALESCE(F_SYS_GID(), 0), p_varname, p_valn, NOW())
    ON DUPLICATE KEY UPDATE VALN = p_valn, VALD = NOW();
  SET p_RETURN_VALUE = 0;
END//

-- Access codes with their owners (L_RIGHTS), one row per code/owner; paging; search in code name and owner name.
CREATE OR REPLACE PROCEDURE P_WEB_AC_WITH_OWNERS_GETALL(IN p_rowcnt INT, IN p_pageindex INT, IN p_order_column VARCHAR(50),
    IN p_dir VARCHAR(4), IN p_search_str VARCHAR(50))
BEGIN
  DECLARE v_total INT DEFAULT 0;
  DECLARE v_from INT;
  DECLARE v_to INT;
  DECLARE v_ord VARCHAR(64);
  SET v_from = IF(COALESCE(p_rowcnt, 0) > 0, (GREATEST(COALESCE(p_pageindex, 1), 1) - 1) * p_rowcnt + 1, 1);
  SET v_to = IF(COALESCE(p_rowcnt, 0) > 0, v_from + p_rowcnt - 1, 2147483647);
  SET v_ord = CASE UPPER(COALESCE(p_order_column, ''))
      WHEN 'CODENAME' THEN 'CODENAME' WHEN 'CODE_TYPE' THEN 'CODE_TYPE' WHEN 'CID' THEN 'CID' WHEN 'OID' THEN 'OID'
      WHEN 'FIRSTNAME' THEN 'FIRSTNAME' WHEN 'LASTNAME' THEN 'LASTNAME' WHEN 'OWN_TYPE' THEN 'OWN_TYPE'
      WHEN 'OWNER_NAME' THEN 'OWNER_NAME' ELSE 'OWNER_NAME' END;
  DROP TEMPORARY TABLE IF EXISTS t32a;
  DROP TEMPORARY TABLE IF EXISTS t32b;
  CREATE TEMPORARY TABLE t32a AS
    SELECT DISTINCT ac.GID AS GID_CID, ac.CID, o.GID AS GID_OID, o.OID, ac.CODENAME, ac.CODE_TYPE, ac.MASK AS ACCCESS_MASK,
           o.NAME_PREFIX, o.FIRSTNAME, o.MIDNAME, o.LASTNAME, o.OWN_TYPE, o.MASK AS OWNER_MASK,
           CAST(FX32_OWNER_NAME(o.NAME_PREFIX, o.FIRSTNAME, o.MIDNAME, o.LASTNAME) AS VARCHAR(250)) AS OWNER_NAME
      FROM L_RIGHTS lr
      JOIN ACCESS_CODE ac ON ac.GID = lr.GID_CID AND ac.CID = lr.CID AND ac.DEL_STAT = 'A'
      JOIN OWNER o ON o.GID = lr.GID_OID AND o.OID = lr.OID AND o.DEL_STAT = 'A'
     WHERE lr.DEL_STAT = 'A'
       AND (COALESCE(p_search_str, '') = '' OR COALESCE(ac.CODENAME, '') LIKE CONCAT('%', p_search_str, '%')
            OR CONCAT_WS(' ', o.NAME_PREFIX, o.FIRSTNAME, o.MIDNAME, o.LASTNAME) LIKE CONCAT('%', p_search_str, '%'));
  SELECT COUNT(*) INTO v_total FROM t32a;
  SET @s32 = CONCAT('CREATE TEMPORARY TABLE t32b AS SELECT ROW_NUMBER() OVER (ORDER BY ', v_ord, ' ',
                    IF(UPPER(COALESCE(p_dir, '')) = 'DESC', 'DESC', 'ASC'), ', GID_CID, CID, GID_OID, OID) AS RN, t.* FROM t32a t');
  PREPARE st32 FROM @s32; EXECUTE st32; DEALLOCATE PREPARE st32;
  ALTER TABLE t32b MODIFY RN INT;
  SELECT v_total AS TOTALROWCNT, b.RN AS ROWNUM, b.GID_CID, b.CID, b.GID_OID, b.OID, b.CODENAME, b.CODE_TYPE, b.ACCCESS_MASK,
         b.NAME_PREFIX, b.FIRSTNAME, b.MIDNAME, b.LASTNAME, b.OWN_TYPE, b.OWNER_MASK, b.OWNER_NAME
    FROM t32b b WHERE b.RN BETWEEN v_from AND v_to ORDER BY b.RN;
  DROP TEMPORARY TABLE IF EXISTS t32a;
  DROP TEMPORARY TABLE IF EXISTS t32b;
END//

-- Device point states (ALLDEVSTS), paging; search in DATA, board/channel numbers.
CREATE OR REPLACE PROCEDURE P_WEB_ALLDEVSTS_GETALL(IN p_rowcnt INT, IN p_pageindex INT, IN p_order_column VARCHAR(50),
    IN p_dir VARCHAR(4), IN p_search_str VARCHAR(50))
BEGIN
  DECLARE v_total INT DEFAULT 0;
  DECLARE v_from INT;
  DECLARE v_to INT;
  DECLARE v_ord VARCHAR(64);
  SET v_from = IF(COALESCE(p_rowcnt, 0) > 0, (GREATEST(COALESCE(p_pageindex, 1), 1) - 1) * p_rowcnt + 1, 1);
  SET v_to = IF(COALESCE(p_rowcnt, 0) > 0, v_from + p_rowcnt - 1, 2147483647);
  SET v_ord = CASE UPPER(COALESCE(p_order_column, ''))
      WHEN 'GID' THEN 'GID' WHEN 'VBA' THEN 'VBA' WHEN 'CHN' THEN 'CHN' WHEN 'DCT' THEN 'DCT' WHEN 'BIT' THEN 'BIT'
      WHEN 'STATE' THEN 'STATE' WHEN 'DATE_K' THEN 'DATE_K' WHEN 'DATE_E' THEN 'DATE_E' WHEN 'DATA' THEN 'DATA'
      WHEN 'LM_DATE' THEN 'LM_DATE' ELSE 'VBA' END;
  DROP TEMPORARY TABLE IF EXISTS t32a;
  DROP TEMPORARY TABLE IF EXISTS t32b;
  CREATE TEMPORARY TABLE t32a AS
    SELECT a.GID, a.VBA, a.CHN, a.DCT, a.BIT, a.STATE, a.DATE_K, a.DATE_E, a.DATA, a.LM_OPER_GID, a.LM_OPER_ID, a.LM_DATE,
           a.DEL_STAT, a.SYNC_STAT, a.CHK
      FROM ALLDEVSTS a
     WHERE a.DEL_STAT <> 'T'
       AND (COALESCE(p_search_str, '') = '' OR COALESCE(a.DATA, '') LIKE CONCAT('%', p_search_str, '%')
            OR CAST(a.VBA AS CHAR) = p_search_str OR CAST(a.CHN AS CHAR) = p_search_str
            OR CONCAT(a.VBA, '/', a.CHN, '/', a.DCT, '/', a.BIT) LIKE CONCAT(p_search_str, '%'));
  SELECT COUNT(*) INTO v_total FROM t32a;
  SET @s32 = CONCAT('CREATE TEMPORARY TABLE t32b AS SELECT ROW_NUMBER() OVER (ORDER BY ', v_ord, ' ',
                    IF(UPPER(COALESCE(p_dir, '')) = 'DESC', 'DESC', 'ASC'), ', GID, VBA, CHN, DCT, BIT) AS RN, t.* FROM t32a t');
  PREPARE st32 FROM @s32; EXECUTE st32; DEALLOCATE PREPARE st32;
  SELECT v_total AS TOTALROWCNT, b.RN AS ROWNUMBER, b.GID, b.VBA, b.CHN, b.DCT, b.BIT, b.STATE, b.DATE_K, b.DATE_E, b.DATA,
         b.LM_OPER_GID, b.LM_OPER_ID, b.LM_DATE, b.DEL_STAT, b.SYNC_STAT, b.CHK
    FROM t32b b WHERE b.RN BETWEEN v_from AND v_to ORDER BY b.RN;
  DROP TEMPORARY TABLE IF EXISTS t32a;
  DROP TEMPORARY TABLE IF EXISTS t32b;
END//

-- Bookings with resource and owner names, paging (ordered by DATE_START); filters: resource, owner, bookings
-- overlapping date_start..date_end, type, del_stat.
CREATE OR REPLACE PROCEDURE P_WEB_BOOKING_GETALL(IN p_rowcnt INT, IN p_pageindex INT, IN p_gid_rid INT, IN p_rid INT,
    IN p_gid_oid INT, IN p_oid INT, IN p_date_start DATETIME, IN p_date_end DATETIME, IN p_type VARCHAR(16), IN p_del_stat VARCHAR(1))
BEGIN
  DECLARE v_total INT DEFAULT 0;
  DECLARE v_from INT;
  DECLARE v_to INT;
  SET v_from = IF(COALESCE(p_rowcnt, 0) > 0, (GREATEST(COALESCE(p_pageindex, 1), 1) - 1) * p_rowcnt + 1, 1);
  SET v_to = IF(COALESCE(p_rowcnt, 0) > 0, v_from + p_rowcnt - 1, 2147483647);
  DROP TEMPORARY TABLE IF EXISTS t32a;
  CREATE TEMPORARY TABLE t32a AS
    SELECT ROW_NUMBER() OVER (ORDER BY b.DATE_START, b.GID, b.BID) AS RN,
           b.GID, b.BID, b.GID_RID, b.RID, b.GID_OID, b.OID, b.DATE_START, b.DATE_END, b.TYPE, b.LM_OPER_GID, b.LM_OPER_ID,
           b.LM_DATE, b.DEL_STAT, b.SYNC_STAT, b.CHK, r.NAME, r.MASK AS RES_MASK,
           CAST(FX32_OWNER_NAME(o.NAME_PREFIX, o.FIRSTNAME, o.MIDNAME, o.LASTNAME) AS VARCHAR(250)) AS OWNER_NAME,
           o.MASK AS OWNER_MASK
      FROM BOOKING b
      LEFT JOIN RESOURCE r ON r.GID = b.GID_RID AND r.RID = b.RID
      LEFT JOIN OWNER o ON o.GID = b.GID_OID AND o.OID = b.OID
     WHERE (p_gid_rid IS NULL OR b.GID_RID = p_gid_rid) AND (p_rid IS NULL OR b.RID = p_rid)
       AND (p_gid_oid IS NULL OR b.GID_OID = p_gid_oid) AND (p_oid IS NULL OR b.OID = p_oid)
       AND (p_date_end IS NULL OR b.DATE_START < p_date_end) AND (p_date_start IS NULL OR b.DATE_END > p_date_start)
       AND (COALESCE(p_type, '') = '' OR b.TYPE = p_type)
       AND ((p_del_stat IS NULL AND b.DEL_STAT <> 'T') OR b.DEL_STAT = p_del_stat);
  SELECT COUNT(*) INTO v_total FROM t32a;
  SELECT v_total AS TOTALROWCNT, t.RN AS ROWNUMBER, t.GID, t.BID, t.GID_RID, t.RID, t.GID_OID, t.OID, t.DATE_START, t.DATE_END,
         t.TYPE, t.LM_OPER_GID, t.LM_OPER_ID, t.LM_DATE, t.DEL_STAT, t.SYNC_STAT, t.CHK, t.NAME, t.RES_MASK, t.OWNER_NAME, t.OWNER_MASK
    FROM t32a t WHERE t.RN BETWEEN v_from AND v_to ORDER BY t.RN;
  DROP TEMPORARY TABLE IF EXISTS t32a;
END//

-- Cabinet status per channel (channels of ALLDEVSTS except CHN 0): error text (DCT 3 BIT 999 DATA, when its
-- STATE <> 0), RFID read in the slot (DCT 3 BIT 20), the resource placed there, device version; paging; search in
-- RFID, error text, resource name.
CREATE OR REPLACE PROCEDURE P_WEB_CABINET_STATUS_GETALL(IN p_rowcnt INT, IN p_pageindex INT, IN p_order_column VARCHAR(50),
    IN p_dir VARCHAR(4), IN p_search_str VARCHAR(50))
BEGIN
  DECLARE v_total INT DEFAULT 0;
  DECLARE v_from INT;
  DECLARE v_to INT;
  DECLARE v_ord VARCHAR(64);
  SET v_from = IF(COALESCE(p_rowcnt, 0) > 0, (GREATEST(COALESCE(p_pageindex, 1), 1) - 1) * p_rowcnt + 1, 1);
  SET v_to = IF(COALESCE(p_rowcnt, 0) > 0, v_from + p_rowcnt - 1, 2147483647);
  SET v_ord = CASE UPPER(COALESCE(p_order_column, ''))
      WHEN 'GID' THEN 'GID' WHEN 'VBA' THEN 'VBA' WHEN 'CHN' THEN 'CHN' WHEN 'ERR_MSG' THEN 'ERR_MSG' WHEN 'RFID' THEN 'RFID'
      WHEN 'RID' THEN 'RID' WHEN 'VERSION' THEN 'VERSION' ELSE 'VBA' END;
  DROP TEMPORARY TABLE IF EXISTS t32a;
  DROP TEMPORARY TABLE IF EXISTS t32b;
  CREATE TEMPORARY TABLE t32a AS
    SELECT ch.GID, ch.VBA, ch.CHN,
           CAST(CASE WHEN er.STATE <> 0 THEN COALESCE(NULLIF(er.DATA, ''), F_SYS_GET_RES_STR(CONCAT('ALLDEVERR_', er.STATE)),
                                                      CONCAT('ALLDEVERR_', er.STATE)) END AS CHAR) AS ERR_MSG,
           CAST(COALESCE(f.DATA, '') AS VARCHAR(128)) AS RFID,
           COALESCE(r.GID, 0) AS GID_RID, COALESCE(r.RID, 0) AS RID,
           CAST(COALESCE(v.DATA, '') AS VARCHAR(128)) AS VERSION, r.NAME AS RES_NAME
      FROM (SELECT DISTINCT a.GID, a.VBA, a.CHN FROM ALLDEVSTS a WHERE a.DEL_STAT <> 'T' AND a.CHN <> 0) ch
      LEFT JOIN ALLDEVSTS er ON er.GID = ch.GID AND er.VBA = ch.VBA AND er.CHN = ch.CHN AND er.DCT = 3 AND er.BIT = 999
      LEFT JOIN ALLDEVSTS f ON f.GID = ch.GID AND f.VBA = ch.VBA AND f.CHN = ch.CHN AND f.DCT = 3 AND f.BIT = 20
      LEFT JOIN ALLDEVSTS v ON v.GID = ch.GID AND v.VBA = ch.VBA AND v.CHN = 0 AND v.DCT = 0 AND v.BIT = 0
      LEFT JOIN RESOURCE r ON r.GID = ch.GID AND r.L_VBA = ch.VBA AND r.L_CHN = ch.CHN AND r.DEL_STAT = 'A';
  IF COALESCE(p_search_str, '') <> '' THEN
    DELETE t FROM t32a t
     WHERE NOT (t.RFID LIKE CONCAT('%', p_search_str, '%') OR COALESCE(t.ERR_MSG, '') LIKE CONCAT('%', p_search_str, '%')
                OR COALESCE(t.RES_NAME, '') LIKE CONCAT('%', p_search_str, '%') OR CAST(t.CHN AS CHAR) = p_search_str);
  END IF;
  SELECT COUNT(*) INTO v_total FROM t32a;
  SET @s32 = CONCAT('CREATE TEMPORARY TABLE t32b AS SELECT ROW_NUMBER() OVER (ORDER BY ', v_ord, ' ',
                    IF(UPPER(COALESCE(p_dir, '')) = 'DESC', 'DESC', 'ASC'), ', GID, VBA, CHN) AS RN, t.* FROM t32a t');
  PREPARE st32 FROM @s32; EXECUTE st32; DEALLOCATE PREPARE st32;
  SELECT v_total AS TOTALROWCNT, b.RN AS ROWNUMBER, b.GID, b.VBA, b.CHN, b.ERR_MSG, b.RFID, b.GID_RID, b.RID, b.VERSION
    FROM t32b b WHERE b.RN BETWEEN v_from AND v_to ORDER BY b.RN;
  DROP TEMPORARY TABLE IF EXISTS t32a;
  DROP TEMPORARY TABLE IF EXISTS t32b;
END//

-- Event history (LOG_BIN) of an owner (as first or second owner) and/or a resource, paging (default newest first);
-- LOG_MSG = event text in language lang (STR_RESOURCE, RESID = LOG_TYP) + the event's DESC; search in text, names.
CREATE OR REPLACE PROCEDURE P_WEB_HISTORY(IN p_gid_oid INT, IN p_oid INT, IN p_gid_rid INT, IN p_rid INT, IN p_rowcnt INT,
    IN p_pageindex INT, IN p_order_column VARCHAR(50), IN p_dir VARCHAR(4), IN p_search_str VARCHAR(50), IN p_lang VARCHAR(10))
BEGIN
  DECLARE v_total INT DEFAULT 0;
  DECLARE v_from INT;
  DECLARE v_to INT;
  DECLARE v_ord VARCHAR(64);
  DECLARE v_dir VARCHAR(4);
  SET v_from = IF(COALESCE(p_rowcnt, 0) > 0, (GREATEST(COALESCE(p_pageindex, 1), 1) - 1) * p_rowcnt + 1, 1);
  SET v_to = IF(COALESCE(p_rowcnt, 0) > 0, v_from + p_rowcnt - 1, 2147483647);
  SET v_ord = CASE UPPER(COALESCE(p_order_column, ''))
      WHEN 'LOG_NUM' THEN 'LOG_NUM' WHEN 'LOG_TYP' THEN 'LOG_TYP' WHEN 'DATE_K' THEN 'DATE_K' WHEN 'DATE_E' THEN 'DATE_E'
      WHEN 'VBA' THEN 'VBA' WHEN 'CHN' THEN 'CHN' WHEN 'OWNER_NAME' THEN 'OWNER_NAME' WHEN 'R_NAME' THEN 'R_NAME'
      WHEN 'LOG_MSG' THEN 'LOG_MSG' ELSE 'DATE_K' END;
  SET v_dir = CASE WHEN UPPER(COALESCE(p_dir, '')) = 'ASC' THEN 'ASC'
                   WHEN UPPER(COALESCE(p_dir, '')) = 'DESC' THEN 'DESC'
                   WHEN COALESCE(p_order_column, '') = '' THEN 'DESC' ELSE 'ASC' END;
  DROP TEMPORARY TABLE IF EXISTS t32a;
  DROP TEMPORARY TABLE IF EXISTS t32b;
  CREATE TEMPORARY TABLE t32a AS
    SELECT lb.GID, lb.LOG_NUM, lb.LOG_TYP, lb.VBA, CAST(lb.CHN AS VARCHAR(5)) AS CHN, lb.DCT, lb.BIT, lb.DATE_K, lb.DATE_E,
           lb.R_GID, lb.RID, lb.O_GID, lb.OID, lb.C_GID, lb.CID, lb.O_GID2, lb.OID2, lb.C_GID2, lb.CID2, lb.VALUE, lb.EXT_ID,
           lb.SYNC_STAT,
           CAST(CONCAT_WS(' ', COALESCE(F_SYS_GET_RES_STR2(lb.LOG_TYP, COALESCE(NULLIF(p_lang, ''), 'EN')), lb.LOG_TYP),
                          NULLIF(lb.`DESC`, '')) AS CHAR) AS LOG_MSG,
           CAST(COALESCE(FX32_OWNER_NAME(o.NAME_PREFIX, o.FIRSTNAME, o.MIDNAME, o.LASTNAME),
                         FX32_OWNER_NAME(o2.NAME_PREFIX, o2.FIRSTNAME, o2.MIDNAME, o2.LASTNAME)) AS VARCHAR(252)) AS OWNER_NAME,
           r.TYPE AS R_TYPE, r.NAME AS R_NAME
      FROM LOG_BIN lb
      LEFT JOIN OWNER o ON o.GID = lb.O_GID AND o.OID = lb.OID
      LEFT JOIN OWNER o2 ON o2.GID = lb.O_GID2 AND o2.OID = lb.OID2
      LEFT JOIN RESOURCE r ON r.GID = lb.R_GID AND r.RID = lb.RID
     WHERE (p_oid IS NULL OR (lb.OID = p_oid AND (p_gid_oid IS NULL OR lb.O_GID = p_gid_oid))
                          OR (lb.OID2 = p_oid AND (p_gid_oid IS NULL OR lb.O_GID2 = p_gid_oid)))
       AND (p_rid IS NULL OR (lb.RID = p_rid AND (p_gid_rid IS NULL OR lb.R_GID = p_gid_rid)));
  IF COALESCE(p_search_str, '') <> '' THEN
    DELETE t FROM t32a t
     WHERE NOT (COALESCE(t.LOG_MSG, '') LIKE CONCAT('%', p_search_str, '%') OR t.LOG_TYP LIKE CONCAT('%', p_search_str, '%')
                OR COALESCE(t.OWNER_NAME, '') LIKE CONCAT('%', p_search_str, '%')
                OR COALESCE(t.R_NAME, '') LIKE CONCAT('%', p_search_str, '%'));
  END IF;
  SELECT COUNT(*) INTO v_total FROM t32a;
  SET @s32 = CONCAT('CREATE TEMPORARY TABLE t32b AS SELECT ROW_NUMBER() OVER (ORDER BY ', v_ord, ' ', v_dir,
                    ', LOG_NUM ', v_dir, ') AS RN, t.* FROM t32a t');
  PREPARE st32 FROM @s32; EXECUTE st32; DEALLOCATE PREPARE st32;
  SELECT v_total AS TOTALROWCNT, b.RN AS ROWNUMBER, b.GID, b.LOG_NUM, b.LOG_TYP, b.VBA, b.CHN, b.DCT, b.BIT, b.DATE_K, b.DATE_E,
         b.R_GID, b.RID, b.O_GID, b.OID, b.C_GID, b.CID, b.O_GID2, b.OID2, b.C_GID2, b.CID2, b.VALUE, b.EXT_ID, b.SYNC_STAT,
         b.LOG_MSG, b.OWNER_NAME, b.R_TYPE, b.R_NAME
    FROM t32b b WHERE b.RN BETWEEN v_from AND v_to ORDER BY b.RN;
  DROP TEMPORARY TABLE IF EXISTS t32a;
  DROP TEMPORARY TABLE IF EXISTS t32b;
END//

-- =============================================================================================
-- MainDCDataContext.LinksAndLog.designer.cs
-- =============================================================================================

-- Removes every owner from a resource group (L_RES_GRP_OWNER rows -> 'T'). Returns the RGID.
CREATE OR REPLACE PROCEDURE P_TBL_L_RES_GRP_OWNER_DEL_BY_RGROUP(IN p_gid_rgid INT, IN p_rgid INT, IN p_lm_oper_gid INT, IN p_lm_oper_id INT,
    OUT p_RETURN_VALUE INT)
BEGIN
  UPDATE L_RES_GRP_OWNER l
     SET l.DEL_STAT = 'T', l.LM_OPER_GID = COALESCE(p_lm_oper_gid, 0), l.LM_OPER_ID = COALESCE(p_lm_oper_id, 0), l.LM_DATE = NOW()
   WHERE l.GID_RGID = p_gid_rgid AND l.RGID = p_rgid AND l.DEL_STAT <> 'T';
  SET p_RETURN_VALUE = p_rgid;
END//

CREATE OR REPLACE PROCEDURE P_TBL_L_RES_GRP_OWNER_GETALL(IN p_gid_rgid INT, IN p_rgid INT, IN p_gid_oid INT, IN p_oid INT, IN p_del_stat VARCHAR(1))
BEGIN
  SELECT l.GID_RGID, l.RGID, l.GID_OID, l.OID, l.LM_OPER_GID, l.LM_OPER_ID, l.LM_DATE, l.DEL_STAT, l.SYNC_STAT, l.CHK
    FROM L_RES_GRP_OWNER l
   WHERE (p_gid_rgid IS NULL OR l.GID_RGID = p_gid_rgid) AND (p_rgid IS NULL OR l.RGID = p_rgid)
     AND (p_gid_oid IS NULL OR l.GID_OID = p_gid_oid) AND (p_oid IS NULL OR l.OID = p_oid)
     AND ((p_del_stat IS NULL AND l.DEL_STAT <> 'T') OR l.DEL_STAT = p_del_stat)
   ORDER BY l.GID_RGID, l.RGID, l.GID_OID, l.OID;
END//

CREATE OR REPLACE PROCEDURE P_TBL_L_RESOURCE_GRP_EXPORT()
BEGIN
  SET SESSION group_concat_max_len = 1073741824;
  SELECT CAST(CONCAT('<ROOT>', COALESCE(GROUP_CONCAT(
           CONCAT('<L_RESOURCE_GRP', F_XML_ATTR('GID_RGID', l.GID_RGID), F_XML_ATTR('RGID', l.RGID), F_XML_ATTR('GID_RID', l.GID_RID),
                  F_XML_ATTR('RID', l.RID), F_XML_ATTR('LM_OPER_GID', l.LM_OPER_GID), F_XML_ATTR('LM_OPER_ID', l.LM_OPER_ID),
                  F_XML_ATTR('LM_DATE', F_XML_DT(l.LM_DATE)), F_XML_ATTR('DEL_STAT', l.DEL_STAT), F_XML_ATTR('SYNC_STAT', l.SYNC_STAT),
                  F_XML_ATTR('CHK', l.CHK), '/>')
           ORDER BY l.GID_RGID, l.RGID, l.GID_RID, l.RID SEPARATOR ''), ''), '</ROOT>') AS CHAR) AS XMLResult
    FROM L_RESOURCE_GRP l;
END//

-- Removes (DEL_STAT 'T') a right; NULL group = every right of the code/owner. Returns the number of rights removed.
CREATE OR REPLACE PROCEDURE P_TBL_L_RIGHTS_DEL(IN p_gid_cid INT, IN p_cid INT, IN p_gid_oid INT, IN p_oid INT, IN p_gid_rgid INT,
    IN p_rgid INT, IN p_lm_oper_gid INT, IN p_lm_oper_id INT, OUT p_RETURN_VALUE INT)
BEGIN
  UPDATE L_RIGHTS lr
     SET lr.DEL_STAT = 'T', lr.LM_OPER_GID = COALESCE(p_lm_oper_gid, 0), lr.LM_OPER_ID = COALESCE(p_lm_oper_id, 0), lr.LM_DATE = NOW()
   WHERE lr.GID_CID = p_gid_cid AND lr.CID = p_cid AND lr.GID_OID = p_gid_oid AND lr.OID = p_oid
     AND (p_gid_rgid IS NULL OR lr.GID_RGID = p_gid_rgid) AND (p_rgid IS NULL OR lr.RGID = p_rgid)
     AND lr.DEL_STAT <> 'T';
  SET p_RETURN_VALUE = ROW_COUNT();
END//

-- Removes every right to a resource group. Returns the RGID.
CREATE OR REPLACE PROCEDURE P_TBL_L_RIGHTS_DEL_BY_RGROUP(IN p_gid_rgid INT, IN p_rgid INT, IN p_lm_oper_gid INT, IN p_lm_oper_id INT,
    OUT p_RETURN_VALUE INT)
BEGIN
  UPDATE L_RIGHTS lr
     SET lr.DEL_STAT = 'T', lr.LM_OPER_GID = COALESCE(p_lm_oper_gid, 0), lr.LM_OPER_ID = COALESCE(p_lm_oper_id, 0), lr.LM_DATE = NOW()
   WHERE lr.GID_RGID = p_gid_rgid AND lr.RGID = p_rgid AND lr.DEL_STAT <> 'T';
  SET p_RETURN_VALUE = p_rgid;
END//

CREATE OR REPLACE PROCEDURE P_TBL_L_RIGHTS_EXPORT()
BEGIN
  SET SESSION group_concat_max_len = 1073741824;
  SELECT CAST(CONCAT('<ROOT>', COALESCE(GROUP_CONCAT(
           CONCAT('<L_RIGHTS', F_XML_ATTR('GID_CID', l.GID_CID), F_XML_ATTR('CID', l.CID), F_XML_ATTR('GID_OID', l.GID_OID),
                  F_XML_ATTR('OID', l.OID), F_XML_ATTR('GID_RGID', l.GID_RGID), F_XML_ATTR('RGID', l.RGID),
                  F_XML_ATTR('LM_OPER_GID', l.LM_OPER_GID), F_XML_ATTR('LM_OPER_ID', l.LM_OPER_ID),
                  F_XML_ATTR('LM_DATE', F_XML_DT(l.LM_DATE)), F_XML_ATTR('DEL_STAT', l.DEL_STAT), F_XML_ATTR('SYNC_STAT', l.SYNC_STAT),
                  F_XML_ATTR('CHK', l.CHK), '/>')
           ORDER BY l.GID_CID, l.CID, l.GID_OID, l.OID, l.GID_RGID, l.RGID SEPARATOR ''), ''), '</ROOT>') AS CHAR) AS XMLResult
    FROM L_RIGHTS l;
END//

-- Time restriction of an owner: adds the link or sets its state. Returns the TID.
CREATE OR REPLACE PROCEDURE P_TBL_L_TREST_OWNER_ADD(IN p_gid_oid INT, IN p_oid INT, IN p_gid_tid INT, IN p_tid INT,
    IN p_lm_oper_gid INT, IN p_lm_oper_id INT, IN p_del_stat VARCHAR(1), OUT p_RETURN_VALUE INT)
BEGIN
  DECLARE v_stat VARCHAR(1) DEFAULT COALESCE(NULLIF(p_del_stat, ''), 'A');
  INSERT INTO L_TREST_OWNER (GID_OID, OID, GID_TID, TID, LM_OPER_GID, LM_OPER_ID, LM_DATE, DEL_STAT, SYNC_STAT)
  VALUES (p_gid_oid, p_oid, p_gid_tid, p_tid, COALESCE(p_lm_oper_gid, 0), COALESCE(p_lm_oper_id, 0), NOW(), v_stat, 0)
  ON DUPLICATE KEY UPDATE DEL_STAT = v_stat, LM_OPER_GID = COALESCE(p_lm_oper_gid, 0), LM_OPER_ID = COALESCE(p_lm_oper_id, 0), LM_DATE = NOW();
  SET p_RETURN_VALUE = p_tid;
END//

CREATE OR REPLACE PROCEDURE P_TBL_L_TREST_OWNER_GET(IN p_gid_oid INT, IN p_oid INT, IN p_gid_tid INT, IN p_tid INT, IN p_del_stat VARCHAR(1))
BEGIN
  SELECT l.GID_OID, l.OID, l.GID_TID, l.TID, l.LM_OPER_GID, l.LM_OPER_ID, l.LM_DATE, l.DEL_STAT, l.SYNC_STAT, l.CHK
    FROM L_TREST_OWNER l
   WHERE (p_gid_oid IS NULL OR l.GID_OID = p_gid_oid) AND (p_oid IS NULL OR l.OID = p_oid)
     AND (p_gid_tid IS NULL OR l.GID_TID = p_gid_tid) AND (p_tid IS NULL OR l.TID = p_tid)
     AND ((p_del_stat IS NULL AND l.DEL_STAT <> 'T') OR l.DEL_STAT = p_del_stat)
   ORDER BY l.GID_OID, l.OID, l.GID_TID, l.TID;
END//

-- Owners linked to a time restriction, with their data (OWNER + OWNER_EXTINFO + OWNER_LIMIT); GID_TID/TID and
-- LM_*/DEL_STAT/SYNC_STAT/CHK are the link's; del_stat filters the link (deleted owners hidden).
CREATE OR REPLACE PROCEDURE P_TBL_L_TREST_OWNER_GET_BY_TID(IN p_gid_tid INT, IN p_tid INT, IN p_del_stat VARCHAR(1))
BEGIN
  SELECT o.GID, o.OID, l.GID_TID, l.TID, o.OWN_TYPE, o.NAME_PREFIX, o.FIRSTNAME, o.MIDNAME, o.LASTNAME, o.MASK,
         e.OWN_GRP_ID, e.OWN_ADDR, e.TEL_NUM1, e.TEL_NUM2, e.OWN_MASK, e.EXTR_INFO1, e.EXTR_INFO2, e.EXTR_INFO3, e.EXTR_INFO4,
         e.EXTINF_ID, lim.DATE_START, lim.DATE_EXPIRED, lim.ENT_MAX_CNT, lim.MAX_PCK_UP_KEY_CNT,
         l.LM_OPER_GID, l.LM_OPER_ID, l.LM_DATE, l.DEL_STAT, l.SYNC_STAT, l.CHK
    FROM L_TREST_OWNER l
    JOIN OWNER o ON o.GID = l.GID_OID AND o.OID = l.OID AND o.DEL_STAT <> 'T'
    LEFT JOIN OWNER_EXTINFO e ON e.GID = o.GID AND e.OID = o.OID
    LEFT JOIN OWNER_LIMIT lim ON lim.GID = o.GID AND lim.OID = o.OID
   WHERE l.GID_TID = p_gid_tid AND l.TID = p_tid
     AND ((p_del_stat IS NULL AND l.DEL_STAT <> 'T') OR l.DEL_STAT = p_del_stat)
   ORDER BY o.LASTNAME, o.FIRSTNAME, o.GID, o.OID;
END//

-- Rights (L_RIGHTS: access code -> resource group) of the owners linked to a time restriction (the C# row class
-- is an empty placeholder, so the columns are free): owner, code and group of each active right.
CREATE OR REPLACE PROCEDURE P_TBL_L_TREST_OWNER_RIGHTS_GET_BY_TID(IN p_gid_tid INT, IN p_tid INT)
BEGIN
  SELECT l.GID_OID, l.OID, l.GID_TID, l.TID, lr.GID_CID, lr.CID, lr.GID_RGID, lr.RGID, g.GROUP_NAME,
         CAST(FX32_OWNER_NAME(o.NAME_PREFIX, o.FIRSTNAME, o.MIDNAME, o.LASTNAME) AS VARCHAR(250)) AS OWNER_NAME,
         lr.LM_OPER_GID, lr.LM_OPER_ID, lr.LM_DATE, lr.DEL_STAT, lr.SYNC_STAT, lr.CHK
    FROM L_TREST_OWNER l
    JOIN OWNER o ON o.GID = l.GID_OID AND o.OID = l.OID AND o.DEL_STAT = 'A'
    JOIN L_RIGHTS lr ON lr.GID_OID = l.GID_OID AND lr.OID = l.OID AND lr.DEL_STAT = 'A'
    LEFT JOIN RESOURCE_GRP g ON g.GID = lr.GID_RGID AND g.RGID = lr.RGID
   WHERE l.GID_TID = p_gid_tid AND l.TID = p_tid AND l.DEL_STAT = 'A'
   ORDER BY l.GID_OID, l.OID, lr.GID_CID, lr.CID, lr.GID_RGID, lr.RGID;
END//

-- Sets the state of every owner link of a time restriction (e.g. 'T' when the restriction is deleted / reset).
-- Returns the TID.
CREATE OR REPLACE PROCEDURE P_TBL_L_TREST_OWNER_SET_DEL_STAT_BY_TID(IN p_gid_tid INT, IN p_tid INT, IN p_lm_oper_gid INT,
    IN p_lm_oper_id INT, IN p_del_stat VARCHAR(1), OUT p_RETURN_VALUE INT)
BEGIN
  UPDATE L_TREST_OWNER l
     SET l.DEL_STAT = COALESCE(NULLIF(p_del_stat, ''), 'T'), l.LM_OPER_GID = COALESCE(p_lm_oper_gid, 0),
         l.LM_OPER_ID = COALESCE(p_lm_oper_id, 0), l.LM_DATE = NOW()
   WHERE l.GID_TID = p_gid_tid AND l.TID = p_tid;
  SET p_RETURN_VALUE = p_tid;
END//

-- Time restriction of a resource: adds the link or sets its state. Returns the TID.
CREATE OR REPLACE PROCEDURE P_TBL_L_TREST_RESOURCE_ADD(IN p_gid_rid INT, IN p_rid INT, IN p_gid_tid INT, IN p_tid INT,
    IN p_lm_oper_gid INT, IN p_lm_oper_id INT, IN p_del_stat VARCHAR(1), OUT p_RETURN_VALUE INT)
BEGIN
  DECLARE v_stat VARCHAR(1) DEFAULT COALESCE(NULLIF(p_del_stat, ''), 'A');
  INSERT INTO L_TREST_RESOURCE (GID_RID, RID, GID_TID, TID, LM_OPER_GID, LM_OPER_ID, LM_DATE, DEL_STAT, SYNC_STAT)
  VALUES (p_gid_rid, p_rid, p_gid_tid, p_tid, COALESCE(p_lm_oper_gid, 0), COALESCE(p_lm_oper_id, 0), NOW(), v_stat, 0)
  ON DUPLICATE KEY UPDATE DEL_STAT = v_stat, LM_OPER_GID = COALESCE(p_lm_oper_gid, 0), LM_OPER_ID = COALESCE(p_lm_oper_id, 0), LM_DATE = NOW();
  SET p_RETURN_VALUE = p_tid;
END//

CREATE OR REPLACE PROCEDURE P_TBL_L_TREST_RESOURCE_GET(IN p_gid_rid INT, IN p_rid INT, IN p_gid_tid INT, IN p_tid INT, IN p_del_stat VARCHAR(1))
BEGIN
  SELECT l.GID_RID, l.RID, l.GID_TID, l.TID, l.LM_OPER_GID, l.LM_OPER_ID, l.LM_DATE, l.DEL_STAT, l.SYNC_STAT, l.CHK
    FROM L_TREST_RESOURCE l
   WHERE (p_gid_rid IS NULL OR l.GID_RID = p_gid_rid) AND (p_rid IS NULL OR l.RID = p_rid)
     AND (p_gid_tid IS NULL OR l.GID_TID = p_gid_tid) AND (p_tid IS NULL OR l.TID = p_tid)
     AND ((p_del_stat IS NULL AND l.DEL_STAT <> 'T') OR l.DEL_STAT = p_del_stat)
   ORDER BY l.GID_RID, l.RID, l.GID_TID, l.TID;
END//

-- Time restriction of a resource group: adds the link or sets its state. Returns the TID.
CREATE OR REPLACE PROCEDURE P_TBL_L_TREST_RESOURCE_GRP_ADD(IN p_gid_rgid INT, IN p_rgid INT, IN p_gid_tid INT, IN p_tid INT,
    IN p_lm_oper_gid INT, IN p_lm_oper_id INT, IN p_del_stat VARCHAR(1), OUT p_RETURN_VALUE INT)
BEGIN
  DECLARE v_stat VARCHAR(1) DEFAULT COALESCE(NULLIF(p_del_stat, ''), 'A');
  INSERT INTO L_TREST_RESOURCE_GRP (GID_RGID, RGID, GID_TID, TID, LM_OPER_GID, LM_OPER_ID, LM_DATE, DEL_STAT, SYNC_STAT)
  VALUES (p_gid_rgid, p_rgid, p_gid_tid, p_tid, COALESCE(p_lm_oper_gid, 0), COALESCE(p_lm_oper_id, 0), NOW(), v_stat, 0)
  ON DUPLICATE KEY UPDATE DEL_STAT = v_stat, LM_OPER_GID = COALESCE(p_lm_oper_gid, 0), LM_OPER_ID = COALESCE(p_lm_oper_id, 0), LM_DATE = NOW();
  SET p_RETURN_VALUE = p_tid;
END//

CREATE OR REPLACE PROCEDURE P_TBL_L_TREST_RESOURCE_GRP_GET(IN p_gid_rgid INT, IN p_rgid INT, IN p_gid_tid INT, IN p_tid INT, IN p_del_stat VARCHAR(1))
BEGIN
  SELECT l.GID_RGID, l.RGID, l.GID_TID, l.TID, l.LM_OPER_GID, l.LM_OPER_ID, l.LM_DATE, l.DEL_STAT, l.SYNC_STAT, l.CHK
    FROM L_TREST_RESOURCE_GRP l
   WHERE (p_gid_rgid IS NULL OR l.GID_RGID = p_gid_rgid) AND (p_rgid IS NULL OR l.RGID = p_rgid)
     AND (p_gid_tid IS NULL OR l.GID_TID = p_gid_tid) AND (p_tid IS NULL OR l.TID = p_tid)
     AND ((p_del_stat IS NULL AND l.DEL_STAT <> 'T') OR l.DEL_STAT = p_del_stat)
   ORDER BY l.GID_RGID, l.RGID, l.GID_TID, l.TID;
END//

CREATE OR REPLACE PROCEDURE P_TBL_L_TREST_RESOURCE_GRP_SET_DEL_STAT_BY_TID(IN p_gid_tid INT, IN p_tid INT, IN p_lm_oper_gid INT,
    IN p_lm_oper_id INT, IN p_del_stat VARCHAR(1), OUT p_RETURN_VALUE INT)
BEGIN
  UPDATE L_TREST_RESOURCE_GRP l
     SET l.DEL_STAT = COALESCE(NULLIF(p_del_stat, ''), 'T'), l.LM_OPER_GID = COALESCE(p_lm_oper_gid, 0),
         l.LM_OPER_ID = COALESCE(p_lm_oper_id, 0), l.LM_DATE = NOW()
   WHERE l.GID_TID = p_gid_tid AND l.TID = p_tid;
  SET p_RETURN_VALUE = p_tid;
END//

CREATE OR REPLACE PROCEDURE P_TBL_L_TREST_RESOURCE_SET_DEL_STAT_BY_TID(IN p_gid_tid INT, IN p_tid INT, IN p_lm_oper_gid INT,
    IN p_lm_oper_id INT, IN p_del_stat VARCHAR(1), OUT p_RETURN_VALUE INT)
BEGIN
  UPDATE L_TREST_RESOURCE l
     SET l.DEL_STAT = COALESCE(NULLIF(p_del_stat, ''), 'T'), l.LM_OPER_GID = COALESCE(p_lm_oper_gid, 0),
         l.LM_OPER_ID = COALESCE(p_lm_oper_id, 0), l.LM_DATE = NOW()
   WHERE l.GID_TID = p_gid_tid AND l.TID = p_tid;
  SET p_RETURN_VALUE = p_tid;
END//

-- Writes an event into LOG_BIN (GID = system GID; DATE_K / DATE_E default to now). Returns the new LOG_NUM.
CREATE OR REPLACE PROCEDURE P_TBL_LOG_ADD(IN p_log_typ VARCHAR(16), IN p_vba INT, IN p_chn INT, IN p_dct INT, IN p_bit INT,
    IN p_date_k DATETIME, IN p_date_e DATETIME, IN p_r_gid INT, IN p_rid INT, IN p_o_gid INT, IN p_oid INT, IN p_c_gid INT,
    IN p_cid INT, IN p_o_gid2 INT, IN p_oid2 INT, IN p_c_gid2 INT, IN p_cid2 INT, IN p_desc VARCHAR(128),
    IN p_value DECIMAL(20,6), IN p_ext_id BIGINT, OUT p_RETURN_VALUE INT)
BEGIN
  INSERT INTO LOG_BIN (GID, LOG_TYP, VBA, CHN, DCT, BIT, DATE_K, DATE_E, R_GID, RID, O_GID, OID, C_GID, CID,
                       O_GID2, OID2, C_GID2, CID2, `DESC`, VALUE, EXT_ID, SYNC_STAT)
  VALUES (COALESCE(F_SYS_GID(), 0), COALESCE(p_log_typ, ''), COALESCE(p_vba, 0), COALESCE(p_chn, 0), COALESCE(p_dct, 0),
          COALESCE(p_bit, 0), COALESCE(p_date_k, NOW()), COALESCE(p_date_e, p_date_k, NOW()), p_r_gid, p_rid, p_o_gid, p_oid,
          p_c_gid, p_cid, p_o_gid2, p_oid2, p_c_gid2, p_cid2, p_desc, p_value, p_ext_id, 0);
  SET p_RETURN_VALUE = LAST_INSERT_ID();
END//

-- XML of LOG_BIN (gid NULL = every GID).
CREATE OR REPLACE PROCEDURE P_TBL_LOG_BIN_EXPORT(IN p_gid INT)
BEGIN
  SET SESSION group_concat_max_len = 1073741824;
  SELECT CAST(CONCAT('<ROOT>', COALESCE(GROUP_CONCAT(
           CONCAT('<LOG_BIN', F_XML_ATTR('GID', l.GID), F_XML_ATTR('LOG_NUM', l.LOG_NUM), F_XML_ATTR('LOG_TYP', l.LOG_TYP),
                  F_XML_ATTR('VBA', l.VBA), F_XML_ATTR('CHN', l.CHN), F_XML_ATTR('DCT', l.DCT), F_XML_ATTR('BIT', l.BIT),
                  F_XML_ATTR('DATE_K', F_XML_DT(l.DATE_K)), F_XML_ATTR('DATE_E', F_XML_DT(l.DATE_E)),
                  F_XML_ATTR('R_GID', l.R_GID), F_XML_ATTR('RID', l.RID), F_XML_ATTR('O_GID', l.O_GID), F_XML_ATTR('OID', l.OID),
                  F_XML_ATTR('C_GID', l.C_GID), F_XML_ATTR('CID', l.CID), F_XML_ATTR('O_GID2', l.O_GID2), F_XML_ATTR('OID2', l.OID2),
                  F_XML_ATTR('C_GID2', l.C_GID2), F_XML_ATTR('CID2', l.CID2), F_XML_ATTR('DESC', l.`DESC`),
                  F_XML_ATTR('VALUE', l.VALUE), F_XML_ATTR('EXT_ID', l.EXT_ID), F_XML_ATTR('SYNC_STAT', l.SYNC_STAT),
                  F_XML_ATTR('CHK', l.CHK), '/>')
           ORDER BY l.GID, l.LOG_NUM SEPARATOR ''), ''), '</ROOT>') AS CHAR) AS XMLResult
    FROM LOG_BIN l
   WHERE p_gid IS NULL OR l.GID = p_gid;
END//

CREATE OR REPLACE PROCEDURE P_TBL_LOGGED_USER_EXPORT()
BEGIN
  SET SESSION group_concat_max_len = 1073741824;
  SELECT CAST(CONCAT('<ROOT>', COALESCE(GROUP_CONCAT(
           CONCAT('<LOGGED_USER', F_XML_ATTR('O_GID', l.O_GID), F_XML_ATTR('OID', l.OID), F_XML_ATTR('C_GID', l.C_GID),
                  F_XML_ATTR('CID', l.CID), F_XML_ATTR('R_GID', l.R_GID), F_XML_ATTR('RID', l.RID),
                  F_XML_ATTR('LOGON_TYPE', l.LOGON_TYPE), F_XML_ATTR('DATE_LOGON', F_XML_DT(l.DATE_LOGON)),
                  F_XML_ATTR('DATE_LAST_OP', F_XML_DT(l.DATE_LAST_OP)), F_XML_ATTR('DATE_EXPIRED', F_XML_DT(l.DATE_EXPIRED)),
                  F_XML_ATTR('DEL_STAT', l.DEL_STAT), F_XML_ATTR('SYNC_STAT', l.SYNC_STAT), F_XML_ATTR('CHK', l.CHK), '/>')
           ORDER BY l.O_GID, l.OID, l.C_GID, l.CID, l.R_GID, l.RID SEPARATOR ''), ''), '</ROOT>') AS CHAR) AS XMLResult
    FROM LOGGED_USER l;
END//

-- Message (e-mail) queue: inserts when mid is 0/NULL or unknown (MID AUTO_INCREMENT), updates otherwise. Returns the MID.
CREATE OR REPLACE PROCEDURE P_TBL_MESSAGE_ADDMOD(IN p_gid INT, IN p_mid INT, IN p_type VARCHAR(10), IN p_from VARCHAR(2000),
    IN p_to VARCHAR(4000), IN p_subject VARCHAR(400), IN p_body LONGTEXT, IN p_body_type VARCHAR(10), IN p_create_date DATETIME,
    IN p_send_date DATETIME, IN p_status VARCHAR(50), IN p_lm_oper_gid INT, IN p_lm_oper_id INT, IN p_del_stat VARCHAR(1),
    OUT p_RETURN_VALUE INT)
BEGIN
  DECLARE v_gid INT DEFAULT COALESCE(p_gid, F_SYS_GID(), 0);
  IF COALESCE(p_mid, 0) <= 0 OR NOT EXISTS (SELECT 1 FROM MESSAGE m WHERE m.GID = v_gid AND m.MID = p_mid) THEN
    INSERT INTO MESSAGE (GID, MID, TYPE, `FROM`, `TO`, SUBJECT, BODY, BODY_TYPE, CREATE_DATE, SEND_DATE, STATUS,
                         LM_OPER_GID, LM_OPER_ID, LM_DATE, DEL_STAT, SYNC_STAT)
    VALUES (v_gid, IF(COALESCE(p_mid, 0) <= 0, NULL, p_mid), COALESCE(NULLIF(p_type, ''), 'EMAIL'), p_from, p_to, p_subject,
            p_body, p_body_type, COALESCE(p_create_date, NOW()), p_send_date, p_status, COALESCE(p_lm_oper_gid, 0),
            COALESCE(p_lm_oper_id, 0), NOW(), COALESCE(NULLIF(p_del_stat, ''), 'A'), 0);
    SET p_RETURN_VALUE = IF(COALESCE(p_mid, 0) <= 0, LAST_INSERT_ID(), p_mid);
  ELSE
    UPDATE MESSAGE m
       SET m.TYPE = COALESCE(NULLIF(p_type, ''), m.TYPE), m.`FROM` = p_from, m.`TO` = p_to, m.SUBJECT = p_subject,
           m.BODY = p_body, m.BODY_TYPE = p_body_type, m.CREATE_DATE = COALESCE(p_create_date, m.CREATE_DATE),
           m.SEND_DATE = p_send_date, m.STATUS = p_status, m.LM_OPER_GID = COALESCE(p_lm_oper_gid, 0),
           m.LM_OPER_ID = COALESCE(p_lm_oper_id, 0), m.LM_DATE = NOW(), m.DEL_STAT = COALESCE(NULLIF(p_del_stat, ''), m.DEL_STAT)
     WHERE m.GID = v_gid AND m.MID = p_mid;
    SET p_RETURN_VALUE = p_mid;
  END IF;
END//

CREATE OR REPLACE PROCEDURE P_TBL_MESSAGE_GET(IN p_gid INT, IN p_mid INT)
BEGIN
  SELECT m.GID, m.MID, m.TYPE, m.SUBJECT, m.BODY, m.BODY_TYPE, m.CREATE_DATE, m.SEND_DATE, m.STATUS, m.LM_OPER_GID,
         m.LM_OPER_ID, m.LM_DATE, m.DEL_STAT, m.SYNC_STAT, m.CHK
    FROM MESSAGE m
   WHERE (p_gid IS NULL OR m.GID = p_gid) AND m.MID = p_mid;
END//

-- Messages by type, body type, creation / send date ranges (inclusive), status, del_stat; oldest first.
CREATE OR REPLACE PROCEDURE P_TBL_MESSAGE_GETALL_BY_PARAMS(IN p_type VARCHAR(10), IN p_body_type VARCHAR(10),
    IN p_create_date_from DATETIME, IN p_create_date_to DATETIME, IN p_send_date_from DATETIME, IN p_send_date_to DATETIME,
    IN p_status VARCHAR(50), IN p_del_stat VARCHAR(1))
BEGIN
  SELECT m.GID, m.MID, m.TYPE, m.SUBJECT, m.BODY, m.BODY_TYPE, m.CREATE_DATE, m.SEND_DATE, m.STATUS, m.LM_OPER_GID,
         m.LM_OPER_ID, m.LM_DATE, m.DEL_STAT, m.SYNC_STAT, m.CHK
    FROM MESSAGE m
   WHERE (COALESCE(p_type, '') = '' OR m.TYPE = p_type)
     AND (COALESCE(p_body_type, '') = '' OR m.BODY_TYPE = p_body_type)
     AND (p_create_date_from IS NULL OR m.CREATE_DATE >= p_create_date_from)
     AND (p_create_date_to IS NULL OR m.CREATE_DATE <= p_create_date_to)
     AND (p_send_date_from IS NULL OR m.SEND_DATE >= p_send_date_from)
     AND (p_send_date_to IS NULL OR m.SEND_DATE <= p_send_date_to)
     AND (COALESCE(p_status, '') = '' OR m.STATUS = p_status)
     AND ((p_del_stat IS NULL AND m.DEL_STAT <> 'T') OR m.DEL_STAT = p_del_stat)
   ORDER BY m.CREATE_DATE, m.GID, m.MID;
END//

-- Sets the status (and optionally DEL_STAT) of a message; SEND_DATE is set when the status becomes 'SENT'.
-- Returns the MID (0 when not found).
CREATE OR REPLACE PROCEDURE P_TBL_MESSAGE_SET_STATUS(IN p_gid INT, IN p_mid INT, IN p_status VARCHAR(50), IN p_del_stat VARCHAR(1),
    OUT p_RETURN_VALUE INT)
BEGIN
  UPDATE MESSAGE m
     SET m.STATUS = p_status,
         m.SEND_DATE = IF(UPPER(COALESCE(p_status, '')) = 'SENT' AND m.SEND_DATE IS NULL, NOW(), m.SEND_DATE),
         m.DEL_STAT = COALESCE(NULLIF(p_del_stat, ''), m.DEL_STAT), m.LM_DATE = NOW()
   WHERE (p_gid IS NULL OR m.GID = p_gid) AND m.MID = p_mid;
  SET p_RETURN_VALUE = IF(EXISTS (SELECT 1 FROM MESSAGE m WHERE (p_gid IS NULL OR m.GID = p_gid) AND m.MID = p_mid), p_mid, 0);
END//

DELIMITER ;
