-- 30_procs_main.sql : the 35 procedures mapped in 001_EVLELOR/src/DataContexts/MainDCDataContext.cs
-- (resource name, script / sync cache / sys log / user command / time restriction exports, system events and
-- variables, time restrictions and time structures, user and device commands, terminal (P_TRM_*) queries on
-- access codes, owners, bookings, device states and time-forbidden resources).
-- Conventions: parameters p_<mapped name>; procedures mapped as returning int end with OUT p_RETURN_VALUE INT;
-- DEL_STAT 'A' = active, 'T' = deleted; a NULL del_stat parameter shows only active rows.
-- Encrypted access codes: dbo.EncryptByPassphrase(p_enc_passwd, code, 1, CAST(CID AS BINARY)) (20_functions.sql).
-- Owner <-> access code: L_RIGHTS rows (GID_CID, CID, GID_OID, OID, GID_RGID, RGID); RGID 0 = no group.
-- Resource TYPE: 1 right, 2 key, 3 box. ALLDEVSTS points: DCT 3 BIT 999 = error code of a channel
-- (text STR_RESOURCE 'ALLDEVERR_<code>'), DCT 3 BIT 20 = RFID read in the channel, DCT 4 BIT 1 = lock relay
-- (STATE 1 = closed, the terminal closes with value 1), DCT 4 BIT 2 = LED.

DELIMITER $$

-- ---------------------------------------------------------------------------------------------
-- RESOURCE
-- ---------------------------------------------------------------------------------------------
CREATE OR REPLACE PROCEDURE P_TBL_RESOURCE_SET_NAME(p_gid INT, p_rid INT, p_name VARCHAR(32),
    p_lm_oper_gid INT, p_lm_oper_id INT, OUT p_RETURN_VALUE INT)
BEGIN
  UPDATE RESOURCE r
     SET r.NAME = COALESCE(p_name, ''), r.LM_OPER_GID = COALESCE(p_lm_oper_gid, 0),
         r.LM_OPER_ID = COALESCE(p_lm_oper_id, 0), r.LM_DATE = NOW()
   WHERE r.GID = p_gid AND r.RID = p_rid;
  SET p_RETURN_VALUE = IF(ROW_COUNT() > 0, p_rid, 0);
END$$

-- ---------------------------------------------------------------------------------------------
-- EXPORTS (one row, XMLResult = <ROOT><TABLE .../>...</ROOT>)
-- ---------------------------------------------------------------------------------------------
CREATE OR REPLACE PROCEDURE P_TBL_SCRIPT_EXPORT(p_gid INT)
BEGIN
  SET SESSION group_concat_max_len = 1073741824;
  SELECT CONCAT('<ROOT>', COALESCE(GROUP_CONCAT(CONCAT('<SCRIPT',
           F_XML_ATTR('GID', s.GID), F_XML_ATTR('SCRIPT_ID', s.SCRIPT_ID), F_XML_ATTR('SCRIPT_NAME', s.SCRIPT_NAME),
           F_XML_ATTR('SCRIPT_PRG_NAME', s.SCRIPT_PRG_NAME), F_XML_ATTR('SCRIPT', s.SCRIPT),
           F_XML_ATTR('LM_OPER_GID', s.LM_OPER_GID), F_XML_ATTR('LM_OPER_ID', s.LM_OPER_ID),
           F_XML_ATTR('LM_DATE', F_XML_DT(s.LM_DATE)), F_XML_ATTR('DEL_STAT', s.DEL_STAT),
           F_XML_ATTR('SYNC_STAT', s.SYNC_STAT), F_XML_ATTR('CHK', s.CHK), '/>')
           ORDER BY s.GID, s.SCRIPT_ID SEPARATOR ''), ''), '</ROOT>') AS XMLResult
    FROM SCRIPT s
   WHERE (p_gid IS NULL OR s.GID = p_gid);
END$$

CREATE OR REPLACE PROCEDURE P_TBL_SYNC_CACHE_EXPORT()
BEGIN
  SET SESSION group_concat_max_len = 1073741824;
  SELECT CONCAT('<ROOT>', COALESCE(GROUP_CONCAT(CONCAT('<SYNC_CACHE',
           F_XML_ATTR('ID', c.ID), F_XML_ATTR('MACHINE_NAME', c.MACHINE_NAME), F_XML_ATTR('TYPE', c.TYPE),
           F_XML_ATTR('TBL_NAME', c.TBL_NAME), F_XML_ATTR('DATA', c.DATA),
           F_XML_ATTR('CREATE_DATE', F_XML_DT(c.CREATE_DATE)), '/>')
           ORDER BY c.CREATE_DATE, c.ID SEPARATOR ''), ''), '</ROOT>') AS XMLResult
    FROM SYNC_CACHE c;
END$$

CREATE OR REPLACE PROCEDURE P_TBL_SYS_LOG_EXPORT(p_gid INT)
BEGIN
  SET SESSION group_concat_max_len = 1073741824;
  SELECT CONCAT('<ROOT>', COALESCE(GROUP_CONCAT(CONCAT('<SYS_LOG',
           F_XML_ATTR('GID', l.GID), F_XML_ATTR('LOG_NUM', l.LOG_NUM), F_XML_ATTR('LOG_TYPE', l.LOG_TYPE),
           F_XML_ATTR('MESSAGE', l.MESSAGE), F_XML_ATTR('DATA', l.DATA),
           F_XML_ATTR('LOG_DATE', F_XML_DT(l.LOG_DATE)), '/>')
           ORDER BY l.LOG_NUM SEPARATOR ''), ''), '</ROOT>') AS XMLResult
    FROM SYS_LOG l
   WHERE (p_gid IS NULL OR l.GID = p_gid);
END$$

CREATE OR REPLACE PROCEDURE P_TBL_USER_COMMANDS_EXPORT(p_gid INT)
BEGIN
  SET SESSION group_concat_max_len = 1073741824;
  SELECT CONCAT('<ROOT>', COALESCE(GROUP_CONCAT(CONCAT('<USER_COMMANDS',
           F_XML_ATTR('GID', u.GID), F_XML_ATTR('CMD_NUM', u.CMD_NUM), F_XML_ATTR('CMD_TYP', u.CMD_TYP),
           F_XML_ATTR('VBA', u.VBA), F_XML_ATTR('CHN', u.CHN), F_XML_ATTR('DCT', u.DCT), F_XML_ATTR('BIT', u.BIT),
           F_XML_ATTR('VALUE_I', u.VALUE_I), F_XML_ATTR('VALUE_S', u.VALUE_S), F_XML_ATTR('CMDDATE', F_XML_DT(u.CMDDATE)),
           F_XML_ATTR('O_GID', u.O_GID), F_XML_ATTR('OID', u.OID), F_XML_ATTR('C_GID', u.C_GID), F_XML_ATTR('CID', u.CID),
           F_XML_ATTR('R_GID', u.R_GID), F_XML_ATTR('RID', u.RID), F_XML_ATTR('DATE_START', F_XML_DT(u.DATE_START)),
           F_XML_ATTR('DATE_EXPIRED', F_XML_DT(u.DATE_EXPIRED)), F_XML_ATTR('DATE', F_XML_DT(u.DATE)),
           F_XML_ATTR('LM_OPER_GID', u.LM_OPER_GID), F_XML_ATTR('LM_OPER_ID', u.LM_OPER_ID),
           F_XML_ATTR('LM_DATE', F_XML_DT(u.LM_DATE)), F_XML_ATTR('DEL_STAT', u.DEL_STAT),
           F_XML_ATTR('SYNC_STAT', u.SYNC_STAT), F_XML_ATTR('CHK', u.CHK), '/>')
           ORDER BY u.CMD_NUM SEPARATOR ''), ''), '</ROOT>') AS XMLResult
    FROM USER_COMMANDS u
   WHERE (p_gid IS NULL OR u.GID = p_gid);
