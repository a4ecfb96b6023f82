-- The login server's account database (MariaDB, app_db); loaded by scripts/db.sh, idempotent.
CREATE TABLE IF NOT EXISTS accounts (
  UserNo INT AUTO_INCREMENT PRIMARY KEY,
  UserID VARCHAR(36) NOT NULL UNIQUE,
  Password VARBINARY(36) NOT NULL,
  Block TINYINT NOT NULL DEFAULT 0,
  IsLoginable TINYINT NOT NULL DEFAULT 1
);

-- One row; UserNo 0 when no account has this user and password.
CREATE OR REPLACE PROCEDURE usp_User_loginGame_US(pUser VARCHAR(36), pPassword VARCHAR(36))
  SELECT IFNULL(MAX(UserNo), 0) AS UserNo, IFNULL(MAX(Block), 0) AS Block, IFNULL(MAX(IsLoginable), 0) AS IsLoginable
  FROM accounts WHERE UserID = pUser AND Password = pPassword;
