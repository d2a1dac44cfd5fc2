-- 41_procs_lenel.sql : the procedures of the LENEL service's DataContext
-- (004_GARROLIALENEL/src/Database/LENELDataClassesDataContext.cs) that 30..40 do not have (P_VAR_SET, P_VAR_D_SET,
-- P_VAR_N_INC: 40_procs_drasabex.sql; P_TBL_PRG_PARAMS_*, P_TBL_PRG_VARS_*: 33_procs_web_functions.sql), and the one
-- EVLELOR procedure the service adds (P_TBL_L_RIGHTS_GET, DAL.Lenel.cs: members of a key group).
-- Conventions as 30..34: parameters are the mapping's names prefixed with p_; procedures whose mapping returns
-- int end with OUT p_RETURN_VALUE INT; DEL_STAT 'A' = active, 'T' = deleted. System values (PRG_VARS) are kept
-- under the system GID (F_SYS_GID()).
-- The import's own SQL (GARROLIA_LNL_Import.GetCabinetUsers) reads OWNER.OWN_ADDR and OWNER.TEL_NUM1: they are
-- added to OWNER here and kept equal to OWNER_EXTINFO's (where P_TBL_OWNER_ADDMOD writes them) by triggers.

ALTER TABLE OWNER ADD COLUMN IF NOT EXISTS OWN_ADDR VARCHAR(100) NULL;
ALTER TABLE OWNER ADD COLUMN IF NOT EXISTS TEL_NUM1 VARCHAR(20) NULL;

DELIMITER $$

CREATE OR REPLACE TRIGGER TR41_OWNER_EXTINFO_INS AFTER INSERT ON OWNER_EXTINFO FOR EACH ROW
BEGIN
  UPDATE OWNER o SET o.OWN_ADDR = NEW.OWN_ADDR, o.TEL_NUM1 = NEW.TEL_NUM1 WHERE o.GID = NEW.GID AND o.OID = NEW.OID;
END$$

CREATE OR REPLACE TRIGGER TR41_OWNER_EXTINFO_UPD AFTER UPDATE ON OWNER_EXTINFO FOR EACH ROW
BEGIN
  UPDATE OWNER o SET o.OWN_ADDR = NEW.OWN_ADDR, o.TEL_NUM1 = NEW.TEL_NUM1 WHERE o.GID = NEW.GID AND o.OID = NEW.OID;
END$$

-- T-SQL's IIF for the import's raw SQL (MariaDB has none): the then / else value by a condition.
CREATE OR REPLACE FUNCTION IIF(p_cond INT, p_then VARCHAR(4000), p_else VARCHAR(4000))
RETURNS VARCHAR(4000)
DETERMINISTIC
BEGIN
  RETURN IF(p_cond, p_then, p_else);
END$$

-- ---------------------------------------------------------------------------------------------
-- LOG_BIN for LENEL
-- ---------------------------------------------------------------------------------------------

-- LOG_BIN rows (NULL bounds do not filter: LOG_NUM from / to, DATE_K from / to) in LOG_NUM order, with the
-- message text, the key (RESOURCE: EXTID 'RESOURCE' or RID, name), the owner (EXTID 'OWNER', names) and the
-- access code (EXTID 'ACCESS', CODENAME, CODE_TYPE); BLOCK / KEYPLACE are the board (VBA) and channel (CHN).
CREATE OR REPLACE PROCEDURE P_LNL_GET_LOG_LIST(p_log_num_from BIGINT, p_log_num_to BIGINT, p_date_from DATETIME,
  p_date_to DATETIME)
