#!/usr/bin/env bash
# The start: builds the app with its host, starts the replacement web service on 127.0.0.1, then runs the host
# pointed at it (type the host's commands; quit ends it). The service stops when the host ends; one that already
# answers on the port (started by hand) is used as it is and keeps running, with its sessions.
set -euo pipefail
cd "$(dirname "$0")/.."
port="${NORVIMEX_SERVICE_PORT:-5080}"

dotnet build stubs/NorviMexService -nologo -v q
dotnet build examples/NorviMexHost -nologo -v q

if ! (exec 3<> "/dev/tcp/127.0.0.1/$port") 2> /dev/null; then
    dotnet stubs/NorviMexService/bin/Debug/net10.0/NorviMexService.dll "$port" > /dev/null &
    service=$!
    trap 'kill $service' EXIT
    until (exec 3<> "/dev/tcp/127.0.0.1/$port") 2> /dev/null; do sleep 0.3; done
fi

NORVIMEX_WEB_SERVICE_BASE="http://127.0.0.1:$port/" dotnet examples/NorviMexHost/bin/Debug/net10.0/NorviMexHost.dll
