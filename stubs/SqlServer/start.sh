#!/usr/bin/env bash
# Starts the SQL Server stand-in: PostgreSQL on loopback (installed through apt when missing), the
# database created from the schema script, and the TDS stand-in on 127.0.0.1. .ci/run runs it before
# the tests, and a person runs the same: bash stubs/SqlServer/start.sh
#
# Settings (environment variables, defaults in brackets):
#   SQLSERVER_STANDIN_PORT      TDS port of the stand-in [1433]
#   SQLSERVER_STANDIN_PGPORT    port of the PostgreSQL it starts [54330]
#   SQLSERVER_STANDIN_DATABASE  database created from the schema [Callator]
#   SQLSERVER_STANDIN_USER / SQLSERVER_STANDIN_PASSWORD  login for the database [sa / StandIn-1433]
#   SQLSERVER_STANDIN_DIR       PostgreSQL's data, sockets and the logs [/tmp/sqlserver-standin]
#   SQLSERVER_STANDIN_SCHEMA    the T-SQL schema script [003_Evolution/sql/schema.sql]
#   SQLSERVER_STANDIN_BUILDSLOT the stand-in's build goes to /tmp/build-SLOT [sqlserver-standin]; another slot
#                               lets a second checkout run its own stand-in beside this one
# The database is made anew when the schema script or the stand-in changes.
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
root=$(cd "$here/../.." && pwd)
port=${SQLSERVER_STANDIN_PORT:-1433}
pgport=${SQLSERVER_STANDIN_PGPORT:-54330}
db=${SQLSERVER_STANDIN_DATABASE:-Callator}
user=${SQLSERVER_STANDIN_USER:-sa}
password=${SQLSERVER_STANDIN_PASSWORD:-StandIn-1433}
dir=${SQLSERVER_STANDIN_DIR:-/tmp/sqlserver-standin}
schema=${SQLSERVER_STANDIN_SCHEMA:-$root/003_Evolution/sql/schema.sql}
slot=${SQLSERVER_STANDIN_BUILDSLOT:-sqlserver-standin}

pgbin=$(ls -d /usr/lib/postgresql/*/bin 2>/dev/null | sort -V | tail -1 || true)
if [ -z "$pgbin" ]; then
  export DEBIAN_FRONTEND=noninteractive
  apt-get update
  apt-get install -y postgresql
  pgbin=$(ls -d /usr/lib/postgresql/*/bin | sort -V | tail -1)
fi

mkdir -p "$dir"
if [ "$(id -u)" = 0 ]; then
  # PostgreSQL does not run as root: its own account runs it
  chown postgres: "$dir"
  as_pg() { runuser -u postgres -- "$@"; }
else
  as_pg() { "$@"; }
fi
data=$dir/pgdata
if [ ! -f "$data/PG_VERSION" ]; then
  as_pg "$pgbin/initdb" -D "$data" -U postgres --auth-local=trust --auth-host=scram-sha-256 -E UTF8 >/dev/null
fi
if ! as_pg "$pgbin/pg_ctl" -D "$data" status >/dev/null 2>&1; then
  as_pg "$pgbin/pg_ctl" -D "$data" -l "$dir/postgresql.log" -w \
    -o "-c listen_addresses=127.0.0.1 -p $pgport -k $dir" start >/dev/null
fi
psql() { PGOPTIONS="-c client_min_messages=warning" as_pg "$pgbin/psql" -h "$dir" -p "$pgport" -U postgres -v ON_ERROR_STOP=1 -q -X "$@"; }

# the login: a superuser, as sa is SQL Server's
psql -d postgres -v user="$user" -v pw="$password" <<'SQL'
SELECT format('CREATE ROLE %I LOGIN SUPERUSER', :'user') WHERE NOT EXISTS (SELECT FROM pg_roles WHERE rolname = :'user') \gexec
SELECT format('ALTER ROLE %I PASSWORD %L', :'user', :'pw') \gexec
SQL

# the stand-in
dotnet build "$here/SqlServer.csproj" -c Release -p:BuildSlot=$slot -v q -nologo >"$dir/build.log" 2>&1 \
  || { cat "$dir/build.log"; exit 1; }
dll=/tmp/build-$slot/bin/SqlServer/SqlServerStandIn.dll
pg="Host=127.0.0.1;Port=$pgport"

# the database, from compat.sql (plain PostgreSQL) and then the schema through the stand-in's rewriting
stamp=$(cat "$here/compat.sql" "$schema" "$here"/*.cs | sha256sum | cut -c1-16)
exists=$(psql -d postgres -tA -v db="$db" <<'SQL'
SELECT 1 FROM pg_database WHERE datname = :'db'
SQL
)
if [ "$exists" != 1 ] || [ "$(cat "$dir/schema.stamp" 2>/dev/null)" != "$stamp" ]; then
  psql -d postgres -v db="$db" -v user="$user" <<'SQL'
SELECT format('DROP DATABASE IF EXISTS %I WITH (FORCE)', :'db') \gexec
SELECT format('CREATE DATABASE %I OWNER %I TEMPLATE template0 ENCODING ''UTF8''', :'db', :'user') \gexec
SELECT format('ALTER DATABASE %I SET search_path = dbo, public', :'db') \gexec
SELECT format('ALTER DATABASE %I SET DateStyle = ''ISO, MDY''', :'db') \gexec
SQL
  psql -d "$db" -f "$here/compat.sql" >/dev/null
  dotnet "$dll" --postgres "$pg" --database "$db" --user "$user" --password "$password" --apply "$schema"
  echo "$stamp" >"$dir/schema.stamp"
fi

# (re)start the stand-in
if [ -f "$dir/standin.pid" ] && kill -0 "$(cat "$dir/standin.pid")" 2>/dev/null; then
  kill "$(cat "$dir/standin.pid")"
  sleep 0.5
fi
nohup dotnet "$dll" --port "$port" --postgres "$pg" >"$dir/standin.log" 2>&1 &
echo $! >"$dir/standin.pid"
for _ in $(seq 1 100); do
  if (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null; then
    echo "SQL Server stand-in on 127.0.0.1:$port (database $db, user $user), PostgreSQL on 127.0.0.1:$pgport"
    exit 0
  fi
  sleep 0.2
done
cat "$dir/standin.log"
echo "the stand-in did not start" >&2
exit 1
