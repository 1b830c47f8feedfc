#!/usr/bin/env bash
# Starts the stand-ins (document store, Azure storage) and the service stand-in, which serves the admin portal
# on http://127.0.0.1:5080. Stops the stand-ins when the service ends.
set -euo pipefail
cd "$(dirname "$0")/.."
trap 'bash tests/services/stop.sh; bash tests/services/azurite.sh stop' EXIT
bash tests/services/start.sh
bash tests/services/azurite.sh start
[ -d 007_TorrinixAdminPortal/node_modules/apexcharts ] || (cd 007_TorrinixAdminPortal && npm ci --no-audit --no-fund --silent)
dotnet run --project stubs/GraphService -p:ServePortal=true -- --Gateway:ServePortal=true
