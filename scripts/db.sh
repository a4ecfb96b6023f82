#!/usr/bin/env bash
# Starts PostgreSQL and MariaDB when they are not running, and creates (idempotently) the
# databases, users and schemas the project needs:
#   PostgreSQL: role gx/gx, database abordagens, web/schema.sql (the GeneXus app)
#   MariaDB:    user YOUR_DB_USER/YOUR_DB_PASSWORD, database app_db, login/account.sql (the login server)
set -e
cd "$(dirname "$0")/.."
pg_isready -q -h 127.0.0.1 || service postgresql start >/dev/null
for i in $(seq 30); do pg_isready -q -h 127.0.0.1 && break; sleep 1; done
mariadb-admin ping >/dev/null 2>&1 || service mariadb start >/dev/null
for i in $(seq 30); do mariadb-admin ping >/dev/null 2>&1 && break; sleep 1; done

pg() { runuser -u postgres -- psql -q -v ON_ERROR_STOP=1 "$@"; }
pg -tc "SELECT 1 FROM pg_roles WHERE rolname='gx'" | grep -q 1 || pg -c "CREATE ROLE gx LOGIN PASSWORD 'gx'"
pg -tc "SELECT 1 FROM pg_database WHERE datname='abordagens'" | grep -q 1 || pg -c "CREATE DATABASE abordagens OWNER gx"
[ -f web/schema.sql ] && PGPASSWORD=gx psql -q -v ON_ERROR_STOP=1 -h 127.0.0.1 -U gx -d abordagens -f web/schema.sql >/dev/null

mariadb -e "CREATE DATABASE IF NOT EXISTS app_db;
  CREATE USER IF NOT EXISTS 'YOUR_DB_USER'@'localhost' IDENTIFIED BY 'YOUR_DB_PASSWORD';
  CREATE USER IF NOT EXISTS 'YOUR_DB_USER'@'127.0.0.1' IDENTIFIED BY 'YOUR_DB_PASSWORD';
  GRANT ALL ON app_db.* TO 'YOUR_DB_USER'@'localhost';
  GRANT ALL ON app_db.* TO 'YOUR_DB_USER'@'127.0.0.1';"
[ -f login/account.sql ] && mariadb app_db < login/account.sql
true
