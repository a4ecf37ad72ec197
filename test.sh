#!/usr/bin/env bash
# Builds dummyReader and runs its tests, with the services they need (see services.sh).
set -e
cd "$(dirname "$0")"
. ./services.sh
dotnet test tests/tests.csproj
