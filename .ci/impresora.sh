#!/usr/bin/env bash
# A printer for the listings (a device): 004's reports read the default printer's margins, which Mono
# asks CUPS for. Starts cupsd and adds a default queue "PDF" that prints to /dev/null. Idempotent.
set -e
grep -q '^FileDevice Yes' /etc/cups/cups-files.conf || echo 'FileDevice Yes' >> /etc/cups/cups-files.conf
# In the foreground (-f), in the background of this shell: a daemonizing cupsd signals (SIGUSR1) its parent.
if ! pgrep -x cupsd >/dev/null; then
  setsid cupsd -f -c /etc/cups/cupsd.conf -s /etc/cups/cups-files.conf </dev/null >/dev/null 2>&1 &
fi
# lpstat -r exits 0 either way: its text tells whether cupsd takes requests yet.
for i in $(seq 30); do lpstat -r 2>/dev/null | grep -q 'scheduler is running' && break; sleep 1; done
if ! lpstat -d 2>/dev/null | grep -q 'destination: PDF'; then
  for i in $(seq 10); do lpadmin -p PDF -E -v file:///dev/null -m raw && break; sleep 1; done
  lpadmin -d PDF
fi
