#!/usr/bin/env bash
# Builds everything and runs every test; (re)loads the SQL Server stand-in's database the tests need.
set -euo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
bash stubs/SqlServer/sqlserver.sh reload
dotnet build EvnoNor.slnx -nologo -v q
# Mono's test host now and then dies under WinForms without running a test; a second run tells
# such a crash from a failing test, which fails both times.
xvfb-run -a dotnet test EvnoNor.slnx --no-build || { echo "test run failed; running once more"; xvfb-run -a dotnet test EvnoNor.slnx --no-build; }
