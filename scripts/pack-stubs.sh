#!/usr/bin/env bash
# Packs the placeholder packages under stubs/ (projects with <IsPackable>true</IsPackable>) into stubs/feed,
# the local feed nuget.config lists. Must run before the solution's restore.
set -euo pipefail
cd "$(dirname "$0")/.."
for proj in stubs/*/*.csproj; do
  if grep -q '<IsPackable>true</IsPackable>' "$proj"; then
    dotnet pack "$proj" -c Release --nologo -v quiet >/dev/null
  fi
done
