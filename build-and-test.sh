#!/bin/bash
# Installs what is missing (Mono, Xvfb), builds every project and runs the tests under Mono.
set -e
cd "$(dirname "$0")"
if ! command -v mono >/dev/null || ! command -v xvfb-run >/dev/null; then
    apt-get update && DEBIAN_FRONTEND=noninteractive apt-get install -y mono-complete xvfb xauth
fi
dotnet build Lorvolin.sln -c Debug
export MONO_IOMAP=all
xvfb-run -a mono ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe tests/Lorvolin.Tests/bin/Debug/Lorvolin.Tests.dll -parallel none
