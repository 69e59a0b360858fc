#!/usr/bin/env bash
# Builds everything and runs every test; starts the SQL Server stand-in the tests need.
set -euo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
if [ -f stubs/SqlServer/sqlserver.sh ]; then bash stubs/SqlServer/sqlserver.sh reload; fi
xvfb-run -a dotnet test EvnoNor.slnx
