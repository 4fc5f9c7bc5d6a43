#!/usr/bin/env bash
# Builds the program and its tests, then runs the tests with Mono on a private Xvfb display.
set -e
root=$(cd "$(dirname "$0")/.." && pwd)
dotnet build "$root/tests/InternalMaster.Tests" -nologo -v q
runner=${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe
export MONO_IOMAP=all
xvfb-run -a timeout 900 mono "$runner" "$root/tests/InternalMaster.Tests/bin/Debug/net48/InternalMaster.Tests.dll" -noshadow
