#!/usr/bin/env bash
# Stops the stand-ins that start.sh started (by the process ids it saved).
set -uo pipefail
cd "$(dirname "$0")"
if [ -f cosmosdb-server.pid ]; then
  kill "$(cat cosmosdb-server.pid)" 2>/dev/null || true
  rm -f cosmosdb-server.pid
fi
