#!/usr/bin/env bash
# Builds the program (Release) and starts it from its output folder, where Database/ and Projects/ live.
set -euo pipefail
here="$(cd "$(dirname "$0")" && pwd)"
dotnet build "$here/TES4Translator.csproj" -c Release -nologo -v q
cd "$here/bin/Release/net48"
export MONO_IOMAP=all MONO_HELP_VIEWER="$here/help/viewer.sh"
if [ -n "${DISPLAY:-}" ]; then exec mono TES4Translator.exe; else exec xvfb-run -a mono TES4Translator.exe; fi
