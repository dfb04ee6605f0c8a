#!/usr/bin/env bash
# Start command: builds the solution, starts the replacement server on a free loopback port and runs the app
# on the stand-in phone with the proxy pointed at that server. Commands are read from standard input.
set -e
ROOT="$(cd "$(dirname "$0")/.." && pwd)"
cd "$ROOT"
LOG="$(mktemp -t wk2014-build.XXXXXX)"
if ! dotnet build WK2014.sln -v q --nologo >"$LOG" 2>&1; then
    cat "$LOG" >&2
    exit 1
fi
PORT="$(python3 -c 'import socket; s = socket.socket(); s.bind(("127.0.0.1", 0)); print(s.getsockname()[1])')"
SERVER_LOG="${SERVER_LOG:-$LOG.server}"
ARGS=(--urls "http://127.0.0.1:$PORT")
if [ -n "$WK2014_DATA" ]; then
    ARGS+=(--data "$WK2014_DATA")
fi
dotnet stubs/Server/bin/Debug/net10.0/Server.dll "${ARGS[@]}" >"$SERVER_LOG" 2>&1 &
SERVER=$!
trap 'kill $SERVER 2>/dev/null || true; wait $SERVER 2>/dev/null || true; rm -f "$LOG" "$LOG.server"' EXIT
for i in $(seq 1 100); do
    if (exec 3<>"/dev/tcp/127.0.0.1/$PORT") 2>/dev/null; then
        break
    fi
    if ! kill -0 $SERVER 2>/dev/null; then
        cat "$SERVER_LOG" >&2
        exit 1
    fi
    sleep 0.1
done
export http_proxy="http://127.0.0.1:$PORT" HTTP_PROXY="http://127.0.0.1:$PORT"
# The stand-in phone is a Dutch phone: Dutch time and language
TZ=Europe/Amsterdam LC_ALL=nl_NL.UTF-8 dotnet stubs/Device/bin/Debug/net10.0/Device.dll
