# Sourced by run.sh and test.sh: starts what dummyReader needs when it isn't running, as root.
#  - MariaDB on 127.0.0.1:3306, data in $DB_DIR, with the schema src/schema.sql loaded into
#    superticker and the user Updater (password: updater-pass);
#  - the Twitter and Flow stand-in server stubs/server.py on localhost port 80;
#  - Xvfb on :99 when DISPLAY is unset.
here=$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)
DB_DIR=${DB_DIR:-/var/tmp/dummyReader-db}
SOCK=$DB_DIR/mysqld.sock

listening() { (exec 3<>"/dev/tcp/127.0.0.1/$1") 2>/dev/null; }
wait_for() { for i in $(seq 100); do "$@" && return 0; sleep 0.2; done; echo "timed out: $*" >&2; return 1; }

if ! mysqladmin --socket="$SOCK" ping >/dev/null 2>&1; then
    if [ ! -d "$DB_DIR/data/mysql" ]; then
        mkdir -p "$DB_DIR" && chown mysql:mysql "$DB_DIR"
        mariadb-install-db --user=mysql --datadir="$DB_DIR/data" --auth-root-authentication-method=socket >"$DB_DIR/install.log" 2>&1 \
            || { cat "$DB_DIR/install.log"; exit 1; }
    fi
    (setsid mysqld --no-defaults --user=mysql --datadir="$DB_DIR/data" --socket="$SOCK" --pid-file="$DB_DIR/mysqld.pid" \
        --port=3306 --bind-address=127.0.0.1 >"$DB_DIR/mysqld.log" 2>&1 &)
    wait_for test -S "$SOCK" && wait_for mysqladmin --socket="$SOCK" ping >/dev/null 2>&1
fi
mysql --socket="$SOCK" -uroot <<SQL
CREATE DATABASE IF NOT EXISTS superticker CHARACTER SET utf8mb4;
CREATE USER IF NOT EXISTS 'Updater'@'localhost' IDENTIFIED BY 'updater-pass';
CREATE USER IF NOT EXISTS 'Updater'@'127.0.0.1' IDENTIFIED BY 'updater-pass';
GRANT ALL ON superticker.* TO 'Updater'@'localhost';
GRANT ALL ON superticker.* TO 'Updater'@'127.0.0.1';
SQL
mysql --socket="$SOCK" -uroot superticker <"$here/src/schema.sql"

if ! listening 80; then
    (setsid python3 "$here/stubs/server.py" >/var/tmp/dummyReader-stubs.log 2>&1 &)
    wait_for listening 80
fi

if [ -z "$DISPLAY" ]; then
    export DISPLAY=:99
    # A stopped Xvfb leaves its socket behind, so ask whether anything answers on it.
    x_answers() { python3 -c 'import socket; socket.socket(socket.AF_UNIX).connect("/tmp/.X11-unix/X99")' 2>/dev/null; }
    if ! x_answers; then
        (setsid Xvfb :99 -screen 0 1280x1024x24 -noreset >/var/tmp/dummyReader-xvfb.log 2>&1 &)
        wait_for x_answers
    fi
fi
