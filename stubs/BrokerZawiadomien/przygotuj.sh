#!/usr/bin/env bash
# Setup for the broker client window (001) against the stand-in broker: Mono's personal certificate stores, and a
# test signing certificate with its private key in the current user's personal store, made here once with openssl
# (none is kept in the repository). certmgr imports into the store folder "My"; X509Store's default name, which 001
# opens, is "MY" (a separate folder on a case-sensitive file system), so the certificate is copied there too. 001
# signs notification packages with it once its serial number is on the certificate list (Ustawienia > Certyfikaty);
# the serial number is printed at the end.
set -e
NAZWA="CN=Powiat testowy 1465"
MAGAZYN=~/.config/.mono/certs
mkdir -p "$MAGAZYN/MY" "$MAGAZYN/My"
mkdir -p /usr/share/.mono/certs/MY 2>/dev/null || true
if ! certmgr -list -c My 2>/dev/null | grep -q "Subject Name: *$NAZWA\$"; then
  KATALOG="$(mktemp -d)"
  openssl req -x509 -newkey rsa:2048 -nodes -subj "/$NAZWA" -days 365 -keyout "$KATALOG/klucz.pem" -out "$KATALOG/cert.pem" 2>/dev/null
  # Mono reads PKCS#12 only with a SHA-1 MAC and 3DES.
  openssl pkcs12 -export -macalg sha1 -keypbe PBE-SHA1-3DES -certpbe PBE-SHA1-3DES -inkey "$KATALOG/klucz.pem" -in "$KATALOG/cert.pem" -passout pass:podpis -out "$KATALOG/cert.pfx"
  certmgr -add -c -p podpis My "$KATALOG/cert.pfx" >/dev/null
  rm -rf "$KATALOG"
fi
cp -n "$MAGAZYN"/My/*.cer "$MAGAZYN/MY/"
for PLIK in "$MAGAZYN"/MY/*.cer; do
  openssl x509 -inform DER -in "$PLIK" -noout -subject -serial -nameopt RFC2253
done | grep -A 1 -x "subject=$NAZWA" | grep "^serial="
