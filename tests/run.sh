#!/bin/sh
# Builds TimeSync, then checks its two jobs as the program is started: the clock sync and the error box.
cd "$(dirname "$0")/.." && dotnet build -o bin || exit 1
pass=0 fail=0
check() { if [ "$1" = 0 ]; then pass=$((pass+1)); else fail=$((fail+1)); echo "FAIL: $2"; fi; }
out=$(SystemRoot=$PWD/stubs xvfb-run -a mono bin/TimeSync.exe)
[ "$out" = "cmd.exe /C net start w32time
cmd.exe /C w32tm /resync" ]; check $? sync
SystemRoot=$PWD/tests xvfb-run -a sh -c 'mono bin/TimeSync.exe & p=$!
timeout 30 xdotool search --sync --name "TimeSync Error" >/dev/null; r=$?; kill $p; exit $r'
check $? "error box"
echo "$pass passed, $fail failed"
[ $fail = 0 ]
