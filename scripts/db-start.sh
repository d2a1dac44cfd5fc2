#!/usr/bin/env bash
# Starts the database: MariaDB (the real engine, sql_mode=MSSQL) on 127.0.0.1:3307
# and the SQL Server stand-in (stubs/SqlServer, TDS on 127.0.0.1:1433, browser on UDP 1434) in front of it.
# Data folder: $KEYCAB_DB_DIR (default /tmp/keycab-db). Database `dbo` is dropped and reloaded from
# 001_EVLELOR/Database/*.sql (name order) on every start. If already running, both are stopped first.
set -euo pipefail

ROOT="$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)"
DIR="${KEYCAB_DB_DIR:-/tmp/keycab-db}"
DB_PORT="${KEYCAB_DB_PORT:-3307}"
TDS_PORT="${KEYCAB_TDS_PORT:-1433}"
mkdir -p "$DIR"
DIR="$(cd "$DIR" && pwd)"
CNF="$DIR/my.cnf"
SOCK="$DIR/mariadb.sock"

fail() { echo "db-start: $*" >&2; exit 1; }

# Idempotent: stop whatever an earlier start left running, then start anew (data folder is kept).
KEYCAB_DB_DIR="$DIR" "$ROOT/scripts/db-stop.sh" >/dev/null 2>&1 || true

cat > "$CNF" <<CNF
[client-server]
socket = $SOCK
port = $DB_PORT

[client]
default-character-set = utf8mb4

[mariadbd]
user = root
datadir = $DIR/data
pid-file = $DIR/mariadb.pid
log-error = $DIR/mariadb.log
bind-address = 127.0.0.1
port = $DB_PORT
socket = $SOCK
sql_mode = MSSQL
lower_case_table_names = 1
character-set-server = utf8mb4
collation-server = utf8mb4_general_ci
skip-name-resolve
skip-log-bin
innodb_buffer_pool_size = 64M
innodb_log_file_size = 16M
max_connections = 200
log_bin_trust_function_creators = 1
CNF

if [ ! -d "$DIR/data/mysql" ]; then
  echo "db-start: initialising $DIR/data"
  mariadb-install-db --defaults-file="$CNF" --auth-root-authentication-method=socket \
    --skip-test-db > "$DIR/install.log" 2>&1 || { cat "$DIR/install.log" >&2; fail "mariadb-install-db failed"; }
fi

/usr/sbin/mariadbd --defaults-file="$CNF" >>"$DIR/mariadb.log" 2>&1 &
for i in $(seq 1 60); do
  mariadb-admin --defaults-file="$CNF" --protocol=socket ping >/dev/null 2>&1 && break
  sleep 0.5
  [ "$i" = 60 ] && { tail -20 "$DIR/mariadb.log" >&2; fail "MariaDB did not start (log: $DIR/mariadb.log)"; }
done

SQL() { mariadb --defaults-file="$CNF" --protocol=socket "$@"; }
SQL -e "CREATE USER IF NOT EXISTS 'keycab'@'127.0.0.1' IDENTIFIED BY 'keycab';
        CREATE USER IF NOT EXISTS 'keycab'@'localhost' IDENTIFIED BY 'keycab';
        GRANT ALL PRIVILEGES ON *.* TO 'keycab'@'127.0.0.1' WITH GRANT OPTION;
        GRANT ALL PRIVILEGES ON *.* TO 'keycab'@'localhost' WITH GRANT OPTION;
        DROP DATABASE IF EXISTS dbo;
        CREATE DATABASE dbo CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci;"

shopt -s nullglob
for f in "$ROOT"/001_EVLELOR/Database/*.sql; do
  echo "db-start: loading $(basename "$f")"
  SQL --database=dbo < "$f" || fail "loading $f failed"
done
shopt -u nullglob

echo "db-start: building stubs/SqlServer"
dotnet build "$ROOT/stubs/SqlServer/SqlServer.csproj" -c Release -v q -nologo -o "$DIR/sqlserver-bin" \
  > "$DIR/sqlserver-build.log" 2>&1 || { tail -30 "$DIR/sqlserver-build.log" >&2; fail "building stubs/SqlServer failed"; }

nohup dotnet "$DIR/sqlserver-bin/SqlServer.dll" --Port="$TDS_PORT" ${KEYCAB_TDS_VERBOSE:+--Verbose=true} \
  --MariaDb="Server=127.0.0.1;Port=$DB_PORT;User ID=keycab;Password=keycab;Database=dbo;" \
  >>"$DIR/sqlserver.log" 2>&1 < /dev/null &
echo $! > "$DIR/sqlserver.pid"

for i in $(seq 1 60); do
  (exec 3<>"/dev/tcp/127.0.0.1/$TDS_PORT") 2>/dev/null && break
  kill -0 "$(cat "$DIR/sqlserver.pid")" 2>/dev/null || { tail -20 "$DIR/sqlserver.log" >&2; fail "the SQL Server stand-in exited (log: $DIR/sqlserver.log)"; }
  sleep 0.5
  [ "$i" = 60 ] && fail "the SQL Server stand-in did not open port $TDS_PORT (log: $DIR/sqlserver.log)"
done
echo "db-start: MariaDB on 127.0.0.1:$DB_PORT, SQL Server stand-in on 127.0.0.1:$TDS_PORT (data and logs in $DIR)"
