#!/usr/bin/env bash
# Starts the program: the database (db/start.sh), Debian's fastcgi-mono-server4 on 127.0.0.1:9000 and
# nginx on http://127.0.0.1:8080/ serving the web root src/, after building it. Idempotent.
set -e
top=$(cd "$(dirname "$0")" && pwd)
run="$top/.run"; mkdir -p "$run/nginx"
dotnet build "$top/src/bravator.csproj" -nologo -v q > "$run/build.log" || { cat "$run/build.log"; exit 1; }
"$top/db/start.sh"
export MONO_IOMAP=all
if ! (exec 3<>/dev/tcp/127.0.0.1/9000) 2>/dev/null; then
  nohup fastcgi-mono-server4 /applications=/:"$top/src" /socket=tcp:127.0.0.1:9000 \
    /logfile="$run/fastcgi.log" /loglevels=Standard > "$run/fastcgi.out" 2>&1 &
  echo $! > "$run/fastcgi.pid"
fi
# The sign-in services' stand-ins (README): each a program of stubs/<name>/<name>.cs, compiled by mcs into .run/.
stand_in() { # name, port, mcs references, arguments
  local name=$1 port=$2 refs=$3; shift 3
  [ "$run/$name.exe" -nt "$top/stubs/$name/$name.cs" ] || mcs -out:"$run/$name.exe" $refs "$top/stubs/$name/$name.cs" >> "$run/build.log" \
    || { cat "$run/build.log"; exit 1; }
  if ! (exec 3<>/dev/tcp/127.0.0.1/$port) 2>/dev/null; then
    nohup mono "$run/$name.exe" "$@" > "$run/$name.log" 2>&1 &
    echo $! > "$run/$name.pid"
  fi
}
stand_in Saml2IdentityProvider 8082 "-r:System.Security -r:System.Web" http://127.0.0.1:8082/ "$top/stubs/Saml2IdentityProvider/key.xml"
stand_in Directory 10389 "" 10389 DC=bravator,DC=local "$top/stubs/Directory/users"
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
  # The site with Windows authentication's stand-in (README): the log-on page asks for a user of the file, the name
  # goes on as LOGON_USER.
  server {
    listen 127.0.0.1:8081;
    root $top/src;
    location / {
      include /etc/nginx/fastcgi_params;
      fastcgi_pass 127.0.0.1:9000;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
    }
    location = /Authentication/LogOn {
      auth_basic "bravator"; auth_basic_user_file $top/stubs/WindowsAuthentication/users;
      include /etc/nginx/fastcgi_params;
      fastcgi_pass 127.0.0.1:9000;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
      fastcgi_param LOGON_USER \$remote_user;
    }
  }
}
CONF
if ! (exec 3<>/dev/tcp/127.0.0.1/8080) 2>/dev/null; then nginx -c "$run/nginx.conf"; fi
for i in $(seq 1 60); do
  (exec 3<>/dev/tcp/127.0.0.1/9000) 2>/dev/null && (exec 3<>/dev/tcp/127.0.0.1/8080) 2>/dev/null \
    && (exec 3<>/dev/tcp/127.0.0.1/8082) 2>/dev/null && (exec 3<>/dev/tcp/127.0.0.1/10389) 2>/dev/null && break
  sleep 1
done
echo "serving http://127.0.0.1:8080/"
