#!/usr/bin/env bash
# Starts the game server stand-in on 127.0.0.1:$PORT (8090 by default; its options, such as
# --closed or --min-version X, are this script's arguments) and the game against it. The game
# reads the player's commands on standard input (README.md).
set -e
cd "$(dirname "$0")"
port=${PORT:-8090}
dotnet build Game.sln -v q -nologo > /dev/null
mono stubs/server/bin/Debug/net48/Server.exe "$port" "$@" > server.log 2>&1 &
server=$!
trap 'kill $server' EXIT
until grep -q listening server.log; do sleep 0.1; done
mono host/bin/Debug/net48/Host.exe --service-url "http://127.0.0.1:$port/service_info"
