#!/bin/bash
# Logs on through LogOn.aspx as the console's page does; keeps the cookies in a jar for examples/call.sh.
# Usage: examples/logon.sh user password domain [jar]   (PORT: the site's port, default 8080)
# Prints the answer: 302 and the page it goes on to when the log-on succeeded, else the page's message.
B=http://127.0.0.1:${PORT:-8080}/Director; J=${4:-cookies.txt}; page=$(mktemp); rm -f "$J"
curl -s -c "$J" -b "$J" "$B/LogOn.aspx" -o "$page"
field() { grep -o "id=\"$1\" value=\"[^\"]*\"" "$page" | sed 's/.*value="//;s/"$//'; }
vs=$(field __VIEWSTATE); ev=$(field __EVENTVALIDATION)
curl -s -c "$J" -b "$J" -o "$page" -w "%{http_code} %{redirect_url}\n" "$B/LogOn.aspx" \
  --data-urlencode "__VIEWSTATE=$vs" --data-urlencode "__EVENTVALIDATION=$ev" --data-urlencode "UserName=$1" \
  --data-urlencode "Password=$2" --data-urlencode "Domain=$3" --data-urlencode "Submit=Log On" --data-urlencode "uDate=0"
grep -o 'FailureText">[^<]*' "$page" | sed 's/.*">//'
rm -f "$page"
