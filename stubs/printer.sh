#!/usr/bin/env bash
# Stand-in for a printer: starts CUPS and adds a default PDF queue (Debian's cups-pdf), so that
# the page editor finds the default printer's paper sizes. Needs root; a queue already there stays.
running() { lpstat -r 2>/dev/null | grep -q "scheduler is running"; }
if ! running; then
  cupsd
  for _ in $(seq 50); do running && break; sleep 0.2; done
fi
if ! lpstat -p PDF >/dev/null 2>&1; then
  lpadmin -p PDF -E -v cups-pdf:/ -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd
fi
lpadmin -d PDF
