-- 40_procs_drasabex.sql : the procedures of the cabinet service 002 DRASABEX (DataClasses1DataContext and its
-- DataModule calls): program variables (P_VAR_*), queued device commands, cabinet layout, device states
-- (ALLDEVSTS), the service log (LOG_BIN), sync mode and the periodic job. P_TBL_PRG_PARAMS_GET is in 33_procs_web_functions.sql.
-- Conventions as in 30_procs_main.sql: parameters p_<mapped name>; procedures mapped as returning int end with
-- OUT p_RETURN_VALUE INT; result columns carry the names of the row classes; rows belong to the system GID
-- (F_SYS_GID()). ALLDEVSTS points of the service: VBA 0 / CHN 0 = main board (DCT 1 BIT 201 power line,
-- BIT 500), VBA 0 / CHN 101 = card reader (DCT 3 = EI: BIT 1 last card read, 2 raw data, 10 version, 11 serial,
-- 12 host name, 13 reboot count; DCT 1 = MI: port state). The cabinet layout: DEVICE rows with CHN 0 are the
-- key module blocks (VBA > 0), rows with CHN > 0 their key places.
-- The tables used (PRG_PARAMS, PRG_VARS, COMMANDS, USER_COMMANDS, ALLDEVSTS, ALLDEVSTS_CNG, LOG_BIN, DEVICE,
-- RESOURCE, OWNER_RES_STATE, LOGGED_USER) are in 10_tables.sql.

DELIMITER $$

-- ---------------------------------------------------------------------------------------------
-- PROGRAM VARIABLES (PRG_VARS of the system GID)
-- ---------------------------------------------------------------------------------------------
-- Callers pass "" / 0 for the values they do not set: a non-empty p_vals sets VALS (a text variable, its
-- numbers are kept, e.g. STARTUP_COMM keeps its start count); otherwise VALI and VALN are set. VALD always.
CREATE OR REPLACE PROCEDURE P_VAR_SET(p_varname VARCHAR(16), p_vals VARCHAR(80), p_vali INT, p_valn DECIMAL(20,6),
    p_vald DATETIME, OUT p_RETURN_VALUE INT)
BEGIN
  DECLARE v_gid INT DEFAULT COALESCE(F_SYS_GID(), 0);
  IF COALESCE(p_vals, '') <> '' THEN
    INSERT INTO PRG_VARS (GID, VAR_NAME, VALS, VALD) VALUES (v_gid, p_varname, p_vals, p_vald)
      ON DUPLICATE KEY UPDATE VALS = p_vals, VALD = p_vald;
  ELSE
    INSERT INTO PRG_VARS (GID, VAR_NAME, VALS, VALI, VALN, VALD) VALUES (v_gid, p_varname, '', p_vali, p_valn, p_vald)
      ON DUPLICATE KEY UPDATE VALI = p_vali, VALN = p_valn, VALD = p_vald;
  END IF;
  SET p_RETURN_VALUE = 0;
END$$

CREATE OR REPLACE PROCEDURE P_VAR_D_SET(p_varname VARCHAR(16), p_vald DATETIME, OUT p_RETURN_VALUE INT)
BEGIN
  INSERT INTO PRG_VARS (GID, VAR_NAME, VALD) VALUES (COALESCE(F_SYS_GID(), 0), p_varname, p_vald)
    ON DUPLICATE KEY UPDATE VALD = p_vald;
  SET p_RETURN_VALUE = 0;
END$$

CREATE OR REPLACE PROCEDURE P_VAR_S_SET(p_varname VARCHAR(16), p_vals VARCHAR(80), OUT p_RETURN_VALUE INT)
BEGIN
  INSERT INTO PRG_VARS (GID, VAR_NAME, VALS, VALD) VALUES (COALESCE(F_SYS_GID(), 0), p_varname, p_vals, NOW())
    ON DUPLICATE KEY UPDATE VALS = p_vals, VALD = NOW();
  SET p_RETURN_VALUE = 0;
END$$

CREATE OR REPLACE PROCEDURE P_VAR_I_SET(p_varname VARCHAR(16), p_vali INT, OUT p_RETURN_VALUE INT)
BEGIN
  INSERT INTO PRG_VARS (GID, VAR_NAME, VALI, VALD) VALUES (COALESCE(F_SYS_GID(), 0), p_varname, p_vali, NOW())
    ON DUPLICATE KEY UPDATE VALI = p_vali, VALD = NOW();
  SET p_RETURN_VALUE = 0;
