#!/usr/bin/env bash
# Builds and starts dummyReader, with the services it needs (see services.sh).
set -e
cd "$(dirname "$0")"
. ./services.sh
dotnet build src/dummyReader.csproj -v q -nologo
exec mono src/bin/Debug/net48/dummyReader.exe
