#!/usr/bin/env bash
# Builds UID08028A into web/bin, makes web/App_Data/ixlelin.db from db/*.sql when it is missing,
# starts fastcgi-mono-server4 behind nginx on 127.0.0.1 and prints the address.
# "./start.sh stop" stops both servers.
set -euo pipefail
cd "$(dirname "$0")"
PORT="${PORT:-8080}"
FCGI_PORT="${FCGI_PORT:-9000}"
RUN="$PWD/.run"

if [ -f "$RUN/fastcgi.pid" ]; then
    nginx -c "$RUN/nginx.conf" -s stop 2>/dev/null || true
    kill "$(cat "$RUN/fastcgi.pid")" 2>/dev/null || true
    rm -f "$RUN/fastcgi.pid"
fi
[ "${1:-}" = "stop" ] && exit 0

dotnet build src -c Release -o web/bin
mkdir -p web/App_Data "$RUN"
[ -f web/App_Data/ixlelin.db ] || cat db/*.sql | sqlite3 web/App_Data/ixlelin.db

sed -e "s|@PORT@|$PORT|; s|@FCGI_PORT@|$FCGI_PORT|; s|@WEB@|$PWD/web|; s|@RUN@|$RUN|g" nginx.conf > "$RUN/nginx.conf"
nohup fastcgi-mono-server4 --socket="tcp:127.0.0.1:$FCGI_PORT" --applications="/:$PWD/web" > "$RUN/fastcgi.log" 2>&1 &
echo $! > "$RUN/fastcgi.pid"
nginx -c "$RUN/nginx.conf"
echo "http://127.0.0.1:$PORT/UID08028A.aspx?ZZLiveBlock=DEMO"
