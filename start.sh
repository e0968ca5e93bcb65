#!/usr/bin/env bash
# Starts MariaDB and the SQL Server stand-in, builds GApis and opens it under Mono (under Xvfb
# where there is no screen).
set -euo pipefail
cd "$(dirname "$0")"
bash stubs/start-services.sh gapis
dotnet build src/GApis.csproj -nologo -v q
cd src/bin/Debug/net48
export MONO_IOMAP=all
if [ -n "${DISPLAY:-}" ]; then exec mono GApis.exe; else exec xvfb-run -a mono GApis.exe; fi
