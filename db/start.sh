#!/bin/sh
# Starts the program's MariaDB on 127.0.0.1 with a private data directory, loading db/*.sql into a new database.
# Usage: db/start.sh [stop]   (DB_PORT, default 3307; DB_DIR, default <repo>/.run/mariadb)
set -e
here=$(cd "$(dirname "$0")" && pwd)
dir=${DB_DIR:-$here/../.run/mariadb}
port=${DB_PORT:-3307}
mkdir -p "$dir"
dir=$(cd "$dir" && pwd)
sock=$dir/mariadb.sock
cnf=$dir/my.cnf
cli="mariadb --no-defaults --socket=$sock -uroot"
if [ "$1" = stop ]; then
  mariadb-admin --no-defaults --socket="$sock" -uroot shutdown 2>/dev/null || true
  exit 0
fi
cat > "$cnf" <<CNF
[mariadbd]
datadir=$dir/data
tmpdir=$dir
socket=$sock
port=$port
bind-address=127.0.0.1
pid-file=$dir/mariadbd.pid
log-error=$dir/error.log
user=$(id -un)
lower-case-table-names=1
character-set-server=utf8mb4
collation-server=utf8mb4_unicode_ci
sql-mode=PIPES_AS_CONCAT,NO_BACKSLASH_ESCAPES,NO_ENGINE_SUBSTITUTION
log-bin-trust-function-creators=1
max-allowed-packet=64M
skip-name-resolve
innodb-strict-mode=0
CNF
if ! mariadb-admin --no-defaults --socket="$sock" -uroot ping >/dev/null 2>&1; then
  [ -d "$dir/data/mysql" ] || mariadb-install-db --defaults-file="$cnf" --auth-root-authentication-method=socket --skip-test-db >"$dir/install.log" 2>&1
  mariadbd --defaults-file="$cnf" >/dev/null 2>&1 &
  i=0
  until mariadb-admin --no-defaults --socket="$sock" -uroot ping >/dev/null 2>&1; do
    i=$((i + 1)); [ $i -lt 60 ] || { echo "MariaDB did not start, see $dir/error.log" >&2; exit 1; }
    sleep 1
  done
fi
if [ -z "$($cli -N -e "SHOW DATABASES LIKE 'dbo'")" ]; then
  $cli -e "CREATE DATABASE dbo CHARACTER SET utf8mb4 COLLATE utf8mb4_unicode_ci;
    CREATE USER IF NOT EXISTS 'bravator'@'127.0.0.1' IDENTIFIED BY 'bravator';
    CREATE USER IF NOT EXISTS 'bravator'@'localhost' IDENTIFIED BY 'bravator';
    GRANT ALL ON *.* TO 'bravator'@'127.0.0.1'; GRANT ALL ON *.* TO 'bravator'@'localhost';"
  files=$(cd "$dir/.." && pwd); mkdir -p "$files/import/files" "$files/reports" "$files/systemreports" "$files/checkin"
  cp -n "$here/../src/Reporting/System/"*.rpt "$files/reports/"
  for f in schema procs logic data audit grids; do
    { echo "SET @files = '$files';"; cat "$here/$f.sql"; } | $cli dbo ||
      { $cli -e "DROP DATABASE dbo"; echo "loading db/$f.sql failed" >&2; exit 1; }
  done
fi
