#!/usr/bin/env bash
# Builds the whole solution and runs every test under Mono (and Xvfb, for the forms).
# The last line it prints is "N passed, N failed".
set -u
cd "$(dirname "$0")"
if ! dotnet build Samples.sln -nologo -v q -clp:ErrorsOnly; then
  echo "0 passed, 1 failed"
  exit 1
fi
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
runner="$packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe"
scratch=$(mktemp -d)
mkdir "$scratch/tmp"
export MONO_REGISTRY_PATH="$scratch/registry" MONO_IOMAP=all TMPDIR="$scratch/tmp"
timeout 1800 xvfb-run -a -s "-screen 0 1280x1024x24" mono "$runner" tests/bin/Debug/net48/Tests.dll -noshadow -noappdomain -parallel none | tee "$scratch/out"
summary=$(grep -E "Total: [0-9]+" "$scratch/out" | tail -n 1)
rm -rf "$scratch"
total=$(sed -E 's/.*Total: ([0-9]+).*/\1/' <<<"$summary")
errors=$(sed -E 's/.*Errors: ([0-9]+).*/\1/' <<<"$summary")
failed=$(sed -E 's/.*Failed: ([0-9]+).*/\1/' <<<"$summary")
skipped=$(sed -E 's/.*Skipped: ([0-9]+).*/\1/' <<<"$summary")
if [ -z "$summary" ]; then
  echo "0 passed, 1 failed"
  exit 1
fi
failed=$((failed + errors))
echo "$((total - failed - skipped)) passed, $failed failed"
[ "$failed" -eq 0 ]
