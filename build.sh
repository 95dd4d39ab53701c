#!/usr/bin/env bash
# Builds everything: the four parts, the stand-ins in stubs/, the example and the tests.
# "./build.sh test" then runs the tests under Mono and Xvfb and prints "N passed, N failed".
set -euo pipefail
cd "$(dirname "$0")"
gcc -shared -fPIC -o stubs/TvOut/libTvOut.so stubs/TvOut/TvOut.c
gcc -o stubs/SerialDevice/serialdevice stubs/SerialDevice/serialdevice.c -lutil
gcc -shared -fPIC -o stubs/SerialDevice/libmodemlines.so stubs/SerialDevice/modemlines.c -ldl
dotnet build Quanotra.sln -nologo -v q
[ "${1:-}" = test ] || exit 0
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
set +e
LD_PRELOAD="$PWD/stubs/SerialDevice/libmodemlines.so" xvfb-run -a -s "-screen 0 1366x800x24" mono "$runner" tests/bin/Debug/net48/Quanotra.Tests.dll -noappdomain -xml tests/bin/results.xml
status=$?
pkill -f "$PWD/stubs/" || true
set -e
total=$(grep -o 'total="[0-9]*"' tests/bin/results.xml | head -1 | tr -dc 0-9)
passed=$(grep -o 'passed="[0-9]*"' tests/bin/results.xml | head -1 | tr -dc 0-9)
echo "$passed passed, $((total - passed)) failed"
exit $status
