#!/usr/bin/env bash
# Builds the solution and runs the xunit tests under Mono and Xvfb.
# Ends with the line "N passed, N failed"; exits non-zero when a test fails.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build RetailClient.slnx -nologo -v q
packages="$(dotnet nuget locals global-packages --list | sed 's/^global-packages: *//')"
runner="$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
export MONO_IOMAP=all
bash stubs/Printer/printer.sh
# The stand-in server for the tests, on its own port and a fresh data folder.
port=${STANDIN_PORT:-8090}
export STANDIN_DATA="$(mktemp -d)" STANDIN_SERVER=127.0.0.1:$port
mono stubs/Server/bin/Server.dll $port "$STANDIN_DATA" > "$STANDIN_DATA.log" 2>&1 &
server=$!
trap 'kill $server; rm -rf "$STANDIN_DATA" "$STANDIN_DATA.log"' EXIT
for i in $(seq 1 30); do grep -q listening "$STANDIN_DATA.log" && break; sleep 1; done
set +e
# The runner has been seen to hang after "Finished" (Mono's timer thread aborted while the test
# domain unloads) without its summary: a minute after "Finished" it is stopped, and then the tests'
# own lines (-verbose: [FINISHED] for each test, [FAIL] for each failure) give the counts.
log=/tmp/xunit-$$.log
setsid bash -c "cd tests/bin/Debug && exec timeout 1200 xvfb-run -a mono '$runner' tests.dll -noshadow -verbose" > "$log" 2>&1 &
run=$! waited=0 stopped=0
while kill -0 $run 2>/dev/null; do
  sleep 5
  grep -q "^  Finished:" "$log" && waited=$((waited + 5))
  [ $waited -gt 60 ] && { kill -- -$run; stopped=1; break; }
done
wait $run; status=$?
set -e
grep -v "\[STARTING\]\|\[FINISHED\]" "$log"
summary="$(grep -E 'Total: [0-9]+' "$log" | tail -1 || true)"
if [ -z "$summary" ] && grep -q "^  Finished:" "$log"; then
  summary="Total: $(grep -c '\[FINISHED\]' "$log" || true), Errors: 0, Failed: $(grep -c '\[FAIL\]' "$log" || true), Skipped: $(grep -c '\[SKIP\]' "$log" || true)"
fi
rm -f "$log"
num() { echo "$summary" | sed -E "s/.*$1: ([0-9]+).*/\1/"; }
if [ -z "$summary" ]; then echo "0 passed, 1 failed"; exit 1; fi
total=$(num Total); failed=$(( $(num Failed) + $(num Errors) )); skipped=$(num Skipped)
echo "$(( total - failed - skipped )) passed, $failed failed, $skipped skipped"
[ "$failed" -eq 0 ] && { [ "$status" -eq 0 ] || [ "$status" -eq 124 ] || [ $stopped -eq 1 ]; }
