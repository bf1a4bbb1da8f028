#!/usr/bin/env bash
# Builds the library, the program and the tests, then runs the tests under Mono on a virtual display.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build tests/Tests.csproj -c Release -nologo -v q
cd tests/bin/Release/net48
# The runner sits beside the tests, so that the program's Database/ and Projects/ are made here.
cp ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net472/*.* .
status=0
MONO_IOMAP=all xvfb-run -a mono xunit.console.exe TES4Translator.Tests.dll -parallel none "$@" | tee xunit.log || status=$?
# The plain closing line: "N passed, N failed".
sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\), Skipped: \([0-9]*\).*/\1 \2 \3 \4/p' xunit.log |
  awk '{print "tests: " $1-$2-$3-$4 " passed, " $2+$3 " failed"}'
exit $status
