#!/usr/bin/env bash
# Starts the program here, under Mono, with its stand-ins: the SQL database (stubs/sql) and
# Riksbanken's service on 127.0.0.1:8089, at which the built exe's config is pointed. The
# arguments are passed on to the program, e.g. /update /vismapath <company folder> /nogui /shutdown.
set -euo pipefail
root=$(cd "$(dirname "$0")/.." && pwd)
exe=$root/src/bin/Debug/net48/valderix.exe
[ -f "$exe" ] || dotnet build "$root/valderix.sln" -v q
sed -i 's#http://[^/]*/sweaWS/#http://127.0.0.1:8089/sweaWS/#' "$exe.config"
bash "$root/stubs/sql/start.sh"
mono "$root/stubs/RiksbankenService/bin/Debug/net48/RiksbankenService.exe" 8089 "$root/stubs/RiksbankenService/rates.txt" >/dev/null &
stub=$!
trap 'kill $stub' EXIT
sleep 1
MONO_IOMAP=all mono "$exe" "$@"
