#!/bin/bash
# The README's start command: builds the program, does what its installer would (InstallFolder under
# HKCU\Software\FenbeTro.\NetLabor in Mono's registry), starts the stand-in servers and runs NetLabor.exe.
set -e
ROOT="$(cd "$(dirname "$0")/.." && pwd)"
dotnet build "$ROOT/NetLabor/NetLabor.csproj" -v q -nologo
INSTALL="$ROOT/NetLabor/bin/Debug/net48"
KEY="$HOME/.mono/registry/CurrentUser/software/fenbetro./netlabor"
mkdir -p "$KEY"
printf '<values>\n<value name="InstallFolder"\ntype="string">%s</value>\n</values>\n' "$INSTALL" > "$KEY/values.xml"
bash "$ROOT/stubs/servers.sh"
export MONO_IOMAP=all
if [ -z "$DISPLAY" ]; then
    exec xvfb-run -a mono "$INSTALL/NetLabor.exe"
fi
exec mono "$INSTALL/NetLabor.exe"
