#!/usr/bin/env bash
# Builds the program and runs its tests under Mono inside Xvfb.
set -euo pipefail
cd "$(dirname "$0")/.."
scripts/setup.sh
dotnet build tests/CalvaBex.Tests.csproj -nologo -v q
runner=$(find ~/.nuget/packages/xunit.runner.console/2.9.3 -name xunit.console.exe -path '*net472*' | head -1)
xvfb-run -a mono "$runner" tests/bin/Debug/net48/CalvaBex.Tests.dll -parallel none
