#!/usr/bin/env bash
# Builds the program, the stand-ins and the tests, then runs every test under Mono in Xvfb
# (with openbox as window manager, so the form becomes the active window as on a desktop).
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build tests/EVVOLIN.Tests.csproj
runner="$(dotnet nuget locals global-packages -l | sed 's/^[^:]*: *//')/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
xvfb-run -a -s "-screen 0 1280x800x24" bash -c "openbox >/dev/null 2>&1 & sleep 1; timeout 900 mono '$runner' tests/bin/Debug/net48/EVVOLIN.Tests.dll -parallel none -noshadow" | tee /tmp/evvolin-tests.log || true
summary=$(grep -oE 'Total: [0-9]+, Errors: [0-9]+, Failed: [0-9]+' /tmp/evvolin-tests.log | tail -1)
total=$(echo "$summary" | sed -E 's/Total: ([0-9]+).*/\1/'); errors=$(echo "$summary" | sed -E 's/.*Errors: ([0-9]+).*/\1/'); failed=$(echo "$summary" | sed -E 's/.*Failed: ([0-9]+)/\1/')
echo "$((total - errors - failed)) passed, $((errors + failed)) failed"
[ "$((errors + failed))" = 0 ] && [ "$total" -gt 0 ]
