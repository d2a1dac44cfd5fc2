#!/usr/bin/env bash
# Stops the SQL Server stand-in and MariaDB started by scripts/db-start.sh.
set -uo pipefail
DIR="${KEYCAB_DB_DIR:-/tmp/keycab-db}"

stop_pid() { # pidfile name
  local f="$1" pid
  [ -f "$f" ] || return 0
  pid="$(cat "$f")"
  if [ -n "$pid" ] && kill -0 "$pid" 2>/dev/null; then
    kill "$pid" 2>/dev/null
    for i in $(seq 1 60); do kill -0 "$pid" 2>/dev/null || break; sleep 0.5; done
    kill -0 "$pid" 2>/dev/null && kill -9 "$pid" 2>/dev/null
    echo "db-stop: stopped $2 (pid $pid)"
  fi
  rm -f "$f"
}

stop_pid "$DIR/sqlserver.pid" "SQL Server stand-in"
stop_pid "$DIR/mariadb.pid" "MariaDB"
exit 0
