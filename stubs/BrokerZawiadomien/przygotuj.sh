#!/usr/bin/env bash
# Setup for the broker client window (001) against the stand-in broker: Mono's personal certificate stores, and a
# test signing certificate with its private key in the current user's personal store, made here once with openssl
# (none is kept in the repository). certmgr imports into the store folder "My"; X509Store's default name, which 001
# opens, is "MY" (a separate folder on a case-sensitive file system), so the certificate is copied there too. 001
# signs notification packages with it once its serial number is on the certificate list (Ustawienia > Certyfikaty);
# the serial number is printed at the end.
# certmgr keeps the private key in Mono's keypairs/ with each value padded to its full length (the private exponent to
# the modulus' length, the other private values to half of it). X509Store hands the key on to Mono's TLS library
# (BoringSSL) DER-encoded with that padding, and BoringSSL refuses an integer with a needless leading zero byte: the
# store then gives the certificate without its key (HasPrivateKey false, so 001 leaves it out). So a key is drawn
# until every private value fills its length (asn1parse's hex lengths of version, n, e, d, p, q, dp, dq, qinv).
set -e
NAZWA="CN=Powiat testowy 1465"
MAGAZYN=~/.config/.mono/certs
mkdir -p "$MAGAZYN/MY" "$MAGAZYN/My"
mkdir -p /usr/share/.mono/certs/MY 2>/dev/null || true
if ! certmgr -list -c My 2>/dev/null | grep -q "Subject Name: *$NAZWA\$"; then
  KATALOG="$(mktemp -d)"
  until openssl rsa -traditional -in "$KATALOG/klucz.pem" -outform DER 2>/dev/null | openssl asn1parse -inform DER 2>/dev/null \
      | awk -F: '/INTEGER/ { printf "%d ", length($NF) }' | grep -qx '2 512 6 512 256 256 256 256 256 '; do
    openssl genrsa -out "$KATALOG/klucz.pem" 2048 2>/dev/null
  done
  openssl req -x509 -new -key "$KATALOG/klucz.pem" -subj "/$NAZWA" -days 365 -out "$KATALOG/cert.pem"
  # Mono reads PKCS#12 only with a SHA-1 MAC and 3DES.
  openssl pkcs12 -export -macalg sha1 -keypbe PBE-SHA1-3DES -certpbe PBE-SHA1-3DES -inkey "$KATALOG/klucz.pem" -in "$KATALOG/cert.pem" -passout pass:podpis -out "$KATALOG/cert.pfx"
  certmgr -add -c -p podpis My "$KATALOG/cert.pfx" >/dev/null
  rm -rf "$KATALOG"
fi
cp -n "$MAGAZYN"/My/*.cer "$MAGAZYN/MY/"
for PLIK in "$MAGAZYN"/MY/*.cer; do
  openssl x509 -inform DER -in "$PLIK" -noout -subject -serial -nameopt RFC2253
done | grep -A 1 -x "subject=$NAZWA" | grep "^serial="
