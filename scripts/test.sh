#!/usr/bin/env bash
# Builds the solution and runs all tests: the net10.0 tests with dotnet test, the net48
# client tests with xunit.runner.console under Mono and Xvfb. Needs scripts/services.sh first.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build ZENDEVIA.sln -c Debug -nologo -v q
dotnet test tests/Server.Tests/Server.Tests.csproj --no-build -nologo
runner=$(ls -d ~/.nuget/packages/xunit.runner.console/*/tools/net48 | tail -1)
xvfb-run -a mono "$runner/xunit.console.exe" tests/Client.Tests/bin/Debug/net48/Client.Tests.dll -noshadow
