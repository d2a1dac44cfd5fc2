#!/usr/bin/env bash
# Builds the whole solution, starts the database (MariaDB + the SQL Server stand-in), runs every test
# (net48 tests under Mono with xunit's console runner) and ends with the line "N passed, N failed".
set -uo pipefail
ROOT="$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)"
cd "$ROOT"
export MONO_IOMAP=all

dotnet build KeyCabinet.sln -nologo -v q 2>&1 | tail -5
[ "${PIPESTATUS[0]}" = 0 ] || { echo "build failed"; echo "0 passed, 1 failed"; exit 1; }


bash scripts/db-start.sh || { echo "database start failed"; echo "0 passed, 1 failed"; exit 1; }
trap 'bash "$ROOT/scripts/db-stop.sh" >/dev/null 2>&1' EXIT

RUNNER=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
passed=0; failed=0; rc=0
for dll in tests/*Tests/bin/Debug/net48/*Tests.dll; do
  out=$(mono "$RUNNER" "$dll" -noappdomain -parallel none 2>&1); r=$?
  echo "$out"
  total=$(echo "$out" | grep -oE "Total: [0-9]+" | tail -1 | grep -oE "[0-9]+")
  fail=$(echo "$out" | grep -oE "Failed: [0-9]+" | tail -1 | grep -oE "[0-9]+")
  errs=$(echo "$out" | grep -oE "Errors: [0-9]+" | tail -1 | grep -oE "[0-9]+")
  skip=$(echo "$out" | grep -oE "Skipped: [0-9]+" | tail -1 | grep -oE "[0-9]+")
  if [ -z "$total" ]; then failed=$((failed+1)); rc=1; continue; fi
  passed=$((passed + total - ${fail:-0} - ${skip:-0}))
  failed=$((failed + ${fail:-0} + ${errs:-0}))
  [ "$r" = 0 ] || rc=1
done
# .NET 10 test projects (the web API's) run with dotnet test
for proj in tests/*Tests/*.csproj; do
  grep -q "<TargetFramework>net10.0</TargetFramework>" "$proj" || continue
  out=$(dotnet test "$proj" --no-build 2>&1); r=$?
  echo "$out" | tail -30
  line=$(echo "$out" | grep -E "Failed: +[0-9]+, Passed: +[0-9]+" | tail -1)
  if [ -z "$line" ]; then failed=$((failed+1)); rc=1; continue; fi
  passed=$((passed + $(echo "$line" | sed -E 's/.*Passed: +([0-9]+).*/\1/')))
  failed=$((failed + $(echo "$line" | sed -E 's/.*Failed: +([0-9]+).*/\1/')))
  [ "$r" = 0 ] || rc=1
done
echo "$passed passed, $failed failed"
[ "$failed" = 0 ] && exit $rc || exit 1
