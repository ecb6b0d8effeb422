#!/usr/bin/env bash
# Builds the program, starts the stand-ins (database kept in stubs/SeoToolLink.db) and starts the
# program from its folder, under Xvfb when there is no display.
set -euo pipefail
cd "$(dirname "$0")/.."
source scripts/stubs.sh
dotnet build src/SeoSystem
start_stubs stubs/SeoToolLink.db stubs/update src/SeoSystem/bin/Debug/net48
cd src/SeoSystem/bin/Debug/net48
if [ -n "${DISPLAY:-}" ]; then mono SeoSystem.exe; else xvfb-run -a -s "-screen 0 1024x768x24" mono SeoSystem.exe; fi