END$$

-- increments: the new value is returned (as int)
CREATE OR REPLACE PROCEDURE P_VAR_I_INC(p_varname VARCHAR(16), p_incvali INT, OUT p_RETURN_VALUE INT)
BEGIN
  DECLARE v_gid INT DEFAULT COALESCE(F_SYS_GID(), 0);
  INSERT INTO PRG_VARS (GID, VAR_NAME, VALI, VALD) VALUES (v_gid, p_varname, COALESCE(p_incvali, 0), NOW())
    ON DUPLICATE KEY UPDATE VALI = COALESCE(VALI, 0) + COALESCE(p_incvali, 0), VALD = NOW();
  SET p_RETURN_VALUE = (SELECT v.VALI FROM PRG_VARS v WHERE v.GID = v_gid AND v.VAR_NAME = p_varname);
END$$

CREATE OR REPLACE PROCEDURE P_VAR_N_INC(p_varname VARCHAR(16), p_incvaln DECIMAL(20,6), OUT p_RETURN_VALUE INT)
BEGIN
  DECLARE v_gid INT DEFAULT COALESCE(F_SYS_GID(), 0);
  INSERT INTO PRG_VARS (GID, VAR_NAME, VALN) VALUES (v_gid, p_varname, COALESCE(p_incvaln, 0))
    ON DUPLICATE KEY UPDATE VALN = COALESCE(VALN, 0) + COALESCE(p_incvaln, 0);
  SET p_RETURN_VALUE = (SELECT CAST(v.VALN AS INT) FROM PRG_VARS v WHERE v.GID = v_gid AND v.VAR_NAME = p_varname);
END$$

-- ---------------------------------------------------------------------------------------------
-- QUEUED DEVICE COMMANDS (COMMANDS, added by P_TRM_CMD_ADD)
-- ---------------------------------------------------------------------------------------------
-- pending commands, oldest first; CMDDATE falls back to the queue date
CREATE OR REPLACE PROCEDURE P_SRV_COMMAND_GET()
BEGIN
  SELECT c.CMD_NUM AS CMD_NUM, c.CMD_TYP AS CMD_TYP, c.VBA AS VBA, c.CHN AS CHN, c.DCT AS DCT, c.BIT AS BIT,
         c.VALUE_I AS VALUE_I, COALESCE(c.VALUE_S, '') AS VALUE_S,
         COALESCE(c.CMDDATE, c.DATE, c.LM_DATE) AS CMDDATE, COALESCE(c.DATE, c.LM_DATE) AS DATE
    FROM COMMANDS c
   WHERE c.RUNOFF_DATE IS NULL AND c.DEL_STAT = 'A'
   ORDER BY COALESCE(c.CMDDATE, c.DATE, c.LM_DATE), c.CMD_NUM;
END$$

-- a command taken off the queue (run, expired or refused); returns the rows marked
CREATE OR REPLACE PROCEDURE P_SRV_COMMAND_RUNOFF(p_cmd_num BIGINT, OUT p_RETURN_VALUE INT)
BEGIN
  UPDATE COMMANDS c SET c.RUNOFF_DATE = NOW() WHERE c.CMD_NUM = p_cmd_num AND c.RUNOFF_DATE IS NULL;
  SET p_RETURN_VALUE = ROW_COUNT();
END$$

-- ---------------------------------------------------------------------------------------------
-- CABINET LAYOUT (DEVICE)
-- ---------------------------------------------------------------------------------------------
-- one row: the number of key module blocks
CREATE OR REPLACE PROCEDURE P_SRV_CFG_VBA_GET()
BEGIN
  SELECT COUNT(*) AS VBA
    FROM DEVICE d
   WHERE d.GID = COALESCE(F_SYS_GID(), 0) AND d.VBA > 0 AND d.CHN = 0 AND d.DEL_STAT = 'A';
END$$

