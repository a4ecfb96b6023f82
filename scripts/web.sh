#!/usr/bin/env bash
# Starts the built web app on http://127.0.0.1:8080: prepares the database (db.sh), then runs
# mono-fastcgi-server4 on web/ (port 9080) behind nginx-light; pids, logs and nginx temp files in run/.
# Starting again restarts it; "stop" stops it.
set -e
cd "$(dirname "$0")/.."
run=$PWD/run port=8080 fcgi=9080
for p in nginx fastcgi; do
  pid=$(cat "$run/$p.pid" 2>/dev/null) && rm "$run/$p.pid" && kill "$pid" 2>/dev/null && while kill -0 "$pid" 2>/dev/null; do sleep 0.2; done
done
[ "$1" = stop ] && exit
mkdir -p "$run/tmp"
bash scripts/db.sh
setsid fastcgi-mono-server4 /applications=/:"$PWD/web" /socket=tcp:127.0.0.1:$fcgi >"$run/fastcgi.log" 2>&1 </dev/null &
echo $! >"$run/fastcgi.pid"
cat >"$run/nginx.conf" <<CONF
pid $run/nginx.pid;
error_log $run/nginx-error.log;
events {}
http {
  access_log $run/access.log;
  client_body_temp_path $run/tmp; fastcgi_temp_path $run/tmp; proxy_temp_path $run/tmp; uwsgi_temp_path $run/tmp; scgi_temp_path $run/tmp;
  server {
    listen 127.0.0.1:$port;
    root $PWD/web;
    location / {
      fastcgi_pass 127.0.0.1:$fcgi;
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
    }
  }
}
CONF
nginx -e "$run/nginx-error.log" -c "$run/nginx.conf"
for i in $(seq 30); do (exec 3<>/dev/tcp/127.0.0.1/$fcgi) 2>/dev/null && exit; sleep 1; done
echo "web.sh: the app did not start, see $run/fastcgi.log" >&2; exit 1
