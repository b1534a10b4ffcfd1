#!/bin/bash
# Installs what is missing (Mono, Xvfb, gcc), builds every project and runs the tests under Mono.
set -e
cd "$(dirname "$0")"
if ! command -v mono >/dev/null || ! command -v xvfb-run >/dev/null || ! command -v gcc >/dev/null || ! command -v xdotool >/dev/null; then
    apt-get update && DEBIAN_FRONTEND=noninteractive apt-get install -y mono-complete xvfb xauth gcc xdotool
fi
dotnet build Lorvolin.sln -c Debug
export MONO_IOMAP=all
RUNNER="$HOME/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
TESTS="xvfb-run -a mono $RUNNER tests/Lorvolin.Tests/bin/Debug/Lorvolin.Tests.dll -parallel none -noshadow"
LOG=$(mktemp)
# Mono's IPC sockets and the services' lock files go to TMPDIR: a fresh one for this run.
export TMPDIR=$(mktemp -d)
set +e
if unshare -m -n true 2>/dev/null; then
    # The code's data folder (/usr/share/Lorvolin), loopback ports and the Mono registry are fixed:
    # the tests get private, empty ones, apart from this machine's own.
    unshare -m -n bash -c "ip link set lo up
        mkdir -p /usr/share/Lorvolin /etc/mono/registry \$HOME/.mono
        mount -t tmpfs none /usr/share/Lorvolin
        mount -t tmpfs none /etc/mono/registry
        mount -t tmpfs none \$HOME/.mono
        $TESTS" | tee "$LOG"
else
    $TESTS | tee "$LOG"
fi
rc=${PIPESTATUS[0]}
# The closing line in the plain form: N passed, N failed.
awk '/Total: [0-9]+, Errors: [0-9]+, Failed: [0-9]+, Skipped: [0-9]+/ {
    gsub(",", ""); for (i = 1; i <= NF; i++) { v[$i] = $(i + 1) }
    printf "%d passed, %d failed, %d skipped\n", v["Total:"] - v["Failed:"] - v["Errors:"] - v["Skipped:"], v["Failed:"] + v["Errors:"], v["Skipped:"] }' "$LOG"
rm -rf "$LOG" "$TMPDIR"
exit $rc
