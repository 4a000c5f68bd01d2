#!/bin/bash
# Runs the program as a user would: waits for both threads, presses Enter, checks what it printed.
cd "$(dirname "$0")/.."
dotnet build src -v q -nologo || exit 1
out=$(mktemp); SECONDS=0
coproc P { dotnet run --project src --no-build > "$out"; }
pid=$P_PID; exec 3>&${P[1]}
while [ $(wc -l < "$out") -lt 18 ] && kill -0 $pid 2>/dev/null && [ $SECONDS -lt 120 ]; do sleep 0.1; done
trap "" PIPE; echo >&3; wait $pid; rc=$?
if [ $rc = 0 ] && [ "$(sort "$out" | uniq -c)" = "$(printf '%7d 1\n%7d 2' 9 9)" ]; then
  echo "1 passed, 0 failed"
else
  cat "$out"; echo "0 passed, 1 failed"; exit 1
fi
