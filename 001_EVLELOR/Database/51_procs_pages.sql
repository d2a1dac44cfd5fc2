-- 51_procs_pages.sql : what the terminal's booking, lockup, log, report, fleet and setup pages need beyond
-- 30..41. Conventions as 30..34: parameters are the mapping's names prefixed with p_; procedures whose mapping
-- returns int end with OUT p_RETURN_VALUE INT; DEL_STAT 'A' = active, 'T' = deleted.
--
-- Switchable triggers. The booking setup page sends T-SQL "ENABLE TRIGGER [dbo].[X] ON T" / "DISABLE TRIGGER ...".
-- MariaDB has no such statement and cannot switch a trigger off, so a trigger that SQL Server would switch keeps
-- its state in SYS_TRIGGER_STATE (no row = disabled) and its body runs only while ENABLED = 1. The SQL Server
-- stand-in (stubs/SqlServer) turns the two statements into CALL P_SYS_SET_TRIGGER_ENABLED(name, table, 1 / 0).

CREATE TABLE IF NOT EXISTS SYS_TRIGGER_STATE (
  NAME VARCHAR(128) NOT NULL,
  TABLE_NAME VARCHAR(128) NOT NULL DEFAULT '',
  ENABLED INT NOT NULL DEFAULT 0,
  LM_DATE DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  PRIMARY KEY (NAME)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

DELIMITER $$

-- ENABLE / DISABLE TRIGGER p_name ON p_table_name (p_enabled 1 / 0).
CREATE OR REPLACE PROCEDURE P_SYS_SET_TRIGGER_ENABLED(IN p_name VARCHAR(128), IN p_table_name VARCHAR(128), IN p_enabled INT)
BEGIN
  INSERT INTO SYS_TRIGGER_STATE (NAME, TABLE_NAME, ENABLED, LM_DATE)
  VALUES (p_name, COALESCE(p_table_name, ''), IF(COALESCE(p_enabled, 0) <> 0, 1, 0), NOW())
  ON DUPLICATE KEY UPDATE TABLE_NAME = VALUES(TABLE_NAME), ENABLED = VALUES(ENABLED), LM_DATE = VALUES(LM_DATE);
END$$

-- Booking deleted on key return (GS.Booking_Del_On_KeyReturn): when a key that an owner had taken (STATE 0, not in
-- the cabinet) comes back into the cabinet, that owner's running bookings of the key are marked deleted.
CREATE OR REPLACE TRIGGER TR_OWNER_RES_STATE_BOOKING_DELETE_KEYRETURN AFTER UPDATE ON OWNER_RES_STATE FOR EACH ROW
BEGIN
  IF OLD.STATE = 0 AND NEW.STATE <> 0 AND OLD.OID > 0
     AND EXISTS (SELECT 1 FROM SYS_TRIGGER_STATE t WHERE t.NAME = 'TR_OWNER_RES_STATE_BOOKING_DELETE_KEYRETURN' AND t.ENABLED = 1) THEN
    UPDATE BOOKING b
       SET b.DEL_STAT = 'T', b.LM_OPER_GID = OLD.GID_OID, b.LM_OPER_ID = OLD.OID, b.LM_DATE = NOW()
     WHERE b.GID_RID = NEW.GID_RID AND b.RID = NEW.RID AND b.GID_OID = OLD.GID_OID AND b.OID = OLD.OID
       AND COALESCE(b.TYPE, 'BOOK') = 'BOOK' AND b.DEL_STAT <> 'T' AND b.DATE_START <= NOW() AND b.DATE_END >= NOW();
  END IF;
END$$

DELIMITER ;
