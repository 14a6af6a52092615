#!/usr/bin/env bash
# Builds the program and starts it under Mono (on an Xvfb display when there is no display), with
# the SQL Server stand-in. The data stays in $MYGARAGE_DATA (default ~/.mygarage/Cars.db).
set -eu
cd "$(dirname "$0")"
export MONO_IOMAP=all
dotnet build 002_MyGarage/MyGarage.csproj -nologo -v q
dotnet build stubs/SqlServer/SqlServer.csproj -nologo -v q
db=${MYGARAGE_DATA:-$HOME/.mygarage/Cars.db}
mkdir -p "$(dirname "$db")"
. stubs/standin.sh
standin_start "$db"
trap standin_stop EXIT
cd 002_MyGarage/bin/Debug/net48
if [ -n "${DISPLAY:-}" ]; then mono MyGarage.exe; else xvfb-run -a mono MyGarage.exe; fi
