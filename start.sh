#!/usr/bin/env bash
# Starts the program: the database (db/start.sh), Debian's fastcgi-mono-server4 on 127.0.0.1:9000 and
# nginx on http://127.0.0.1:8080/ serving the web root src/, after building it. Idempotent.
set -e
top=$(cd "$(dirname "$0")" && pwd)
run="$top/.run"; mkdir -p "$run/nginx"
dotnet build "$top/src/bravator.csproj" -nologo -v q > "$run/build.log" || { cat "$run/build.log"; exit 1; }
gcc -shared -fPIC -O2 -o "$top/src/bin/libkernel32.so" "$top/stubs/kernel32/kernel32.c"  # "kernel32" for Mono (stubs/kernel32)
"$top/db/start.sh"
export MONO_IOMAP=all LD_LIBRARY_PATH="$top/src/bin${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}"  # Mono finds libkernel32.so there
if ! (exec 3<>/dev/tcp/127.0.0.1/9000) 2>/dev/null; then
  nohup fastcgi-mono-server4 /applications=/:"$top/src" /socket=tcp:127.0.0.1:9000 \
    /logfile="$run/fastcgi.log" /loglevels=Standard > "$run/fastcgi.out" 2>&1 &
  echo $! > "$run/fastcgi.pid"
fi
cat > "$run/nginx.conf" <<CONF
worker_processes 1;
pid $run/nginx.pid;
error_log $run/nginx-error.log;
events { worker_connections 64; }
http {
  access_log off;
  client_body_temp_path $run/nginx; fastcgi_temp_path $run/nginx; proxy_temp_path $run/nginx;
  uwsgi_temp_path $run/nginx; scgi_temp_path $run/nginx;
  client_max_body_size 100m;
  server {
    listen 127.0.0.1:8080;
    root $top/src;
    location / {
      include /etc/nginx/fastcgi_params;
      fastcgi_pass 127.0.0.1:9000;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
    }
  }
}
CONF
if ! (exec 3<>/dev/tcp/127.0.0.1/8080) 2>/dev/null; then nginx -c "$run/nginx.conf"; fi
for i in $(seq 1 60); do
  (exec 3<>/dev/tcp/127.0.0.1/9000) 2>/dev/null && (exec 3<>/dev/tcp/127.0.0.1/8080) 2>/dev/null && break
  sleep 1
done
echo "serving http://127.0.0.1:8080/"
