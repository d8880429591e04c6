#!/usr/bin/env bash
# Sets up the game's local database: installs MariaDB from Debian's packages when missing, starts
# it on 127.0.0.1 when it is not running, loads the schema (rows already there stay) and creates
# the game's local user (oyun / oyun).
set -euo pipefail
cd "$(dirname "$0")"

if ! command -v mariadbd >/dev/null 2>&1; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mariadb-server >/dev/null
fi

if ! mariadb-admin ping --silent >/dev/null 2>&1; then
  mkdir -p /run/mysqld
  chown mysql:mysql /run/mysqld
  [ -d /var/lib/mysql/mysql ] || mariadb-install-db --user=mysql >/dev/null
  setsid nohup mariadbd --user=mysql --bind-address=127.0.0.1 >/tmp/mariadb.log 2>&1 < /dev/null &
  for _ in $(seq 60); do
    mariadb-admin ping --silent >/dev/null 2>&1 && break
    sleep 1
  done
fi

mariadb < kara_harekati.sql
mariadb <<'SQL'
CREATE USER IF NOT EXISTS 'oyun'@'localhost' IDENTIFIED BY 'oyun';
CREATE USER IF NOT EXISTS 'oyun'@'127.0.0.1' IDENTIFIED BY 'oyun';
GRANT ALL PRIVILEGES ON kara_harekati.* TO 'oyun'@'localhost';
GRANT ALL PRIVILEGES ON kara_harekati.* TO 'oyun'@'127.0.0.1';
SQL
echo "MariaDB hazır: kara_harekati, 127.0.0.1"
