#!/usr/bin/env bash
# Starts the stand-in server (stubs/GaltaroServer) on 127.0.0.1:5080, then the program.
# With no DISPLAY it starts Xvfb on :99 first (apt-get install -y xvfb).
set -euo pipefail
cd "$(dirname "$0")/.."
if [ -z "${DISPLAY:-}" ]; then
  Xvfb :99 -screen 0 1600x1000x24 >/dev/null 2>&1 &
  export DISPLAY=:99
  sleep 1
fi
if [ -f stubs/GaltaroServer/GaltaroServer.csproj ]; then
  dotnet run --project stubs/GaltaroServer/GaltaroServer.csproj -c Debug >/tmp/galtaro-server.log 2>&1 &
  SERVER=$!
  trap 'kill $SERVER 2>/dev/null || true' EXIT
  for _ in $(seq 1 60); do curl -sf http://127.0.0.1:5080/health >/dev/null 2>&1 && break; sleep 1; done
fi
dotnet run --project src/Galtaro.App/Galtaro.App.csproj
