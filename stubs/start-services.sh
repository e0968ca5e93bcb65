#!/usr/bin/env bash
# Starts what stands in for SQL Server here (not SQL Server): MariaDB with the GApis database, and
# the TDS stand-in (stubs/SqlServerStandIn) that hands the program's procedure calls on to it.
# Usage: stubs/start-services.sh [database] [--fresh]   (default database: gapis)
# --fresh drops the database first. The schema src/Database/GApis.sql is loaded when the database is new.
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
database=${1:-gapis}
port=${STANDIN_PORT:-1433}
listening() { (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null; }

if ! mariadb-admin ping --silent >/dev/null 2>&1; then
    service mariadb start >/dev/null
fi

[ "${2:-}" = "--fresh" ] && mariadb -e "DROP DATABASE IF EXISTS \`$database\`"
if [ -z "$(mariadb -N -e "SHOW DATABASES LIKE '$database'")" ]; then
    mariadb -e "CREATE DATABASE \`$database\` CHARACTER SET utf8mb4"
    mariadb "$database" < "$here/../src/Database/GApis.sql"
fi
mariadb -e "CREATE USER IF NOT EXISTS 'gapis'@'localhost' IDENTIFIED BY 'gapis';
            GRANT ALL ON \`$database\`.* TO 'gapis'@'localhost';"

if ! listening; then
    dotnet build "$here/SqlServerStandIn" -c Release -o "$here/SqlServerStandIn/bin/out" >/dev/null
    nohup dotnet "$here/SqlServerStandIn/bin/out/SqlServerStandIn.dll" >"$here/SqlServerStandIn/bin/standin.log" 2>&1 &
    for _ in $(seq 50); do
        listening && break
        sleep 0.2
    done
fi
