#!/usr/bin/env bash
# Starts the site: the SQL Server stand-in, Mono's FastCGI server and nginx, then prints the URL.
# Build first (README). Ports: PORT (8080), DB_PORT (1433), FCGI_PORT (9000). `./start.sh stop` stops them.
set -euo pipefail
cd "$(dirname "$0")"
top=$(pwd)
run="$top/.run"
PORT=${PORT:-8080}; DB_PORT=${DB_PORT:-1433}; FCGI_PORT=${FCGI_PORT:-9000}
mkdir -p "$run/tmp"
stop() {
  for f in "$run"/*.pid; do [ -f "$f" ] && { kill "$(cat "$f")" 2>/dev/null || true; }; rm -f "$f"; done
  return 0
}
stop
[ "${1:-}" = stop ] && exit 0
[ -f site/bin/MelnoLia.dll ] || { echo "site/ is not built: run the README's build command first" >&2; exit 1; }
dotnet build -v q -nologo stubs/SqlServer/SqlServer.csproj > "$run/sqlserver-build.log"
nohup dotnet stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll "$DB_PORT" "$run/melnolia.db" \
  > "$run/sqlserver.log" 2>&1 & echo $! > "$run/sqlserver.pid"
until (echo > "/dev/tcp/127.0.0.1/$DB_PORT") 2>/dev/null; do sleep 0.2; done
sed -i "s/Data Source=127.0.0.1,[0-9]*;/Data Source=127.0.0.1,$DB_PORT;/" site/Web.config
# the workers run as the user that starts it, so they can write request bodies to .run/tmp wherever the checkout lies
cat > "$run/nginx.conf" <<CONF
user $(id -un) $(id -gn);
worker_processes 1;
pid $run/nginx.pid;
error_log $run/nginx-error.log;
events { worker_connections 256; }
http {
  access_log off;
  client_max_body_size 50m;
  client_body_temp_path $run/tmp; fastcgi_temp_path $run/tmp; proxy_temp_path $run/tmp;
  uwsgi_temp_path $run/tmp; scgi_temp_path $run/tmp;
  server {
    listen 127.0.0.1:$PORT;
    root $top/site;
    location / {
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
      fastcgi_pass 127.0.0.1:$FCGI_PORT;
    }
  }
}
CONF
# NUMBER_OF_PROCESSORS and PROCESSOR_IDENTIFIER: what Windows sets for every process (the v2 server page shows them)
NUMBER_OF_PROCESSORS=$(nproc) PROCESSOR_IDENTIFIER=$(uname -m) \
MONO_IOMAP=all nohup fastcgi-mono-server4 /applications=/:"$top/site/" /socket=tcp:127.0.0.1:$FCGI_PORT \
  > "$run/fastcgi.log" 2>&1 & echo $! > "$run/fastcgi.pid"
nginx -c "$run/nginx.conf"
for i in $(seq 1 60); do
  code=$(curl -s -o /dev/null -w '%{http_code}' "http://127.0.0.1:$PORT/" || true)
  [ "$code" != 000 ] && [ "$code" != 502 ] && break
  sleep 1
done
echo "MelnoLia CMS: http://127.0.0.1:$PORT/  (console: http://127.0.0.1:$PORT/Manage/Login.aspx)"
