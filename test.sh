#!/usr/bin/env bash
# Builds every project of Solrevex.sln and runs all tests under Mono with a virtual display.
set -eu
cd "$(dirname "$0")"
export MONO_IOMAP=all
dotnet build Solrevex.sln -c Release -nologo -v q
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
xvfb-run -a mono "$runner" tests/Solrevex.Tests/bin/Release/net48/Solrevex.Tests.dll -parallel none -noshadow "$@"
