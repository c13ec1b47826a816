#!/usr/bin/env bash
# Builds everything and runs the tests, on a clean checkout.
set -euo pipefail
cd "$(dirname "$0")/.."
scripts/pack-stubs.sh
dotnet build Galtaro.sln --nologo -v minimal
dotnet test tests/Galtaro.Tests/Galtaro.Tests.csproj --no-build --nologo