END$$

CREATE OR REPLACE PROCEDURE P_TBL_TIME_RESTRICTION_EXPORT(p_gid INT)
BEGIN
  SET SESSION group_concat_max_len = 1073741824;
  SELECT CONCAT('<ROOT>', COALESCE(GROUP_CONCAT(CONCAT('<TIME_RESTRICTION',
           F_XML_ATTR('GID', t.GID), F_XML_ATTR('TID', t.TID), F_XML_ATTR('NAME', t.NAME), F_XML_ATTR('TYPE', t.TYPE),
           F_XML_ATTR('MAIL_ALARM', t.MAIL_ALARM), F_XML_ATTR('LM_OPER_GID', t.LM_OPER_GID),
           F_XML_ATTR('LM_OPER_ID', t.LM_OPER_ID), F_XML_ATTR('LM_DATE', F_XML_DT(t.LM_DATE)),
           F_XML_ATTR('DEL_STAT', t.DEL_STAT), F_XML_ATTR('SYNC_STAT', t.SYNC_STAT), F_XML_ATTR('CHK', t.CHK), '/>')
           ORDER BY t.GID, t.TID SEPARATOR ''), ''), '</ROOT>') AS XMLResult
    FROM TIME_RESTRICTION t
   WHERE (p_gid IS NULL OR t.GID = p_gid);
END$$

-- ---------------------------------------------------------------------------------------------
-- SYS_EVENT / SYS_VARS
-- ---------------------------------------------------------------------------------------------
-- one active event per (TYPE, COND_OBJECT, COND_GID, COND_ID): updated when it exists, else inserted; returns EID
CREATE OR REPLACE PROCEDURE P_TBL_SYS_EVENT_ADDMOD(p_type VARCHAR(50), p_start_date DATETIME, p_cond_object VARCHAR(50),
    p_cond_gid INT, p_cond_id INT, p_cond_state VARCHAR(50), OUT p_RETURN_VALUE INT)
BEGIN
  DECLARE v_eid INT DEFAULT NULL;
  SELECT e.EID INTO v_eid FROM SYS_EVENT e
   WHERE e.DEL_STAT = 'A' AND e.TYPE <=> p_type AND e.COND_OBJECT <=> p_cond_object
     AND e.COND_GID <=> p_cond_gid AND e.COND_ID <=> p_cond_id
   ORDER BY e.EID LIMIT 1;
  IF v_eid IS NULL THEN
    INSERT INTO SYS_EVENT (TYPE, START_DATE, COND_OBJECT, COND_GID, COND_ID, COND_STATE, LM_DATE, DEL_STAT)
    VALUES (p_type, COALESCE(p_start_date, NOW()), p_cond_object, p_cond_gid, p_cond_id, p_cond_state, NOW(), 'A');
    SET v_eid = LAST_INSERT_ID();
  ELSE
    UPDATE SYS_EVENT e SET e.START_DATE = COALESCE(p_start_date, NOW()), e.COND_STATE = p_cond_state, e.LM_DATE = NOW()
     WHERE e.EID = v_eid;
  END IF;
  SET p_RETURN_VALUE = v_eid;
END$$

-- insert or update the variable (GID, VAR_NAME); returns 0
CREATE OR REPLACE PROCEDURE P_TBL_SYS_VARS_ADDMOD(p_gid INT, p_var_name VARCHAR(200), p_var_type VARCHAR(20),
    p_vals LONGTEXT, p_vali INT, p_valn DECIMAL(20,6), p_vald DATETIME, OUT p_RETURN_VALUE INT)
BEGIN
  INSERT INTO SYS_VARS (GID, VAR_NAME, VAR_TYPE, VALS, VALI, VALN, VALD, LM_DATE, DEL_STAT)
  VALUES (COALESCE(p_gid, F_SYS_GID(), 0), p_var_name, p_var_type, p_vals, p_vali, p_valn, p_vald, NOW(), 'A')
  ON DUPLICATE KEY UPDATE VAR_TYPE = VALUES(VAR_TYPE), VALS = VALUES(VALS), VALI = VALUES(VALI),
                          VALN = VALUES(VALN), VALD = VALUES(VALD), LM_DATE = NOW(), DEL_STAT = 'A';
  SET p_RETURN_VALUE = 0;
END$$

-- marks every variable of the type deleted; returns the number of rows
CREATE OR REPLACE PROCEDURE P_TBL_SYS_VARS_DELETE_BY_TYPE(p_gid INT, p_var_type VARCHAR(20), OUT p_RETURN_VALUE INT)
BEGIN
  UPDATE SYS_VARS v SET v.DEL_STAT = 'T', v.LM_DATE = NOW()
   WHERE (p_gid IS NULL OR v.GID = p_gid) AND v.VAR_TYPE = p_var_type AND v.DEL_STAT = 'A';
  SET p_RETURN_VALUE = ROW_COUNT();
END$$

-- ---------------------------------------------------------------------------------------------
-- TIME_RESTRICTION / TIME_STRUCT
-- ---------------------------------------------------------------------------------------------
CREATE OR REPLACE PROCEDURE P_TBL_TIME_RESTRICTION_ADDMOD(p_gid INT, p_tid INT, p_name VARCHAR(50), p_type INT,
    p_mail_alarm INT, p_lm_oper_gid INT, p_lm_oper_id INT, p_del_stat VARCHAR(1), OUT p_RETURN_VALUE INT)
BEGIN
  DECLARE v_gid INT;
  DECLARE v_tid INT;
  SET v_gid = COALESCE(p_gid, F_SYS_GID(), 0);
  SET v_tid = p_tid;
  IF v_tid IS NOT NULL AND v_tid > 0
     AND EXISTS (SELECT 1 FROM TIME_RESTRICTION t WHERE t.GID = v_gid AND t.TID = v_tid) THEN
    UPDATE TIME_RESTRICTION t
       SET t.NAME = p_name, t.TYPE = p_type, t.MAIL_ALARM = p_mail_alarm,
           t.LM_OPER_GID = COALESCE(p_lm_oper_gid, 0), t.LM_OPER_ID = COALESCE(p_lm_oper_id, 0), t.LM_DATE = NOW(),
           t.DEL_STAT = COALESCE(p_del_stat, t.DEL_STAT)
     WHERE t.GID = v_gid AND t.TID = v_tid;
  ELSE
    IF v_tid IS NULL OR v_tid <= 0 THEN
      SELECT COALESCE(MAX(t.TID), 0) + 1 INTO v_tid FROM TIME_RESTRICTION t WHERE t.GID = v_gid FOR UPDATE;
    END IF;
    INSERT INTO TIME_RESTRICTION (GID, TID, NAME, TYPE, MAIL_ALARM, LM_OPER_GID, LM_OPER_ID, LM_DATE, DEL_STAT)
    VALUES (v_gid, v_tid, p_name, COALESCE(p_type, 0), COALESCE(p_mail_alarm, 0), COALESCE(p_lm_oper_gid, 0),
            COALESCE(p_lm_oper_id, 0), NOW(), COALESCE(p_del_stat, 'A'));
  END IF;
  SET p_RETURN_VALUE = v_tid;
