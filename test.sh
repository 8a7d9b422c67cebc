#!/usr/bin/env bash
# Builds both programs and the tests, then runs the tests under mono and Xvfb, with a home of
# their own and the stand-in server (stubs/server.py) on 127.0.0.1:8780. Ends with 'N passed, N failed'.
set -u
cd "$(dirname "$0")"
dotnet build ViewBible.slnx -nologo -v q -clp:ErrorsOnly || exit 1
if ! (exec 3<>/dev/tcp/127.0.0.1/8780) 2>/dev/null; then
    python3 stubs/server.py 8780 >/dev/null 2>&1 &
    server=$!
    trap 'kill $server' EXIT
    sleep 1
fi
home=$(mktemp -d)
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
HOME=$home MONO_IOMAP=all xvfb-run -a -s "-screen 0 1024x768x24" \
    mono "$runner" ViewBibleTests/bin/Debug/net48/ViewBibleTests.dll -parallel none -noshadow | tee "$home/out.txt"
rc=${PIPESTATUS[0]}
awk '/Total: /{gsub(",", ""); for (i = 1; i <= NF; i++) { if ($i == "Total:") t = $(i+1); if ($i == "Errors:") e = $(i+1); if ($i == "Failed:") f = $(i+1); if ($i == "Skipped:") s = $(i+1) } }
     END { print (t - f - e - s) " passed, " (f + e) " failed" }' "$home/out.txt"
rm -rf "$home"
exit $rc
