#!/usr/bin/env bash
# Starts the program. It needs a display: on a machine without one, run `xvfb-run -a ./run.sh`.
set -euo pipefail
cd "$(dirname "$0")"
./setup.sh
cd SyreMex/bin/Debug/net48
MONO_IOMAP=all exec mono SyreMex.exe
