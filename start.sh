#!/usr/bin/env bash
# Builds and starts the program: the SQL Server stand-in on .run/wms.db (made from database/*.sql
# when new, port 14330 as 002_SysMenu/App.config says), then WMS.exe under Mono.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build WMS.slnx -nologo -v q
mkdir -p .run
dotnet stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll 14330 .run/wms.db database > .run/sql.log 2>&1 &
sql=$!
trap 'kill $sql 2>/dev/null || true' EXIT
for _ in $(seq 60); do grep -q listening .run/sql.log && break; sleep 0.5; done
export MONO_IOMAP=all FONTCONFIG_FILE="$PWD/fonts.conf"
if [ -n "${DISPLAY:-}" ]; then mono 002_SysMenu/bin/Debug/net48/WMS.exe; else xvfb-run -a mono 002_SysMenu/bin/Debug/net48/WMS.exe; fi
