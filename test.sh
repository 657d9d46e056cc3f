#!/usr/bin/env bash
# Builds the whole solution and runs the tests under Mono; ends with "N passed, N failed".
set -euo pipefail
cd "$(dirname "$0")"
dotnet build Program.sln -nologo -v q
runner=$(ls "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
status=0
mono "$runner" tests/bin/Debug/net48/Program.Tests.dll -nologo -noshadow | tee /tmp/program-tests.log || status=$?
total=$(grep -oE 'Total: [0-9]+' /tmp/program-tests.log | tail -1 | grep -oE '[0-9]+' || echo 0)
failed=$(grep -oE 'Failed: [0-9]+' /tmp/program-tests.log | tail -1 | grep -oE '[0-9]+' || echo 0)
errors=$(grep -oE 'Errors: [0-9]+' /tmp/program-tests.log | tail -1 | grep -oE '[0-9]+' || echo 0)
echo "$((total - failed)) passed, $((failed + errors)) failed"
exit $status
