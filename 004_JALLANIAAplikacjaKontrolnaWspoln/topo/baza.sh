#!/bin/sh
# Local database of the topological verification (004's NadzorcaProcesuKontroliTopologicznej runs this script
# as <exe>/topo/<DatabaseExe> with DatabaseArg, and again with DatabaseStopArg):
#   baza.sh start PORT  makes the PostgreSQL cluster on first use in the folder "dane" beside this script (see below), starts it
#                       on 127.0.0.1:PORT, makes the database "topologia" with PostGIS and (re)creates the schema
#                       "konfiguracja" from konfiguracja.sql beside this script;
#   baza.sh stop        stops it.
# Debian's PostgreSQL server and PostGIS (postgresql, postgresql-15-postgis-3). The server refuses to run as root:
# started by root, the script runs it as the "postgres" user, who then owns the folder "dane".
set -e
KATALOG="$(cd "$(dirname "$0")" && pwd)"
DANE="$KATALOG/dane"
# Where the postgres user can't reach this folder (e.g. under /root), the cluster is kept in /var/tmp instead.
if [ "$(id -u)" = 0 ] && ! runuser -u postgres -- test -x "$KATALOG"; then
  DANE="/var/tmp/jallania-topologia-$(printf %s "$KATALOG" | md5sum | cut -c1-12)"
fi
BIN="/usr/lib/postgresql/$(ls /usr/lib/postgresql | sort -V | tail -n 1)/bin"
jako() { if [ "$(id -u)" = 0 ]; then runuser -u postgres -- "$@"; else "$@"; fi; }

case "$1" in
start)
  PORT="${2:-15432}"
  mkdir -p "$DANE"
  if [ "$(id -u)" = 0 ]; then chown postgres "$DANE"; fi
  if [ ! -f "$DANE/PG_VERSION" ]; then
    jako "$BIN/initdb" -D "$DANE" -U postgres -A trust -E UTF8 --no-locale >/dev/null
  fi
  if ! jako "$BIN/pg_ctl" -D "$DANE" status >/dev/null 2>&1; then
    jako "$BIN/pg_ctl" -D "$DANE" -l "$DANE/serwer.log" -w -o "-p $PORT -c listen_addresses=127.0.0.1 -c unix_socket_directories=''" start >/dev/null
  fi
  psql() { "$BIN/psql" -X -q -h 127.0.0.1 -p "$PORT" -U postgres -v ON_ERROR_STOP=1 "$@"; }
  [ -n "$(psql -At -d postgres -c "SELECT 1 FROM pg_database WHERE datname = 'topologia'")" ] || psql -d postgres -c "CREATE DATABASE topologia"
  PGOPTIONS=--client-min-messages=warning psql -d topologia < "$KATALOG/konfiguracja.sql"
  ;;
stop)
  jako "$BIN/pg_ctl" -D "$DANE" -m fast -w stop >/dev/null
  ;;
*)
  echo "użycie: $0 start PORT | stop" >&2
  exit 2
  ;;
esac
