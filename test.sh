#!/usr/bin/env bash
# Builds everything and runs all tests under Mono and Xvfb, against the SQL Server stand-in
# started here on a fresh database (port 14331, as tests/App.config says).
set -euo pipefail
cd "$(dirname "$0")"
dotnet build WMS.slnx -nologo -v q
work=$(mktemp -d)
dotnet stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll 14331 "$work/test.db" database > "$work/sql.log" 2>&1 &
sql=$!
trap 'kill $sql 2>/dev/null || true' EXIT
for _ in $(seq 60); do grep -q listening "$work/sql.log" && break; sleep 0.5; done
grep -q listening "$work/sql.log" || { cat "$work/sql.log"; exit 1; }
# Printing tests print to a cups-pdf printer, which writes PDF files to ~/PDF.
if command -v cupsd >/dev/null; then
  pgrep -x cupsd >/dev/null || cupsd
  for _ in $(seq 40); do lpstat -r 2>/dev/null | grep -q "is running" && break; sleep 0.5; done
  lpstat -d 2>/dev/null | grep -q PDF || { lpadmin -p PDF -E -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd 2>/dev/null; lpadmin -d PDF; }
fi
export MONO_IOMAP=all FONTCONFIG_FILE="$PWD/fonts.conf"
status=0
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
timeout 1800 xvfb-run -a -s "-screen 0 1280x1024x24" mono "$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
  tests/bin/Debug/net48/Tests.dll -parallel none | tee "$work/out.txt" || status=$?
awk '/Total: /{gsub(",","");for(i=1;i<=NF;i++){if($i=="Total:")t=$(i+1);if($i=="Failed:")f=$(i+1);if($i=="Errors:")e=$(i+1)}} END{print t-f-e " passed, " f+e " failed"}' "$work/out.txt"
exit $status