BEGIN
  SELECT lb.GID, lb.LOG_NUM, lb.LOG_TYP,
         COALESCE(dbo.F_SYS_GET_RES_STR(lb.LOG_TYP), lb.LOG_TYP) AS LOG_MSG,
         lb.VBA AS BLOCK, lb.CHN AS KEYPLACE, lb.DATE_K, lb.DATE_E, lb.[DESC],
         CAST(COALESCE(xr.EXT_ID, r.RID) AS CHAR(21)) AS KEY_ID,
         COALESCE(r.NAME, '') AS KEY_NAME,
         COALESCE(xo.EXT_ID, '') AS OWNER_ID,
         COALESCE(o.NAME_PREFIX, '') AS NAME_PREFIX, COALESCE(o.FIRSTNAME, '') AS FIRSTNAME,
         COALESCE(o.MIDNAME, '') AS MIDNAME, COALESCE(o.LASTNAME, '') AS LASTNAME,
         COALESCE(xc.EXT_ID, '') AS ACCESS_ID, COALESCE(ac.CODENAME, '') AS ACCESS_NAME,
         COALESCE(ac.CODE_TYPE, 0) AS ACCESS_TYPE, ac.CODENAME AS CODE
  FROM LOG_BIN lb
  LEFT JOIN RESOURCE r ON r.GID = lb.R_GID AND r.RID = lb.RID
  LEFT JOIN EXTID xr ON xr.TYPE = 'RESOURCE' AND xr.GID = lb.R_GID AND xr.ID = lb.RID AND xr.DEL_STAT = 'A'
  LEFT JOIN OWNER o ON o.GID = lb.O_GID AND o.OID = lb.OID
  LEFT JOIN EXTID xo ON xo.TYPE = 'OWNER' AND xo.GID = lb.O_GID AND xo.ID = lb.OID AND xo.DEL_STAT = 'A'
  LEFT JOIN ACCESS_CODE ac ON ac.GID = lb.C_GID AND ac.CID = lb.CID
  LEFT JOIN EXTID xc ON xc.TYPE = 'ACCESS' AND xc.GID = lb.C_GID AND xc.ID = lb.CID AND xc.DEL_STAT = 'A'
  WHERE (p_log_num_from IS NULL OR lb.LOG_NUM >= p_log_num_from)
    AND (p_log_num_to IS NULL OR lb.LOG_NUM <= p_log_num_to)
    AND (p_date_from IS NULL OR lb.DATE_K >= p_date_from)
    AND (p_date_to IS NULL OR lb.DATE_K <= p_date_to)
  ORDER BY lb.LOG_NUM;
END$$

-- ---------------------------------------------------------------------------------------------
-- L_RIGHTS (EVLELOR DAL.P_TBL_L_RIGHTS_GET)
-- ---------------------------------------------------------------------------------------------

-- L_RIGHTS rows, every DEL_STAT; a NULL argument does not filter
CREATE OR REPLACE PROCEDURE P_TBL_L_RIGHTS_GET(p_gid_cid INT, p_cid INT, p_gid_oid INT, p_oid INT, p_gid_rgid INT,
  p_rgid INT)
BEGIN
  SELECT lr.GID_CID, lr.CID, lr.GID_OID, lr.OID, lr.GID_RGID, lr.RGID, lr.LM_OPER_GID, lr.LM_OPER_ID, lr.LM_DATE,
         lr.DEL_STAT, lr.SYNC_STAT, lr.CHK
  FROM L_RIGHTS lr
  WHERE (p_gid_cid IS NULL OR lr.GID_CID = p_gid_cid) AND (p_cid IS NULL OR lr.CID = p_cid)
    AND (p_gid_oid IS NULL OR lr.GID_OID = p_gid_oid) AND (p_oid IS NULL OR lr.OID = p_oid)
    AND (p_gid_rgid IS NULL OR lr.GID_RGID = p_gid_rgid) AND (p_rgid IS NULL OR lr.RGID = p_rgid)
  ORDER BY lr.GID_OID, lr.OID, lr.GID_CID, lr.CID;
END$$

-- ---------------------------------------------------------------------------------------------
-- EVLELOR procedures the import calls (GARROLIA_User.AddNewAC / Delete, GARROLIA_ResourceGroup.SaveResources,
-- DAL.P_TBL_L_RIGHTS_ADD2) that 30..40 did not have when this file was written
-- ---------------------------------------------------------------------------------------------

