#!/usr/bin/env bash
# Builds the solution, starts the SQL Server stand-in and runs the tests under a virtual display.
set -e
cd "$(dirname "$0")"
dotnet build BackEnd.sln
export MONO_IOMAP=all SQL_INSTANCE=TESZT SQL_USER=mentes SQL_PASSWORD=Jelszo123
mono stubs/SqlServer/bin/Debug/net48/SqlServer.exe $SQL_INSTANCE $SQL_USER $SQL_PASSWORD > sqlserver.log &
trap "kill $!" EXIT
for i in $(seq 100); do grep -q Ready sqlserver.log && break; sleep 0.1; done
xvfb-run -a dotnet test tests --no-build
