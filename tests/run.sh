#!/usr/bin/env bash
# Builds the solution and runs every test project. Starts what the tests need first (tests/services) and stops it after.
set -euo pipefail
cd "$(dirname "$0")/.."
trap 'bash tests/services/stop.sh; bash tests/services/azurite.sh stop' EXIT
bash tests/services/start.sh
bash tests/services/azurite.sh start
[ -d 007_TorrinixAdminPortal/node_modules/apexcharts ] || (cd 007_TorrinixAdminPortal && npm ci --no-audit --no-fund --silent)
dotnet build Torrinix.slnx -nologo -v q
dotnet test Torrinix.slnx --no-build -nologo
