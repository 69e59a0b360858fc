#!/usr/bin/env bash
# Starts the SQL Server stand-in, builds and starts a program under Mono.
# Usage: bash run.sh [EvnoNor|ToolDatabase] [program arguments]
set -euo pipefail
cd "$(dirname "$0")"
bash stubs/SqlServer/sqlserver.sh start
app="${1:-EvnoNor}"
shift || true
case "$app" in
  EvnoNor) proj=001_EvnoNor/EvnoNor.csproj; dir=001_EvnoNor/bin/Debug/net48 ;;
  ToolDatabase) proj=002_TalriRo/ToolDatabase/ToolDatabase.csproj; dir=002_TalriRo/ToolDatabase/bin/Debug/net48 ;;
  *) echo "usage: bash run.sh [EvnoNor|ToolDatabase] [args]" >&2; exit 2 ;;
esac
dotnet build "$proj" -nologo -v q
cd "$dir"
MONO_IOMAP=all exec mono "$app.exe" "$@"
