-- 90_seed.sql : seed rows needed to start the programs and log in the first time.
--   * PRG_PARAMS GID 0 / PAR_NUM 0 / PROP1 'SYS_GID' -> PROP3 = 1 (the system GID, read by DAL.SYSGID / F_SYS_GID)
--   * PRG_PARAMS of GID 1 read at start-up (002 DBHelper, terminal), with the values the code falls back to
--   * user rights: RESOURCE rows TYPE 1 (RID = GARROLIA_UserRight value), right group RESOURCE_GRP 'WEB_ADMIN'
--     (TYPE 1) holding every right (L_RESOURCE_GRP)
--   * operator "Administrator" OWNER (GID 1, OID 1), username 'admin' / password 'admin', access code (1, 1)
--     CODE_TYPE 1 (code) '1234'; L_RIGHTS: code <-> owner (RGID 0) and code/owner -> WEB_ADMIN (full rights).
-- CODE and PASSWORD are encrypted with dbo.EncryptByPassphrase using the passphrase in @AKCS_ENC_PASSWD
-- ('keycab' when not set: the programs' SP_EncStr, GS.SP_EncStr decrypted, must be the same; re-run this file after SET @AKCS_ENC_PASSWD = '...'
-- in the same session to re-encrypt). Re-runnable (upserts).

SET @seed_pass = COALESCE(@AKCS_ENC_PASSWD, 'keycab');

-- system GID
INSERT INTO PRG_PARAMS (GID, PAR_NUM, PROP1, PROP2, PROP3, PROP4, PROP5, PROP6) VALUES (0, 0, 'SYS_GID', NULL, 1, NULL, NULL, NULL)
  ON DUPLICATE KEY UPDATE PROP1 = VALUES(PROP1), PROP3 = VALUES(PROP3);

