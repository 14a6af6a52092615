#!/usr/bin/env bash
# Builds the program and starts it under Mono (on an Xvfb display when there is no display).
set -eu
cd "$(dirname "$0")"
export MONO_IOMAP=all
dotnet build 002_MyGarage/MyGarage.csproj -nologo -v q
cd 002_MyGarage/bin/Debug/net48
if [ -n "${DISPLAY:-}" ]; then mono MyGarage.exe; else xvfb-run -a mono MyGarage.exe; fi
