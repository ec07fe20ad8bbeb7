#!/usr/bin/env bash
# Builds the solution and runs all the tests under Mono in a virtual display, against the API
# stand-in that the tests start themselves; ends with a line "N passed, N failed".
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build vkUpploader.slnx -v q --nologo
# The settings that the tests save stay apart from the user's own.
export XDG_DATA_HOME
XDG_DATA_HOME=$(mktemp -d)
log=$XDG_DATA_HOME/nunit.log
set +e
xvfb-run -a mono "${NUGET_PACKAGES:-$HOME/.nuget/packages}/nunit.consolerunner/3.16.3/tools/nunit3-console.exe" \
  tests/vkUpploaderTests/bin/Debug/net48/vkUpploaderTests.dll --noresult --timeout=120000 | tee "$log"
failed=${PIPESTATUS[0]}
set -e
sed -n 's/.*Test Count: [0-9]*, Passed: \([0-9]*\), Failed: \([0-9]*\).*/\1 passed, \2 failed/p' "$log"
exit "$failed"
