-- 52_procs_setup.sql : what the terminal's setup pages (card reader, database, general, sync, system setup)
-- need beyond 30..51. Conventions as 51: parameters prefixed with p_; procedures returning int end with
-- OUT p_RETURN_VALUE INT; ids <= 0 mean new.
--
-- Sync machines (pageSyncSetup, pageSyncMachineEdit, GARROLIA_SyncMachine): SYNC_SLAVE also keeps the machine's IP
-- (the terminal writes it to the HOSTS file), SYNC_SUSPEND (1 = its synchronization is suspended), PAR_NUM (the
-- machine's number, given by the database; a machine not saved yet has 0) and the operator who changed it last.

ALTER TABLE SYNC_SLAVE
  ADD COLUMN IF NOT EXISTS IP VARCHAR(64) NULL,
  ADD COLUMN IF NOT EXISTS SYNC_SUSPEND INT NOT NULL DEFAULT 0,
  ADD COLUMN IF NOT EXISTS PAR_NUM INT NOT NULL AUTO_INCREMENT UNIQUE KEY,
  ADD COLUMN IF NOT EXISTS LM_OPER_GID INT NOT NULL DEFAULT 0,
  ADD COLUMN IF NOT EXISTS LM_OPER_ID INT NOT NULL DEFAULT 0;

DELIMITER $$

-- Saves a sync machine: p_par_num <= 0 = a new one (a 'SLAVE' host, as P_SYNC_SLAVE_ADD adds it) unless the name is
-- already known, in which case that machine is changed; the name of a saved machine stays. Returns its PAR_NUM
-- (-1 without a name).
CREATE OR REPLACE PROCEDURE P_SYNC_SLAVE_ADDMOD(IN p_par_num INT, IN p_terminal_name VARCHAR(250), IN p_ip VARCHAR(64),
  IN p_sync_suspend INT, IN p_lm_oper_gid INT, IN p_lm_oper_id INT, OUT p_RETURN_VALUE INT)
BEGIN
  DECLARE v_par_num INT;
  SET v_par_num = p_par_num;
  IF COALESCE(TRIM(p_terminal_name), '') = '' THEN
    SET p_RETURN_VALUE = -1;
  ELSE
    IF v_par_num IS NULL OR v_par_num <= 0 THEN
      SELECT MAX(s.PAR_NUM) INTO v_par_num FROM SYNC_SLAVE s WHERE s.TERMINAL_NAME = p_terminal_name;
    END IF;
    IF EXISTS (SELECT 1 FROM SYNC_SLAVE s WHERE s.PAR_NUM = v_par_num) THEN
      UPDATE SYNC_SLAVE s
         SET s.IP = p_ip, s.SYNC_SUSPEND = COALESCE(p_sync_suspend, 0), s.LM_OPER_GID = COALESCE(p_lm_oper_gid, 0),
             s.LM_OPER_ID = COALESCE(p_lm_oper_id, 0), s.LM_DATE = NOW()
       WHERE s.PAR_NUM = v_par_num;
    ELSE
      INSERT INTO SYNC_SLAVE (TERMINAL_NAME, HOST_TYPE, SYNC_STAT, IP, SYNC_SUSPEND, LM_OPER_GID, LM_OPER_ID, LM_DATE)
      VALUES (p_terminal_name, 'SLAVE', 0, p_ip, COALESCE(p_sync_suspend, 0), COALESCE(p_lm_oper_gid, 0),
              COALESCE(p_lm_oper_id, 0), NOW());
      SET v_par_num = LAST_INSERT_ID();
    END IF;
    SET p_RETURN_VALUE = v_par_num;
  END IF;
END$$

-- The sync machines, by name.
CREATE OR REPLACE PROCEDURE P_SYNC_SLAVE_GETALL()
BEGIN
  SELECT s.TERMINAL_NAME, s.HOST_TYPE, s.IP, s.SYNC_SUSPEND, s.PAR_NUM FROM SYNC_SLAVE s ORDER BY s.TERMINAL_NAME;
END$$

-- Removes a sync machine and the changes still waiting for it (SYNC_CACHE). Returns the number of machines removed.
CREATE OR REPLACE PROCEDURE P_SYNC_SLAVE_DELETE(IN p_terminal_name VARCHAR(250), OUT p_RETURN_VALUE INT)
BEGIN
  DELETE FROM SYNC_CACHE WHERE MACHINE_NAME = p_terminal_name;
  DELETE FROM SYNC_SLAVE WHERE TERMINAL_NAME = p_terminal_name;
  SET p_RETURN_VALUE = ROW_COUNT();
END$$

DELIMITER ;
