#!/usr/bin/env bash
# Builds the program, its stand-ins and the tests into out/, then, with "test", runs the tests
# under Mono and Xvfb and prints "N passed, N failed".
set -euo pipefail
cd "$(dirname "$0")"
dotnet build src/JaldaLor.csproj -nologo -v q -o out
dotnet build stubs/Excel/Excel.csproj -nologo -v q -o out
dotnet build tests/Tests.csproj -nologo -v q -o out/tests
gcc -shared -fPIC -O2 -o out/libwinapi.so stubs/winapi.c
cp out/libwinapi.so out/tests/
[ "${1:-}" = test ] || exit 0
runner="$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
set +e
(cd out/tests && xvfb-run -a mono "$runner" Tests.exe -noshadow) 2>&1 | tee out/test.log
status=${PIPESTATUS[0]}
set -e
line=$(grep -E 'Total: [0-9]+' out/test.log | tail -1)
total=$(sed -E 's/.*Total: ([0-9]+).*/\1/' <<<"$line")
failed=$(sed -E 's/.*Failed: ([0-9]+).*/\1/' <<<"$line")
errors=$(sed -E 's/.*Errors: ([0-9]+).*/\1/' <<<"$line")
skipped=$(sed -E 's/.*Skipped: ([0-9]+).*/\1/' <<<"$line")
echo "$((total - failed - skipped)) passed, $((failed + errors)) failed"
exit $status
