#!/usr/bin/env bash
# Starts the program: the database (db/start.sh), Debian's fastcgi-mono-server4 on 127.0.0.1:9000 and
# nginx on http://127.0.0.1:8080/ serving the web root src/, after building it. Idempotent.
# With --portal, also the customer portal: the same web root with ApplicationMode METTeamCustomerPortal (see below).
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
# nginx's configuration with a pid file ($1) and servers ($2); a server on 127.0.0.1:$1 for the web root $2 that hands
# every request to the FastCGI server on 127.0.0.1:$3, with more locations ($4).
nginx_conf() {
  printf 'worker_processes 1;\npid %s;\nerror_log %s/nginx-error.log;\nevents { worker_connections 64; }\nhttp {\n  access_log off;\n' "$1" "$run"
  printf '  client_body_temp_path %s; fastcgi_temp_path %s; proxy_temp_path %s;\n  uwsgi_temp_path %s; scgi_temp_path %s;\n' $(printf "$run/nginx %.0s" 1 2 3 4 5)
  printf '  client_max_body_size 100m;\n%s\n}\n' "$2"
}
server() {
  local pass="include /etc/nginx/fastcgi_params; fastcgi_pass 127.0.0.1:$3; fastcgi_param PATH_INFO \"\";
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;"
  printf '  server {\n    listen 127.0.0.1:%s;\n    root %s;\n    location / {\n      %s\n    }\n%s  }\n' "$1" "$2" "$pass" "${4//PASS/$pass}"
}
# The second server is the site with Windows authentication's stand-in (README): the log-on page asks for a user of
# the file, the name goes on as LOGON_USER.
nginx_conf "$run/nginx.pid" "$(server 8080 "$top/src" 9000)
$(server 8081 "$top/src" 9000 "    location = /Authentication/LogOn {
      auth_basic \"bravator\"; auth_basic_user_file $top/stubs/WindowsAuthentication/users;
      PASS
      fastcgi_param LOGON_USER \$remote_user;
    }
")" > "$run/nginx.conf"
if ! (exec 3<>/dev/tcp/127.0.0.1/8080) 2>/dev/null; then nginx -c "$run/nginx.conf"; fi
for i in $(seq 1 60); do
  (exec 3<>/dev/tcp/127.0.0.1/9000) 2>/dev/null && (exec 3<>/dev/tcp/127.0.0.1/8080) 2>/dev/null \
    && (exec 3<>/dev/tcp/127.0.0.1/8082) 2>/dev/null && (exec 3<>/dev/tcp/127.0.0.1/10389) 2>/dev/null && break
  sleep 1
done
echo "serving http://127.0.0.1:8080/"
[ "$1" = --portal ] || exit 0
# The portal's root .run/portal links to every file of src/ but Web.config, a copy that adds the ApplicationMode
# setting; its own FastCGI server on 127.0.0.1:9001 and nginx on 127.0.0.1:8083; the same database.
portal="$run/portal"; mkdir -p "$portal"
for f in "$top"/src/*; do case "${f##*/}" in Web.config|web.config|Logs) ;; *) ln -sfn "$f" "$portal/";; esac; done
sed 's|<appSettings>|&<add key="ApplicationMode" value="METTeamCustomerPortal" />|' "$top/src/Web.config" > "$portal/Web.config"
ln -sfn Web.config "$portal/web.config"
if ! (exec 3<>/dev/tcp/127.0.0.1/9001) 2>/dev/null; then
  nohup fastcgi-mono-server4 /applications=/:"$portal" /socket=tcp:127.0.0.1:9001 \
    /logfile="$run/portal-fastcgi.log" /loglevels=Standard > "$run/portal-fastcgi.out" 2>&1 &
  echo $! > "$run/portal-fastcgi.pid"
fi
nginx_conf "$run/portal-nginx.pid" "$(server 8083 "$portal" 9001)" > "$run/portal-nginx.conf"
if ! (exec 3<>/dev/tcp/127.0.0.1/8083) 2>/dev/null; then nginx -c "$run/portal-nginx.conf"; fi
for i in $(seq 1 60); do
  (exec 3<>/dev/tcp/127.0.0.1/9001) 2>/dev/null && (exec 3<>/dev/tcp/127.0.0.1/8083) 2>/dev/null && break
  sleep 1
done
echo "serving the customer portal at http://127.0.0.1:8083/"