-- gives an access code to an owner, in a group (GID_RGID, RGID) or without one (NULL: RGID 0); an existing row
-- becomes active again. Returns 1.
CREATE OR REPLACE PROCEDURE P_TBL_L_RIGHTS_ADD(p_gid_cid INT, p_cid INT, p_gid_oid INT, p_oid INT, p_gid_rgid INT,
  p_rgid INT, p_lm_oper_gid INT, p_lm_oper_id INT, OUT p_RETURN_VALUE INT)
BEGIN
  CALL P_TBL_L_RIGHTS_ADD2(p_gid_cid, p_cid, p_gid_oid, p_oid, p_gid_rgid, p_rgid, p_lm_oper_gid, p_lm_oper_id, 'A',
                           p_RETURN_VALUE);
END$$

-- the same with the row's DEL_STAT given ('A' member, 'T' removed). Returns 1.
CREATE OR REPLACE PROCEDURE P_TBL_L_RIGHTS_ADD2(p_gid_cid INT, p_cid INT, p_gid_oid INT, p_oid INT, p_gid_rgid INT,
  p_rgid INT, p_lm_oper_gid INT, p_lm_oper_id INT, p_del_stat VARCHAR(1), OUT p_RETURN_VALUE INT)
BEGIN
  INSERT INTO L_RIGHTS (GID_CID, CID, GID_OID, OID, GID_RGID, RGID, LM_OPER_GID, LM_OPER_ID, LM_DATE, DEL_STAT)
  VALUES (p_gid_cid, p_cid, p_gid_oid, p_oid, COALESCE(p_gid_rgid, 0), COALESCE(p_rgid, 0), COALESCE(p_lm_oper_gid, 0),
          COALESCE(p_lm_oper_id, 0), NOW(), COALESCE(NULLIF(p_del_stat, ''), 'A'))
  ON DUPLICATE KEY UPDATE DEL_STAT = VALUES(DEL_STAT), LM_OPER_GID = VALUES(LM_OPER_GID), LM_OPER_ID = VALUES(LM_OPER_ID),
    LM_DATE = VALUES(LM_DATE);
  SET p_RETURN_VALUE = 1;
END$$

-- puts a resource into a group ('A') or takes it out ('T'). Returns 1.
CREATE OR REPLACE PROCEDURE P_TBL_L_RESOURCE_GRP_ADDMOD(p_gid_rgid INT, p_rgid INT, p_gid_rid INT, p_rid INT,
  p_lm_oper_gid INT, p_lm_oper_id INT, p_del_stat VARCHAR(1), OUT p_RETURN_VALUE INT)
BEGIN
  INSERT INTO L_RESOURCE_GRP (GID_RGID, RGID, GID_RID, RID, LM_OPER_GID, LM_OPER_ID, LM_DATE, DEL_STAT)
  VALUES (p_gid_rgid, p_rgid, p_gid_rid, p_rid, COALESCE(p_lm_oper_gid, 0), COALESCE(p_lm_oper_id, 0), NOW(),
          COALESCE(NULLIF(p_del_stat, ''), 'A'))
  ON DUPLICATE KEY UPDATE DEL_STAT = VALUES(DEL_STAT), LM_OPER_GID = VALUES(LM_OPER_GID), LM_OPER_ID = VALUES(LM_OPER_ID),
    LM_DATE = VALUES(LM_DATE);
  SET p_RETURN_VALUE = 1;
END$$

-- marks an owner deleted with its rights and its access codes. Returns the number of owners marked.
CREATE OR REPLACE PROCEDURE P_TRM_OWNER_DELETE(p_gid INT, p_oid INT, p_lm_oper_gid INT, p_lm_oper_id INT,
  OUT p_RETURN_VALUE INT)
