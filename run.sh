# Starts the site; "sh run.sh test" then checks the admin gate.
service postgresql start
su postgres -c "createuser -s $(whoami)"
createdb
psql -q -f src/App_Data/LoginYzTn.sql -f stubs/charindex.sql
fastcgi-mono-server4 /applications=/:src /socket=tcp:127.0.0.1:9000 >/dev/null 2>&1 &
nginx -p . -c nginx.conf
[ "$1" = test ] || exit 0
psql -qc "INSERT INTO LoginYzTn VALUES (91,'pw','admin'),(92,'pw','goods'),(93,'pw','*')"
echo '<%@ Page %><% Session["LoginUid"] = Request["u"]; Session["LoginUpwd"] = Request["p"]; %>' > src/t.aspx
pass=0 fail=0
for c in "91 pw 200" "93 pw 200" "92 pw 302" "91 no 302" "x pw 302"; do
    set -- $c
    curl -s --retry 5 -c jar "http://localhost/t.aspx?u=$1&p=$2" >/dev/null
    s=$(curl -s -b jar -o /dev/null -w '%{http_code}' http://localhost/admin/Default.aspx)
    [ $s = $3 ] && pass=$((pass+1)) || { fail=$((fail+1)); echo "$c: got $s"; }
done
rm -f src/t.aspx jar
psql -qc "DELETE FROM LoginYzTn WHERE Uid IN (91,92,93)"
pkill -f fastcgi-mono-server4
nginx -p . -c nginx.conf -s stop
echo "$pass passed, $fail failed"
[ $fail = 0 ]
