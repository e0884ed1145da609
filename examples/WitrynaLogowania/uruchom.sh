#!/usr/bin/env bash
# Starts the example site on http://127.0.0.1:8080/witryna/ (README.md, "Web sign-in host"): the land-register services
# stand-in (stubs/UslugiEwidencji, 127.0.0.1:8733), Mono's ASP.NET FastCGI server running the site at /witryna/ and the
# identity provider stand-in (stubs/DostawcaTozsamosci) at /idp/ on 127.0.0.1:9000, and nginx in front on
# 127.0.0.1:8080 (nginx.conf). Needs the build and the site's signing certificate: `bash .ci/run` makes both.
# Stops all three on Ctrl+C.
set -e
cd "$(dirname "$0")/../.."
ROOT="$PWD"
mkdir -p /tmp/witryna-logowania
trap 'kill $(jobs -p) 2>/dev/null' EXIT
mono stubs/UslugiEwidencji/bin/Debug/UslugiEwidencji.exe &
fastcgi-mono-server4 --applications="/witryna:$ROOT/examples/WitrynaLogowania/,/idp:$ROOT/stubs/DostawcaTozsamosci/" --socket=tcp:127.0.0.1:9000 &
nginx -c "$ROOT/examples/WitrynaLogowania/nginx.conf" &
echo "Witryna: http://127.0.0.1:8080/witryna/"
wait