-- one row per key module block (by VBA): its number of key places
CREATE OR REPLACE PROCEDURE P_SRV_CFG_KEYNYM_GET()
BEGIN
  SELECT b.VBA AS VBA,
         (SELECT COUNT(*) FROM DEVICE k WHERE k.GID = b.GID AND k.VBA = b.VBA AND k.CHN > 0 AND k.DEL_STAT = 'A') AS KEYNUM
    FROM DEVICE b
   WHERE b.GID = COALESCE(F_SYS_GID(), 0) AND b.VBA > 0 AND b.CHN = 0 AND b.DEL_STAT = 'A'
   ORDER BY b.VBA;
END$$

-- ---------------------------------------------------------------------------------------------
-- DEVICE STATES (ALLDEVSTS)
-- ---------------------------------------------------------------------------------------------
CREATE OR REPLACE PROCEDURE P_SRV_ALLDEVSTS_GETALL()
BEGIN
  SELECT a.VBA AS VBA, a.CHN AS CHN, a.DCT AS DCT, a.BIT AS BIT, a.STATE AS STATE, a.DATE_K AS DATE_K,
         COALESCE(a.DATA, '') AS DATA
    FROM ALLDEVSTS a
   WHERE a.GID = COALESCE(F_SYS_GID(), 0) AND a.DEL_STAT = 'A'
   ORDER BY a.VBA, a.CHN, a.DCT, a.BIT;
END$$

-- the main board's start points exist (power line DCT 1 BIT 201, BIT 500); returns the rows added
CREATE OR REPLACE PROCEDURE P_SRV_ALLDEVSTS_CHECK(OUT p_RETURN_VALUE INT)
BEGIN
  DECLARE v_gid INT DEFAULT COALESCE(F_SYS_GID(), 0);
  INSERT IGNORE INTO ALLDEVSTS (GID, VBA, CHN, DCT, BIT, STATE, DATE_K, DATE_E, DATA)
  VALUES (v_gid, 0, 0, 1, 201, 0, UTC_TIMESTAMP(), NOW(), ''), (v_gid, 0, 0, 1, 500, 0, UTC_TIMESTAMP(), NOW(), '');
  SET p_RETURN_VALUE = ROW_COUNT();
END$$

-- forgets the states of one block (all blocks but the main board when p_vba is NULL); returns the rows removed
CREATE OR REPLACE PROCEDURE P_SRV_ALLDEVSTS_CLEAR(p_vba INT, OUT p_RETURN_VALUE INT)
BEGIN
  DELETE FROM ALLDEVSTS
   WHERE GID = COALESCE(F_SYS_GID(), 0) AND ((p_vba IS NULL AND VBA > 0) OR VBA = p_vba);
  SET p_RETURN_VALUE = ROW_COUNT();
END$$

-- a point's new state / data: stored (row added when new) and, when it changed, queued in ALLDEVSTS_CNG for
-- the terminal; a key place's sensor point (DCT 3 BIT 4) books its key out / in (PX40_KEY_BOOK). Returns 1 when
-- changed, 0 when the same.
CREATE OR REPLACE PROCEDURE P_SRV_COMM_STATE_CHANGED(p_vba INT, p_chn INT, p_dct INT, p_bit INT, p_state INT,
    p_date_k DATETIME, p_code VARCHAR(128), OUT p_RETURN_VALUE INT)
