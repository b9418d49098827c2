#!/usr/bin/env bash
# Installs what is missing, builds everything and runs all tests (under an X display, with a PDF printer).
set -e
cd "$(dirname "$0")"
packages="mono-complete libsqlite3-0 xvfb xauth cups printer-driver-cups-pdf"
if ! dpkg -s $packages >/dev/null 2>&1; then
  apt-get update
  DEBIAN_FRONTEND=noninteractive apt-get install -y $packages
fi
if ! pgrep -x cupsd >/dev/null; then
  cupsd
  trap 'pkill -x cupsd; while pgrep -x cupsd >/dev/null; do sleep 0.2; done' EXIT
fi
for i in 1 2 3 4 5 6 7 8 9 10; do lpstat -r >/dev/null 2>&1 && break; sleep 1; done
lpstat -p PDF >/dev/null 2>&1 || lpadmin -p PDF -E -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd
dotnet build Program.slnx
xvfb-run -a dotnet test Program.slnx --no-build
