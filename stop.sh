#!/usr/bin/env bash
# Stops what start.sh started.
top=$(cd "$(dirname "$0")" && pwd); run="$top/.run"
for p in nginx fastcgi Saml2IdentityProvider Directory portal-nginx portal-fastcgi; do
  [ -f "$run/$p.pid" ] || continue
  pid=$(cat "$run/$p.pid"); kill "$pid" 2>/dev/null
  for i in $(seq 1 20); do kill -0 "$pid" 2>/dev/null || break; sleep 0.5; done
  rm -f "$run/$p.pid"
done
"$top/db/start.sh" stop
true
