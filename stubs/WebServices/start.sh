#!/usr/bin/env bash
# Runs the stand-in of the two web services (web_services.py: cloud.example and ioddfinder.io-link.com), as root:
#   bash stubs/WebServices/start.sh [FOLDER (default run/web_services)] [ADDRESS (default 127.0.0.1)]
# maps both names to ADDRESS in /etc/hosts (in place of earlier lines for them), makes the certificate for the
# two names in FOLDER (once), has Mono trust it for this HOME (cert-sync --user: run the program with the same
# HOME), and runs the server in the foreground; uploads go to FOLDER/store, the IODDs are those of 001_CALDEREN/data.
set -euo pipefail
root=$(cd "$(dirname "$0")/../.." && pwd)
folder="${1:-$root/run/web_services}"; address="${2:-127.0.0.1}"
mkdir -p "$folder/store"
hosts=$(grep -vE '[[:space:]](cloud\.example|ioddfinder\.io-link\.com)([[:space:]]|$)' /etc/hosts || true)
printf '%s\n%s cloud.example ioddfinder.io-link.com\n' "$hosts" "$address" > /etc/hosts  # in place: it may be a mount
[ -f "$folder/cert.pem" ] || openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj "/CN=cloud.example" \
  -addext "subjectAltName=DNS:cloud.example,DNS:ioddfinder.io-link.com" -keyout "$folder/key.pem" -out "$folder/cert.pem" 2>/dev/null
cert-sync --quiet --user "$folder/cert.pem"
exec python3 "$root/stubs/WebServices/web_services.py" "$folder/cert.pem" "$folder/key.pem" "$folder/store" "$root/001_CALDEREN/data" "$address"
