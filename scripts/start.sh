#!/usr/bin/env bash
# Starts MariaDB with the schema, the Flow server's stand-in on 127.0.0.1:8014 and the program.
# Without a display it runs inside Xvfb.
set -euo pipefail
cd "$(dirname "$0")/.."
scripts/setup.sh
dotnet build src/CalvaBex.csproj -nologo -v q
python3 -m http.server 8014 --bind 127.0.0.1 --directory stubs/flow >/dev/null 2>&1 &
trap 'kill $!' EXIT
if [ -n "${DISPLAY:-}" ]; then mono src/bin/Debug/net48/CalvaBex.exe; else xvfb-run -a mono src/bin/Debug/net48/CalvaBex.exe; fi