END$$

-- marks the time restriction, its time structures and its links deleted; returns TID (0 when not found)
CREATE OR REPLACE PROCEDURE P_TBL_TIME_RESTRICTION_DELETE(p_gid INT, p_tid INT, p_lm_oper_gid INT, p_lm_oper_id INT,
    OUT p_RETURN_VALUE INT)
BEGIN
  DECLARE v_cnt INT;
  UPDATE TIME_RESTRICTION t
     SET t.DEL_STAT = 'T', t.LM_OPER_GID = COALESCE(p_lm_oper_gid, 0), t.LM_OPER_ID = COALESCE(p_lm_oper_id, 0), t.LM_DATE = NOW()
   WHERE t.GID = p_gid AND t.TID = p_tid;
  SET v_cnt = ROW_COUNT();
  UPDATE TIME_STRUCT s
     SET s.DEL_STAT = 'T', s.LM_OPER_GID = COALESCE(p_lm_oper_gid, 0), s.LM_OPER_ID = COALESCE(p_lm_oper_id, 0), s.LM_DATE = NOW()
   WHERE s.GID_TID = p_gid AND s.TID = p_tid AND s.DEL_STAT <> 'T';
  UPDATE L_TREST_OWNER l
     SET l.DEL_STAT = 'T', l.LM_OPER_GID = COALESCE(p_lm_oper_gid, 0), l.LM_OPER_ID = COALESCE(p_lm_oper_id, 0), l.LM_DATE = NOW()
   WHERE l.GID_TID = p_gid AND l.TID = p_tid AND l.DEL_STAT <> 'T';
  UPDATE L_TREST_RESOURCE l
     SET l.DEL_STAT = 'T', l.LM_OPER_GID = COALESCE(p_lm_oper_gid, 0), l.LM_OPER_ID = COALESCE(p_lm_oper_id, 0), l.LM_DATE = NOW()
   WHERE l.GID_TID = p_gid AND l.TID = p_tid AND l.DEL_STAT <> 'T';
  UPDATE L_TREST_RESOURCE_GRP l
     SET l.DEL_STAT = 'T', l.LM_OPER_GID = COALESCE(p_lm_oper_gid, 0), l.LM_OPER_ID = COALESCE(p_lm_oper_id, 0), l.LM_DATE = NOW()
   WHERE l.GID_TID = p_gid AND l.TID = p_tid AND l.DEL_STAT <> 'T';
  SET p_RETURN_VALUE = IF(v_cnt > 0, p_tid, 0);
END$$

CREATE OR REPLACE PROCEDURE P_TBL_TIME_RESTRICTION_GET(p_gid INT, p_tid INT)
BEGIN
  SELECT t.GID AS GID, t.TID AS TID, t.NAME AS NAME, t.TYPE AS TYPE, t.MAIL_ALARM AS MAIL_ALARM,
         t.LM_OPER_GID AS LM_OPER_GID, t.LM_OPER_ID AS LM_OPER_ID, t.LM_DATE AS LM_DATE, t.DEL_STAT AS DEL_STAT,
         t.SYNC_STAT AS SYNC_STAT, t.CHK AS CHK
    FROM TIME_RESTRICTION t
   WHERE (p_gid IS NULL OR t.GID = p_gid) AND (p_tid IS NULL OR t.TID = p_tid) AND t.DEL_STAT = 'A';
END$$

-- p_types: list of TYPE values separated by ',' or ';' (NULL/'' = all); p_search_str: part of NAME
CREATE OR REPLACE PROCEDURE P_TBL_TIME_RESTRICTION_GETALL(p_types VARCHAR(100), p_search_str VARCHAR(50), p_del_stat VARCHAR(1))
BEGIN
  DECLARE v_types VARCHAR(100);
  SET v_types = NULLIF(REPLACE(REPLACE(TRIM(COALESCE(p_types, '')), ';', ','), ' ', ''), '');
  SELECT t.GID AS GID, t.TID AS TID, t.NAME AS NAME, t.TYPE AS TYPE, t.MAIL_ALARM AS MAIL_ALARM,
         t.LM_OPER_GID AS LM_OPER_GID, t.LM_OPER_ID AS LM_OPER_ID, t.LM_DATE AS LM_DATE, t.DEL_STAT AS DEL_STAT,
         t.SYNC_STAT AS SYNC_STAT, t.CHK AS CHK
    FROM TIME_RESTRICTION t
   WHERE (v_types IS NULL OR FIND_IN_SET(CAST(t.TYPE AS CHAR), v_types) > 0)
     AND (p_search_str IS NULL OR p_search_str = '' OR t.NAME LIKE CONCAT('%', p_search_str, '%'))
     AND ((p_del_stat IS NULL AND t.DEL_STAT = 'A') OR t.DEL_STAT = p_del_stat)
   ORDER BY t.NAME, t.GID, t.TID;
END$$

CREATE OR REPLACE PROCEDURE P_TBL_TIME_RESTRICTION_SET_NAME(p_gid INT, p_tid INT, p_name VARCHAR(50),
    p_lm_oper_gid INT, p_lm_oper_id INT, OUT p_RETURN_VALUE INT)
BEGIN
  UPDATE TIME_RESTRICTION t
     SET t.NAME = p_name, t.LM_OPER_GID = COALESCE(p_lm_oper_gid, 0), t.LM_OPER_ID = COALESCE(p_lm_oper_id, 0), t.LM_DATE = NOW()
   WHERE t.GID = p_gid AND t.TID = p_tid;
  SET p_RETURN_VALUE = IF(ROW_COUNT() > 0, p_tid, 0);
END$$

CREATE OR REPLACE PROCEDURE P_TBL_TIME_STRUCT_ADDMOD(p_gid INT, p_tsid INT, p_gid_tid INT, p_tid INT, p_priority INT,
    p_action INT, p_type VARCHAR(16), p_day INT, p_start_time DATETIME, p_end_time DATETIME, p_frequency INT,
    p_start_date DATETIME, p_end_date DATETIME, p_lm_oper_gid INT, p_lm_oper_id INT, p_del_stat VARCHAR(1),
    OUT p_RETURN_VALUE INT)
BEGIN
  DECLARE v_gid INT;
  DECLARE v_tsid INT;
  SET v_gid = COALESCE(p_gid, F_SYS_GID(), 0);
  SET v_tsid = p_tsid;
  IF v_tsid IS NOT NULL AND v_tsid > 0
     AND EXISTS (SELECT 1 FROM TIME_STRUCT s WHERE s.GID = v_gid AND s.TSID = v_tsid) THEN
    UPDATE TIME_STRUCT s
       SET s.GID_TID = p_gid_tid, s.TID = p_tid, s.PRIORITY = p_priority, s.ACTION = p_action, s.TYPE = p_type,
           s.DAY = p_day, s.START_TIME = p_start_time, s.END_TIME = p_end_time, s.FREQUENCY = p_frequency,
           s.START_DATE = p_start_date, s.END_DATE = p_end_date,
           s.LM_OPER_GID = COALESCE(p_lm_oper_gid, 0), s.LM_OPER_ID = COALESCE(p_lm_oper_id, 0), s.LM_DATE = NOW(),
           s.DEL_STAT = COALESCE(p_del_stat, s.DEL_STAT)
     WHERE s.GID = v_gid AND s.TSID = v_tsid;
  ELSE
    IF v_tsid IS NULL OR v_tsid <= 0 THEN
      SELECT COALESCE(MAX(s.TSID), 0) + 1 INTO v_tsid FROM TIME_STRUCT s WHERE s.GID = v_gid FOR UPDATE;
    END IF;
    INSERT INTO TIME_STRUCT (GID, TSID, GID_TID, TID, PRIORITY, ACTION, TYPE, DAY, START_TIME, END_TIME, FREQUENCY,
                             START_DATE, END_DATE, LM_OPER_GID, LM_OPER_ID, LM_DATE, DEL_STAT)
    VALUES (v_gid, v_tsid, p_gid_tid, p_tid, p_priority, p_action, p_type, p_day, p_start_time, p_end_time, p_frequency,
            p_start_date, p_end_date, COALESCE(p_lm_oper_gid, 0), COALESCE(p_lm_oper_id, 0), NOW(), COALESCE(p_del_stat, 'A'));
  END IF;
  SET p_RETURN_VALUE = v_tsid;
