#!/usr/bin/env bash
# Starts the stand-ins for the carriers' servers and the update service (README "Stand-ins"):
# HTTP on 127.0.0.1, one path per service, and the Canada Post TCP rate server. .ci/run runs it
# before the tests, and a person runs the same: bash stubs/CarrierServers/start.sh
#
# Settings (environment variables, defaults in brackets):
#   CARRIER_STANDIN_PORT            HTTP port of every service but Canada Post [8780]
#   CARRIER_STANDIN_CANADAPOST_PORT TCP port of the Canada Post rate server [30000]
#   CARRIER_STANDIN_DIR             the log (standin.log) and the pid file [/tmp/carrier-standins]
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
port=${CARRIER_STANDIN_PORT:-8780}
cpport=${CARRIER_STANDIN_CANADAPOST_PORT:-30000}
dir=${CARRIER_STANDIN_DIR:-/tmp/carrier-standins}
mkdir -p "$dir"

dotnet build "$here/CarrierServers.csproj" -c Release -p:BuildSlot=carrier-standins -v q -nologo >"$dir/build.log" 2>&1 \
  || { cat "$dir/build.log"; exit 1; }
dll=/tmp/build-carrier-standins/bin/CarrierServers/CarrierServersStandIn.dll

# (re)start the stand-ins
if [ -f "$dir/standin.pid" ] && kill -0 "$(cat "$dir/standin.pid")" 2>/dev/null; then
  kill "$(cat "$dir/standin.pid")"
  sleep 0.5
fi
nohup dotnet "$dll" --port "$port" --canadapost-port "$cpport" >"$dir/standin.log" 2>&1 &
echo $! >"$dir/standin.pid"
for _ in $(seq 1 100); do
  if (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null && (exec 3<>"/dev/tcp/127.0.0.1/$cpport") 2>/dev/null; then
    echo "carrier and update service stand-ins on http://127.0.0.1:$port/, Canada Post on 127.0.0.1:$cpport"
    exit 0
  fi
  sleep 0.2
done
cat "$dir/standin.log"
echo "the stand-ins did not start" >&2
exit 1
