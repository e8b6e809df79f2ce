#!/usr/bin/env bash
# Stand-in for the printer of page reports: CUPS (Debian cups-daemon) with the queue PDF of Debian's
# cups-pdf (printer-driver-cups-pdf) as the default destination. Each job lands as a PDF file in
# ~/PDF of the user who prints (Out in /etc/cups/cups-pdf.conf). Starts cupsd when it is not
# running and adds the queue when it is missing.
lpstat -r | grep -q "is running" || cupsd
lpstat -v PDF >/dev/null 2>&1 || { lpadmin -p PDF -v cups-pdf:/ -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd -E && lpadmin -d PDF; }