BEGIN
  UPDATE ACCESS_CODE ac JOIN L_RIGHTS lr ON lr.GID_CID = ac.GID AND lr.CID = ac.CID
     SET ac.DEL_STAT = 'T', ac.LM_OPER_GID = COALESCE(p_lm_oper_gid, 0), ac.LM_OPER_ID = COALESCE(p_lm_oper_id, 0),
         ac.LM_DATE = NOW()
   WHERE lr.GID_OID = p_gid AND lr.OID = p_oid AND lr.DEL_STAT <> 'T';
  UPDATE L_RIGHTS lr
     SET lr.DEL_STAT = 'T', lr.LM_OPER_GID = COALESCE(p_lm_oper_gid, 0), lr.LM_OPER_ID = COALESCE(p_lm_oper_id, 0),
         lr.LM_DATE = NOW()
   WHERE lr.GID_OID = p_gid AND lr.OID = p_oid;
  UPDATE OWNER o
     SET o.DEL_STAT = 'T', o.LM_OPER_GID = COALESCE(p_lm_oper_gid, 0), o.LM_OPER_ID = COALESCE(p_lm_oper_id, 0),
         o.LM_DATE = NOW()
   WHERE o.GID = p_gid AND o.OID = p_oid AND o.DEL_STAT <> 'T';
  SET p_RETURN_VALUE = ROW_COUNT();
END$$

-- ---------------------------------------------------------------------------------------------
-- Owner interface (XML of OWNER / OWNERS / OWNER_PARAMETER, 004 clsOWNER.cs, clsOWNERS.cs, OWNER_PARAMETER.cs)
-- ---------------------------------------------------------------------------------------------

