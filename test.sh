#!/bin/sh
K=ffee01ceb53e5771090105baceae12d99b8b04a156c5bc41
enc() { printf %s "$1" | openssl enc -des-ede3 -K $K -a -A; }
fastcgi-mono-server4 /socket=tcp:127.0.0.1:9000 /applications=/:src & F=$!
nginx -p . -c nginx.conf & N=$!
p=0 f=0
check()
{
	r=$(curl -s --retry 30 --retry-connrefused --retry-delay 1 -H 'Content-Type: text/xml' -H 'SOAPAction: "http://tempuri.org/AuthenticateUser"' \
		-d "<Envelope xmlns=\"http://schemas.xmlsoap.org/soap/envelope/\"><Body><AuthenticateUser xmlns=\"http://tempuri.org/\"><username>$(enc $1)</username><password>$(enc $2)</password></AuthenticateUser></Body></Envelope>" \
		http://127.0.0.1:8080/FlashAdminToolAuthentication.asmx | sed -n 's/.*<AuthenticateUserResult>\(.*\)<\/AuthenticateUserResult>.*/\1/p' | openssl enc -d -des-ede3 -K $K -a -A)
	if [ "$r" = "$3" ]; then p=$((p+1)); else f=$((f+1)); echo "FAIL: $1 $2 got '$r'"; fi
}
check admin secret 42
check admin wrong NotAuthenticated
check guest guestpass NotAuthenticated
kill $F $N
echo "$p passed, $f failed"
[ $f = 0 ]
