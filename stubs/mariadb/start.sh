#!/usr/bin/env bash
# Stand-in for the Informix server that the GAM reorganization runs on: installs MariaDB when it is
# missing, starts it, and gives it the Informix catalog that reorg__default's cursors read (views
# systables and syscolumns in database informix) and the user that the data stores connect as.
# Safe to run again. Then load a GAM database: mariadb < stubs/mariadb/gam.sql
set -e
if ! command -v mariadbd > /dev/null
then
	apt-get update
	DEBIAN_FRONTEND=noninteractive apt-get install -y mariadb-server
fi
if ! mariadb-admin ping > /dev/null 2>&1
then
	mkdir -p /run/mysqld
	chown mysql:mysql /run/mysqld
	mariadbd-safe > /dev/null 2>&1 &
	for i in $(seq 60)
	do
		mariadb-admin ping > /dev/null 2>&1 && break
		sleep 1
	done
fi
mariadb <<'SQL'
CREATE DATABASE IF NOT EXISTS informix;
CREATE OR REPLACE VIEW informix.systables AS SELECT TABLE_NAME AS tabname, TABLE_SCHEMA AS owner, CONCAT(TABLE_SCHEMA, '.', TABLE_NAME) AS tabid FROM information_schema.TABLES;
CREATE OR REPLACE VIEW informix.syscolumns AS SELECT COLUMN_NAME AS colname, CONCAT(TABLE_SCHEMA, '.', TABLE_NAME) AS tabid FROM information_schema.COLUMNS;
CREATE USER IF NOT EXISTS gam@localhost IDENTIFIED BY 'gam';
GRANT ALL ON gam.* TO gam@localhost;
GRANT SELECT ON informix.* TO gam@localhost;
SQL
