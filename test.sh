#!/usr/bin/env bash
# Builds GApis and its tests, starts MariaDB and the SQL Server stand-in with a fresh test
# database (gapis_test), and runs the tests under Mono (under Xvfb where there is no screen).
set -euo pipefail
cd "$(dirname "$0")"
bash stubs/start-services.sh gapis_test --fresh
dotnet build tests/GApis.Tests -nologo -v q
packages=$(dotnet nuget locals global-packages --list | sed 's/^global-packages: //')
runner="$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
display=()
[ -n "${DISPLAY:-}" ] || display=(xvfb-run -a)
output=$(mktemp)
set +e
timeout 900 "${display[@]}" mono "$runner" tests/GApis.Tests/bin/Debug/net48/GApis.Tests.dll | tee "$output"
status=${PIPESTATUS[0]}
set -e
# Total, Errors, Failed, Skipped of the runner's summary, as the line CI reads.
awk -F'[:,] *' '/Total: /{ printf "%d passed, %d failed\n", $2 - $4 - $6 - $8, $4 + $6 }' "$output"
rm -f "$output"
exit "$status"
