#!/usr/bin/env bash
# Builds everything and runs all tests (under Mono, on an X display from xvfb-run), with the
# SQL Server stand-in on a new, empty database.
set -eu
cd "$(dirname "$0")"
export MONO_IOMAP=all
dotnet build MyGarage.slnx -nologo -v q
. stubs/standin.sh
data=$(mktemp -d)
standin_start "$data/Cars.db"
trap standin_stop EXIT
out=tests/MyGarage.Tests/bin/Debug/net48
set +e
(cd "$out" && xvfb-run -a mono xunit.console.exe MyGarage.Tests.dll -noappdomain) | tee "$data/tests.log" | grep -v '^<Band\|^$'
set -e
# One closing line: "N passed, N failed".
awk -F'[:,]' '/Total:/ {t=$2; e=$4; f=$6; s=$8; printf "%d passed, %d failed, %d skipped\n", t-e-f-s, e+f, s}' "$data/tests.log"
# The summary decides: Mono may still fail at exit, after it, finalizing forms nobody disposed.
grep -aq 'Total: [0-9]*, Errors: 0, Failed: 0,' "$data/tests.log"
