#!/usr/bin/env bash
# Builds the program and the tests, then runs the tests under Mono and Xvfb inside
# ../shared/netns-run (loopback only) and tests/with-nic.sh, with the INI files in a temporary folder.
# Prints the closing line "N passed, N failed" and exits non-zero when a test fails.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build tests/Tests.csproj -nologo -v q
export XDG_CONFIG_HOME="$(mktemp -d)/config" MONO_IOMAP=all
mkdir -p "$XDG_CONFIG_HOME"
runner="$(find "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48" -name xunit.console.exe)"
result="$(mktemp)"
status=0
timeout 1200 ../shared/netns-run unshare -m bash tests/with-nic.sh xvfb-run -a -s "-screen 0 1280x1024x24" \
	mono "$runner" tests/bin/Tests.dll -noshadow -parallel none -xml "$result" || status=$?
total=$(grep -o 'total="[0-9]*"' "$result" | head -1 | grep -o '[0-9]*' || echo 0)
failed=$(grep -o 'failed="[0-9]*"' "$result" | head -1 | grep -o '[0-9]*' || echo 0)
errors=$(grep -o 'errors="[0-9]*"' "$result" | head -1 | grep -o '[0-9]*' || echo 0)
passed=$(grep -o 'passed="[0-9]*"' "$result" | head -1 | grep -o '[0-9]*' || echo 0)
echo "$passed passed, $((failed + errors)) failed"
[ "$status" -eq 0 ] && [ "$total" -gt 0 ] && [ $((failed + errors)) -eq 0 ]
