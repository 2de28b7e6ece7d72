#!/usr/bin/env bash
# Starts the clinic program under Mono.
set -euo pipefail
cd "$(dirname "$0")"

dotnet build src/Clinic.csproj -nologo -v q
export MONO_IOMAP=all
mono src/bin/Debug/net48/Clinic.exe
