#!/bin/bash
# Installs and starts MariaDB (the SQL Server stand-in) and loads a fresh cwbb demo database from src/db.
set -e
cd "$(dirname "$0")/../../src/db"
if ! command -v mysqld >/dev/null; then
  apt-get update && DEBIAN_FRONTEND=noninteractive apt-get install -y mariadb-server
fi
if ! mysqladmin ping >/dev/null 2>&1; then
  mkdir -p /run/mysqld && chown mysql:mysql /run/mysqld
  [ -d /var/lib/mysql/mysql ] || mysql_install_db --user=mysql --datadir=/var/lib/mysql >/dev/null
  setsid mysqld --user=mysql --datadir=/var/lib/mysql >/tmp/mariadb.log 2>&1 < /dev/null &
  for i in $(seq 60); do mysqladmin ping >/dev/null 2>&1 && break; sleep 1; done
  mysqladmin ping >/dev/null
fi
mysql <<'SQL'
DROP DATABASE IF EXISTS cwbb;
CREATE DATABASE cwbb CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci;
CREATE OR REPLACE USER 'cwbb'@'127.0.0.1' IDENTIFIED BY 'cwbb';
CREATE OR REPLACE USER 'cwbb'@'localhost' IDENTIFIED BY 'cwbb';
GRANT ALL ON cwbb.* TO 'cwbb'@'127.0.0.1', 'cwbb'@'localhost';
SQL
for f in *.sql; do mysql --default-character-set=utf8mb4 cwbb < "$f"; done
