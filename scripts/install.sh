#!/usr/bin/env bash
# Installs what building, running and testing the project needs, where it is missing.
set -e
packages="mono-complete sqlite3 xvfb xauth mono-fastcgi-server4 nginx-light"
missing=""
for package in $packages; do
    dpkg -s "$package" >/dev/null 2>&1 || missing="$missing $package"
done
if [ -n "$missing" ]; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y $missing
fi
