#!/bin/sh
# Serves the mobile application from this folder at http://127.0.0.1:PORT/ (default 8081) until
# stopped, as start.sh serves site/: Debian's fastcgi-mono-server4 runs the ASP.NET application
# behind Debian's nginx (the repository's nginx.conf template; xsp4 4.2 cannot start on Mono 6.8).
# site-mobile/bin is filled by `dotnet build 006_EasyPayMobile/EasyPayMobile.csproj`.
# Usage: sh site-mobile/serve.sh [PORT [FASTCGI_PORT]]
set -e
SITE=$(cd "$(dirname "$0")" && pwd)
PORT=${1:-8081}
FCGI=${2:-$((PORT + 1000))}
RUN=$(mktemp -d)
mkdir -p "$RUN/nginx" "$RUN/tmp"
sed -e "s|@RUN@|$RUN|g" -e "s|@PORT@|$PORT|g" -e "s|@FCGI@|$FCGI|g" -e "s|@ROOT@|$SITE|g" \
  "$SITE/../nginx.conf" >"$RUN/nginx.conf"
export MONO_IOMAP=all
TMPDIR="$RUN/tmp" fastcgi-mono-server4 /applications=/:"$SITE/" /socket=tcp:127.0.0.1:$FCGI &
FPID=$!
"$(command -v nginx || echo /usr/sbin/nginx)" -c "$RUN/nginx.conf" &
NPID=$!
trap 'kill $FPID $NPID 2>/dev/null; wait; rm -rf "$RUN"' EXIT
trap 'exit 0' HUP INT TERM
wait $NPID
