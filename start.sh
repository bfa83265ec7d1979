#!/usr/bin/env bash
# Starts the game: builds the game server stand-in and the host, starts the server on 127.0.0.1 at the
# Port of stubs/GameServer/GameServer.json, waits until it listens, then runs the host, whose balancer
# list (GameLogic/Resources/Settings/Balancers.json) names the same port. Both stop together.
set -e
cd "$(dirname "$0")"
dotnet build stubs/GameServer/GameServer.csproj -nologo -v q
dotnet build host/host.csproj -nologo -v q

trap 'kill $server $host 2>/dev/null' EXIT
trap 'exit 143' INT TERM

dotnet stubs/GameServer/bin/Debug/net10.0/GameServer.dll &
server=$!
port=$(sed -n 's/.*"Port": *\([0-9]*\).*/\1/p' stubs/GameServer/GameServer.json)
until (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null; do sleep 0.2; done

dotnet host/bin/Debug/net10.0/host.dll &
host=$!
wait $host
