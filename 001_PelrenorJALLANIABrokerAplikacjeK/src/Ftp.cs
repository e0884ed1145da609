using System.IO;
using System.Net;

namespace Pelrenor.JALLANIA.Broker.Aplikacje.Klient
{
    /// <summary>
    /// FTP upload of a notification package to the server named in the KlientFtp configuration.
    /// </summary>
    public class Ftp
    {
        private readonly string _uri;
        private readonly string _nazwaUzytkownika;
        private readonly string _haslo;

        public Ftp(string uri, string nazwaUzytkownika, string haslo)
        {
            _uri = uri.TrimEnd('/');
            _nazwaUzytkownika = nazwaUzytkownika;
            _haslo = haslo;
        }

        /// <summary>
        /// Stores the local file under the remote name in the server's folder; an FTP error throws
        /// WebException.
        /// </summary>
        public void Upload(string nazwaPlikuZdalnego, string lokalizacjaPliku)
        {
            var zadanie = (FtpWebRequest)WebRequest.Create(string.Format("{0}/{1}", _uri, nazwaPlikuZdalnego));
            zadanie.Method = WebRequestMethods.Ftp.UploadFile;
            zadanie.Credentials = new NetworkCredential(_nazwaUzytkownika, _haslo);
            zadanie.UseBinary = true;

            using (var plik = File.OpenRead(lokalizacjaPliku))
            using (var strumien = zadanie.GetRequestStream())
            {
                plik.CopyTo(strumien);
            }
            using (zadanie.GetResponse())
            {
            }
        }
    }
}
