#!/usr/bin/env bash
# CWBB: ./run.sh test   installs what is missing, builds, starts the stand-ins and runs the tests
#       ./run.sh start  builds, starts the stand-ins and opens the program (on Xvfb where there is no display)
set -euo pipefail
cd "$(dirname "$0")"
export LANG=zh_CN.UTF-8 LC_ALL=zh_CN.UTF-8 DOTNET_CLI_TELEMETRY_OPTOUT=1 DOTNET_NOLOGO=1 DOTNET_CLI_UI_LANGUAGE=en
PORT=8731

need=""
command -v mono >/dev/null || need="$need mono-complete"
command -v Xvfb >/dev/null || need="$need xvfb"
command -v mysqld >/dev/null || need="$need mariadb-server"
[ -f /usr/share/fonts/truetype/wqy/wqy-microhei.ttc ] || need="$need fonts-wqy-microhei"
locale -a 2>/dev/null | grep -qi '^zh_CN.utf8$' || need="$need locales"
if [ -n "$need" ]; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $need >/dev/null
fi
if ! locale -a | grep -qi '^zh_CN.utf8$'; then
  sed -i 's/^# *zh_CN.UTF-8 UTF-8/zh_CN.UTF-8 UTF-8/' /etc/locale.gen
  grep -q '^zh_CN.UTF-8 UTF-8' /etc/locale.gen || echo 'zh_CN.UTF-8 UTF-8' >> /etc/locale.gen
  locale-gen >/dev/null
fi

dotnet build src/CWBB.csproj -v q -nologo
dotnet build stubs/HeadOfficeService/HeadOfficeService.csproj -v q -nologo
bash stubs/SqlServerOnMariaDb/mariadb.sh

pids=""
trap 'kill $pids 2>/dev/null || true' EXIT
mono stubs/HeadOfficeService/bin/Debug/net48/HeadOfficeService.exe $PORT cwbb cwbb &
pids="$pids $!"
if [ -z "${DISPLAY:-}" ] || [ "${1:-}" = test ]; then
  pgrep -f "Xvfb :91" >/dev/null || rm -f /tmp/.X91-lock /tmp/.X11-unix/X91
  Xvfb :91 -screen 0 1280x1024x24 >/dev/null 2>&1 &
  pids="$pids $!"
  export DISPLAY=:91
  sleep 1
fi

case "${1:-}" in
  test) dotnet test tests/CWBB.Tests.csproj -nologo ;;
  start) mono src/bin/Debug/net48/CWBB.exe ;;
  *) echo "usage: $0 test|start"; exit 2 ;;
esac
