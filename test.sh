#!/usr/bin/env bash
# Builds the add-in and runs its tests under Mono and Xvfb, keeping their files in a temporary folder,
# with the SQL Server stand-in on 127.0.0.1 serving the schema.
set -e
cd "$(dirname "$0")"
dpkg -s mono-devel libgdiplus xvfb xauth >/dev/null 2>&1 || {
  apt-get update && DEBIAN_FRONTEND=noninteractive apt-get install -y mono-devel libgdiplus xvfb xauth
}
export XDG_DATA_HOME=$(mktemp -d)
export LOCALAPPDATA=$XDG_DATA_HOME
export SQLSERVER="Server=127.0.0.1,14330;User ID=sa;Password=x"
dotnet run --project stubs/SqlServer -- 14330 "$XDG_DATA_HOME/sync.db" src/Database.sql > "$XDG_DATA_HOME/sqlserver.log" 2>&1 &
server=$!
trap 'kill $server; rm -rf "$XDG_DATA_HOME"' EXIT
for i in $(seq 120); do grep -q Listening "$XDG_DATA_HOME/sqlserver.log" && break; sleep 1; done
xvfb-run -a dotnet test tests