-- Adds or updates one owner given as <OWNER OWNER_ID=".." NAME_PREFIX FIRSTNAME MIDNAME LASTNAME EXTR_INFO1..4
-- ADDRESS PHONE1 PHONE2><ACCESS ACCESS_ID NAME TYPE/>...</OWNER>, found by OWNER_ID (EXTID 'OWNER'); each ACCESS
-- becomes an access code (EXTID 'ACCESS' = ACCESS_ID, CODENAME = NAME, CODE_TYPE = TYPE) of the owner (L_RIGHTS,
-- RGID 0). Returns <RESULT OWNER_ID=".." GID=".." OID=".." RESULT="OK"/> (RESULT="ERROR" without OWNER_ID).
CREATE OR REPLACE PROCEDURE P_ITF_ADD_OWNER(p_xmlstr LONGTEXT)
BEGIN
  DECLARE v_gid INT;
  DECLARE v_oid INT;
  DECLARE v_cid INT;
  DECLARE v_ext VARCHAR(256);
  DECLARE v_acc_ext VARCHAR(256);
  DECLARE v_n INT;
  DECLARE v_i INT DEFAULT 1;
  SET v_gid = COALESCE(F_SYS_GID(), 0);
  SET v_ext = ExtractValue(p_xmlstr, '/OWNER/@OWNER_ID');
  IF COALESCE(v_ext, '') = '' THEN
    SELECT '<RESULT RESULT="ERROR"/>' AS XMLResult;
  ELSE
    SELECT x.ID INTO v_oid FROM EXTID x WHERE x.TYPE = 'OWNER' AND x.EXT_ID = v_ext AND x.GID = v_gid LIMIT 1;
    IF v_oid IS NULL THEN
      SELECT COALESCE(MAX(o.OID), 0) + 1 INTO v_oid FROM OWNER o WHERE o.GID = v_gid;
      INSERT INTO OWNER (GID, OID, OWN_TYPE, DEL_STAT) VALUES (v_gid, v_oid, 0, 'A');
      INSERT INTO EXTID (TYPE, EXT_ID, GID, ID, DEL_STAT) VALUES ('OWNER', v_ext, v_gid, v_oid, 'A')
        ON DUPLICATE KEY UPDATE GID = VALUES(GID), ID = VALUES(ID), DEL_STAT = 'A';
    END IF;
    UPDATE OWNER o
       SET o.NAME_PREFIX = ExtractValue(p_xmlstr, '/OWNER/@NAME_PREFIX'),
           o.FIRSTNAME = ExtractValue(p_xmlstr, '/OWNER/@FIRSTNAME'),
           o.MIDNAME = ExtractValue(p_xmlstr, '/OWNER/@MIDNAME'),
           o.LASTNAME = ExtractValue(p_xmlstr, '/OWNER/@LASTNAME'),
           o.LM_DATE = NOW(), o.DEL_STAT = 'A'
     WHERE o.GID = v_gid AND o.OID = v_oid;
    INSERT INTO OWNER_EXTINFO (GID, OID, OWN_ADDR, TEL_NUM1, TEL_NUM2, EXTR_INFO1, EXTR_INFO2, EXTR_INFO3, EXTR_INFO4, LM_DATE, DEL_STAT)
    VALUES (v_gid, v_oid, ExtractValue(p_xmlstr, '/OWNER/@ADDRESS'), ExtractValue(p_xmlstr, '/OWNER/@PHONE1'),
            ExtractValue(p_xmlstr, '/OWNER/@PHONE2'), ExtractValue(p_xmlstr, '/OWNER/@EXTR_INFO1'),
            ExtractValue(p_xmlstr, '/OWNER/@EXTR_INFO2'), ExtractValue(p_xmlstr, '/OWNER/@EXTR_INFO3'),
            ExtractValue(p_xmlstr, '/OWNER/@EXTR_INFO4'), NOW(), 'A')
    ON DUPLICATE KEY UPDATE OWN_ADDR = VALUES(OWN_ADDR), TEL_NUM1 = VALUES(TEL_NUM1), TEL_NUM2 = VALUES(TEL_NUM2),
      EXTR_INFO1 = VALUES(EXTR_INFO1), EXTR_INFO2 = VALUES(EXTR_INFO2), EXTR_INFO3 = VALUES(EXTR_INFO3),
      EXTR_INFO4 = VALUES(EXTR_INFO4), LM_DATE = VALUES(LM_DATE);

    SET v_n = ExtractValue(p_xmlstr, 'count(/OWNER/ACCESS)');
    WHILE v_i <= v_n DO
      SET v_acc_ext = ExtractValue(p_xmlstr, CONCAT('/OWNER/ACCESS[', v_i, ']/@ACCESS_ID'));
      SET v_cid = NULL;
      SELECT x.ID INTO v_cid FROM EXTID x WHERE x.TYPE = 'ACCESS' AND x.EXT_ID = v_acc_ext AND x.GID = v_gid LIMIT 1;
      IF v_cid IS NULL THEN
        SELECT COALESCE(MAX(ac.CID), 0) + 1 INTO v_cid FROM ACCESS_CODE ac WHERE ac.GID = v_gid;
        INSERT INTO ACCESS_CODE (GID, CID, CODE_TYPE, DEL_STAT) VALUES (v_gid, v_cid, 0, 'A');
        INSERT INTO EXTID (TYPE, EXT_ID, GID, ID, DEL_STAT) VALUES ('ACCESS', v_acc_ext, v_gid, v_cid, 'A')
          ON DUPLICATE KEY UPDATE GID = VALUES(GID), ID = VALUES(ID), DEL_STAT = 'A';
      END IF;
      UPDATE ACCESS_CODE ac
         SET ac.CODENAME = ExtractValue(p_xmlstr, CONCAT('/OWNER/ACCESS[', v_i, ']/@NAME')),
             ac.CODE_TYPE = COALESCE(NULLIF(ExtractValue(p_xmlstr, CONCAT('/OWNER/ACCESS[', v_i, ']/@TYPE')), ''), ac.CODE_TYPE),
             ac.LM_DATE = NOW(), ac.DEL_STAT = 'A'
       WHERE ac.GID = v_gid AND ac.CID = v_cid;
      INSERT INTO L_RIGHTS (GID_CID, CID, GID_OID, OID, GID_RGID, RGID, LM_DATE, DEL_STAT)
      VALUES (v_gid, v_cid, v_gid, v_oid, v_gid, 0, NOW(), 'A')
      ON DUPLICATE KEY UPDATE DEL_STAT = 'A', LM_DATE = NOW();
      SET v_i = v_i + 1;
    END WHILE;

    SELECT CONCAT('<RESULT', F_XML_ATTR('OWNER_ID', v_ext), F_XML_ATTR('GID', v_gid), F_XML_ATTR('OID', v_oid),
                  ' RESULT="OK"/>') AS XMLResult;
  END IF;
