#!/usr/bin/env bash
# Installs what building, testing and running need on Debian (the dotnet SDK is on the machine).
set -euo pipefail
apt-get update -qq
DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mono-devel libmono-system-windows-forms4.0-cil \
  libmono-microsoft-visualc10.0-cil libmono-system-xml-linq4.0-cil libgdiplus xvfb xauth >/dev/null
