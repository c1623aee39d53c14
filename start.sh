set -e
cd "$(dirname "$0")"
service mariadb start
mysql < src/zenraria/App_Data/zenraria.sql
dotnet build src/zenraria
fastcgi-mono-server4 /applications=/:src/zenraria /socket=tcp:127.0.0.1:9000 > fastcgi.log 2>&1 &
echo $! > fastcgi.pid
nginx -p "$PWD" -c nginx.conf
curl -sf --retry 60 --retry-delay 2 --retry-all-errors -o /dev/null 127.0.0.1:8080/WelcomeImage/listWelcomeImage.aspx
