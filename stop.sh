#!/usr/bin/env bash
# Stops what start.sh started.
top=$(cd "$(dirname "$0")" && pwd); run="$top/.run"
[ -f "$run/nginx.pid" ] && kill "$(cat "$run/nginx.pid")" 2>/dev/null
[ -f "$run/fastcgi.pid" ] && kill "$(cat "$run/fastcgi.pid")" 2>/dev/null
[ -x "$top/db/stop.sh" ] && "$top/db/stop.sh"
rm -f "$run"/*.pid; true