END$$

CREATE OR REPLACE PROCEDURE P_TBL_TIME_STRUCT_SET_DEL_STAT_BY_TID(p_gid_tid INT, p_tid INT, p_del_stat VARCHAR(1),
    p_lm_oper_gid INT, p_lm_oper_id INT, OUT p_RETURN_VALUE INT)
BEGIN
  UPDATE TIME_STRUCT s
     SET s.DEL_STAT = COALESCE(p_del_stat, 'T'), s.LM_OPER_GID = COALESCE(p_lm_oper_gid, 0),
         s.LM_OPER_ID = COALESCE(p_lm_oper_id, 0), s.LM_DATE = NOW()
   WHERE s.GID_TID = p_gid_tid AND s.TID = p_tid;
  SET p_RETURN_VALUE = ROW_COUNT();
END$$

-- ---------------------------------------------------------------------------------------------
-- COMMANDS
-- ---------------------------------------------------------------------------------------------
-- user command (e.g. open an RFID box for an owner until DATE_EXPIRED), also queued as the same device command in
-- COMMANDS for the cabinet service (P_SRV_COMMAND_GET); returns the USER_COMMANDS CMD_NUM
CREATE OR REPLACE PROCEDURE P_TBL_USER_COMMAND_ADD(p_cmd_typ INT, p_vba INT, p_chn INT, p_dct INT, p_bit INT,
    p_value_i INT, p_value_s VARCHAR(128), p_cmddate DATETIME, p_o_gid INT, p_oid INT, p_c_gid INT, p_cid INT,
    p_r_gid INT, p_rid INT, p_date_start DATETIME, p_date_expired DATETIME, p_date DATETIME,
    p_lm_oper_gid INT, p_lm_oper_id INT, OUT p_RETURN_VALUE INT)
BEGIN
  DECLARE v_cmd_num INT;
  INSERT INTO USER_COMMANDS (GID, CMD_TYP, VBA, CHN, DCT, BIT, VALUE_I, VALUE_S, CMDDATE, O_GID, OID, C_GID, CID,
                             R_GID, RID, DATE_START, DATE_EXPIRED, DATE, LM_OPER_GID, LM_OPER_ID, LM_DATE, DEL_STAT)
  VALUES (COALESCE(F_SYS_GID(), 0), COALESCE(p_cmd_typ, 0), COALESCE(p_vba, 0), COALESCE(p_chn, 0), COALESCE(p_dct, 0),
          COALESCE(p_bit, 0), COALESCE(p_value_i, 0), p_value_s, COALESCE(p_cmddate, NOW()),
          COALESCE(p_o_gid, 0), COALESCE(p_oid, 0), p_c_gid, p_cid, p_r_gid, p_rid, COALESCE(p_date_start, NOW()),
          p_date_expired, COALESCE(p_date, NOW()), COALESCE(p_lm_oper_gid, 0), COALESCE(p_lm_oper_id, 0), NOW(), 'A');
  SET p_RETURN_VALUE = LAST_INSERT_ID();
  CALL P_TRM_CMD_ADD(p_cmd_typ, p_vba, p_chn, p_dct, p_bit, p_value_i, p_value_s, COALESCE(p_cmddate, NOW()), p_date,
                     p_lm_oper_gid, p_lm_oper_id, v_cmd_num);
END$$

-- device command for the cabinet service (read by P_SRV_COMMAND_GET); returns CMD_NUM
CREATE OR REPLACE PROCEDURE P_TRM_CMD_ADD(p_cmd_typ INT, p_vba INT, p_chn INT, p_dct INT, p_bit INT, p_value_i INT,
    p_value_s VARCHAR(128), p_cmddate DATETIME, p_date DATETIME, p_lm_oper_gid INT, p_lm_oper_id INT,
    OUT p_RETURN_VALUE INT)
BEGIN
  INSERT INTO COMMANDS (GID, CMD_TYP, VBA, CHN, DCT, BIT, VALUE_I, VALUE_S, CMDDATE, DATE,
                        LM_OPER_GID, LM_OPER_ID, LM_DATE, DEL_STAT)
  VALUES (COALESCE(F_SYS_GID(), 0), COALESCE(p_cmd_typ, 0), COALESCE(p_vba, 0), COALESCE(p_chn, 0), COALESCE(p_dct, 0),
          COALESCE(p_bit, 0), COALESCE(p_value_i, 0), p_value_s, p_cmddate, COALESCE(p_date, NOW()),
          COALESCE(p_lm_oper_gid, 0), COALESCE(p_lm_oper_id, 0), NOW(), 'A');
  SET p_RETURN_VALUE = LAST_INSERT_ID();
END$$

-- ---------------------------------------------------------------------------------------------
-- ACCESS CODES / OWNERS (terminal)
-- ---------------------------------------------------------------------------------------------
-- every (access code, owner) pair; search in code name and owner names
CREATE OR REPLACE PROCEDURE P_TRM_AC_WITH_OWNERS_GETALL(p_del_stat VARCHAR(1), p_search_str VARCHAR(50))
BEGIN
  SELECT DISTINCT ac.GID AS GID_CID, ac.CID AS CID, o.GID AS GID_OID, o.OID AS OID, ac.CODENAME AS CODENAME,
         ac.CODE_TYPE AS CODE_TYPE, ac.MASK AS ACCCESS_MASK, o.NAME_PREFIX AS NAME_PREFIX, o.FIRSTNAME AS FIRSTNAME,
         o.MIDNAME AS MIDNAME, o.LASTNAME AS LASTNAME, o.OWN_TYPE AS OWN_TYPE, o.MASK AS OWNER_MASK,
         CONCAT_WS(' ', NULLIF(o.NAME_PREFIX, ''), NULLIF(o.FIRSTNAME, ''), NULLIF(o.MIDNAME, ''), NULLIF(o.LASTNAME, '')) AS OWNER_NAME
    FROM ACCESS_CODE ac
    JOIN L_RIGHTS lr ON lr.GID_CID = ac.GID AND lr.CID = ac.CID
    JOIN OWNER o ON o.GID = lr.GID_OID AND o.OID = lr.OID
   WHERE ((p_del_stat IS NULL AND ac.DEL_STAT = 'A' AND o.DEL_STAT = 'A' AND lr.DEL_STAT = 'A')
          OR (ac.DEL_STAT = p_del_stat AND o.DEL_STAT = p_del_stat AND lr.DEL_STAT = p_del_stat))
     AND (p_search_str IS NULL OR p_search_str = ''
          OR ac.CODENAME LIKE CONCAT('%', p_search_str, '%') OR o.FIRSTNAME LIKE CONCAT('%', p_search_str, '%')
          OR o.MIDNAME LIKE CONCAT('%', p_search_str, '%') OR o.LASTNAME LIKE CONCAT('%', p_search_str, '%'))
   ORDER BY o.LASTNAME, o.FIRSTNAME, ac.CODENAME;
