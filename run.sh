#!/usr/bin/env bash
# Builds the back end and starts what it needs on this machine: PostgreSQL with the LORVENEX
# database and its schema, and the SQL Server stand-in of stubs/SqlServer in front of it.
#   ./run.sh test    then runs the tests
#   ./run.sh start   then serves Service1 at the address of SoldaFen/App.config
set -euo pipefail
cd "$(dirname "$0")"

if ! command -v mono >/dev/null || ! command -v pg_ctlcluster >/dev/null; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mono-complete postgresql >/dev/null
fi

dotnet build -nologo -v q stubs/SqlServer -c Release
dotnet build -nologo -v q tests/SoldaFen.Tests

# Debian's cluster, the role and the database that the connection string names, then the schema.
cluster=$(pg_lsclusters -h | awk 'NR == 1 { print $1, $2 }')
pg_lsclusters -h | awk 'NR == 1 { exit $4 != "online" }' || pg_ctlcluster $cluster start
as_postgres() { su postgres -c "$1"; }
as_postgres "psql -tAc \"SELECT 1 FROM pg_roles WHERE rolname = 'lorvenex'\"" | grep -q 1 ||
    as_postgres "psql -qc \"CREATE ROLE lorvenex LOGIN PASSWORD 'lorvenex'\""
as_postgres "psql -tAc \"SELECT 1 FROM pg_database WHERE datname = 'LORVENEX'\"" | grep -q 1 ||
    as_postgres "createdb -O lorvenex LORVENEX"
PGPASSWORD=lorvenex psql -h 127.0.0.1 -U lorvenex -d LORVENEX -v ON_ERROR_STOP=1 -q -f SoldaFen/Database/LORVENEX.sql

# The stand-in listens on the port of the connection string.
pkill -f 'SqlServer.dll' || true
nohup dotnet stubs/SqlServer/bin/Release/net10.0/SqlServer.dll 11433 > /tmp/SqlServer.log 2>&1 &
for _ in $(seq 100); do
    (exec 3<>/dev/tcp/127.0.0.1/11433) 2>/dev/null && break
    sleep 0.2
done

case "${1:-test}" in
start)
    exec mono SoldaFen/bin/Debug/net48/SoldaFen.exe
    ;;
test)
    runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
    status=0
    mono "$runner" tests/SoldaFen.Tests/bin/Debug/net48/SoldaFen.Tests.dll -parallel none | tee /tmp/xunit.log || status=$?
    # xunit's summary "Total: 7, Errors: 0, Failed: 1, Skipped: 0" as the plain closing line.
    awk -F'[:,] *' '/Total: [0-9]+, Errors/ { print $2 - $6 - $8 " passed, " $6 + $4 " failed" }' /tmp/xunit.log
    exit $status
    ;;
esac
