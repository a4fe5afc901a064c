#!/usr/bin/env bash
# Builds the add-in and runs its tests under Mono and Xvfb, keeping their files in a temporary folder.
set -e
cd "$(dirname "$0")"
dpkg -s mono-devel libgdiplus xvfb xauth >/dev/null 2>&1 || {
  apt-get update && DEBIAN_FRONTEND=noninteractive apt-get install -y mono-devel libgdiplus xvfb xauth
}
export XDG_DATA_HOME=$(mktemp -d)
export LOCALAPPDATA=$XDG_DATA_HOME
trap 'rm -rf "$XDG_DATA_HOME"' EXIT
xvfb-run -a dotnet test tests
