#!/bin/bash
# Starts the example program (arguments: an optional locale such as en-US) on the current display,
# or under Xvfb with two screens when there is none. Installs and builds first when needed.
set -e
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
[ -f "/usr/share/Bravavan Technologies/BravavanLocale.db" ] || bash scripts/install.sh
EXE=examples/MonitorsExample/bin/Debug/net48/MonitorsExample.exe
[ -f "$EXE" ] || dotnet build examples/MonitorsExample/MonitorsExample.csproj
if [ -n "$DISPLAY" ]; then
    exec mono "$EXE" "$@"
fi
exec xvfb-run -a -s "-screen 0 1280x800x24 -screen 1 1024x768x24 +xinerama" mono "$EXE" "$@"
