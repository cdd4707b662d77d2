#!/usr/bin/env bash
# Starts the web store on http://127.0.0.1:8080 (README "The web store"):
#   bash web/start.sh        Entity Framework's resources for Mono, PostgreSQL and the SQL Server stand-in
#                            (stubs/SqlServer/start.sh: the schema), the stand-ins of the carriers (Canada Post
#                            rates) and of the gateways (Moneris), the build into web/bin, then the site below
#   bash web/start.sh site   only the site, on a stand-in that runs and a web/bin that is built (the store test):
#                            the store's data (store.sql), fastcgi-mono-server4 and nginx as plain processes
#   bash web/start.sh data   only the store's data (for the example, examples/)
#   bash web/start.sh stop   stops the site's fastcgi-mono-server4 and nginx
# Settings (environment variables, defaults in brackets): STORE_PORT [8080], STORE_DIR (sockets, pids, logs)
# [/tmp/enterprise-store], and the stand-in's SQLSERVER_STANDIN_* (stubs/SqlServer/start.sh).
set -euo pipefail
web=$(cd "$(dirname "$0")" && pwd)
root=$(cd "$web/.." && pwd)
port=${STORE_PORT:-8080}
dir=${STORE_DIR:-/tmp/enterprise-store}
sqlport=${SQLSERVER_STANDIN_PORT:-1433}
pgport=${SQLSERVER_STANDIN_PGPORT:-54330}
db=${SQLSERVER_STANDIN_DATABASE:-Callator}
user=${SQLSERVER_STANDIN_USER:-sa}
password=${SQLSERVER_STANDIN_PASSWORD:-StandIn-1433}

mode=${1:-all}
stop() {
  for pid in "$dir/fastcgi.pid" "$dir/nginx.pid"; do
    if [ -f "$pid" ] && kill -0 "$(cat "$pid")" 2>/dev/null; then kill "$(cat "$pid")"; fi
  done
}
if [ "$mode" = stop ]; then stop; exit 0; fi
if [ "$mode" = all ]; then
  # Debian's Mono has no resources in System.Data.Entity.dll; a copy with them goes into a GAC of our own (README).
  export MONO_GAC_PREFIX=${MONO_GAC_PREFIX:-/tmp/enterprise-mono-gac}
  dotnet run --project "$root/stubs/MonoEntityResources" -- "$MONO_GAC_PREFIX"
  bash "$root/stubs/SqlServer/start.sh"
  bash "$root/stubs/CarrierServers/start.sh"
  bash "$root/stubs/GatewayServers/start.sh"
  dotnet build "$web/Store.csproj" -v q -nologo -clp:ErrorsOnly
fi

# the store's data, made anew on each start
dotnet /tmp/build-${SQLSERVER_STANDIN_BUILDSLOT:-sqlserver-standin}/bin/SqlServer/SqlServerStandIn.dll --postgres "Host=127.0.0.1;Port=$pgport" \
  --database "$db" --user "$user" --password "$password" --apply "$web/store.sql"
[ "$mode" != data ] || exit 0

# web.config names the stand-in with its defaults; other settings go into standin.config, which it reads over them
if [ "$sqlport$db$user$password" != "1433CallatorsaStandIn-1433" ]; then
  enc() { csharp -r:"$web/bin/Caltanex.dll" -e "print(Caltanex.Text.StringEx.EncryptString(\"$1\"));"; }
  cat >"$web/standin.config" <<EOF
<appSettings>
  <add key="ServerName" value="127.0.0.1,$sqlport" />
  <add key="DatabaseName" value="$db" />
  <add key="UserName" value="$(enc "$user")" />
  <add key="Password" value="$(enc "$password")" />
</appSettings>
EOF
else
  rm -f "$web/standin.config"
fi

# (re)start Mono's ASP.NET host and nginx
mkdir -p "$dir/tmp"
ln -sfn "$web" "$dir/site"
stop
sleep 0.5
rm -f "$dir/fastcgi.sock"
nohup fastcgi-mono-server4 /applications=/:"$web" /socket=unix /filename="$dir/fastcgi.sock" >"$dir/fastcgi.log" 2>&1 &
echo $! >"$dir/fastcgi.pid"
sed -e "s|127.0.0.1:8080|127.0.0.1:$port|" -e "s|/tmp/enterprise-store/|$dir/|" "$web/nginx.conf" >"$dir/nginx.conf"
for _ in $(seq 1 100); do [ -S "$dir/fastcgi.sock" ] && break; sleep 0.2; done
chmod 666 "$dir/fastcgi.sock"  # nginx's workers run as another user when nginx starts as root
nginx -p "$dir/" -c "$dir/nginx.conf" -e "$dir/error.log"
# the first request compiles the pages and loads the model: wait for it
if curl -fsS -o /dev/null --max-time 300 "http://127.0.0.1:$port/Default.aspx"; then
  echo "web store on http://127.0.0.1:$port/ (logs in $dir)"
else
  tail -n 20 "$dir/fastcgi.log" "$dir/error.log"
  echo "the web store did not answer" >&2
  exit 1
fi