END$$

-- active access codes whose decrypted code equals p_code; CODE/PINCODE returned as stored (encrypted)
CREATE OR REPLACE PROCEDURE P_TRM_CHECK_ACCESS_CODE_EXISTS(p_code_type INT, p_code VARCHAR(128), p_enc_passwd VARCHAR(128))
BEGIN
  SELECT ac.GID AS GID, ac.CID AS CID, ac.GID_TID AS GID_TID, ac.TID AS TID, ac.CODE_TYPE AS CODE_TYPE,
         ac.CODE AS CODE, ac.CODENAME AS CODENAME, ac.MASK AS MASK, ac.PINCODE AS PINCODE,
         ac.LM_OPER_GID AS LM_OPER_GID, ac.LM_OPER_ID AS LM_OPER_ID, ac.LM_DATE AS LM_DATE, ac.DEL_STAT AS DEL_STAT,
         ac.SYNC_STAT AS SYNC_STAT, ac.CHK AS CHK
    FROM ACCESS_CODE ac
   WHERE ac.DEL_STAT = 'A' AND (p_code_type IS NULL OR ac.CODE_TYPE = p_code_type)
     AND CAST(DecryptByPassphrase(p_enc_passwd, ac.CODE, 1, CAST(ac.CID AS BINARY)) AS CHAR) = p_code;
END$$

-- the active access code with this code (CODE/PINCODE decrypted)
CREATE OR REPLACE PROCEDURE P_TRM_GET_ACCESS_BY_CODE(p_code VARCHAR(128), p_code_type INT, p_enc_passwd VARCHAR(128))
BEGIN
  SELECT x.GID, x.CID, x.GID_TID, x.TID, x.CODE_TYPE, x.CODE, x.CODENAME, x.MASK, x.PINCODE, x.LM_OPER_ID, x.LM_DATE,
         x.DEL_STAT, x.SYNC_STAT, x.CHK
    FROM (SELECT ac.GID AS GID, ac.CID AS CID, ac.GID_TID AS GID_TID, ac.TID AS TID, ac.CODE_TYPE AS CODE_TYPE,
                 CAST(DecryptByPassphrase(p_enc_passwd, ac.CODE, 1, CAST(ac.CID AS BINARY)) AS CHAR(128)) AS CODE,
                 ac.CODENAME AS CODENAME, ac.MASK AS MASK,
                 CAST(DecryptByPassphrase(p_enc_passwd, ac.PINCODE, 1, CAST(ac.CID AS BINARY)) AS CHAR(128)) AS PINCODE,
                 ac.LM_OPER_ID AS LM_OPER_ID, ac.LM_DATE AS LM_DATE, ac.DEL_STAT AS DEL_STAT,
                 ac.SYNC_STAT AS SYNC_STAT, ac.CHK AS CHK
            FROM ACCESS_CODE ac
           WHERE ac.DEL_STAT = 'A' AND (p_code_type IS NULL OR ac.CODE_TYPE = p_code_type)) x
   WHERE x.CODE = p_code
   ORDER BY x.GID, x.CID;
END$$

-- owner who has the resource now (OWNER_RES_STATE row of the resource with an owner)
CREATE OR REPLACE PROCEDURE P_TRM_GET_ACT_OWNER_FOR_RESOURCE(p_gid_rid INT, p_rid INT)
BEGIN
  SELECT rs.GID_RID AS GID_RID, rs.RID AS RID, rs.GID_OID AS GID_OID, rs.OID AS OID, rs.STATE AS STATE,
         rs.MOD_DATE AS MOD_DATE, o.NAME_PREFIX AS NAME_PREFIX, o.FIRSTNAME AS FIRSTNAME, o.MIDNAME AS MIDNAME,
         o.LASTNAME AS LASTNAME
    FROM OWNER_RES_STATE rs
    LEFT JOIN OWNER o ON o.GID = rs.GID_OID AND o.OID = rs.OID
   WHERE rs.GID_RID = p_gid_rid AND rs.RID = p_rid AND rs.DEL_STAT = 'A' AND rs.OID <> 0;
END$$

-- access codes of an owner (CODE/PINCODE decrypted)
CREATE OR REPLACE PROCEDURE P_TRM_GET_OWNER_ACCESS_CODE(p_gid INT, p_oid INT, p_enc_passwd VARCHAR(128))
BEGIN
  SELECT DISTINCT ac.GID AS GID, ac.CID AS CID, ac.CODE_TYPE AS CODE_TYPE,
         CAST(DecryptByPassphrase(p_enc_passwd, ac.CODE, 1, CAST(ac.CID AS BINARY)) AS CHAR(128)) AS CODE,
         ac.CODENAME AS CODENAME, ac.MASK AS MASK,
         CAST(DecryptByPassphrase(p_enc_passwd, ac.PINCODE, 1, CAST(ac.CID AS BINARY)) AS CHAR(128)) AS PINCODE
    FROM L_RIGHTS lr
    JOIN ACCESS_CODE ac ON ac.GID = lr.GID_CID AND ac.CID = lr.CID
   WHERE lr.GID_OID = p_gid AND lr.OID = p_oid AND lr.DEL_STAT = 'A' AND ac.DEL_STAT = 'A'
   ORDER BY ac.GID, ac.CID;
END$$

-- owners of an access code
CREATE OR REPLACE PROCEDURE P_TRM_GET_OWNER_BY_AC(p_gid_cid INT, p_cid INT)
BEGIN
  SELECT DISTINCT o.GID AS GID_OID, o.OID AS OID, o.GID_TID AS GID_TID, o.TID AS TID, o.OWN_TYPE AS OWN_TYPE,
         o.NAME_PREFIX AS NAME_PREFIX, o.FIRSTNAME AS FIRSTNAME, o.MIDNAME AS MIDNAME, o.LASTNAME AS LASTNAME,
         o.MASK AS MASK, o.LM_OPER_ID AS LM_OPER_ID, o.LM_DATE AS LM_DATE, o.DEL_STAT AS DEL_STAT
    FROM L_RIGHTS lr
    JOIN OWNER o ON o.GID = lr.GID_OID AND o.OID = lr.OID
   WHERE lr.GID_CID = p_gid_cid AND lr.CID = p_cid AND lr.DEL_STAT = 'A' AND o.DEL_STAT = 'A'
   ORDER BY o.GID, o.OID;
END$$

