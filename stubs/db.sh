#!/usr/bin/env bash
# Starts MariaDB on 127.0.0.1 (if it is not running) and loads a fresh `sidik` database:
# db/schema.sql, then stubs/sample.sql unless NO_SAMPLE=1.
set -euo pipefail
cd "$(dirname "$0")/.."
if ! mariadb-admin ping --silent 2>/dev/null; then
  mkdir -p /run/mysqld && chown mysql:mysql /run/mysqld 2>/dev/null || true
  (mysqld_safe --bind-address=127.0.0.1 > /tmp/mariadb.log 2>&1 &)
  for _ in $(seq 60); do mariadb-admin ping --silent 2>/dev/null && break; sleep 1; done
fi
mariadb -e "DROP DATABASE IF EXISTS sidik; CREATE DATABASE sidik CHARACTER SET utf8mb4;
  CREATE USER IF NOT EXISTS 'sidik'@'127.0.0.1' IDENTIFIED BY 'sidik';
  CREATE USER IF NOT EXISTS 'sidik'@'localhost' IDENTIFIED BY 'sidik';
  GRANT ALL ON sidik.* TO 'sidik'@'127.0.0.1'; GRANT ALL ON sidik.* TO 'sidik'@'localhost';"
mariadb sidik < db/schema.sql
[ "${NO_SAMPLE:-0}" = 1 ] || mariadb sidik < stubs/sample.sql
