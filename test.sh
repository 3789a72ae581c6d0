#!/usr/bin/env bash
# Builds the SDK and runs every test, starting the local RabbitMQ broker and the stand-in API
# (stubs/WelsaDexApi, stopped again afterwards) when they are not running.
set -euo pipefail
cd "$(dirname "$0")"

if ! rabbitmq-diagnostics -q ping >/dev/null 2>&1; then
  rabbitmq-server -detached
  for _ in $(seq 1 60); do rabbitmq-diagnostics -q ping >/dev/null 2>&1 && break; sleep 1; done
  rabbitmq-diagnostics -q ping >/dev/null
fi

api_up() { (echo > /dev/tcp/localhost/6510) 2>/dev/null; }
if ! api_up; then
  dotnet build stubs/WelsaDexApi -v q -nologo
  setsid dotnet run --no-build --project stubs/WelsaDexApi > stubs/WelsaDexApi/api.log 2>&1 &
  api_pid=$!
  trap 'kill -- -$api_pid 2>/dev/null || true' EXIT
  for _ in $(seq 1 60); do api_up && break; sleep 1; done
  api_up
fi

dotnet test tests
