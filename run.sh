#!/usr/bin/env bash
# Starts part NNN as a user would, e.g. ./run.sh 003. It builds the part, writes the settings into a
# scratch registry (SamplesFolder: a fresh copy of stubs/Samples; DllFolder: the program's output
# folder; License, LicensePath, LicensePwd: empty) and runs the program with Mono.
set -eu
cd "$(dirname "$0")"
root=$(pwd)
case "${1:-}" in
  003) project=003_Hello/Hello.csproj; exe=Hello.exe ;;
  *) echo "usage: $0 NNN, NNN one of: 003" >&2; exit 2 ;;
esac
dotnet build "$project" -nologo -v q -clp:ErrorsOnly
out="$root/$(dirname "$project")/bin/Debug/net48"
scratch=$(mktemp -d /tmp/samples-run.XXXXXX)
cp -r stubs/Samples "$scratch/Samples"
key="$scratch/registry/LocalMachine/software/torlatix/sdk/12/flexicapture engine/samples"
mkdir -p "$key"
cat > "$key/values.xml" <<XML
<values>
  <value name="DllFolder" type="string">$out</value>
  <value name="License" type="string"></value>
  <value name="LicensePath" type="string"></value>
  <value name="LicensePwd" type="string"></value>
  <value name="SamplesFolder" type="string">$scratch/Samples</value>
</values>
XML
export MONO_REGISTRY_PATH="$scratch/registry" MONO_IOMAP=all
echo "Samples folder: $scratch/Samples"
exec mono "$out/$exe"
