#!/bin/bash
# Calls an operation of the console's service as its client does: POST /Director/Service.svc/web/<Operation>
# with a wrapped JSON body, the log-on cookies and the X-XSRF-TOKEN header (the XSRF-TOKEN cookie's value).
# Usage: examples/call.sh Operation '{"param":value,...}' [jar]   (PORT: the site's port, default 8080)
J=${3:-cookies.txt}; x=$(grep XSRF-TOKEN "$J" | awk '{print $7}')
curl -s -b "$J" -H "X-XSRF-TOKEN: $x" -H "Content-Type: application/json" -X POST \
  "http://127.0.0.1:${PORT:-8080}/Director/Service.svc/web/$1" -d "$2" -w "  [%{http_code}]\n"
