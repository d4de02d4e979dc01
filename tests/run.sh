#!/usr/bin/env bash
# Builds the program and its tests, runs the tests under Mono on a device-sized headless screen
# with a window manager, with HOME and the registry in a fresh temporary folder, and ends with
# one line "N passed, N failed". Exits non-zero when a test fails. Arguments go to the xunit
# console runner, e.g. "-class MyWallet_C.Tests.CardTests".
set -u
cd "$(dirname "$0")/.."
dotnet build tests/MyWallet_C.Tests/MyWallet_C.Tests.csproj -nologo -v q || exit 1
out=tests/MyWallet_C.Tests/bin/Debug/net48
tmp=$(mktemp -d)
mkdir -p "$tmp/home"
log="$tmp/xunit.log"
HOME="$tmp/home" MONO_REGISTRY_PATH="$tmp/registry" MONO_IOMAP=all timeout 1200 \
  xvfb-run -a -s "-screen 0 240x320x24" sh -c \
  'matchbox-window-manager >/dev/null 2>&1 & sleep 1; t=$1; shift; mono "$0/xunit.console.exe" "$0/MyWallet_C.Tests.dll" -noappdomain -xml "$t/results.xml" "$@"' \
  "$out" "$tmp" "$@" 2>&1 | tee "$log"
total=$(grep -o 'total="[0-9]*"' "$tmp/results.xml" 2>/dev/null | head -1 | grep -o '[0-9]*')
failed=$(grep -o 'failed="[0-9]*"' "$tmp/results.xml" 2>/dev/null | head -1 | grep -o '[0-9]*')
errors=$(grep -o 'errors="[0-9]*"' "$tmp/results.xml" 2>/dev/null | head -1 | grep -o '[0-9]*')
skipped=$(grep -o 'skipped="[0-9]*"' "$tmp/results.xml" 2>/dev/null | head -1 | grep -o '[0-9]*')
total=${total:-0}; failed=${failed:-0}; errors=${errors:-0}; skipped=${skipped:-0}
failed=$((failed + errors))
passed=$((total - failed - skipped))
echo "$passed passed, $failed failed"
rm -rf "$tmp"
[ "$total" -gt 0 ] && [ "$failed" -eq 0 ]
