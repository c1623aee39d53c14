cd "$(dirname "$0")/.."
trap 'kill $(cat fastcgi.pid nginx.pid)' EXIT
bash start.sh > start.log 2>&1 || exit 1
pass=0 fail=0
t() { if eval "$2"; then ((pass++)); else ((fail++)); echo "FAIL: $1"; fi; }
get() { p=$(curl -sf "127.0.0.1:8080/WelcomeImage/listWelcomeImage.aspx?$1"); r=$(grep -o 'del=1&i' <<< "$p" | wc -l); }
d=Resources/Shop/WelcomeImage f=src/zenraria/$d/a_b.png
touch $f
mysql zenraria -e "DELETE FROM welcomeimage; DELETE FROM productlevel; INSERT INTO productlevel VALUES (1, 'A'), (2, 'B'), (3, 'C');
INSERT INTO welcomeimage VALUES (1, 2, 'a b.png'), (2, 2, 'c&d.png')$(printf ", (NULL, 1, '%d')" {1..11})"
get; t list '[[ $p == *"Welcome Image"* && $r == 10 && $p == *"=0&page=2"* && $p != *page=1* ]]'
get "productLevelId=1&page=2"; t paging '[[ $r == 1 && $p == *"<td>11</td><td>A<"* && $p == *"=1&page=1"* ]]'
get productLevelId=2; t filter '[[ $r == 2 && $p != *"<td>A<"* ]]'
t "picture: spaces as _, name encoded when missing" '[[ $p == *"<img src=\"../$d/a_b.png\">"* && $p == *"<td>c&amp;d.png<"* ]] && curl -sf 127.0.0.1:8080/$d/a_b.png'
get productLevelId=3; t "empty level" '[[ $p == *"No welcome image"* ]]'
get "productLevelId=2&del=1&id=1"; t delete '[[ ! -e $f && $r == 1 ]]'
get "productLevelId=2&del=1&id=99"; t "unknown id" '[[ $r == 1 ]]'
echo "$pass passed, $fail failed"
((fail == 0))
