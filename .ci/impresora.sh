#!/usr/bin/env bash
# A printer for the listings (a device): 004's reports read the default printer's margins, which Mono
# asks CUPS for. Starts cupsd and adds a default queue "PDF" that prints to /dev/null. Idempotent.
set -e
grep -q '^FileDevice Yes' /etc/cups/cups-files.conf || echo 'FileDevice Yes' >> /etc/cups/cups-files.conf
pgrep -x cupsd >/dev/null || { cupsd -C /etc/cups/cupsd.conf -s /etc/cups/cups-files.conf; sleep 2; }
if ! lpstat -d 2>/dev/null | grep -q 'destination: PDF'; then
  lpadmin -p PDF -E -v file:///dev/null -m raw
  lpadmin -d PDF
fi
