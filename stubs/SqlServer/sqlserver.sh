#!/usr/bin/env bash
# Stand-in for SQL Server: runs a local MariaDB server (127.0.0.1, port from server.conf, user sa/sa)
# holding the database EvnoNor loaded from sql/*.sql.
# Usage: sqlserver.sh start | reload | stop
set -euo pipefail

HERE="$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)"
REPO="$(cd "$HERE/../.." && pwd)"
DATA="$HERE/data"
RUN="$HERE/run"
CNF="$RUN/my.cnf"
SOCK="$RUN/mysqld.sock"
PIDF="$RUN/mysqld.pid"
LOG="$RUN/mysqld.err"
DB=EvnoNor
PORT="$(sed -n 's/^[[:space:]]*port[[:space:]]*=[[:space:]]*\([0-9]*\).*/\1/p' "$HERE/server.conf" | head -n 1)"
PORT="${PORT:-3310}"

MARIADBD=/usr/sbin/mariadbd
[ -x "$MARIADBD" ] || MARIADBD=/usr/sbin/mysqld
CLIENT="$(command -v mariadb || command -v mysql)"
ADMIN="$(command -v mariadb-admin || command -v mysqladmin)"

sql() { "$CLIENT" --no-defaults --socket="$SOCK" -uroot --default-character-set=utf8mb4 "$@"; }
alive() { [ -S "$SOCK" ] && "$ADMIN" --no-defaults --socket="$SOCK" -uroot ping >/dev/null 2>&1; }

write_cnf() {
  cat > "$CNF" <<CNF
[mysqld]
user=root
datadir=$DATA
socket=$SOCK
pid-file=$PIDF
log-error=$LOG
port=$PORT
bind-address=127.0.0.1
skip-name-resolve
lower_case_table_names=1
character-set-server=utf8mb4
collation-server=utf8mb4_unicode_ci
sql_mode=STRICT_TRANS_TABLES,ERROR_FOR_DIVISION_BY_ZERO,NO_ENGINE_SUBSTITUTION,NO_BACKSLASH_ESCAPES
log_bin_trust_function_creators=1
innodb_buffer_pool_size=64M
CNF
}

start_server() {
  mkdir -p "$RUN"
  write_cnf
  if alive; then return 0; fi
  if [ ! -d "$DATA/mysql" ]; then
    rm -rf "$DATA"
    mkdir -p "$DATA"
    mariadb-install-db --defaults-file="$CNF" --auth-root-authentication-method=socket \
      --skip-test-db >"$RUN/install.log" 2>&1 || { cat "$RUN/install.log" >&2; exit 1; }
  fi
  setsid "$MARIADBD" --defaults-file="$CNF" </dev/null >/dev/null 2>&1 9>&- &
  local pid=$! i
  for i in $(seq 1 120); do
    if alive; then break; fi
    if ! kill -0 "$pid" 2>/dev/null; then
      echo "sqlserver.sh: MariaDB did not start; end of $LOG:" >&2
      tail -n 20 "$LOG" >&2 || true
      exit 1
    fi
    sleep 0.5
  done
  alive || { echo "sqlserver.sh: MariaDB does not answer on $SOCK" >&2; exit 1; }
  sql <<SQL
CREATE USER IF NOT EXISTS 'sa'@'127.0.0.1' IDENTIFIED BY 'sa';
CREATE USER IF NOT EXISTS 'sa'@'localhost' IDENTIFIED BY 'sa';
GRANT ALL PRIVILEGES ON *.* TO 'sa'@'127.0.0.1' WITH GRANT OPTION;
GRANT ALL PRIVILEGES ON *.* TO 'sa'@'localhost' WITH GRANT OPTION;
SQL
}

db_exists() { [ -n "$(sql -N -e "SHOW DATABASES LIKE '$(echo "$DB" | tr 'A-Z' 'a-z')'")" ]; }

load_db() {
  sql -e "CREATE DATABASE \`$DB\` CHARACTER SET utf8mb4 COLLATE utf8mb4_unicode_ci"
  local f
  while IFS= read -r f; do
    [ -n "$f" ] || continue
    if ! sql --init-command="SET collation_connection = utf8mb4_unicode_ci" "$DB" < "$f"; then
      echo "sqlserver.sh: loading $f failed; database $DB dropped" >&2
      sql -e "DROP DATABASE IF EXISTS \`$DB\`"
      exit 1
    fi
  done < <(ls "$REPO"/sql/*.sql 2>/dev/null | LC_ALL=C sort)
}

stop_server() {
  if alive; then
    "$ADMIN" --no-defaults --socket="$SOCK" -uroot shutdown
  elif [ -f "$PIDF" ] && kill -0 "$(cat "$PIDF")" 2>/dev/null; then
    kill "$(cat "$PIDF")"
  fi
  local i
  for i in $(seq 1 60); do
    { [ -f "$PIDF" ] && kill -0 "$(cat "$PIDF")" 2>/dev/null; } || return 0
    sleep 0.5
  done
}

mkdir -p "$RUN"
exec 9>"$RUN/lock"
flock 9

case "${1:-}" in
  start)
    start_server
    db_exists || load_db
    ;;
  reload)
    start_server
    sql -e "DROP DATABASE IF EXISTS \`$DB\`"
    load_db
    ;;
  stop)
    stop_server
    ;;
  *)
    echo "usage: $0 start|reload|stop" >&2
    exit 2
    ;;
esac
