#!/usr/bin/env bash
# Builds the solution and runs the NUnit tests under Mono, in Xvfb when there is no display.
set -uo pipefail
cd "$(dirname "$0")/.."
dotnet build LogClientApp.sln -nologo -v q || exit 1
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/nunit.consolerunner/3.16.3/tools/nunit3-console.exe"
xvfb=()
[ -n "${DISPLAY:-}" ] || xvfb=(xvfb-run -a)
out=$(mktemp)
"${xvfb[@]}" mono "$runner" tests/LogClientApp.Tests/bin/Debug/net48/LogClientApp.Tests.dll --noresult 2>&1 | tee "$out"
status=${PIPESTATUS[0]}
sed -n 's/^ *Test Count: [0-9]*, Passed: \([0-9]*\), Failed: \([0-9]*\),.*/\1 passed, \2 failed/p' "$out"
rm -f "$out"
exit "$status"