BEGIN
  DECLARE v_gid INT DEFAULT COALESCE(F_SYS_GID(), 0);
  DECLARE v_state INT DEFAULT NULL;
  DECLARE v_data VARCHAR(128) DEFAULT NULL;
  DECLARE v_found INT DEFAULT 0;
  SELECT a.STATE, a.DATA, 1 INTO v_state, v_data, v_found FROM ALLDEVSTS a
   WHERE a.GID = v_gid AND a.VBA = p_vba AND a.CHN = p_chn AND a.DCT = p_dct AND a.BIT = p_bit LIMIT 1;
  IF v_found = 0 THEN
    INSERT INTO ALLDEVSTS (GID, VBA, CHN, DCT, BIT, STATE, DATE_K, DATE_E, DATA, DEL_STAT)
    VALUES (v_gid, p_vba, p_chn, p_dct, p_bit, COALESCE(p_state, 0), COALESCE(p_date_k, UTC_TIMESTAMP()), NOW(), p_code, 'A');
  ELSE
    UPDATE ALLDEVSTS a SET a.STATE = COALESCE(p_state, 0), a.DATA = p_code, a.DATE_K = COALESCE(p_date_k, UTC_TIMESTAMP()),
           a.DATE_E = NOW(), a.DEL_STAT = 'A'
     WHERE a.GID = v_gid AND a.VBA = p_vba AND a.CHN = p_chn AND a.DCT = p_dct AND a.BIT = p_bit;
  END IF;
  IF v_found = 0 OR NOT (v_state <=> COALESCE(p_state, 0)) OR NOT (v_data <=> p_code) THEN
    INSERT INTO ALLDEVSTS_CNG (GID, VBA, CHN, DCT, BIT, STATE, DATE_K, DATE_E, DATA)
    VALUES (v_gid, p_vba, p_chn, p_dct, p_bit, COALESCE(p_state, 0), COALESCE(p_date_k, UTC_TIMESTAMP()), NOW(), p_code);
    SET p_RETURN_VALUE = 1;
  ELSE
    SET p_RETURN_VALUE = 0;
  END IF;
  IF p_dct = 3 AND p_bit = 4 AND p_chn > 0 THEN
    CALL PX40_KEY_BOOK(p_vba, p_chn, COALESCE(p_state, 0), v_state, COALESCE(p_date_k, UTC_TIMESTAMP()),
                       COALESCE(NULLIF(NULLIF(p_code, '0'), ''), NULLIF(NULLIF(v_data, '0'), '')));
  END IF;
END$$

-- The books of the key at place (p_vba, p_chn) when its sensor reads p_state (1 = in the place, was p_prev): the key
-- is the one with RFID code p_rfid (the code the place reads, NULL = none), else the key whose place it is.
-- In: OWNER_RES_STATE STATE 1 (a row is added for a key that has none); a key that was not in the cabinet gets a
-- LOG_BIN KEYEVNT_1 naming the owner who held it. Out (the sensor went from 1 to 0, the key was in): STATE 0 with
-- the owner who took it and a KEYEVNT_0 with owner and access code: the pending USER_COMMANDS row of the key or
-- place (DATE_EXPIRED not passed), else the user logged in (LOGGED_USER), else nobody (0); a second identification
-- (LOGON_TYPE 1) goes into O_GID2 / OID2 / C_GID2 / CID2.
CREATE OR REPLACE PROCEDURE PX40_KEY_BOOK(p_vba INT, p_chn INT, p_state INT, p_prev INT, p_date_k DATETIME,
    p_rfid VARCHAR(128))
