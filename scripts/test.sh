#!/bin/bash
# Installs, builds and runs every test under Xvfb with two screens.
set -e
cd "$(dirname "$0")/.."
bash scripts/install.sh
export MONO_IOMAP=all
timeout 1200 xvfb-run -a -s "-screen 0 1280x800x24 -screen 1 1024x768x24 +xinerama" dotnet test Monitors.slnx
