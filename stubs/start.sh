#!/usr/bin/env bash
# Starts Internal Master 12 against the FIFA 12 stand-in (stubs/fifa12.py), which is laid out in
# stubs/fifa12 on the first start. The program runs from the build's output folder, its launch
# folder.
set -e
root=$(cd "$(dirname "$0")/.." && pwd)
standin=$root/stubs/fifa12
[ -d "$standin" ] || python3 "$root/stubs/fifa12.py" "$standin"
cd "$root/src/bin/Debug/net48"
export MONO_IOMAP=all MONO_REGISTRY_PATH="$standin/registry"
export MONO_HELP_VIEWER=${MONO_HELP_VIEWER:-$root/stubs/help-viewer.sh}
exec mono InternalMaster.exe "$@"
