#!/bin/sh
# Serves the mobile application from this folder at http://127.0.0.1:PORT/ (default 8081) until
# stopped: Debian's fastcgi-mono-server4 runs the ASP.NET application and nginx hands it the
# requests. (Debian's xsp4 4.2 cannot start on Mono 6.8: its Server class needs the TLS types
# that Mono 6.8's Mono.Security no longer has.) Needs: mono-fastcgi-server4, nginx-light.
# Usage: sh site-mobile/serve.sh [PORT [FASTCGI_PORT]]
set -e
SITE=$(cd "$(dirname "$0")" && pwd)
PORT=${1:-8081}
FCGI=${2:-$((PORT + 1000))}
RUN=$(mktemp -d)
cat > "$RUN/nginx.conf" <<EOF
daemon off;
master_process off;
pid $RUN/nginx.pid;
error_log $RUN/error.log;
events { worker_connections 64; }
http {
  access_log off;
  client_body_temp_path $RUN/body;
  fastcgi_temp_path $RUN/fastcgi;
  server {
    listen 127.0.0.1:$PORT;
    location / {
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME $SITE\$fastcgi_script_name;
      fastcgi_pass 127.0.0.1:$FCGI;
    }
  }
}
EOF
export MONO_IOMAP=all
fastcgi-mono-server4 /applications=/:"$SITE" /socket=tcp:127.0.0.1:$FCGI &
FPID=$!
nginx -c "$RUN/nginx.conf" &
NPID=$!
trap 'kill $FPID $NPID 2>/dev/null; rm -rf "$RUN"' EXIT
trap 'exit 0' INT TERM
wait $NPID
