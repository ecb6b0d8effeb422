#!/usr/bin/env bash
# Builds the program and its tests, starts the stand-ins on a fresh database and runs the tests
# with Mono under Xvfb.
set -euo pipefail
cd "$(dirname "$0")/.."
source scripts/stubs.sh
dotnet build tests/SeoSystem.Tests
work=$(mktemp -d)
cp stubs/update/* "$work"
start_stubs "$work/SeoToolLink.db" "$work" tests/SeoSystem.Tests/bin/Debug/net48
xvfb-run -a dotnet test tests/SeoSystem.Tests --no-build
