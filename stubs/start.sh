#!/usr/bin/env bash
# Starts SIDIK with what it needs here: MariaDB with db/schema.sql and the sample data, the REST
# API stand-in (stubs/api) on 127.0.0.1:8099, then SIDIK.exe under Mono (under Xvfb when there
# is no display). Needs mono-complete, mariadb-server, xvfb and xdg-utils (see .ci/run).
set -euo pipefail
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
bash stubs/db.sh
dotnet build stubs/api/Api.csproj -c Release -v q -nologo
dotnet build src/SIDIK.csproj -c Release -v q -nologo
rm -rf /tmp/sidik-files && cp -r stubs/api/files /tmp/sidik-files
mono stubs/api/bin/Release/net48/SidikApi.exe --files /tmp/sidik-files > /tmp/sidik-api.log 2>&1 &
trap 'kill $! 2>/dev/null || true' EXIT
sleep 2
if [ -n "${DISPLAY:-}" ]; then mono src/bin/Release/net48/SIDIK.exe; else xvfb-run -a mono src/bin/Release/net48/SIDIK.exe; fi
