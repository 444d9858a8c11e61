#!/usr/bin/env bash
# Both jobs of the page over HTTP, as a browser would, on a copy of the site with a fresh database.
set -u
top=$(cd "$(dirname "$0")/.." && pwd); work=$(mktemp -d); cd "$work"
cp -r "$top/src" "$top/nginx.conf" .; rm -f src/App_Data/*.db
db=src/App_Data/projects.db; sqlite3 $db < src/App_Data/schema.sql
grids=(gvIndexRecommendList:IndexRecommend gvIndexHotList:IndexHot gvIndexSucceedList:IndexSucceed
  gvDiscoverRecommendList:DiscoverRecommend gvDiscoverHot:DiscoverHot gvDiscoverSucceedList:DiscoverSucceed)
# Alpha is in every list; each list also has a project of its own.
sql="INSERT INTO project VALUES (1,'Alpha','Running'),(2,'Beta','Succeed'),(3,'Gamma','Draft');"; i=10
for g in "${grids[@]}"; do c=${g#*:}; i=$((i+1))
  sql+="INSERT INTO project VALUES ($i,'Only$c','Draft'); INSERT INTO recommended VALUES (1,'$c'),($i,'$c');"; done
sqlite3 $db "$sql"

nginx -p "$PWD" -c nginx.conf; fastcgi-mono-server4 /applications=/:"$PWD/src" /socket=tcp:127.0.0.1:9000 >host.log 2>&1 &
trap 'nginx -p "$work" -c nginx.conf -s stop 2>/dev/null; kill $!; cd /; rm -rf "$work"' EXIT
url=http://127.0.0.1:8080/indexpageprojectmanagement.aspx
for t in $(seq 60); do curl -sf $url -o page.html && break; sleep 2; done

pass=0; fail=0
check() { if [ "$2" = "$3" ]; then pass=$((pass+1)); else fail=$((fail+1)); echo "FAIL: $1: got '$2', want '$3'"; fi; }
grid() { tr -d '\n' < page.html | grep -o "id=\"$1\".*" | sed 's,</table>.*,,'; }
names() { grid $1 | grep -o '<td>[A-Za-z]*</td>' | sort | tr -d '\n'; }

for g in "${grids[@]}"; do check "${g%:*} lists" "$(names ${g%:*})" "<td>Alpha</td><td>Only${g#*:}</td>"; done
check "gvProjectList lists" "$(names gvProjectList)" "<td>Alpha</td><td>Beta</td><td>Running</td><td>Succeed</td>"

n=6
for g in "${grids[@]}"; do id=${g%:*}; c=${g#*:}; n=$((n-1))
  button=$(grid $id | sed 's,<tr,\n,g' | grep '<td>Alpha</td>' | grep -o 'name="[^"]*"' | cut -d'"' -f2)
  form=(); for f in __VIEWSTATE __EVENTVALIDATION; do
    form+=(--data-urlencode "$f=$(grep -o "id=\"$f\" value=\"[^\"]*" page.html | cut -d'"' -f4)"); done
  curl -s $url "${form[@]}" --data-urlencode "$button=Remove" -o page.html
  check "$id remove shows" "$(names $id)" "<td>Only$c</td>"
  check "$id remove deletes" "$(sqlite3 $db "SELECT count(*), sum(ProjectId = 1), sum(ProjectId = 1 AND Category = '$c') FROM recommended")" "$((n+6))|$n|0"
done
echo "$pass passed, $fail failed"
[ $fail = 0 ]
