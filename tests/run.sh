#!/usr/bin/env bash
# Builds the library, the program and the tests, then runs the tests under Mono on a virtual display.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build tests/Tests.csproj -c Release -nologo -v q
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe)
cd tests/bin/Release/net48
MONO_IOMAP=all xvfb-run -a mono "$runner" TES4Translator.Tests.dll -parallel none "$@"
