-- 20_functions.sql : scalar functions.
--   dbo.EncryptByPassphrase / dbo.DecryptByPassphrase : stand-ins for the T-SQL built-ins
--     (AES with a key derived from passphrase + authenticator; a 4-byte key check prefix makes a wrong
--     passphrase/authenticator return NULL; NULL in -> NULL out). Ciphertext is VARBINARY, the decrypted
--     value is VARBINARY too (CAST(... AS CHAR) / CONVERT(..., CHAR) to read it as text, like T-SQL CONVERT(varchar, ...)).
--   Mapped composable functions (MainDCDataContext.WebAndFunctions.cs): F_SYS_GID, FSYS_GET_PASSKEY, F_SYS_GET_SYNCMODE,
--     F_SYS_GET_RES_STR, F_SYS_GET_RES_STR2.
-- Values are read from PRG_PARAMS (PAR_NUM = PRG_PARAMS_Enum value, PROP1 = name):
--   GID 0 / PROP1 'SYS_GID'  -> PROP3 = system GID
--   SYS_GID / 'SYS_LNG'      -> PROP2 = current language code (column of STR_RESOURCE, e.g. 'EN')
--   SYS_GID / 'SYNC_MODE'    -> PROP2 = 'M' (server), 'S' (client), 'N' (off); missing = 'N'
--   SYS_GID / 'PASSKEY'      -> PROP2 = emergency pass key of the terminal (NULL when not set)

DELIMITER $$

CREATE OR REPLACE FUNCTION EncryptByPassphrase(p_passphrase VARCHAR(8000), p_cleartext LONGBLOB,
    p_add_authenticator INT, p_authenticator VARBINARY(8000))
RETURNS LONGBLOB
DETERMINISTIC
BEGIN
  DECLARE v_key VARBINARY(32);
  IF p_passphrase IS NULL OR p_cleartext IS NULL THEN
    RETURN NULL;
  END IF;
  SET v_key = UNHEX(SHA2(CONCAT(CAST(p_passphrase AS BINARY), 0x00,
                 IF(COALESCE(p_add_authenticator, 0) <> 0, COALESCE(CAST(p_authenticator AS BINARY), ''), '')), 256));
  RETURN CONCAT(0x414B01, AES_ENCRYPT(CONCAT(LEFT(UNHEX(SHA2(v_key, 256)), 4), CAST(p_cleartext AS BINARY)), v_key));
END$$

CREATE OR REPLACE FUNCTION DecryptByPassphrase(p_passphrase VARCHAR(8000), p_ciphertext LONGBLOB,
    p_add_authenticator INT, p_authenticator VARBINARY(8000))
RETURNS LONGBLOB
DETERMINISTIC
BEGIN
  DECLARE v_key VARBINARY(32);
  DECLARE v_plain LONGBLOB;
  IF p_passphrase IS NULL OR p_ciphertext IS NULL OR LENGTH(p_ciphertext) < 19
     OR LEFT(p_ciphertext, 3) <> 0x414B01 THEN
    RETURN NULL;
  END IF;
  SET v_key = UNHEX(SHA2(CONCAT(CAST(p_passphrase AS BINARY), 0x00,
                 IF(COALESCE(p_add_authenticator, 0) <> 0, COALESCE(CAST(p_authenticator AS BINARY), ''), '')), 256));
  SET v_plain = AES_DECRYPT(SUBSTRING(p_ciphertext, 4), v_key);
  IF v_plain IS NULL OR LENGTH(v_plain) < 4 OR LEFT(v_plain, 4) <> LEFT(UNHEX(SHA2(v_key, 256)), 4) THEN
    RETURN NULL;
  END IF;
  RETURN SUBSTRING(v_plain, 5);
END$$

-- system GID (PRG_PARAMS GID 0, PROP1 'SYS_GID', value in PROP3)
CREATE OR REPLACE FUNCTION F_SYS_GID()
RETURNS INT
READS SQL DATA
BEGIN
  RETURN (SELECT pp.PROP3 FROM PRG_PARAMS pp WHERE pp.GID = 0 AND pp.PROP1 = 'SYS_GID' ORDER BY pp.PAR_NUM LIMIT 1);
END$$

-- emergency pass key of a GID (NULL / system GID when p_gid is NULL)
CREATE OR REPLACE FUNCTION FSYS_GET_PASSKEY(p_gid INT)
RETURNS VARCHAR(250)
READS SQL DATA
BEGIN
  RETURN (SELECT pp.PROP2 FROM PRG_PARAMS pp
          WHERE pp.GID = COALESCE(p_gid, F_SYS_GID()) AND pp.PROP1 = 'PASSKEY'
          ORDER BY pp.PAR_NUM LIMIT 1);
END$$

-- synchronization mode: 'M' server, 'S' client, 'N' off
CREATE OR REPLACE FUNCTION F_SYS_GET_SYNCMODE()
RETURNS VARCHAR(250)
READS SQL DATA
BEGIN
  RETURN COALESCE((SELECT pp.PROP2 FROM PRG_PARAMS pp
                   WHERE pp.GID = F_SYS_GID() AND pp.PROP1 = 'SYNC_MODE'
                   ORDER BY pp.PAR_NUM LIMIT 1), 'N');
