#!/usr/bin/env bash
# Builds the library, the stand-ins, the example and the tests, then runs the tests with the xunit
# console runner under Mono and Xvfb. Exits non-zero when a test fails.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build example/Example.csproj -nologo -v q
dotnet build tests/Tests.csproj -nologo -v q
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
log=$(mktemp)
status=0
xvfb-run -a env MONO_IOMAP=all mono "$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
  tests/bin/Debug/net48/Tests.dll -noappdomain >"$log" 2>&1 || status=$?
cat "$log"
total=$(grep -oP 'Total: \K[0-9]+' "$log" || echo 0)
failed=$(( $(grep -oP 'Failed: \K[0-9]+' "$log" || echo 0) + $(grep -oP 'Errors: \K[0-9]+' "$log" || echo 0) ))
echo "$(( total - failed )) passed, $failed failed"
rm -f "$log"
[ "$total" -gt 0 ] || status=1
exit $status