-- owners having an active access code with this code
CREATE OR REPLACE PROCEDURE P_TRM_GET_OWNER_OF_ACCESS_CODE(p_code VARCHAR(256), p_code_type INT, p_enc_passwd VARCHAR(128))
BEGIN
  SELECT DISTINCT o.GID AS GID_OID, o.OID AS OID, o.OWN_TYPE AS OWN_TYPE, o.NAME_PREFIX AS NAME_PREFIX,
         o.FIRSTNAME AS FIRSTNAME, o.MIDNAME AS MIDNAME, o.LASTNAME AS LASTNAME
    FROM ACCESS_CODE ac
    JOIN L_RIGHTS lr ON lr.GID_CID = ac.GID AND lr.CID = ac.CID AND lr.DEL_STAT = 'A'
    JOIN OWNER o ON o.GID = lr.GID_OID AND o.OID = lr.OID AND o.DEL_STAT = 'A'
   WHERE ac.DEL_STAT = 'A' AND (p_code_type IS NULL OR ac.CODE_TYPE = p_code_type)
     AND CAST(DecryptByPassphrase(p_enc_passwd, ac.CODE, 1, CAST(ac.CID AS BINARY)) AS CHAR) = p_code
   ORDER BY o.GID, o.OID;
END$$

-- OWNERLIST XML (schema GetOwnerListXSD in 005 GARROLIA_Export_Import.cs):
-- <OWNERLIST><OWNER ...><ACCESS_CODE ...><RESOURCE .../></ACCESS_CODE></OWNER></OWNERLIST>
-- No passphrase is given, so CODE / PINCODE carry the stored (encrypted) value as hex text.
CREATE OR REPLACE PROCEDURE P_TRM_GET_OWNERLISTXML(p_del_stat VARCHAR(1))
BEGIN
  SET SESSION group_concat_max_len = 1073741824;
  SELECT CONCAT('<?xml version="1.0" encoding="utf-8"?><OWNERLIST>', COALESCE(GROUP_CONCAT(ox.X ORDER BY ox.GID, ox.OID SEPARATOR ''), ''),
                '</OWNERLIST>') AS XMLResult
    FROM (SELECT o.GID, o.OID,
                 CONCAT('<OWNER', F_XML_ATTR('GID', o.GID), F_XML_ATTR('OID', o.OID), F_XML_ATTR('GID_TID', o.GID_TID),
                        F_XML_ATTR('TID', o.TID), F_XML_ATTR('OWN_TYPE', COALESCE(o.OWN_TYPE, 0)),
                        F_XML_ATTR('NAME_PREFIX', o.NAME_PREFIX), F_XML_ATTR('FIRSTNAME', COALESCE(o.FIRSTNAME, '')),
                        F_XML_ATTR('MIDNAME', o.MIDNAME), F_XML_ATTR('LASTNAME', o.LASTNAME), F_XML_ATTR('MASK', o.MASK),
                        F_XML_ATTR('LM_OPER_ID', o.LM_OPER_ID), F_XML_ATTR('LM_DATE', DATE_FORMAT(o.LM_DATE, '%Y-%m-%d')),
                        F_XML_ATTR('DEL_STAT', o.DEL_STAT), F_XML_ATTR('SYNC_STAT', o.SYNC_STAT),
                        F_XML_ATTR('OWN_GRP_ID', oe.OWN_GRP_ID), F_XML_ATTR('OWN_ADDR', oe.OWN_ADDR),
                        F_XML_ATTR('TEL_NUM1', oe.TEL_NUM1), F_XML_ATTR('TEL_NUM2', oe.TEL_NUM2),
                        F_XML_ATTR('OWN_MASK', oe.OWN_MASK), F_XML_ATTR('EXTR_INFO1', oe.EXTR_INFO1),
                        F_XML_ATTR('EXTR_INFO2', oe.EXTR_INFO2), F_XML_ATTR('EXTR_INFO3', oe.EXTR_INFO3),
                        F_XML_ATTR('EXTR_INFO4', oe.EXTR_INFO4), F_XML_ATTR('EXTINF_ID', oe.EXTINF_ID), '>',
                        COALESCE((SELECT GROUP_CONCAT(CONCAT('<ACCESS_CODE', F_XML_ATTR('GID', ac.GID), F_XML_ATTR('CID', ac.CID),
                                    F_XML_ATTR('GID_TID', ac.GID_TID), F_XML_ATTR('TID', ac.TID),
                                    F_XML_ATTR('CODE_TYPE', ac.CODE_TYPE), F_XML_ATTR('CODE', COALESCE(HEX(ac.CODE), '')),
                                    F_XML_ATTR('CODENAME', COALESCE(ac.CODENAME, '')), F_XML_ATTR('MASK', ac.MASK),
                                    F_XML_ATTR('PINCODE', HEX(ac.PINCODE)), F_XML_ATTR('LM_OPER_ID', ac.LM_OPER_ID),
                                    F_XML_ATTR('LM_DATE', DATE_FORMAT(ac.LM_DATE, '%Y-%m-%d')),
                                    F_XML_ATTR('DEL_STAT', ac.DEL_STAT), F_XML_ATTR('SYNC_STAT', ac.SYNC_STAT), '>',
                                    COALESCE((SELECT GROUP_CONCAT(DISTINCT CONCAT('<RESOURCE', F_XML_ATTR('GID', r.GID), F_XML_ATTR('RID', r.RID),
                                                F_XML_ATTR('GID_TID', r.GID_TID), F_XML_ATTR('TID', r.TID), F_XML_ATTR('TYPE', r.TYPE),
                                                F_XML_ATTR('NAME', r.NAME), F_XML_ATTR('MASK', COALESCE(r.MASK, '')),
                                                F_XML_ATTR('L_CODE', COALESCE(r.L_CODE, '')), F_XML_ATTR('L_BID', r.L_BID),
                                                F_XML_ATTR('L_VBA', r.L_VBA), F_XML_ATTR('L_CHN', r.L_CHN), F_XML_ATTR('L_DCT', r.L_DCT),
                                                F_XML_ATTR('L_BIT', r.L_BIT), F_XML_ATTR('LM_OPER_ID', r.LM_OPER_ID),
                                                F_XML_ATTR('LM_DATE', DATE_FORMAT(r.LM_DATE, '%Y-%m-%d')),
                                                F_XML_ATTR('DEL_STAT', r.DEL_STAT), F_XML_ATTR('SYNC_STAT', r.SYNC_STAT), '/>') SEPARATOR '')
                                                FROM L_RIGHTS lr2
                                                JOIN L_RESOURCE_GRP lrg ON lrg.GID_RGID = lr2.GID_RGID AND lrg.RGID = lr2.RGID AND lrg.DEL_STAT = 'A'
                                                JOIN RESOURCE r ON r.GID = lrg.GID_RID AND r.RID = lrg.RID AND r.DEL_STAT = 'A'
                                               WHERE lr2.GID_CID = ac.GID AND lr2.CID = ac.CID AND lr2.GID_OID = o.GID
                                                 AND lr2.OID = o.OID AND lr2.DEL_STAT = 'A'), ''),
                                    '</ACCESS_CODE>') ORDER BY ac.GID, ac.CID SEPARATOR '')
                                    FROM ACCESS_CODE ac
                                   WHERE EXISTS (SELECT 1 FROM L_RIGHTS lr WHERE lr.GID_CID = ac.GID AND lr.CID = ac.CID
                                                    AND lr.GID_OID = o.GID AND lr.OID = o.OID AND lr.DEL_STAT = 'A')
                                     AND ((p_del_stat IS NULL AND ac.DEL_STAT = 'A') OR ac.DEL_STAT = p_del_stat)), ''),
                        '</OWNER>') AS X
            FROM OWNER o
            LEFT JOIN OWNER_EXTINFO oe ON oe.GID = o.GID AND oe.OID = o.OID
           WHERE ((p_del_stat IS NULL AND o.DEL_STAT = 'A') OR o.DEL_STAT = p_del_stat)) ox;
