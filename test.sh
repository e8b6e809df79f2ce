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
# The runner has been seen to hang on shutdown after its summary: the summary decides.
(cd tests/bin/Debug && timeout 1200 xvfb-run -a mono "$runner" tests.dll -noshadow) 2>&1 | tee /tmp/xunit-$$.log
status=${PIPESTATUS[0]}
set -e
summary="$(grep -E 'Total: [0-9]+' /tmp/xunit-$$.log | tail -1)"
rm -f /tmp/xunit-$$.log
num() { echo "$summary" | sed -E "s/.*$1: ([0-9]+).*/\1/"; }
if [ -z "$summary" ]; then echo "0 passed, 1 failed"; exit 1; fi
total=$(num Total); failed=$(( $(num Failed) + $(num Errors) )); skipped=$(num Skipped)
echo "$(( total - failed - skipped )) passed, $failed failed, $skipped skipped"
[ "$failed" -eq 0 ] && { [ "$status" -eq 0 ] || [ "$status" -eq 124 ]; }
