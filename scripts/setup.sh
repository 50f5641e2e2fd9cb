#!/usr/bin/env bash
# Installs what the program needs from Debian's packages when missing, starts MariaDB, creates
# the databases (cable14 for the program, cable14_test for the tests), their user and the schema.
set -euo pipefail
cd "$(dirname "$0")/.."

if ! command -v mono >/dev/null || ! command -v xvfb-run >/dev/null || ! command -v mariadb >/dev/null \
   || [ ! -d /usr/lib/mono/4.5/Facades ] || ! ls /usr/lib/mono/gac/System.Windows.Forms >/dev/null 2>&1; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mono-devel libmono-system-windows-forms4.0-cil \
    xvfb xauth mariadb-server >/dev/null
fi

mariadb -e 'SELECT 1' >/dev/null 2>&1 || service mariadb start >/dev/null

for db in cable14 cable14_test; do
  mariadb -e "CREATE DATABASE IF NOT EXISTS $db CHARACTER SET utf8mb4;
    CREATE USER IF NOT EXISTS 'reader'@'%' IDENTIFIED BY 'reader';
    GRANT ALL ON $db.* TO 'reader'@'%';"
  mariadb "$db" < db/schema.sql
done