END$$

-- Marks the owner given as <OWNER_PARAMETER OWNER_ID=".."/> deleted with its access codes and rights.
-- Returns <RESULT OWNER_ID=".." RESULT="OK"/>, RESULT="NOT_FOUND" where no such owner is active.
CREATE OR REPLACE PROCEDURE P_ITF_OWNER_DELETE(p_xmlstr LONGTEXT)
BEGIN
  DECLARE v_gid INT;
  DECLARE v_oid INT;
  DECLARE v_ext VARCHAR(256);
  SET v_ext = ExtractValue(p_xmlstr, '/OWNER_PARAMETER/@OWNER_ID');
  SELECT x.GID, x.ID INTO v_gid, v_oid FROM EXTID x
   WHERE x.TYPE = 'OWNER' AND x.EXT_ID = v_ext AND x.DEL_STAT = 'A' LIMIT 1;
  IF v_oid IS NULL THEN
    SELECT CONCAT('<RESULT', F_XML_ATTR('OWNER_ID', v_ext), ' RESULT="NOT_FOUND"/>') AS XMLResult;
  ELSE
    UPDATE ACCESS_CODE ac JOIN L_RIGHTS lr ON lr.GID_CID = ac.GID AND lr.CID = ac.CID
       SET ac.DEL_STAT = 'T', ac.LM_DATE = NOW()
     WHERE lr.GID_OID = v_gid AND lr.OID = v_oid;
    UPDATE L_RIGHTS lr SET lr.DEL_STAT = 'T', lr.LM_DATE = NOW() WHERE lr.GID_OID = v_gid AND lr.OID = v_oid;
    UPDATE OWNER o SET o.DEL_STAT = 'T', o.LM_DATE = NOW() WHERE o.GID = v_gid AND o.OID = v_oid;
    UPDATE EXTID x SET x.DEL_STAT = 'T', x.LM_DATE = NOW() WHERE x.TYPE = 'OWNER' AND x.EXT_ID = v_ext;
    SELECT CONCAT('<RESULT', F_XML_ATTR('OWNER_ID', v_ext), ' RESULT="OK"/>') AS XMLResult;
  END IF;
END$$

-- The active owners as <OWNERS><OWNER OWNER_ID=".." NAME_PREFIX FIRSTNAME MIDNAME LASTNAME/>...</OWNERS>;
-- OWNER_ID is the owner's EXTID 'OWNER', else its OID.
CREATE OR REPLACE PROCEDURE P_ITF_GET_OWNER_LIST()
BEGIN
  SET SESSION group_concat_max_len = 1073741824;
  SELECT CAST(CONCAT('<OWNERS>', COALESCE(GROUP_CONCAT(
           CONCAT('<OWNER', F_XML_ATTR('OWNER_ID', COALESCE(x.EXT_ID, o.OID)), F_XML_ATTR('NAME_PREFIX', o.NAME_PREFIX),
                  F_XML_ATTR('FIRSTNAME', o.FIRSTNAME), F_XML_ATTR('MIDNAME', o.MIDNAME),
                  F_XML_ATTR('LASTNAME', o.LASTNAME), '/>')
           ORDER BY o.GID, o.OID SEPARATOR ''), ''), '</OWNERS>') AS CHAR) AS XMLResult
  FROM OWNER o
  LEFT JOIN EXTID x ON x.TYPE = 'OWNER' AND x.GID = o.GID AND x.ID = o.OID AND x.DEL_STAT = 'A'
  WHERE o.DEL_STAT = 'A';
END$$

DELIMITER ;
