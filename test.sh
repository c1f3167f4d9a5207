#!/usr/bin/env bash
# Installs what is missing, starts the services, builds, and runs all tests one at a time under Xvfb.
set -euo pipefail
cd "$(dirname "$0")"
./setup.sh
set +e
MONO_IOMAP=all xvfb-run -a -s "-screen 0 1400x900x24" dotnet test --no-build 2>&1 | tee /tmp/syremex-test.log
rc=${PIPESTATUS[0]}
set -e
line=$(grep -Eo "Failed: +[0-9]+, Passed: +[0-9]+" /tmp/syremex-test.log | tail -1)
if [ -n "$line" ]; then
    echo "tests: $(echo "$line" | awk '{print $4}') passed, $(echo "$line" | awk '{print $2}' | tr -d ,) failed"
fi
exit $rc
