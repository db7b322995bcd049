#!/usr/bin/env bash
# Starts the site: fastcgi-mono-server4 with nginx in front on 127.0.0.1:$PORT (8080 by default).
# Makes the upload folders and the App_Data databases (from their .sql schemas) that are missing.
# Runs until stopped (Ctrl-C or SIGTERM), then stops both servers.
set -e
PORT=${PORT:-8080}
FCGI_PORT=${FCGI_PORT:-$((PORT + 1))}
site=$(cd "$(dirname "$0")/src/EADProject" && pwd)
run=$(mktemp -d /tmp/eadproject.XXXXXX)
mkdir -p "$site/Images" "$site/Files" "$site/Content/Images"
for sql in "$site"/App_Data/*.sql; do
  [ -f "${sql%.sql}.db" ] || sqlite3 "${sql%.sql}.db" < "$sql"
done
cat > "$run/nginx.conf" <<CONF
daemon off;
pid $run/nginx.pid;
error_log $run/error.log;
events {}
http {
  access_log off;
  client_max_body_size 20m;
  client_body_temp_path $run/body;
  fastcgi_temp_path $run/fastcgi;
  proxy_temp_path $run/proxy;
  uwsgi_temp_path $run/uwsgi;
  scgi_temp_path $run/scgi;
  server {
    listen 127.0.0.1:$PORT;
    location / {
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME $site\$fastcgi_script_name;
      fastcgi_pass 127.0.0.1:$FCGI_PORT;
    }
  }
}
CONF
fastcgi-mono-server4 /applications=/:"$site"/ /socket=tcp:127.0.0.1:$FCGI_PORT > "$run/mono.log" 2>&1 &
mono_pid=$!
nginx -c "$run/nginx.conf" &
nginx_pid=$!
trap 'kill $mono_pid $nginx_pid 2>/dev/null; wait; rm -rf "$run"' EXIT INT TERM
echo "site on http://127.0.0.1:$PORT/ (logs in $run)"
wait