END$$

-- ---------------------------------------------------------------------------------------------
-- BOOKING
-- ---------------------------------------------------------------------------------------------
-- bookings valid at p_date (DATE_START <= p_date <= DATE_END)
CREATE OR REPLACE PROCEDURE P_TRM_BOOKING_GETALL_BY_TS(p_gid_oid INT, p_oid INT, p_gid_rid INT, p_rid INT,
    p_date DATETIME, p_type VARCHAR(16), p_del_stat VARCHAR(1))
BEGIN
  SELECT b.GID AS GID, b.BID AS BID, b.GID_RID AS GID_RID, b.RID AS RID, b.GID_OID AS GID_OID, b.OID AS OID,
         b.DATE_START AS DATE_START, b.DATE_END AS DATE_END, b.TYPE AS TYPE, b.LM_OPER_GID AS LM_OPER_GID,
         b.LM_OPER_ID AS LM_OPER_ID, b.LM_DATE AS LM_DATE, b.DEL_STAT AS DEL_STAT, b.SYNC_STAT AS SYNC_STAT, b.CHK AS CHK
    FROM BOOKING b
   WHERE (p_gid_oid IS NULL OR b.GID_OID = p_gid_oid) AND (p_oid IS NULL OR b.OID = p_oid)
     AND (p_gid_rid IS NULL OR b.GID_RID = p_gid_rid) AND (p_rid IS NULL OR b.RID = p_rid)
     AND (p_type IS NULL OR b.TYPE = p_type)
     AND COALESCE(p_date, NOW()) BETWEEN b.DATE_START AND b.DATE_END
     AND ((p_del_stat IS NULL AND b.DEL_STAT = 'A') OR b.DEL_STAT = p_del_stat)
   ORDER BY b.DATE_START, b.GID, b.BID;
END$$

-- ---------------------------------------------------------------------------------------------
-- CABINET CONFIGURATION FROM ALLDEVSTS
-- ---------------------------------------------------------------------------------------------
-- creates a box resource (TYPE 3) for every box place of ALLDEVSTS (a channel CHN 1..999 of a key block, VBA > 0)
-- that has no active box; returns count
CREATE OR REPLACE PROCEDURE P_TRM_CFG_CREATE_BOXES_FROM_ALLDEVSTS(OUT p_RETURN_VALUE INT)
BEGIN
  DECLARE v_gid INT;
  DECLARE v_max INT;
  SET v_gid = COALESCE(F_SYS_GID(), 0);
  SELECT COALESCE(MAX(r.RID), 0) INTO v_max FROM RESOURCE r WHERE r.GID = v_gid FOR UPDATE;
  INSERT INTO RESOURCE (GID, RID, TYPE, NAME, DESCRIPTION, L_VBA, L_CHN, LM_DATE, DEL_STAT)
  SELECT v_gid, v_max + ROW_NUMBER() OVER (ORDER BY ch.VBA, ch.CHN), 3,
         CONCAT('Box ', ch.VBA, '-', ch.CHN), '', ch.VBA, ch.CHN, NOW(), 'A'
    FROM (SELECT DISTINCT a.VBA, a.CHN FROM ALLDEVSTS a
           WHERE a.GID = v_gid AND a.VBA > 0 AND a.CHN BETWEEN 1 AND 999 AND a.DEL_STAT = 'A') ch
   WHERE NOT EXISTS (SELECT 1 FROM RESOURCE r WHERE r.GID = v_gid AND r.TYPE = 3 AND r.DEL_STAT = 'A'
                        AND r.L_VBA = ch.VBA AND r.L_CHN = ch.CHN);
  SET p_RETURN_VALUE = ROW_COUNT();
END$$

-- creates a key resource (TYPE 2) for every key place of ALLDEVSTS (a channel of a key block, VBA > 0) that has no
-- active key; the RFID read in the channel (DCT 3 BIT 20 DATA) becomes L_CODE; returns count
CREATE OR REPLACE PROCEDURE P_TRM_CFG_CREATE_KEYS_FROM_ALLDEVSTS(OUT p_RETURN_VALUE INT)
BEGIN
  DECLARE v_gid INT;
  DECLARE v_max INT;
  SET v_gid = COALESCE(F_SYS_GID(), 0);
  SELECT COALESCE(MAX(r.RID), 0) INTO v_max FROM RESOURCE r WHERE r.GID = v_gid FOR UPDATE;
  INSERT INTO RESOURCE (GID, RID, TYPE, NAME, DESCRIPTION, L_CODE, L_VBA, L_CHN, LM_DATE, DEL_STAT)
  SELECT v_gid, v_max + ROW_NUMBER() OVER (ORDER BY ch.VBA, ch.CHN), 2,
         CONCAT('Key ', ch.VBA, '-', ch.CHN), '',
         (SELECT NULLIF(TRIM(d.DATA), '') FROM ALLDEVSTS d WHERE d.GID = v_gid AND d.VBA = ch.VBA AND d.CHN = ch.CHN
             AND d.DCT = 3 AND d.BIT = 20 LIMIT 1),
         ch.VBA, ch.CHN, NOW(), 'A'
    FROM (SELECT DISTINCT a.VBA, a.CHN FROM ALLDEVSTS a
           WHERE a.GID = v_gid AND a.VBA > 0 AND a.CHN BETWEEN 1 AND 999 AND a.DEL_STAT = 'A') ch
   WHERE NOT EXISTS (SELECT 1 FROM RESOURCE r WHERE r.GID = v_gid AND r.TYPE = 2 AND r.DEL_STAT = 'A'
                        AND r.L_VBA = ch.VBA AND r.L_CHN = ch.CHN);
  SET p_RETURN_VALUE = ROW_COUNT();
END$$

-- marks deleted the boxes whose channel no longer exists (active) in ALLDEVSTS; returns count
CREATE OR REPLACE PROCEDURE P_TRM_CHECK_BOXES_POS_FROM_ALLDEVSTS(OUT p_RETURN_VALUE INT)
BEGIN
  DECLARE v_gid INT;
  SET v_gid = COALESCE(F_SYS_GID(), 0);
  UPDATE RESOURCE r
     SET r.DEL_STAT = 'T', r.LM_DATE = NOW()
   WHERE r.GID = v_gid AND r.TYPE = 3 AND r.DEL_STAT = 'A'
     AND NOT EXISTS (SELECT 1 FROM ALLDEVSTS a WHERE a.GID = v_gid AND a.VBA = r.L_VBA AND a.CHN = r.L_CHN
                        AND a.DEL_STAT = 'A');
  SET p_RETURN_VALUE = ROW_COUNT();
END$$

