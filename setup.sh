#!/usr/bin/env bash
# Installs the Debian packages that are missing, starts the database and printer stand-ins
# (stubs/services.sh) and builds the solution. run.sh and test.sh call it first.
set -euo pipefail
cd "$(dirname "$0")"
pkgs="mono-devel mariadb-server xvfb xauth cups printer-driver-cups-pdf poppler-utils fonts-dejavu-core"
missing=$(for p in $pkgs; do dpkg -s "$p" 2>/dev/null | grep -q "Status: install ok installed" || echo "$p"; done)
if [ -n "$missing" ]; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $missing >/dev/null
fi
bash stubs/services.sh
dotnet build -v q -nologo