END$$

-- localized string in a given language (falls back to EN)
CREATE OR REPLACE FUNCTION F_SYS_GET_RES_STR2(p_resid VARCHAR(16), p_lang VARCHAR(250))
RETURNS TEXT
READS SQL DATA
BEGIN
  DECLARE v_res TEXT DEFAULT NULL;
  DECLARE v_en TEXT DEFAULT NULL;
  DECLARE v_lang VARCHAR(10);
  SET v_lang = UPPER(TRIM(COALESCE(p_lang, 'EN')));
  SELECT CASE v_lang
           WHEN 'EN' THEN s.EN
           WHEN 'HU' THEN s.HU
           WHEN 'SV' THEN s.SV
           WHEN 'PL' THEN s.PL
           WHEN 'DE' THEN s.DE
           WHEN 'RU' THEN s.RU
           WHEN 'RO' THEN s.RO
           WHEN 'AR' THEN s.AR
           WHEN 'IT' THEN s.IT
           WHEN 'FR' THEN s.FR
           WHEN 'ES' THEN s.ES
           WHEN 'NL' THEN s.NL
           WHEN 'FI' THEN s.FI
           WHEN 'TR' THEN s.TR
           WHEN 'SR' THEN s.SR
           WHEN 'HR' THEN s.HR
           WHEN 'DK' THEN s.DK
           WHEN 'CZ' THEN s.CZ
           WHEN 'SL' THEN s.SL
           WHEN 'AU' THEN s.AU
           WHEN 'AT' THEN s.AT
           WHEN 'BE' THEN s.BE
           WHEN 'BA' THEN s.BA
           WHEN 'BR' THEN s.BR
           WHEN 'BG' THEN s.BG
           WHEN 'EE' THEN s.EE
           WHEN 'GR' THEN s.GR
           WHEN 'IR' THEN s.IR
           WHEN 'IE' THEN s.IE
           WHEN 'IL' THEN s.IL
           WHEN 'JP' THEN s.JP
           WHEN 'KZ' THEN s.KZ
           WHEN 'KE' THEN s.KE
           WHEN 'KW' THEN s.KW
           WHEN 'LV' THEN s.LV
           WHEN 'NO' THEN s.NO
           WHEN 'PT' THEN s.PT
           WHEN 'SA' THEN s.SA
           WHEN 'RS' THEN s.RS
           WHEN 'SG' THEN s.SG
           WHEN 'SK' THEN s.SK
           WHEN 'CH' THEN s.CH
           WHEN 'TW' THEN s.TW
           WHEN 'AE' THEN s.AE
           WHEN 'CT' THEN s.CT
           ELSE NULL END, s.EN
    INTO v_res, v_en
    FROM STR_RESOURCE s WHERE s.RESID = p_resid ORDER BY s.RESTYPE LIMIT 1;
  RETURN COALESCE(NULLIF(v_res, ''), v_en);
END$$

-- localized string in the system language (PRG_PARAMS 'SYS_LNG' PROP2, default EN)
CREATE OR REPLACE FUNCTION F_SYS_GET_RES_STR(p_resid VARCHAR(16))
RETURNS TEXT
READS SQL DATA
BEGIN
  RETURN F_SYS_GET_RES_STR2(p_resid,
           COALESCE((SELECT pp.PROP2 FROM PRG_PARAMS pp WHERE pp.GID = F_SYS_GID() AND pp.PROP1 = 'SYS_LNG'
                     ORDER BY pp.PAR_NUM LIMIT 1), 'EN'));
END$$

-- ---------------------------------------------------------------------------------------------
-- helpers for the *_EXPORT procedures (not mapped): XML text of rows, FOR XML RAW style.
--   F_XML_ESC(text)         -> text with & < > " ' escaped
--   F_XML_ATTR(name, value) -> ' NAME="value"' (empty string when value is NULL, like FOR XML)
--   F_XML_DT(datetime)      -> 'yyyy-mm-ddThh:mi:ss' (FOR XML datetime format)
-- Convention used by 30_procs_main.sql: <ROOT><TABLE_NAME attr="..." .../>...</ROOT>
-- ---------------------------------------------------------------------------------------------
CREATE OR REPLACE FUNCTION F_XML_ESC(p_text LONGTEXT)
RETURNS LONGTEXT
DETERMINISTIC
BEGIN
  RETURN REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(p_text, '&', '&amp;'), '<', '&lt;'), '>', '&gt;'), '"', '&quot;'), '''', '&apos;');
END$$

CREATE OR REPLACE FUNCTION F_XML_ATTR(p_name VARCHAR(64), p_value LONGTEXT)
RETURNS LONGTEXT
DETERMINISTIC
BEGIN
  IF p_value IS NULL THEN
    RETURN '';
  END IF;
  RETURN CONCAT(' ', p_name, '="', F_XML_ESC(p_value), '"');
END$$

CREATE OR REPLACE FUNCTION F_XML_DT(p_date DATETIME)
RETURNS VARCHAR(19)
DETERMINISTIC
BEGIN
  RETURN DATE_FORMAT(p_date, '%Y-%m-%dT%H:%i:%s');
END$$

DELIMITER ;
