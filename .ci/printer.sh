#!/usr/bin/env bash
# PDF printer for printing without a dialog (a report printed to it lands as a PDF file in ~/PDF): installs CUPS
# with cups-pdf when missing, starts cupsd when it is not running, adds the printer PDF and makes it the default.
# Safe to run again; start.sh and .ci/run call it. Needs root (or sudo) for what is still missing.
set -euo pipefail
sudo=""
[ "$(id -u)" -eq 0 ] || sudo="sudo"

packages="cups printer-driver-cups-pdf"
missing=""
for p in $packages; do
    dpkg -s "$p" >/dev/null 2>&1 || missing="$missing $p"
done
if [ -n "$missing" ]; then
    $sudo apt-get update -qq
    $sudo env DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $missing
fi

if ! lpstat -r 2>/dev/null | grep -q "scheduler is running"; then
    $sudo cupsd
    for i in $(seq 1 20); do
        lpstat -r 2>/dev/null | grep -q "scheduler is running" && break
        sleep 0.5
    done
fi
# The printer description is CUPS's generic PostScript one (cups-pdf turns PostScript into PDF): unlike cups-pdf's
# own, it lists paper sources (InputSlot), which CReportsSettings needs to keep the chosen paper and duplex.
if ! lpoptions -p PDF -l 2>/dev/null | grep -q "^InputSlot"; then
    $sudo lpadmin -p PDF -v cups-pdf:/ -E -m drv:///sample.drv/generic.ppd -o PageSize=A4 2>/dev/null
fi
lpstat -d 2>/dev/null | grep -q ": PDF$" || $sudo lpadmin -d PDF
