#!/usr/bin/env bash
# Builds the program and its tests, starts the stand-ins on a fresh database and runs the tests
# with Mono under Xvfb.
set -euo pipefail
cd "$(dirname "$0")/.."
source scripts/stubs.sh
dotnet build tests/SeoSystem.Tests
work=$(mktemp -d)
cp stubs/update/* "$work"
bin=$PWD/tests/SeoSystem.Tests/bin/Debug/net48
start_stubs "$work/SeoToolLink.db" "$work" "$bin"
# xunit runs a shadow copy of the assemblies: the loader finds libwininet.so through this path
LD_LIBRARY_PATH=$bin xvfb-run -a dotnet test tests/SeoSystem.Tests --no-build
