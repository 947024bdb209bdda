#!/usr/bin/env bash
# Builds the program (src/, with the stand-ins in stubs/) and its tests, runs the tests under Mono,
# and ends with one line "N passed, N failed".
set -e
top=$(cd "$(dirname "$0")" && pwd); cd "$top"
dotnet build tests/Tests.csproj -nologo -v q
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe"
mkdir -p .run
set +e
MONO_IOMAP=all mono "$runner" tests/bin/Tests.dll -noshadow -xml .run/tests.xml
status=$?
set -e
[ -f .run/tests.xml ] || { echo "0 passed, 1 failed"; exit 1; }
passed=$(grep -o '<assembly [^>]*' .run/tests.xml | grep -o ' passed="[0-9]*"' | grep -o '[0-9]*')
failed=$(grep -o '<assembly [^>]*' .run/tests.xml | grep -o ' failed="[0-9]*"' | grep -o '[0-9]*')
echo "$passed passed, $failed failed"
[ "$status" = 0 ] && [ "$failed" = 0 ] && [ "$passed" != 0 ]
