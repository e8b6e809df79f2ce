#!/usr/bin/env bash
# Builds, starts the stand-in server on 127.0.0.1:8080 (data in ./data) and the management program
# under Xvfb against it; stops the server when the program ends. Pages printed go to the stand-in
# printer (stubs/Printer/printer.sh).
set -euo pipefail
cd "$(dirname "$0")"
dotnet build RetailClient.slnx -nologo -v q
export MONO_IOMAP=all FONTCONFIG_FILE="$PWD/fonts.conf"
bash stubs/Printer/printer.sh
mono stubs/Server/bin/Server.dll 8080 data &
server=$!
trap 'kill $server' EXIT
sleep 3
cd Main/bin/Debug
# A window manager (openbox, when installed) gives the windows focus and activation, which the till
# needs to start.
xvfb-run -a -s "-screen 0 1280x1024x24" sh -c '(command -v openbox >/dev/null && openbox &) ; exec mono Main.exe'
