#!/usr/bin/env bash
# Starts JaldaLor under Mono: start.sh [/TabName] [folders or .dwg files]
# Windows always has a TEMP folder (Clear Cache empties it, the earthwork reports write there);
# when it is unset here it is pointed at a folder of this user's own.
export TEMP="${TEMP:-${TMPDIR:-/tmp}/jaldalor-$(id -un)}"
mkdir -p "$TEMP"
exec mono "$(cd "$(dirname "$0")" && pwd)/out/JaldaLor.exe" "$@"