-- every active box gets its RESOURCE_EXTINFO row (defaults: WEIGHT_DIFF_LIMIT from PRG_PARAMS
-- CFG_DEF_WEIGHT_DIFF_LIMIT PROP3); a box whose channel reports an RFID (DCT 3 BIT 20) holds the key inside
-- (INSIDE_KEY 1); returns the number of rows inserted or changed
CREATE OR REPLACE PROCEDURE P_TRM_CHECK_BOXES_TYPE(OUT p_RETURN_VALUE INT)
BEGIN
  DECLARE v_gid INT;
  DECLARE v_limit INT;
  DECLARE v_cnt INT DEFAULT 0;
  SET v_gid = COALESCE(F_SYS_GID(), 0);
  SELECT COALESCE(MAX(pp.PROP3), 0) INTO v_limit FROM PRG_PARAMS pp
   WHERE pp.GID = v_gid AND pp.PROP1 = 'CFG_DEF_WEIGHT_DIFF_LIMIT';
  INSERT INTO RESOURCE_EXTINFO (GID, RID, WEIGHT_DIFF_LIMIT, LM_DATE, DEL_STAT)
  SELECT r.GID, r.RID, v_limit, NOW(), 'A' FROM RESOURCE r
   WHERE r.GID = v_gid AND r.TYPE = 3 AND r.DEL_STAT = 'A'
     AND NOT EXISTS (SELECT 1 FROM RESOURCE_EXTINFO e WHERE e.GID = r.GID AND e.RID = r.RID);
  SET v_cnt = ROW_COUNT();
  UPDATE RESOURCE_EXTINFO e
    JOIN RESOURCE r ON r.GID = e.GID AND r.RID = e.RID AND r.TYPE = 3 AND r.DEL_STAT = 'A'
     SET e.INSIDE_KEY = IF(EXISTS (SELECT 1 FROM ALLDEVSTS a WHERE a.GID = r.GID AND a.VBA = r.L_VBA AND a.CHN = r.L_CHN
                                      AND a.DCT = 3 AND a.BIT = 20 AND a.DEL_STAT = 'A'), 1, 0),
         e.LM_DATE = NOW()
   WHERE e.GID = v_gid
     AND e.INSIDE_KEY <> IF(EXISTS (SELECT 1 FROM ALLDEVSTS a WHERE a.GID = r.GID AND a.VBA = r.L_VBA AND a.CHN = r.L_CHN
                                       AND a.DCT = 3 AND a.BIT = 20 AND a.DEL_STAT = 'A'), 1, 0);
  SET p_RETURN_VALUE = v_cnt + ROW_COUNT();
END$$

-- ---------------------------------------------------------------------------------------------
-- DEVICE STATES
-- ---------------------------------------------------------------------------------------------
-- channels with an error code (DCT 3 BIT 999 STATE <> 0) and its text
CREATE OR REPLACE PROCEDURE P_TRM_GET_ERRORS()
BEGIN
  SELECT a.GID AS GID, a.VBA AS VBA, a.CHN AS CHN, a.DCT AS DCT, a.BIT AS BIT, a.STATE AS STATE, a.DATE_K AS DATE_K,
         a.DATE_E AS DATE_E, a.DATA AS DATA, a.LM_OPER_GID AS LM_OPER_GID, a.LM_OPER_ID AS LM_OPER_ID,
         a.LM_DATE AS LM_DATE, a.DEL_STAT AS DEL_STAT, a.SYNC_STAT AS SYNC_STAT, a.CHK AS CHK,
         COALESCE(F_SYS_GET_RES_STR(CONCAT('ALLDEVERR_', a.STATE)), CONCAT('ALLDEVERR_', a.STATE)) AS ERR_MSG
    FROM ALLDEVSTS a
   WHERE a.DCT = 3 AND a.BIT = 999 AND a.STATE <> 0 AND a.DEL_STAT = 'A'
     AND a.GID = COALESCE(F_SYS_GID(), a.GID)
   ORDER BY a.VBA, a.CHN;
END$$

-- channels whose lock relay (DCT 4 BIT 1) is open (STATE <> 1)
CREATE OR REPLACE PROCEDURE P_TRM_GET_OPEN_CHANNELS()
BEGIN
  SELECT a.GID AS GID, a.VBA AS VBA, a.CHN AS CHN, a.DCT AS DCT, a.BIT AS BIT, a.STATE AS STATE, a.DATE_K AS DATE_K,
         a.DATE_E AS DATE_E, a.DATA AS DATA, a.LM_OPER_GID AS LM_OPER_GID, a.LM_OPER_ID AS LM_OPER_ID,
         a.LM_DATE AS LM_DATE, a.DEL_STAT AS DEL_STAT, a.SYNC_STAT AS SYNC_STAT, a.CHK AS CHK
    FROM ALLDEVSTS a
   WHERE a.DCT = 4 AND a.BIT = 1 AND a.STATE <> 1 AND a.CHN BETWEEN 1 AND 999 AND a.DEL_STAT = 'A'
     AND a.GID = COALESCE(F_SYS_GID(), a.GID)
   ORDER BY a.VBA, a.CHN;
END$$

-- ---------------------------------------------------------------------------------------------
-- TIME RESTRICTED RESOURCES / USED RESOURCES
-- ---------------------------------------------------------------------------------------------
-- time structures of the resource's time restrictions (RESOURCE.GID_TID/TID and L_TREST_RESOURCE) that
-- cover p_date (DAY 0 = every day, 1..7 = Monday..Sunday; START_TIME..END_TIME time of day; START_DATE..END_DATE
-- period, NULL = open) with the given ACTION (0 enabled, 1 disabled; NULL = any)
CREATE OR REPLACE PROCEDURE P_TRM_GET_TIMEFORB_RESOURCES(p_gid_rid INT, p_rid INT, p_date DATETIME, p_action INT)
BEGIN
  DECLARE v_date DATETIME;
  SET v_date = COALESCE(p_date, NOW());
  SELECT DISTINCT r.GID AS GID_RID, r.RID AS RID, ts.ACTION AS ACTION, ts.TYPE AS TYPE, ts.DAY AS DAY,
         ts.START_TIME AS START_TIME, ts.END_TIME AS END_TIME, tr.NAME AS NAME
    FROM RESOURCE r
    JOIN TIME_RESTRICTION tr ON tr.DEL_STAT = 'A'
         AND ((tr.GID = r.GID_TID AND tr.TID = r.TID)
              OR EXISTS (SELECT 1 FROM L_TREST_RESOURCE lt WHERE lt.GID_RID = r.GID AND lt.RID = r.RID
                            AND lt.GID_TID = tr.GID AND lt.TID = tr.TID AND lt.DEL_STAT = 'A'))
    JOIN TIME_STRUCT ts ON ts.GID_TID = tr.GID AND ts.TID = tr.TID AND ts.DEL_STAT = 'A'
   WHERE r.GID = p_gid_rid AND r.RID = p_rid
     AND (p_action IS NULL OR ts.ACTION = p_action)
     AND (ts.DAY IS NULL OR ts.DAY = 0 OR ts.DAY = WEEKDAY(v_date) + 1)
     AND (ts.START_TIME IS NULL OR TIME(v_date) >= TIME(ts.START_TIME))
     AND (ts.END_TIME IS NULL OR TIME(v_date) <= TIME(ts.END_TIME))
     AND (ts.START_DATE IS NULL OR v_date >= ts.START_DATE)
     AND (ts.END_DATE IS NULL OR v_date <= ts.END_DATE)
   ORDER BY ts.PRIORITY, ts.START_TIME;
END$$

-- resources the owner has taken (OWNER_RES_STATE STATE 0 = not in the cabinet)
CREATE OR REPLACE PROCEDURE P_TRM_GET_USED_RESOURCES(p_gid_oid INT, p_oid INT)
BEGIN
  SELECT rs.GID_RID AS GID_RID, rs.RID AS RID
    FROM OWNER_RES_STATE rs
   WHERE rs.GID_OID = p_gid_oid AND rs.OID = p_oid AND rs.STATE = 0 AND rs.DEL_STAT = 'A'
   ORDER BY rs.GID_RID, rs.RID;
END$$

DELIMITER ;
