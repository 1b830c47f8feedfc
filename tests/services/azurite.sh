#!/usr/bin/env bash
# azurite.sh start|stop — the Azure Table and Blob storage stand-in for the 002 tests: npm azurite 3.37.0,
# in memory, on 127.0.0.1 (blob 10000, queue 10001, table 10002). Installs it into tests/services/node_modules
# (from package.json) when absent. start waits until the ports answer; stop ends the process it started.
set -euo pipefail
cd "$(dirname "$0")"
case "${1:-}" in
  start)
    if [ ! -x node_modules/.bin/azurite ]; then
      npm install --no-audit --no-fund --silent >/dev/null
    fi
    if ! curl -s -o /dev/null http://127.0.0.1:10002/; then
      nohup node_modules/.bin/azurite --silent --inMemoryPersistence --blobHost 127.0.0.1 --tableHost 127.0.0.1 \
        --queueHost 127.0.0.1 --skipApiVersionCheck >azurite.log 2>&1 &
      echo $! >azurite.pid
    fi
    for _ in $(seq 1 150); do
      if curl -s -o /dev/null http://127.0.0.1:10000/ && curl -s -o /dev/null http://127.0.0.1:10002/; then exit 0; fi
      sleep 0.1
    done
    echo "azurite did not start on 127.0.0.1:10000/10002 (see tests/services/azurite.log)" >&2
    exit 1
    ;;
  stop)
    if [ -f azurite.pid ]; then
      kill "$(cat azurite.pid)" 2>/dev/null || true
      rm -f azurite.pid
    fi
    ;;
  *)
    echo "usage: $0 start|stop" >&2
    exit 2
    ;;
esac
