#!/usr/bin/env bash
# Builds everything and runs all tests, under a virtual display for the desktop program.
set -e
cd "$(dirname "$0")/.."
xvfb-run -a -s "-screen 0 1280x1024x24" dotnet test ServiceManager.slnx
