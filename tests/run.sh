#!/usr/bin/env bash
# Installs what the build and tests need, builds the solution and runs every test under Mono on a virtual display.
set -euo pipefail
cd "$(dirname "$0")/.."
if ! command -v mono >/dev/null || ! command -v xvfb-run >/dev/null || ! /usr/bin/python3 -c 'import pyftpdlib' 2>/dev/null; then
  apt-get update
  DEBIAN_FRONTEND=noninteractive apt-get install -y mono-devel xvfb xauth python3-pyftpdlib
fi
export MONO_IOMAP=all
# Mono's file dialog reopens the folder it last showed; a test's temp folder is gone by the next run.
rm -f "$HOME/.mono/mwf_config"
xvfb-run -a dotnet test OrgCertificate.sln --blame-hang-timeout 3m --blame-hang-dump-type none
