#!/usr/bin/env bash
# Builds and runs the tests with what they need: the SQL Server stand-in on 14330 with the install schema (the
# in-process tests, tests/App.config), the update server's stand-in at Web.config's UpService, and the site
# started anew (start.sh) on an empty database, which the tests install. Stops it all when done.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build stubs/SqlServer/SqlServer.csproj
db="$(mktemp -d)/melnolia.db"
dotnet stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll 14330 "$db" --script 014_MelnoLiaWebManage/src/MelnoLia/Web/Install/SQL/install.sql &
sqlserver=$!
# a version newer than the program's 3.1.3
mkdir -p stubs/UpdateServer/bin && mcs -out:stubs/UpdateServer/bin/UpdateServer.exe stubs/UpdateServer/UpdateServer.cs
mono stubs/UpdateServer/bin/UpdateServer.exe 3.2.0 18091 &
upserver=$!
trap 'kill $sqlserver $upserver 2>/dev/null || true; ./start.sh stop' EXIT
until (echo > /dev/tcp/127.0.0.1/14330) 2>/dev/null; do kill -0 $sqlserver; sleep 0.2; done
./start.sh stop && rm -rf .run site
dotnet build MelnoLia.csproj
./start.sh
dotnet test tests/MelnoLia.Tests.csproj
