#!/usr/bin/env bash
# Starts the program: the scores server stand-in on 127.0.0.1, then the device, which hosts the app
# and reads commands from standard input. Usage: bash start.sh [DATA_DIR]   (default ./data)
set -e
cd "$(dirname "$0")"
DATA="${1:-data}"
dotnet build stubs/ScoresServer -v q --nologo >/dev/null
dotnet build stubs/Device -v q --nologo >/dev/null
dotnet stubs/ScoresServer/bin/Debug/net10.0/ScoresServer.dll --port 8642 --data "$DATA/server" >/dev/null &
SERVER=$!
trap 'kill $SERVER 2>/dev/null || true' EXIT
for i in $(seq 50); do
	(echo >/dev/tcp/127.0.0.1/8642) 2>/dev/null && break
	sleep 0.1
done
dotnet stubs/Device/bin/Debug/net10.0/Device.dll --data "$DATA/device"
