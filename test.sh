#!/usr/bin/env bash
# Builds everything (the C device stand-ins too) and runs the tests under a virtual display.
# The console runner is started from the tests' folder, so Application.StartupPath is that folder.
# Extra arguments go to the runner, e.g. ./test.sh -class Tests.LoginTests
set -euo pipefail
cd "$(dirname "$0")"
dotnet build RetailAll.slnx -nologo -v q
out=tests/bin/${SLOT:+$SLOT/}Debug/net48
export MONO_IOMAP=all
set +e
xvfb-run -a mono "$out/xunit.console.exe" "$out/Tests.dll" -noshadow -parallel none "$@" | tee "$out/test-output.txt"
rc=${PIPESTATUS[0]}
set -e
# The plain closing line: N passed, N failed
awk '/Total: [0-9]+, Errors/ { gsub(",", ""); t=$3; e=$5; f=$7; s=$9; printf "%d passed, %d failed, %d skipped\n", t-e-f-s, e+f, s }' "$out/test-output.txt"
exit $rc
