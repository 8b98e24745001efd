#!/usr/bin/env bash
# Starts the EasyPay web application on 127.0.0.1: builds the solution, copies the web
# application's assemblies into site/bin, starts MariaDB and loads db/ (schema and seed data),
# then serves site/ on http://127.0.0.1:${PORT:-8080}/. Run it again at any time: what already
# runs is left running, the build and the copy are redone, the schema and seed load only what is
# missing. PORT (8080), EASYPAY_RUN (the run folder, /tmp/easypay), FCGI_PORT (PORT + 1000) and
# EASYPAY_NOBUILD=1 (no build, where the solution was just built) change what it does.
set -euo pipefail
cd "$(dirname "$0")"
ROOT=$PWD
PORT=${PORT:-8080}
RUN=${EASYPAY_RUN:-/tmp/easypay}
# The folders of report layouts (*.rpt) that the TDS pages list: none ship, the lists stay empty.
mkdir -p "$RUN" site/bin site/Report site/IXTARIX/View/custom/Reports
export MONO_IOMAP=all

# 1. Build, and copy every web part's output into site/bin: its assembly and the packages it
#    uses (NHibernate, MySql.Data, DotNetZip's Ionic.Zip, ...), which the SDK copies beside a net48
#    library's own assembly. -p keeps the build time: of two copies of one assembly, the newest
#    stays.
[ "${EASYPAY_NOBUILD:-0}" = 1 ] || dotnet build EasyPay.slnx
for d in 001_TDS1617ModelDAO 002_TDS1718ModelDAO 003_IXTARIX 004_CALDABEX 007_TDS1920View \
         008_EasyPay 009_EasyPayDomain 010_msg 011_EventBuiredReport 012_RightsControl \
         013_WebUpdater/src/Conversion 014_SuperGrid 015_NORLAVEX stubs/*; do
  for f in "$d"/bin/Debug/*.dll "$d"/bin/Debug/*.pdb; do
    if [ -f "$f" ]; then cp -pu "$f" site/bin/; fi
  done
done

# 2. MariaDB on 127.0.0.1:3306: the system service where there is one, else a server of our own
#    with its data under $RUN.
own_db() { [ -f "$RUN/mysqld.pid" ] && kill -0 "$(cat "$RUN/mysqld.pid")" 2>/dev/null; }
mysql_root() { if own_db; then mysql -uroot --socket="$RUN/mysqld.sock" "$@"; else mysql -uroot "$@"; fi; }
db_up() { mysql_root -e 'SELECT 1' >/dev/null 2>&1; }
if ! db_up; then
  if ! { [ "$(id -u)" = 0 ] && service mariadb start >/dev/null 2>&1 && db_up; }; then
    if [ ! -d "$RUN/mysql-data/mysql" ]; then
      mysql_install_db --no-defaults --datadir="$RUN/mysql-data" --user="$(id -un)" >"$RUN/mysql-install.log" 2>&1
    fi
    mysqld_safe --no-defaults --user="$(id -un)" --datadir="$RUN/mysql-data" --socket="$RUN/mysqld.sock" \
      --port=3306 --bind-address=127.0.0.1 --pid-file="$RUN/mysqld.pid" >"$RUN/mysqld.log" 2>&1 &
  fi
  for i in $(seq 60); do db_up && break; sleep 1; done
  db_up || { echo "MariaDB did not start (see $RUN/mysqld.log)" >&2; exit 1; }
fi
mysql_root < db/schema.sql
mysql_root < db/seed.sql

# 3. The web server. Debian's xsp4 4.2 stops at once on Mono 6.8 (its Server class needs
#    Mono.Security.Protocol.Tls, gone from Mono 6.8's Mono.Security); the same ASP.NET backend,
#    Debian's fastcgi-mono-server4, serves the folder behind Debian's nginx instead.
url="http://127.0.0.1:$PORT/"
if curl -sf -o /dev/null "$url"; then
  echo "EasyPay is already served at $url"
  exit 0
fi
# What is left of an earlier start from this run folder (a server that stopped answering) goes.
for p in web fcgi; do [ -f "$RUN/$p.pid" ] && kill "$(cat "$RUN/$p.pid")" 2>/dev/null || true; done; sleep 1
FCGI=${FCGI_PORT:-$((PORT + 1000))}
sed -e "s|@RUN@|$RUN|g" -e "s|@PORT@|$PORT|g" -e "s|@FCGI@|$FCGI|g" -e "s|@ROOT@|$ROOT/site|g" \
  nginx.conf >"$RUN/nginx.conf"
mkdir -p "$RUN/nginx" "$RUN/tmp"
# ASP.NET compiles the pages under $TMPDIR: each run folder its own, so instances don't share them.
TMPDIR="$RUN/tmp" nohup fastcgi-mono-server4 /applications=/:"$ROOT/site/" /socket=tcp:127.0.0.1:$FCGI >"$RUN/web.log" 2>&1 &
echo $! >"$RUN/fcgi.pid"
nohup nginx -c "$RUN/nginx.conf" >"$RUN/nginx.log" 2>&1 &
echo $! >"$RUN/web.pid"
for i in $(seq 60); do curl -sf -o /dev/null "$url" && break; sleep 1; done
echo "EasyPay is served at $url (sign-in page: ${url}IXTARIX/View/LoginMain.aspx, also ${url}CALDABEX/View/LoginMain.aspx; log: $RUN/web.log)"
