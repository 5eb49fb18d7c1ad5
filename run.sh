#!/usr/bin/env bash
# Serves src/ (built with `dotnet build src`) on http://127.0.0.1:PORT/ (default 8080):
# fastcgi-mono-server4 on PORT+1 behind nginx; stops both when it ends.
set -e
port=${1:-8080}
src=$(cd "$(dirname "$0")/src" && pwd)
[ -f "$src/App_Data/fViews.db" ] || sqlite3 "$src/App_Data/fViews.db" < "$src/App_Data/schema.sql"
mkdir -p "$src/Files"
tmp=$(mktemp -d) && chmod 755 "$tmp"
cat > "$tmp/nginx.conf" <<CONF
daemon off;
pid $tmp/nginx.pid;
error_log $tmp/error.log;
events {}
http {
  access_log off;
  client_body_temp_path $tmp/body;
  client_max_body_size 20m;
  server {
    listen 127.0.0.1:$port;
    root $src;
    location / {
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
      fastcgi_pass 127.0.0.1:$((port + 1));
    }
  }
}
CONF
trap 'kill $(jobs -p) 2>/dev/null; rm -rf "$tmp"' EXIT
trap exit INT TERM
fastcgi-mono-server4 /applications=/:"$src" /socket=tcp:127.0.0.1:$((port + 1)) &
nginx -e "$tmp/error.log" -c "$tmp/nginx.conf" &
wait -n
