#!/usr/bin/env bash
# A printer for the listings (a device): 004's reports read the default printer's margins, which Mono
# asks CUPS for. Starts cupsd and adds a default queue "PDF" that prints to /dev/null. Idempotent.
set -e
grep -q '^FileDevice Yes' /etc/cups/cups-files.conf || echo 'FileDevice Yes' >> /etc/cups/cups-files.conf
# In the foreground (-f), in the background of this shell: a daemonizing cupsd signals (SIGUSR1) its parent.
if ! pgrep -x cupsd >/dev/null; then
  setsid cupsd -f -c /etc/cups/cupsd.conf -s /etc/cups/cups-files.conf </dev/null >/dev/null 2>&1 &
  for i in $(seq 20); do lpstat -r >/dev/null 2>&1 && break; sleep 1; done
fi
if ! lpstat -d 2>/dev/null | grep -q 'destination: PDF'; then
  lpadmin -p PDF -E -v file:///dev/null -m raw
  lpadmin -d PDF
fi
