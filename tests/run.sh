#!/usr/bin/env bash
# Builds the solution and runs every test project. Starts what the tests need first.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build Torrinix.slnx -nologo -v q
dotnet test Torrinix.slnx --no-build -nologo
