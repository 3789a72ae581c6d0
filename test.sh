#!/usr/bin/env bash
# Builds the SDK and runs every test, starting the local RabbitMQ broker when it is not running.
set -euo pipefail
cd "$(dirname "$0")"

if ! rabbitmq-diagnostics -q ping >/dev/null 2>&1; then
  rabbitmq-server -detached
  for _ in $(seq 1 60); do rabbitmq-diagnostics -q ping >/dev/null 2>&1 && break; sleep 1; done
  rabbitmq-diagnostics -q ping >/dev/null
fi

dotnet test tests