book: BEGIN
  DECLARE v_gid INT DEFAULT COALESCE(F_SYS_GID(), 0);
  DECLARE v_r_gid INT DEFAULT NULL;
  DECLARE v_rid INT DEFAULT NULL;
  DECLARE v_state INT DEFAULT NULL;
  DECLARE v_found INT DEFAULT 0;
  DECLARE v_o_gid INT DEFAULT 0;
  DECLARE v_oid INT DEFAULT 0;
  DECLARE v_c_gid INT DEFAULT 0;
  DECLARE v_cid INT DEFAULT 0;
  DECLARE v_o_gid2 INT DEFAULT NULL;
  DECLARE v_oid2 INT DEFAULT NULL;
  DECLARE v_c_gid2 INT DEFAULT NULL;
  DECLARE v_cid2 INT DEFAULT NULL;
  SELECT r.GID, r.RID INTO v_r_gid, v_rid FROM RESOURCE r
   WHERE r.GID = v_gid AND r.TYPE = 2 AND r.DEL_STAT = 'A'
     AND CASE WHEN p_rfid IS NULL THEN r.L_VBA = p_vba AND r.L_CHN = p_chn ELSE r.L_CODE = p_rfid END
   ORDER BY r.RID LIMIT 1;
  IF v_rid IS NULL THEN
    LEAVE book;
  END IF;
  SELECT s.STATE, s.GID_OID, s.OID INTO v_state, v_o_gid, v_oid FROM OWNER_RES_STATE s
   WHERE s.GID_RID = v_r_gid AND s.RID = v_rid;
  IF p_state = 1 AND v_state IS NULL THEN
    INSERT INTO OWNER_RES_STATE (GID_RID, RID, STATE, MOD_DATE, LM_DATE, DEL_STAT) VALUES (v_r_gid, v_rid, 1, NOW(), NOW(), 'A');
  ELSEIF p_state = 1 AND v_state <> 1 THEN
    UPDATE OWNER_RES_STATE s SET s.STATE = 1, s.MOD_DATE = NOW(), s.LM_DATE = NOW(), s.DEL_STAT = 'A'
     WHERE s.GID_RID = v_r_gid AND s.RID = v_rid;
    INSERT INTO LOG_BIN (GID, LOG_TYP, VBA, CHN, DCT, BIT, DATE_K, DATE_E, R_GID, RID, O_GID, OID)
    VALUES (v_gid, 'KEYEVNT_1', p_vba, p_chn, 3, 4, p_date_k, NOW(), v_r_gid, v_rid, v_o_gid, v_oid);
  ELSEIF p_state = 0 AND p_prev = 1 AND COALESCE(v_state, 1) = 1 THEN
    SET v_o_gid = 0, v_oid = 0;
    SELECT u.O_GID, u.OID, COALESCE(u.C_GID, 0), COALESCE(u.CID, 0), 1 INTO v_o_gid, v_oid, v_c_gid, v_cid, v_found
      FROM USER_COMMANDS u
     WHERE u.DEL_STAT = 'A' AND u.DATE_EXPIRED >= p_date_k
       AND ((u.R_GID = v_r_gid AND u.RID = v_rid) OR (u.VBA = p_vba AND u.CHN = p_chn))
     ORDER BY u.CMD_NUM DESC LIMIT 1;
    IF v_found = 0 THEN
      SELECT lu.O_GID, lu.OID, lu.C_GID, lu.CID INTO v_o_gid, v_oid, v_c_gid, v_cid FROM LOGGED_USER lu
       WHERE lu.DEL_STAT = 'A' AND lu.LOGON_TYPE <> 1 AND (lu.DATE_EXPIRED IS NULL OR lu.DATE_EXPIRED > NOW())
       ORDER BY lu.DATE_LOGON DESC LIMIT 1;
    END IF;
    SELECT lu.O_GID, lu.OID, lu.C_GID, lu.CID INTO v_o_gid2, v_oid2, v_c_gid2, v_cid2 FROM LOGGED_USER lu
     WHERE lu.DEL_STAT = 'A' AND lu.LOGON_TYPE = 1 AND (lu.DATE_EXPIRED IS NULL OR lu.DATE_EXPIRED > NOW())
     ORDER BY lu.DATE_LOGON DESC LIMIT 1;
    INSERT INTO OWNER_RES_STATE (GID_RID, RID, GID_OID, OID, STATE, MOD_DATE, LM_DATE, DEL_STAT)
    VALUES (v_r_gid, v_rid, v_o_gid, v_oid, 0, NOW(), NOW(), 'A')
    ON DUPLICATE KEY UPDATE GID_OID = v_o_gid, OID = v_oid, STATE = 0, MOD_DATE = NOW(), LM_DATE = NOW(), DEL_STAT = 'A';
    INSERT INTO LOG_BIN (GID, LOG_TYP, VBA, CHN, DCT, BIT, DATE_K, DATE_E, R_GID, RID, O_GID, OID, C_GID, CID,
                         O_GID2, OID2, C_GID2, CID2)
    VALUES (v_gid, 'KEYEVNT_0', p_vba, p_chn, 3, 4, p_date_k, NOW(), v_r_gid, v_rid, v_o_gid, v_oid, v_c_gid, v_cid,
            v_o_gid2, v_oid2, v_c_gid2, v_cid2);
  END IF;
END$$

-- a key added at a place whose sensor already reads it in (reported before the key was made, e.g. by
-- P_TRM_CFG_CREATE_KEYS_FROM_ALLDEVSTS) is in the cabinet: OWNER_RES_STATE STATE 1
CREATE OR REPLACE TRIGGER TR_RESOURCE_KEY_IN_PLACE AFTER INSERT ON RESOURCE FOR EACH ROW
BEGIN
  IF NEW.TYPE = 2 AND EXISTS (SELECT 1 FROM ALLDEVSTS a WHERE a.GID = NEW.GID AND a.VBA = NEW.L_VBA AND a.CHN = NEW.L_CHN
                                 AND a.DCT = 3 AND a.BIT = 4 AND a.STATE = 1) THEN
    INSERT IGNORE INTO OWNER_RES_STATE (GID_RID, RID, STATE, MOD_DATE, LM_DATE, DEL_STAT)
    VALUES (NEW.GID, NEW.RID, 1, NOW(), NOW(), 'A');
  END IF;
