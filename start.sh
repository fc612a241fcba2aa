#!/usr/bin/env bash
# Builds everything, starts the SQL Server stand-in (stubs/SqlServer) on 127.0.0.1:14330 and
# then the program under Mono, from its output folder (Publish reads ./squtil.xsd there).
set -euo pipefail
cd "$(dirname "$0")"
dotnet build SQutiL.slnx -v q -nologo
dotnet stubs/SqlServer/bin/Debug/net10.0/SqlServerStandIn.dll --port 14330 --user sa --password Sample_Pass1 &
server=$!
trap 'kill $server 2>/dev/null' EXIT
cd SQutiLGUI/bin/Debug/net48
MONO_IOMAP=all mono SQutiLGUI.exe
