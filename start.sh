#!/usr/bin/env bash
# Starts the database stand-in (stubs/SqlServer) on 127.0.0.1:14330 with clinic.db (created from
# src/Database/Clinic.sql when absent), then the clinic program under Mono; stops the stand-in after.
set -euo pipefail
cd "$(dirname "$0")"

bash .ci/printer.sh || echo "start.sh: the PDF printer (.ci/printer.sh) is not set up; printing without a dialog needs it" >&2
dotnet build stubs/SqlServer/SqlServer.csproj -nologo -v q
dotnet build src/Clinic.csproj -nologo -v q

dotnet stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll --port 14330 --schema src/Database/Clinic.sql --data clinic.db > /dev/null &
server=$!
trap 'kill $server 2>/dev/null || true' EXIT
sleep 2

export MONO_IOMAP=all
# The forms expect the Russian culture (dates dd.MM.yyyy), which Mono takes from LANG; keyboard input under X needs
# that locale to be installed
sudo=""
[ "$(id -u)" -eq 0 ] || sudo="sudo"
locale -a | grep -qx ru_RU.utf8 || $sudo localedef -i ru_RU -f UTF-8 ru_RU.UTF-8
export LANG=ru_RU.UTF-8
# Mono keeps the event log in files only when told where; the machine registry (HKLM) goes to a folder
# the user can write
export MONO_EVENTLOG_TYPE="${MONO_EVENTLOG_TYPE:-local:$HOME/.mono/eventlog}"
export MONO_REGISTRY_PATH="${MONO_REGISTRY_PATH:-$HOME/.mono/machine-registry}"
mono src/bin/Debug/net48/Clinic.exe
