#!/usr/bin/env bash
# Builds the handlers, serves them as the README starts them and checks each over HTTP.
cd "$(dirname "$0")/.." && dotnet build -nologo -v q || exit 1
fastcgi-mono-server4 /applications=/:. /socket=tcp:127.0.0.1:9000 & fcgi=$!
nginx -p . -c nginx.conf & web=$!
trap 'kill $fcgi $web' EXIT
url=http://127.0.0.1:8080
for i in $(seq 60); do [ "$(curl -s -o /dev/null -w '%{http_code}' $url/)" = 502 ] || break; sleep 1; done
passed=0 failed=0
check() { if [ "$2" = "$3" ]; then passed=$((passed + 1)); else failed=$((failed + 1)); printf 'FAIL %s\n got: %s\n want: %s\n' "$1" "$2" "$3"; fi; }

# job 1: the four category rows, exactly as the handler holds them, with nothing after them
rows=$(sed -n 's/.*string json = @"\(.*\)";/\1/p' src/Default.aspx.cs | sed 's/""/"/g')
body=$(curl -s -D head $url/GetData.ashx; echo '<end>')
check GetData "$(grep -iE '^(HTTP|Content-Type|Cache-Control)' head | tr -d '\r')
$(grep -o '"CategoryID":[0-9]*' <<<"$body" | tr '\n' ' ')
$body" "HTTP/1.1 200 OK
Content-Type: text/json
Cache-Control: no-cache
\"CategoryID\":9 \"CategoryID\":4 \"CategoryID\":12 \"CategoryID\":14 
$rows<end>"

# job 2: a grid update is acknowledged
check "UpdateData" "$(curl -s -d 'CategoryID=9&Amount=30' $url/UpdateData.ashx)" '{"Msg": "OK"}'

rm -f head
echo "$passed passed, $failed failed"
[ $failed = 0 ]
