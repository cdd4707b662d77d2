#!/usr/bin/env bash
# Starts the stand-ins for the payment gateways (README "Stand-ins"): HTTP on 127.0.0.1, one path
# per gateway. .ci/run runs it before the tests, and a person runs the same:
# bash stubs/GatewayServers/start.sh
#
# Settings (environment variables, defaults in brackets):
#   GATEWAY_STANDIN_PORT  HTTP port of every gateway [8790]
#   GATEWAY_STANDIN_DIR   the log (standin.log) and the pid file [/tmp/gateway-standins]
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
port=${GATEWAY_STANDIN_PORT:-8790}
dir=${GATEWAY_STANDIN_DIR:-/tmp/gateway-standins}
mkdir -p "$dir"

dotnet build "$here/GatewayServers.csproj" -c Release -p:BuildSlot=gateway-standins -v q -nologo >"$dir/build.log" 2>&1 \
  || { cat "$dir/build.log"; exit 1; }
dll=/tmp/build-gateway-standins/bin/GatewayServers/GatewayServersStandIn.dll

# (re)start the stand-ins
if [ -f "$dir/standin.pid" ] && kill -0 "$(cat "$dir/standin.pid")" 2>/dev/null; then
  kill "$(cat "$dir/standin.pid")"
  sleep 0.5
fi
nohup dotnet "$dll" --port "$port" >"$dir/standin.log" 2>&1 &
echo $! >"$dir/standin.pid"
for _ in $(seq 1 100); do
  if (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null; then
    echo "payment gateway stand-ins on http://127.0.0.1:$port/"
    exit 0
  fi
  sleep 0.2
done
cat "$dir/standin.log"
echo "the stand-ins did not start" >&2
exit 1