-- start-up parameters of the system GID (PAR_NUM = PRG_PARAMS_Enum value; values = the code's fallbacks)
INSERT IGNORE INTO PRG_PARAMS (GID, PAR_NUM, PROP1, PROP2, PROP3) VALUES
  (1, 1, 'ALIAS', 'AKCS', NULL),
  (1, 2, 'SYS_LNG', 'EN', NULL),
  (1, 40, 'MAX_DOOR1_TIME', '', 0),
  (1, 41, 'MAX_DOOR2_TIME', '', 0),
  (1, 75, 'SERVICE_MODE', '', 0),
  (1, 80, 'LIC_DEVID', '', 0),
  (1, 102, 'CFG_DOOR0_ALARM_TMO', '', 0),
  (1, 103, 'CFG_DOOR1_ALARM_TMO', '', 0),
  (1, 104, 'CFG_DOOR2_ALARM_TMO', '', 0),
  (1, 110, 'CFG_TAMPER_INV', '', 0),
  (1, 111, 'CFG_DOORM_INV', '', 0),
  (1, 112, 'CFG_DOOR1_INV', '', 0),
  (1, 113, 'CFG_DOOR2_INV', '', 0),
  (1, 134, 'CFG_DEF_WEIGHT_DIFF_LIMIT', '', 0);

-- user rights as resources of TYPE 1 under GID 0 (the terminal's rights list uses GID 0, RID = right)
INSERT INTO RESOURCE (GID, RID, GID_TID, TID, TYPE, NAME, DESCRIPTION, DEL_STAT) VALUES
  (0, 1, NULL, NULL, 1, 'R_Terminal_Login', 'user right R_Terminal_Login', 'A'),
  (0, 2, NULL, NULL, 1, 'R_Web_Login', 'user right R_Web_Login', 'A'),
  (0, 3, NULL, NULL, 1, 'R_Log', 'user right R_Log', 'A'),
  (0, 4, NULL, NULL, 1, 'R_Report', 'user right R_Report', 'A'),
  (0, 5, NULL, NULL, 1, 'R_Owners_VIEW', 'user right R_Owners_VIEW', 'A'),
  (0, 6, NULL, NULL, 1, 'R_Owners_EDIT', 'user right R_Owners_EDIT', 'A'),
  (0, 7, NULL, NULL, 1, 'R_Owners_ADD', 'user right R_Owners_ADD', 'A'),
  (0, 8, NULL, NULL, 1, 'R_Owners_RIGHTS', 'user right R_Owners_RIGHTS', 'A'),
  (0, 9, NULL, NULL, 1, 'R_Groups_VIEW', 'user right R_Groups_VIEW', 'A'),
  (0, 10, NULL, NULL, 1, 'R_Groups_RIGHTS', 'user right R_Groups_RIGHTS', 'A'),
  (0, 11, NULL, NULL, 1, 'R_Groups_MEMBERS', 'user right R_Groups_MEMBERS', 'A'),
  (0, 12, NULL, NULL, 1, 'R_Keys_VIEW', 'user right R_Keys_VIEW', 'A'),
  (0, 13, NULL, NULL, 1, 'R_Keys_EDIT', 'user right R_Keys_EDIT', 'A'),
  (0, 14, NULL, NULL, 1, 'R_Booking', 'user right R_Booking', 'A'),
  (0, 15, NULL, NULL, 1, 'R_TRest_VIEW', 'user right R_TRest_VIEW', 'A'),
  (0, 16, NULL, NULL, 1, 'R_TRest_EDIT', 'user right R_TRest_EDIT', 'A'),
  (0, 17, NULL, NULL, 1, 'R_RiGroups_VIEW', 'user right R_RiGroups_VIEW', 'A'),
  (0, 18, NULL, NULL, 1, 'R_RiGroups_EDIT', 'user right R_RiGroups_EDIT', 'A'),
  (0, 19, NULL, NULL, 1, 'R_Setup', 'user right R_Setup', 'A'),
  (0, 20, NULL, NULL, 1, 'R_ST_Info', 'user right R_ST_Info', 'A'),
  (0, 21, NULL, NULL, 1, 'R_ST_Cabinet', 'user right R_ST_Cabinet', 'A'),
  (0, 22, NULL, NULL, 1, 'R_ST_Network', 'user right R_ST_Network', 'A'),
  (0, 23, NULL, NULL, 1, 'R_ST_Database', 'user right R_ST_Database', 'A'),
  (0, 24, NULL, NULL, 1, 'R_ST_Commands', 'user right R_ST_Commands', 'A'),
  (0, 25, NULL, NULL, 1, 'R_ST_Sync', 'user right R_ST_Sync', 'A'),
  (0, 26, NULL, NULL, 1, 'R_ST_Support', 'user right R_ST_Support', 'A'),
  (0, 27, NULL, NULL, 1, 'R_ST_Language', 'user right R_ST_Language', 'A'),
  (0, 28, NULL, NULL, 1, 'R_ST_System', 'user right R_ST_System', 'A'),
  (0, 29, NULL, NULL, 1, 'R_Sel_Owners_EDT', 'user right R_Sel_Owners_EDT', 'A'),
  (0, 30, NULL, NULL, 1, 'R_WEB_CabRemCtrl', 'user right R_WEB_CabRemCtrl', 'A'),
  (0, 31, NULL, NULL, 1, 'R_ST_CBNT_Status', 'user right R_ST_CBNT_Status', 'A'),
  (0, 32, NULL, NULL, 1, 'R_ST_CBNT_Keys', 'user right R_ST_CBNT_Keys', 'A'),
  (0, 33, NULL, NULL, 1, 'R_ST_CBNT_Scale', 'user right R_ST_CBNT_Scale', 'A'),
  (0, 34, NULL, NULL, 1, 'R_ST_CBNT_Calib', 'user right R_ST_CBNT_Calib', 'A'),
  (0, 35, NULL, NULL, 1, 'R_ST_CBNT_Addres', 'user right R_ST_CBNT_Addres', 'A'),
  (0, 36, NULL, NULL, 1, 'R_ST_CBNT_Stat', 'user right R_ST_CBNT_Stat', 'A'),
  (0, 37, NULL, NULL, 1, 'R_ST_DB_Backup', 'user right R_ST_DB_Backup', 'A'),
  (0, 38, NULL, NULL, 1, 'R_ST_DB_Config', 'user right R_ST_DB_Config', 'A'),
  (0, 39, NULL, NULL, 1, 'R_ST_DB_GDPR', 'user right R_ST_DB_GDPR', 'A'),
  (0, 40, NULL, NULL, 1, 'R_ST_SY_Computer', 'user right R_ST_SY_Computer', 'A'),
  (0, 41, NULL, NULL, 1, 'R_ST_SY_DateTime', 'user right R_ST_SY_DateTime', 'A'),
  (0, 42, NULL, NULL, 1, 'R_ST_SY_Login', 'user right R_ST_SY_Login', 'A'),
  (0, 43, NULL, NULL, 1, 'R_ST_SY_General', 'user right R_ST_SY_General', 'A'),
  (0, 44, NULL, NULL, 1, 'R_ST_SY_DailyRep', 'user right R_ST_SY_DailyRep', 'A'),
  (0, 45, NULL, NULL, 1, 'R_ST_SY_Booking', 'user right R_ST_SY_Booking', 'A'),
  (0, 46, NULL, NULL, 1, 'R_ST_SY_Lockup', 'user right R_ST_SY_Lockup', 'A'),
  (0, 47, NULL, NULL, 1, 'R_ST_SY_Hardware', 'user right R_ST_SY_Hardware', 'A'),
  (0, 48, NULL, NULL, 1, 'R_SY_HW_Network', 'user right R_SY_HW_Network', 'A'),
  (0, 49, NULL, NULL, 1, 'R_SY_HW_Block', 'user right R_SY_HW_Block', 'A'),
  (0, 50, NULL, NULL, 1, 'R_SY_HW_CReader', 'user right R_SY_HW_CReader', 'A'),
  (0, 51, NULL, NULL, 1, 'R_SY_HW_FPrint', 'user right R_SY_HW_FPrint', 'A'),
  (0, 52, NULL, NULL, 1, 'R_SY_HW_AlcSens', 'user right R_SY_HW_AlcSens', 'A'),
  (0, 53, NULL, NULL, 1, 'R_ST_SY_Security', 'user right R_ST_SY_Security', 'A'),
  (0, 54, NULL, NULL, 1, 'R_ST_SY_Timing', 'user right R_ST_SY_Timing', 'A'),
  (0, 55, NULL, NULL, 1, 'R_ST_SY_Email', 'user right R_ST_SY_Email', 'A'),
  (0, 56, NULL, NULL, 1, 'R_Fleet', 'user right R_Fleet', 'A'),
  (0, 57, NULL, NULL, 1, 'R_PPlace_VIEW', 'user right R_PPlace_VIEW', 'A'),
  (0, 58, NULL, NULL, 1, 'R_PPlace_EDIT', 'user right R_PPlace_EDIT', 'A'),
  (0, 59, NULL, NULL, 1, 'R_Vehicle_VIEW', 'user right R_Vehicle_VIEW', 'A'),
  (0, 60, NULL, NULL, 1, 'R_Vehicle_EDIT', 'user right R_Vehicle_EDIT', 'A'),
  (0, 61, NULL, NULL, 1, 'R_VehLog_VIEW', 'user right R_VehLog_VIEW', 'A'),
  (0, 62, NULL, NULL, 1, 'R_VehLog_EDIT', 'user right R_VehLog_EDIT', 'A'),
  (0, 63, NULL, NULL, 1, 'R_SY_HW_Camera', 'user right R_SY_HW_Camera', 'A')
  ON DUPLICATE KEY UPDATE TYPE = VALUES(TYPE), NAME = VALUES(NAME), DEL_STAT = 'A';

-- right group with every right
INSERT INTO RESOURCE_GRP (GID, RGID, GID_TID, TID, TYPE, GROUP_NAME, GROUP_DESC, DEL_STAT)
  VALUES (1, 1, 0, 0, 1, 'WEB_ADMIN', 'Administrators (all rights)', 'A')
  ON DUPLICATE KEY UPDATE TYPE = 1, GROUP_NAME = 'WEB_ADMIN', DEL_STAT = 'A';
INSERT INTO RESOURCE_GRP (GID, RGID, GID_TID, TID, TYPE, GROUP_NAME, GROUP_DESC, DEL_STAT)
  VALUES (1, 2, 0, 0, 1, 'TERMINAL_ADMIN', 'Terminal administrators', 'A')
  ON DUPLICATE KEY UPDATE TYPE = 1, GROUP_NAME = 'TERMINAL_ADMIN', DEL_STAT = 'A';
INSERT INTO L_RESOURCE_GRP (GID_RGID, RGID, GID_RID, RID, LM_OPER_GID, LM_OPER_ID, DEL_STAT) VALUES
  (1, 1, 0, 1, 0, 0, 'A'),
  (1, 1, 0, 2, 0, 0, 'A'),
  (1, 1, 0, 3, 0, 0, 'A'),
  (1, 1, 0, 4, 0, 0, 'A'),
  (1, 1, 0, 5, 0, 0, 'A'),
  (1, 1, 0, 6, 0, 0, 'A'),
  (1, 1, 0, 7, 0, 0, 'A'),
  (1, 1, 0, 8, 0, 0, 'A'),
  (1, 1, 0, 9, 0, 0, 'A'),
  (1, 1, 0, 10, 0, 0, 'A'),
  (1, 1, 0, 11, 0, 0, 'A'),
  (1, 1, 0, 12, 0, 0, 'A'),
  (1, 1, 0, 13, 0, 0, 'A'),
  (1, 1, 0, 14, 0, 0, 'A'),
  (1, 1, 0, 15, 0, 0, 'A'),
  (1, 1, 0, 16, 0, 0, 'A'),
  (1, 1, 0, 17, 0, 0, 'A'),
  (1, 1, 0, 18, 0, 0, 'A'),
  (1, 1, 0, 19, 0, 0, 'A'),
  (1, 1, 0, 20, 0, 0, 'A'),
  (1, 1, 0, 21, 0, 0, 'A'),
  (1, 1, 0, 22, 0, 0, 'A'),
  (1, 1, 0, 23, 0, 0, 'A'),
  (1, 1, 0, 24, 0, 0, 'A'),
  (1, 1, 0, 25, 0, 0, 'A'),
  (1, 1, 0, 26, 0, 0, 'A'),
  (1, 1, 0, 27, 0, 0, 'A'),
  (1, 1, 0, 28, 0, 0, 'A'),
  (1, 1, 0, 29, 0, 0, 'A'),
  (1, 1, 0, 30, 0, 0, 'A'),
  (1, 1, 0, 31, 0, 0, 'A'),
  (1, 1, 0, 32, 0, 0, 'A'),
  (1, 1, 0, 33, 0, 0, 'A'),
  (1, 1, 0, 34, 0, 0, 'A'),
  (1, 1, 0, 35, 0, 0, 'A'),
  (1, 1, 0, 36, 0, 0, 'A'),
  (1, 1, 0, 37, 0, 0, 'A'),
  (1, 1, 0, 38, 0, 0, 'A'),
  (1, 1, 0, 39, 0, 0, 'A'),
  (1, 1, 0, 40, 0, 0, 'A'),
  (1, 1, 0, 41, 0, 0, 'A'),
  (1, 1, 0, 42, 0, 0, 'A'),
  (1, 1, 0, 43, 0, 0, 'A'),
  (1, 1, 0, 44, 0, 0, 'A'),
  (1, 1, 0, 45, 0, 0, 'A'),
  (1, 1, 0, 46, 0, 0, 'A'),
  (1, 1, 0, 47, 0, 0, 'A'),
  (1, 1, 0, 48, 0, 0, 'A'),
  (1, 1, 0, 49, 0, 0, 'A'),
  (1, 1, 0, 50, 0, 0, 'A'),
  (1, 1, 0, 51, 0, 0, 'A'),
  (1, 1, 0, 52, 0, 0, 'A'),
  (1, 1, 0, 53, 0, 0, 'A'),
  (1, 1, 0, 54, 0, 0, 'A'),
  (1, 1, 0, 55, 0, 0, 'A'),
  (1, 1, 0, 56, 0, 0, 'A'),
  (1, 1, 0, 57, 0, 0, 'A'),
  (1, 1, 0, 58, 0, 0, 'A'),
  (1, 1, 0, 59, 0, 0, 'A'),
  (1, 1, 0, 60, 0, 0, 'A'),
  (1, 1, 0, 61, 0, 0, 'A'),
  (1, 1, 0, 62, 0, 0, 'A'),
  (1, 1, 0, 63, 0, 0, 'A')
  ON DUPLICATE KEY UPDATE DEL_STAT = 'A';
INSERT INTO L_RESOURCE_GRP (GID_RGID, RGID, GID_RID, RID, LM_OPER_GID, LM_OPER_ID, DEL_STAT)
  SELECT 1, 2, l.GID_RID, l.RID, 0, 0, 'A' FROM L_RESOURCE_GRP l WHERE l.GID_RGID = 1 AND l.RGID = 1
  ON DUPLICATE KEY UPDATE DEL_STAT = 'A';

-- the Administrator operator
INSERT INTO OWNER (GID, OID, GID_TID, TID, OWN_TYPE, NAME_PREFIX, FIRSTNAME, MIDNAME, LASTNAME, MASK, USERNAME, PASSWORD,
                   PSW_CHK, PSW_DATE, DEL_STAT)
  VALUES (1, 1, 0, 0, 1, '', 'Administrator', '', '', '', 'admin',
          EncryptByPassphrase(@seed_pass, 'admin', 1, CAST(1 AS BINARY)), 0, NOW(), 'A')
  ON DUPLICATE KEY UPDATE FIRSTNAME = VALUES(FIRSTNAME), USERNAME = VALUES(USERNAME), PASSWORD = VALUES(PASSWORD),
                          OWN_TYPE = VALUES(OWN_TYPE), DEL_STAT = 'A';
INSERT IGNORE INTO OWNER_EXTINFO (GID, OID, OWN_GRP_ID, EXTINF_ID, DEL_STAT) VALUES (1, 1, 0, 0, 'A');
INSERT IGNORE INTO OWNER_LIMIT (GID, OID, DATE_START, DATE_EXPIRED, ENT_MAX_CNT, ENT_AKT_CNT, MAX_PCK_UP_KEY_CNT, DEL_STAT)
  VALUES (1, 1, NULL, NULL, 0, 0, 0, 'A');
INSERT INTO ACCESS_CODE (GID, CID, GID_TID, TID, CODE_TYPE, CODE, CODENAME, MASK, PINCODE, DEL_STAT)
  VALUES (1, 1, 0, 0, 1, EncryptByPassphrase(@seed_pass, '1234', 1, CAST(1 AS BINARY)), 'Administrator', '', NULL, 'A')
  ON DUPLICATE KEY UPDATE CODE = VALUES(CODE), CODENAME = VALUES(CODENAME), DEL_STAT = 'A';
INSERT INTO L_RIGHTS (GID_CID, CID, GID_OID, OID, GID_RGID, RGID, DEL_STAT) VALUES
  (1, 1, 1, 1, 0, 0, 'A'),
  (1, 1, 1, 1, 1, 1, 'A'),
  (1, 1, 1, 1, 1, 2, 'A')
  ON DUPLICATE KEY UPDATE DEL_STAT = 'A';

-- the terminal's strings (STR_RESOURCE type TRM) that STRES.Get reads, in English, as CommonStr holds them
INSERT INTO STR_RESOURCE (RESID, RESTYPE, EN) VALUES
  ('AccessCode', 'TRM', 'Access Code'),
  ('Accesscodeisused', 'TRM', 'This access code already exists!'),
  ('AccessCodeTooLon', 'TRM', 'Access code is too long!'),
  ('AccessCodeTooSho', 'TRM', 'Access code is too short!'),
  ('Cabinet', 'TRM', 'Cabinet'),
  ('Card', 'TRM', 'Card'),
  ('Cardisalreadused', 'TRM', 'This card is already in use!'),
  ('ChangeTo', 'TRM', 'Change to'),
  ('CleanReq', 'TRM', 'Clean req.'),
  ('Code', 'TRM', 'Code'),
  ('Damage', 'TRM', 'Damage'),
  ('Date', 'TRM', 'Date'),
  ('Description', 'TRM', 'Description'),
  ('Empty', 'TRM', 'Empty'),
  ('Fuel', 'TRM', 'Fuel'),
  ('GramSgin', 'TRM', 'g'),
  ('KeyDescriptionTime', 'TRM', 'Key description time'),
  ('Name', 'TRM', 'Name'),
  ('No', 'TRM', 'No'),
  ('ODO', 'TRM', 'Mileage'),
  ('Owner', 'TRM', 'User'),
  ('ParkPlace', 'TRM', 'Parking place'),
  ('ParkPLaceIsExist', 'TRM', 'This parking place is exists!'),
  ('PasswordMissing', 'TRM', 'Password is missing.'),
  ('Pickedup', 'TRM', 'Picked up'),
  ('PickUpDate', 'TRM', 'Date of pick up'),
  ('PIN', 'TRM', 'PIN'),
  ('PlateNumber', 'TRM', 'Plate number'),
  ('PswMaxLength', 'TRM', 'Password max length'),
  ('PswMinLength', 'TRM', 'Password min length'),
  ('PswMustCntLowUpC', 'TRM', 'Password must contain lower and uppercase letters'),
  ('PswMustCntNumber', 'TRM', 'Password must contain number'),
  ('PswMustCntSymbol', 'TRM', 'Password must contain symbol'),
  ('ThisKeyAssAnoVeh', 'TRM', 'This key is assigned to another vehicle!'),
  ('Typ', 'TRM', 'Type'),
  ('Unknown', 'TRM', 'Unknown'),
  ('Vehicle', 'TRM', 'Vehicle'),
  ('Yes', 'TRM', 'Yes')
  ON DUPLICATE KEY UPDATE EN = VALUES(EN);
