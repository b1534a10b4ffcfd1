#!/bin/bash
# Installs what is missing (Mono, Xvfb), builds every project and runs the tests under Mono.
set -e
cd "$(dirname "$0")"
if ! command -v mono >/dev/null || ! command -v xvfb-run >/dev/null || ! command -v gcc >/dev/null; then
    apt-get update && DEBIAN_FRONTEND=noninteractive apt-get install -y mono-complete xvfb xauth gcc
fi
dotnet build Lorvolin.sln -c Debug
export MONO_IOMAP=all
set +e
xvfb-run -a mono ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe \
    tests/Lorvolin.Tests/bin/Debug/Lorvolin.Tests.dll -parallel none -noshadow | tee /tmp/lorvolin-tests.log
rc=${PIPESTATUS[0]}
# The closing line in the plain form: N passed, N failed.
awk '/Total: [0-9]+, Errors: [0-9]+, Failed: [0-9]+, Skipped: [0-9]+/ {
    gsub(",", ""); for (i = 1; i <= NF; i++) { v[$i] = $(i + 1) }
    printf "%d passed, %d failed, %d skipped\n", v["Total:"] - v["Failed:"] - v["Errors:"] - v["Skipped:"], v["Failed:"] + v["Errors:"], v["Skipped:"] }' /tmp/lorvolin-tests.log
exit $rc
