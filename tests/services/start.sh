#!/usr/bin/env bash
# Starts the stand-ins the tests need, in the background, and waits until they answer:
# - the document store: npm @vercel/cosmosdb-server (a Cosmos DB REST server) with --no-ssl on 127.0.0.1:3001.
# Installs the packages of package.json into tests/services/node_modules when absent. Prints nothing unless something fails.
set -euo pipefail
cd "$(dirname "$0")"
if [ ! -x node_modules/.bin/cosmosdb-server ]; then
  npm install --no-audit --no-fund --silent >/dev/null
fi
if ! curl -s -o /dev/null http://127.0.0.1:3001/; then
  nohup node_modules/.bin/cosmosdb-server --no-ssl --host 127.0.0.1 -p 3001 >cosmosdb-server.log 2>&1 &
  echo $! >cosmosdb-server.pid
fi
for _ in $(seq 1 100); do
  curl -s -o /dev/null http://127.0.0.1:3001/ && exit 0
  sleep 0.1
done
echo "cosmosdb-server did not start on 127.0.0.1:3001 (see tests/services/cosmosdb-server.log)" >&2
exit 1
