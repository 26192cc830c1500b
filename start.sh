#!/usr/bin/env bash
# Builds everything, starts the stand-ins of the cloud backend and of the SQL service (stubs/), then the client
# under Mono; under Xvfb when there is no display. The stand-ins stop when the client closes.
set -e
cd "$(dirname "$0")"
dotnet build VELLENO.sln -v q -nologo
export MONO_IOMAP=all
mono stubs/CloudServer/bin/Debug/CloudServer.exe & cloud=$!
(cd stubs/SqlServer/bin/Debug && exec mono SqlServer.exe) & sql=$!
trap 'kill $cloud $sql' EXIT
cd 001_VELLENO/bin/Debug
if [ -n "${DISPLAY:-}" ]; then mono 幼乐宝幼儿园管理云.exe; else xvfb-run -a mono 幼乐宝幼儿园管理云.exe; fi
