set -e
dotnet run &
trap "kill $!" EXIT
u=http://127.0.0.1:5000/slide-captcha
g=$(curl -s --retry 300 --retry-delay 1 --retry-connrefused $u/gen)
echo "$g" | grep -q '"id":.*base64,.*base64,'
k=$(echo "$g" | cut -d'"' -f4)
[ "$(curl -sg "$u/validate?key=$k&value={\"x\":-99}")" = false ]
