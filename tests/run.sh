#!/usr/bin/env bash
# Builds the program (with its stubs) and the tests, then runs the tests under Xvfb with Mono.
set -euo pipefail
cd "$(dirname "$0")/XmlEditer.Tests"
dotnet build XmlEditer.Tests.csproj -c Release -nologo -v q
runner="$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
# Settings, backups and language choice go to a fresh folder, not the user's own.
export XDG_DATA_HOME="$(mktemp -d)"
xvfb-run -a mono "$runner" bin/Release/net48/XmlEditer.Tests.dll -noshadow "$@"