END$$

-- a key with RFID code p_code put into place (p_vba, p_chn): RESULT 1 = its own place, -1 = another key's place
-- (GID/VBA/CHN = the key and its own place), 0 = no key has this code
CREATE OR REPLACE PROCEDURE P_SRV_CHECK_RFID_KEY_PLACE(p_vba INT, p_chn INT, p_dct INT, p_bit INT, p_state INT,
    p_date_k DATETIME, p_code VARCHAR(128))
BEGIN
  DECLARE v_gid INT DEFAULT NULL;
  DECLARE v_vba INT DEFAULT NULL;
  DECLARE v_chn INT DEFAULT NULL;
  SELECT r.GID, r.L_VBA, r.L_CHN INTO v_gid, v_vba, v_chn FROM RESOURCE r
   WHERE r.TYPE = 2 AND r.DEL_STAT = 'A' AND r.L_CODE = p_code ORDER BY r.GID, r.RID LIMIT 1;
  SELECT CASE WHEN v_gid IS NULL THEN 0 WHEN v_vba = p_vba AND v_chn = p_chn THEN 1 ELSE -1 END AS RESULT,
         v_gid AS GID, v_vba AS VBA, v_chn AS CHN;
END$$

-- ---------------------------------------------------------------------------------------------
-- SERVICE LOG, SYNC MODE, PERIODIC JOB
-- ---------------------------------------------------------------------------------------------
-- one LOG_BIN event (SYSSTART, SYSSTOP, POWERFAIL, ...); returns its LOG_NUM
CREATE OR REPLACE PROCEDURE P_SRV_LOG_ADD(p_log_typ VARCHAR(16), p_vba INT, p_chn INT, p_dct INT, p_bit INT,
    p_date_k DATETIME, OUT p_RETURN_VALUE INT)
BEGIN
  INSERT INTO LOG_BIN (GID, LOG_TYP, VBA, CHN, DCT, BIT, DATE_K, DATE_E)
  VALUES (COALESCE(F_SYS_GID(), 0), p_log_typ, COALESCE(p_vba, 0), COALESCE(p_chn, 0), COALESCE(p_dct, 0),
          COALESCE(p_bit, 0), COALESCE(p_date_k, UTC_TIMESTAMP()), NOW());
  SET p_RETURN_VALUE = LAST_INSERT_ID();
END$$

-- SYNC_MODE parameter (PROP2: 'M' server, 'S' client, 'N' off) of the system GID, added when missing
CREATE OR REPLACE PROCEDURE P_SRV_CHANGE_SYNC_MODE(p_mode VARCHAR(250), OUT p_RETURN_VALUE INT)
BEGIN
  DECLARE v_gid INT DEFAULT COALESCE(F_SYS_GID(), 0);
  UPDATE PRG_PARAMS p SET p.PROP2 = p_mode WHERE p.GID = v_gid AND p.PROP1 = 'SYNC_MODE';
  IF ROW_COUNT() = 0 AND NOT EXISTS (SELECT 1 FROM PRG_PARAMS p WHERE p.GID = v_gid AND p.PROP1 = 'SYNC_MODE') THEN
    INSERT INTO PRG_PARAMS (GID, PAR_NUM, PROP1, PROP2)
    SELECT v_gid, COALESCE(MAX(p.PAR_NUM), 0) + 1, 'SYNC_MODE', p_mode FROM PRG_PARAMS p WHERE p.GID = v_gid;
  END IF;
  SET p_RETURN_VALUE = 0;
END$$

-- housekeeping: drops commands run off more than a day ago and state changes older than a day;
-- returns the rows removed
CREATE OR REPLACE PROCEDURE P_SRV_JOB_RUN(OUT p_RETURN_VALUE INT)
BEGIN
  DECLARE v_n INT DEFAULT 0;
  DELETE FROM COMMANDS WHERE RUNOFF_DATE IS NOT NULL AND RUNOFF_DATE < NOW() - INTERVAL 1 DAY;
  SET v_n = ROW_COUNT();
  DELETE FROM ALLDEVSTS_CNG WHERE CNG_DATE < NOW() - INTERVAL 1 DAY;
  SET p_RETURN_VALUE = v_n + ROW_COUNT();
END$$

DELIMITER ;
